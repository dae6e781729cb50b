using System;
using System.Collections;
using LSGLLogicInterfaces;

namespace DownloadComponent
{
	/// <summary>
	/// This class manages the numbers of the markers an element uses in the image.
	/// </summary>
	/// <remarks>
	/// The class is a singleton because every element has to get a unique number
	/// for its marker. Otherwise it is possible that two elements gets the same
	/// number. In this case, it is not possible to address the elements in the
	/// download image.
	/// It is also possible to create a <see cref="HashTable"/> with the markers
	/// and elements to get access to the element afterwards.
	/// </remarks>
	public class MarkerNumberManager
	{
		#region Inner classes
		/// <summary>
		/// Indicates that the maximum of marker numbers has been reached
		/// </summary>
		public class TooManyMarkersException : ApplicationException
		{
			internal TooManyMarkersException(string reason) : base(reason) {}
		}
		#endregion
		#region Instance variables
		/// <summary>
		/// Gives the number of the current used marker number
		/// </summary>
		private UInt16 _currentMarkerNumber;

		/// <summary>
		/// List with the markers numberes already in use
		/// </summary>
		private Hashtable _currentlyInUse;
		#endregion
		#region Class variables
		/// <summary>
		/// Single instance of the manager
		/// </summary>
		private static MarkerNumberManager s_theManager;
		#endregion
		#region instance and class methodes
		/// <summary>
		/// Creates a new instance of the MarkerManager.
		/// This is the first call in the singleton and
		/// all open variables are preset.
		/// After that call, <see cref="Instance"/> and <see cref="GetMarkerFor"/>
		/// should be called only
		/// </summary>
		public static void SetOnFirst() {
			// Calling this again discards every assigned marker, so numbering restarts at 0 and
			// earlier numbers can be handed out twice within one image.
			s_theManager = new MarkerNumberManager();
		}
		/// <summary>
		/// Gives the single instance of the manager
		/// </summary>
		public static MarkerNumberManager Instance {
			get
			{
				if (s_theManager == null) {
					// Instance never creates the manager itself, so SetOnFirst must run before any
					// marker is requested.
					throw new InvalidOperationException("MarkerManager not created. Call SetOnFirst() before.");
				}
				return s_theManager;
			}
		}
		#endregion
		#region Singleton Constructor
		/// <summary>
		/// Creates a new manager without any marker in use.
		/// </summary>
		public MarkerNumberManager() {
			_currentMarkerNumber = 0;
			_currentlyInUse = new Hashtable();
		}
		#endregion
		#region Interface
		/// <summary>
		/// Determines if an outpoint has already a marker assigned for it
		/// </summary>
		/// <param name="outPoint">To check for a marker already assigned</param>
		/// <returns>true, if the outpoint has already a marker assigned</returns>
		public bool HasAlreadyMarkerFor(IOutPoint outPoint) {
			// Keyed by the outpoint object, so two distinct outpoints get their own markers.
			return _currentlyInUse.ContainsKey(outPoint);
		}
		/// <summary>
		/// Determines the number of the marker of the OutPoint.
		/// </summary>
		/// <remarks>
		/// If the OutPoint has already a marker assigned, the
		/// same number is returned. Otherwise, a unique new number
		/// is assigned and returned to the user.
		/// </remarks>
		/// <param name="outPoint">To determine the marker number for</param>
		/// <returns>Marker number of the OutPoint</returns>
		public UInt16 GetMarkerFor(IOutPoint outPoint) {
			if (HasAlreadyMarkerFor(outPoint)) {
				return GetExistingMarkerFor(outPoint);
			} else {
				// The limit check runs before the number is taken, so numbers run from 0 up to
				// MaxMarkers - 1.
				CheckMaximum();
				UInt16 markerForOutPoint = CurrentMarker;
				// Hashtable.Add throws on a duplicate key; the HasAlreadyMarkerFor check above
				// prevents that here.
				_currentlyInUse.Add(outPoint, markerForOutPoint);
				SetOnNext();
				return markerForOutPoint;
			}
		}
		#endregion
		#region Inner functions
		/// <summary>
		/// Checks, if the maximum of markers is already used and a new marker
		/// shall be requested. In this case, an exception is thrown.
		/// </summary>
		private void CheckMaximum() {
			// Equality rather than >= relies on the count growing by exactly one per new marker.
			if (_currentlyInUse.Count == DownloadDefinitions.MaxMarkers)
				throw new TooManyMarkersException(string.Format("Themaximum of {0} markers has been reached", DownloadDefinitions.MaxMarkers.ToString()));
		}
		
		/// <summary>
		/// Determines the current marker number
		/// </summary>
		private UInt16 CurrentMarker {
			get {
				return _currentMarkerNumber;
			}
		}
		
		/// <summary>
		/// Updated the number for getting the next marker number.
		/// </summary>
		private void SetOnNext() {
			// UInt16 wraps from 65535 to 0 without an error; CheckMaximum must stop assignment
			// before that happens.
			_currentMarkerNumber++;
		}
		
		/// <summary>
		/// Determines the number of the outpoints existing marker
		/// </summary>
		/// <param name="outPoint">to determine the marker for</param>
		/// <returns>The marker number of the outpoint</returns>
		private UInt16 GetExistingMarkerFor(IOutPoint outPoint) {
			// Linear scan over all entries, yielding the same value as a direct key lookup on the
			// outpoint.
			IDictionaryEnumerator inUseEnumerator = _currentlyInUse.GetEnumerator();
			while (inUseEnumerator.MoveNext()) {
				if (inUseEnumerator.Key.Equals(outPoint)) {
					return (UInt16) inUseEnumerator.Value;
				}
			}
			throw new ArgumentException (string.Format("oupoint of element {0} does not have already a marker assigned",
				outPoint.GetElement().GetName()));
		}
		#endregion
	}
}
