/*
 * Keeps one seconds value stored in a single InitializationParameter element of a layout XML file,
 * exposed both as seconds and as ECU ticks. The constructor subscribes to the broker's
 * ExtractionCompleted and BeforeSave events: extraction reloads the value from the file, and
 * saving writes it back. The value is also loaded lazily on first read. Every file access goes
 * through OpenEnsureMyTagExists, which adds the element with "0" and saves if it is missing.
 * Dispose detaches both handlers.
 */
using System;
using System.Xml;
using System.Xml.XPath;

namespace MelriVel
{
	// ----------------------------------------------------

	/// <summary>
	/// Handles the Init parameters in the layoutxml.
	/// </summary>
	public class InitializationParameter : IDisposable
	{
		private LayoutToDeviceBroker _broker;			// broker corresponding to layout in which parameters are located


		// constructor -----------------------------------

		/// <summary>
		/// Creates a instance to access the Init parameters in the layout in broker.
		/// </summary>
		/// <param name="broker">broker Initia parameters are located</param>
		public InitializationParameter(LayoutToDeviceBroker broker)
		{
			_broker = broker;
			_broker.ExtractionCompleted += new LayoutToDeviceBroker.EventCallback(broker_ExtractionCompleted);
			_broker.BeforeSave += new LayoutToDeviceBroker.EventCallback(broker_BeforeSave);
		}

		/// <summary>
		/// Conversion factor between seconds and ticks; for example, 2 seconds gives 900 ticks.
		/// </summary>
		private static readonly uint ECU_TICKS_PER_SECOND = 450;

		public static readonly uint MAX_SECONDS = 3599;
		/// <summary>
		/// uint.MaxValue marks "not loaded yet", so it can never be a real value because setters
		/// reject anything above MAX_SECONDS.
		/// </summary>
		private uint _seconds = uint.MaxValue;

		public uint Seconds
		{
			get
			{
				// Lazy load from the broker's current layout file on first access.
				if (_seconds == uint.MaxValue) ReadValue(_broker.GetLayoutFileName());
				return _seconds;
			}
			set
			{
				// A uint cannot be negative, so only the upper bound needs a check.
				if (value > MAX_SECONDS) throw new ArgumentException("value: " + value.ToString() + " bigger max: " + MAX_SECONDS.ToString());
				_seconds = value;
			}
		}

		public uint ECUTicks
		{
			get { return Seconds * ECU_TICKS_PER_SECOND; }
			// Integer division truncates: 1000 ticks becomes 2 seconds, which reads back as 900
			// ticks. Any value of 1,620,000 ticks or more gives 3600 seconds and throws in the
			// Seconds setter.
			set { Seconds = value / ECU_TICKS_PER_SECOND; }
		}


		// XML element

		private static string MY_TAGNAME = "InitializationParameter";


		// XML file

		private void ReadValue(string completePathToLayoutFile)
		{
			XmlDocument layoutDoc = OpenEnsureMyTagExists(completePathToLayoutFile);
			XPathNodeIterator countRoomNode = layoutDoc.CreateNavigator().Select("//" + MY_TAGNAME);
			countRoomNode.MoveNext();
			// Replaces any value set earlier. uint.Parse throws if the element text is not an
			// unsigned number.
			_seconds = uint.Parse(countRoomNode.Current.Value);
		}

		private void broker_ExtractionCompleted(string completePathToLayoutFile)
		{
			ReadValue(completePathToLayoutFile);
		}

		private void broker_BeforeSave(string completePathToLayoutFile)
		{
			// If the value was never read or set, the file is left untouched.
			if (_seconds == uint.MaxValue) return;
			XmlDocument doc = OpenEnsureMyTagExists(completePathToLayoutFile);
			XmlElement myElem = FindMyElement(doc);
			myElem.InnerText = _seconds.ToString();
			doc.Save(completePathToLayoutFile);
		}

		protected XmlDocument OpenEnsureMyTagExists(string completePathToLayoutFile)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(completePathToLayoutFile);
			XPathNodeIterator countNodes = doc.CreateNavigator().Select("//" + MY_TAGNAME);
			if (countNodes.Count > 1) throw new ApplicationException(completePathToLayoutFile + " contains more than one " + MY_TAGNAME + " element");
			if (countNodes.Count == 0)
			{
				AddMyTag(doc);
				// Saved at once, so even a read can modify the layout file on disk.
				doc.Save(completePathToLayoutFile);
			}
			return doc;
		}

		protected XmlElement FindMyElement(XmlDocument doc)
		{
			// Looks only at direct children of the root, which is where AddMyTag places the
			// element.
			foreach (XmlNode pathNode in doc.DocumentElement.ChildNodes)
			{
				if (pathNode.NodeType == XmlNodeType.Element && pathNode.Name == MY_TAGNAME)
				{
					return (XmlElement) pathNode;
				}
			}
			throw new InvalidOperationException("no " + MY_TAGNAME + " element. Call OpenEnsureMyTagExists() before");
		}

		protected void AddMyTag(XmlDocument doc)
		{
			XmlElement myElem = doc.CreateElement(MY_TAGNAME);
			myElem.InnerText = "0";
			doc.DocumentElement.AppendChild(myElem);
		}


		// Dispose ---------------------------------------

		public void Dispose()
		{
			Dispose(true);
		}

		protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_broker != null)
				{
					_broker.ExtractionCompleted -= new LayoutToDeviceBroker.EventCallback(broker_ExtractionCompleted);
					_broker.BeforeSave -= new LayoutToDeviceBroker.EventCallback(broker_BeforeSave);
					_broker = null;
					// Suppresses finalization only on the first Dispose, while a broker is still
					// attached.
					GC.SuppressFinalize(this);
				}
			}
		}

		~InitializationParameter()
		{
			// Passing false skips all cleanup, because the broker reference is touched only when
			// disposing.
			Dispose(false);
		}
	}
}
