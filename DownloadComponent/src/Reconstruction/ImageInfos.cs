/*
 * Reconstructs the contents of a download image by copying fixed-size regions out of the image
 * segments a helper holds. It parses them into the communication object, group address and
 * association tables, the common parameters and one list per kind of logic parameter. All work
 * happens in the constructor, and the link information is built last because it is given the
 * tables and lists loaded before it. Lists are handed out through read-only wrappers, so callers
 * can't add or remove entries, while the table objects are returned directly.
 */
using System;
using pelrivik.DownloadImageHelper;
using DeviceCreateImage;
using System.Data;
using System.Collections;
using DownloadComponent.Parameter;

namespace DownloadComponent.Reconstruction
{
	public class ImageInfos
	{
		private CoTable _coTable;
		private AssocTable _assocTable;
		private GaTable _addressTable;
		private System.Collections.ArrayList _externalInOuts;
		private Parameter.CommonParameters _ecuTicks;
		private System.Collections.ArrayList _gates;
		private System.Collections.ArrayList _logicElementInputs;
		private System.Collections.ArrayList _logicElements;
		private System.Collections.ArrayList _timers;
		private System.Collections.ArrayList _valueComparators;
		private LinkInfos _linkInfos;


		public CoTable CoTable
		{
			get { return _coTable; }
		}

		public AssocTable AssocTable
		{
			get { return _assocTable; }
		}

		public GaTable AddressTable
		{
			get { return _addressTable; }
		}

		public System.Collections.ArrayList ExternalInOuts
		{
			get { return System.Collections.ArrayList.ReadOnly(_externalInOuts); }
		}

		public Parameter.CommonParameters  EcuTicks
		{
			get { return _ecuTicks; }
		}

		public ArrayList Gates
		{
			get { return ArrayList.ReadOnly(_gates); }
		}

		public System.Collections.ArrayList LogicElementInputs
		{
			get { return System.Collections.ArrayList.ReadOnly(_logicElementInputs); }
		}

		public System.Collections.ArrayList LogicElements
		{
			get { return System.Collections.ArrayList.ReadOnly(_logicElements); }
		}

		public System.Collections.ArrayList Timers
		{
			get { return System.Collections.ArrayList.ReadOnly(_timers); }
		}

		public System.Collections.ArrayList ValueComparators
		{
			get { return System.Collections.ArrayList.ReadOnly(_valueComparators); }
		}

		public LinkInfos LinkInfos
		{
			get { return _linkInfos; }
		}

		public ImageInfos(pelrivik.DownloadImageHelper.ImageHelper helper)
		{
			// Each region is copied from a base address in DownloadDefinitions; the object table
			// needs three header bytes plus four per possible communication object.
			_coTable = new CoTable(ExtractImageData(helper, DownloadDefinitions.BaseAddressDeviceCommunicationObjectTable, (DownloadDefinitions.MaxCommunicationObjects * 4) + 3));
			_addressTable = new GaTable(ExtractImageData(helper, DownloadDefinitions.BaseAddressDeviceAddressTable, 511));
			// 511 bytes, as the table is read: a count byte plus up to 255 two-byte associations.
			_assocTable = new AssocTable(ExtractImageData(helper, DownloadDefinitions.BaseAddressDeviceAssociationTable, 511));
			_ecuTicks = new Parameter.CommonParameters(ExtractImageData(helper, DownloadDefinitions.BaseAddressCommonParameter, (uint)Parameter.CommonParameters.ImageSize));
			LoadExternalInOuts(helper);
			LoadGates(helper);
			LoadLogicElementInputs(helper);
			LoadLogicElements(helper);
			LoadTimers(helper);
			LoadValueComparators(helper);
			LoadLinkInfos();
		}

		/// <summary>
		/// Must run after every Load method, since it receives the fields they fill and would
		/// otherwise be given nulls.
		/// </summary>
		private void LoadLinkInfos()
		{
			_linkInfos = new LinkInfos(_coTable, _externalInOuts, _gates, _logicElementInputs, _logicElements, _timers, _valueComparators);
		}

		/// <summary>
		/// Creates an entry for every slot up to MaxValueComparators, used or not, from one region
		/// sized to hold them all.
		/// </summary>
		private void LoadValueComparators(ImageHelper helper)
		{
			_valueComparators = new ArrayList();
			byte[] vcImage = ExtractImageData(helper, DownloadDefinitions.BaseAddressValueComparator, (uint)(DownloadDefinitions.MaxValueComparators * Parameter.ValueComparatorParameter.ImageSize));
			for (int i = 0; i < DownloadDefinitions.MaxValueComparators; i++)
			{
				// Passing the whole region and i lets each parameter copy its own slice starting
				// at i times its image size.
				_valueComparators.Add(new Parameter.ValueComparatorParameter(vcImage, i));
			}
		}

		private void LoadTimers(ImageHelper helper)
		{
			_timers = new ArrayList();
			byte[] timerImage = ExtractImageData(helper, DownloadDefinitions.BaseAddressTimer, (uint)(DownloadDefinitions.MaxTimers * Parameter.TimerParameter.ImageSize));
			for (int i = 0; i < DownloadDefinitions.MaxTimers; i++)
			{
				_timers.Add(new Parameter.TimerParameter(timerImage, i));
			}
		}

		private void LoadLogicElements(ImageHelper helper)
		{
			_logicElements = new ArrayList();
			byte[] logicElementImage = ExtractImageData(helper, DownloadDefinitions.BaseAddressLogicalElement, (uint)(DownloadDefinitions.MaxLogicalElements * Parameter.LogicalElementParameter.ImageSize));
			for (int i = 0; i < DownloadDefinitions.MaxLogicalElements; i++)
			{
				_logicElements.Add(new Parameter.LogicalElementParameter(logicElementImage, i));
			}
		}

		private void LoadLogicElementInputs(ImageHelper helper)
		{
			_logicElementInputs = new ArrayList();
			byte[] logicElementInputImage = ExtractImageData(helper, DownloadDefinitions.BaseAddressLogicalElementInput, (uint)(DownloadDefinitions.MaxLogicalElementInputs * Parameter.LogicalElementInputParameter.ImageSize));
			for (int i = 0; i < DownloadDefinitions.MaxLogicalElementInputs; i++)
			{
				_logicElementInputs.Add(new Parameter.LogicalElementInputParameter(logicElementInputImage, i));
			}
		}

		private void LoadGates(ImageHelper helper)
		{
			_gates = new ArrayList();
			byte[] gateImage = ExtractImageData(helper, DownloadDefinitions.BaseAddressGate, (uint)(DownloadDefinitions.MaxGates * Parameter.GateParameter.ImageSize));
			for (int i = 0; i < DownloadDefinitions.MaxGates; i++)
			{
				_gates.Add(new Parameter.GateParameter(gateImage, i));
			}
		}

		/// <summary>
		/// Reads one parameter slot per possible communication object, so list index i corresponds
		/// to slot i.
		/// </summary>
		private void LoadExternalInOuts(ImageHelper helper)
		{
			_externalInOuts = new ArrayList();
			byte[] extInOutImage = ExtractImageData(helper, DownloadDefinitions.BaseAddressObject, (uint)(DownloadDefinitions.MaxCommunicationObjects * Parameter.ExternalInOutParameter.ImageSize));
			for (int i = 0; i < DownloadDefinitions.MaxCommunicationObjects; i++) 
			{
				_externalInOuts.Add(new Parameter.ExternalInOutParameter(extInOutImage, i));
			}
		}

		/// <summary>
		/// Finds the segment holding baseAddress, then copies byteCount bytes starting at that
		/// address's offset inside it. For example, base 0x1000 in a segment starting at 0x0F00
		/// copies from segment offset 0x100. A missing segment throws ConstraintException with the
		/// address in four-digit hex, and a segment too short for byteCount makes Array.Copy throw.
		/// </summary>
		private byte[] ExtractImageData(pelrivik.DownloadImageHelper.ImageHelper helper, uint baseAddress, uint byteCount)
		{
			byte[] result = new byte[byteCount];

			ResourceLocation resultLoc = new ResourceLocation(DownloadDefinitions.AddressSpaceUserMemory, baseAddress, 0, 0);

			ImageSegment segment = helper.FindImageSegment(resultLoc);

			if (segment == null)
			{
				string message = string.Format("Image segment at {0} cannot be found", baseAddress.ToString("x4"));
				throw new ConstraintException(message);
			}

			uint offsetIntoSegment = baseAddress - segment.ResourceLocation.BaseAddress;

			Array.Copy(segment.Data, offsetIntoSegment, result, 0, result.Length);

			return result;
		}
	}
}
