/*
 * Links input and output elements of a logic layout to device communication objects held in
 * CoreRepository. Each element stores a unique object number in a parameter: its last decimal
 * digit is a type code and the rest is a base that steps by 10. Changing an element's type or
 * assigning it another object is therefore arithmetic on that number, followed by making the
 * target object visible and renaming it. Context and EditObjectContext copy an object's flags,
 * display names and group-address associations for editing, and write them back in Commit. Once
 * registered through RegisterForPreDeletionAndPostCreationEvents, the Visitor reacts to element
 * and link creation and deletion by setting defaults, renaming objects, deleting associations and
 * hiding objects.
 */
namespace MelriVel
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Resources;
	using System.Xml;
	using InteropDalralioDom;
	using LoggingFramework;
	using LSGLLogicInterfaces;
	using LSGLLogicInternalInterfaces;
	using LogicTimeDefinitions;

	using System.Runtime.InteropServices;

	/// <summary>
	/// Apart from its nested types, every member here is static, and the public constructor creates
	/// an instance that holds no state.
	/// </summary>
	public class CommunicationObjectController
	{
		/// <summary>
		/// Priorities offered to the editor. A Stack enumerates in reverse push order, so this
		/// yields Low, High, Alarm, which is the order of Priorities and the search order of
		/// GetPriorityFromRepresentationalName.
		/// </summary>
		private static Stack s_DalralioDomPriorities;
		/// <summary>
		/// The pushes are reversed, so this enumerates 1Bit up to 32Bit. _none is never pushed, so
		/// ObjectTypes never lists it and GetTypeFromRepresentationalName cannot return it.
		/// </summary>
		private static Stack s_types;
		/// <summary>
		/// Enumerates EIS5, signed, unsigned, none. Because none is included, its empty display
		/// name is listed and maps back to Subtype.none.
		/// </summary>
		private static Stack s_subtypes;
		
		/// <summary>
		/// Data width of a communication object. The enum's numeric values are not what gets
		/// stored; GetTypeCode maps each width to the last digit of the unique object number.
		/// </summary>
		public enum Type
		{
			_1Bit,
			_2Bit,
			_4Bit,
			_8Bit,
			_16Bit,
			_32Bit,
			/// <summary>
			/// _none is handled by IsValidSubtypeFor and MakeRepresentationalName but has no type
			/// code, so GetTypeCode throws for it.
			/// </summary>
			_none = 255
		};

		/// <summary>
		/// Says how a wider value is read; IsValidSubtypeFor decides which pairs with Type are
		/// allowed.
		/// </summary>
		public enum Subtype
		{
			none,
			signed,
			unsigned,
			EIS5
		}

		/// <summary>
		/// Template ids compared with element.TemplateId to recognise input, output and
		/// staircase-light elements; the controller and the Visitor act only on elements carrying
		/// these ids or the TemplateDefinitions ids.
		/// </summary>
		public static Guid s_inputTemplateId = XmlConvert.ToGuid("37CCF0F6-0578-4b0e-9167-806982F31268");
		public static Guid s_outputTemplateId = XmlConvert.ToGuid("79800793-9AF5-4edc-B080-637006F031BC");
		public static Guid s_staircaseLightTemplateId = XmlConvert.ToGuid("A9AB0519-3607-4859-BCCF-A025BD75B974");

		/// <summary>
		/// Runs after all static field initializers, including the one at the end of the class that
		/// sets _resources to null, so the assignment here is the one that stays. The stacks must
		/// be filled before any display-name list or name lookup runs.
		/// </summary>
		static CommunicationObjectController()
		{
			_resources = new ResourceManager(typeof(CommunicationObjectController));

			s_DalralioDomPriorities = new Stack();
			s_DalralioDomPriorities.Push(DalralioTransmissionPriority.dalralioTPAlarm);
			s_DalralioDomPriorities.Push(DalralioTransmissionPriority.dalralioTPHigh);
			s_DalralioDomPriorities.Push(DalralioTransmissionPriority.dalralioTPLow);

			s_types = new Stack();
			s_types.Push(Type._32Bit);
			s_types.Push(Type._16Bit);
			s_types.Push(Type._8Bit);
			s_types.Push(Type._4Bit);
			s_types.Push(Type._2Bit);
			s_types.Push(Type._1Bit);

			s_subtypes = new Stack();
			s_subtypes.Push(Subtype.none);
			s_subtypes.Push(Subtype.unsigned);
			s_subtypes.Push(Subtype.signed);
			s_subtypes.Push(Subtype.EIS5);
		}

		/// <summary>
		/// The Visitor callbacks below fire only after this hands the single Visitor instance to
		/// LogicRegistry.
		/// </summary>
		public static void RegisterForPreDeletionAndPostCreationEvents()
		{
			Visitor.Register();
		}

		public CommunicationObjectController()
		{
		}


		/// <summary>
		/// Maps a communication-length byte to a Type: 0 gives 1Bit, 1 gives 2Bit, 3 gives 4Bit, 7
		/// gives 8Bit, 8 gives 16Bit and 10 gives 32Bit. Any other value, for example 2, throws
		/// ArgumentException. These lengths are a different scale from the type codes of
		/// GetTypeCode.
		/// </summary>
		public static Type GetTypeFromCommunicationLength(byte communicationLength)
		{
			switch (communicationLength)
			{
				case 0:
					return Type._1Bit;
				case 1:
					return Type._2Bit;
				case 3:
					return Type._4Bit;
				case 7:
					return Type._8Bit;
				case 8:
					return Type._16Bit;
				case 10:
					return Type._32Bit;
				default:
					throw new ArgumentException(String.Format("CO-Length {0} is not defined for this device", communicationLength));
			}
		}

		/// <summary>
		/// Fills in a default subtype: none becomes unsigned for 8-, 16- and 32-bit types, so
		/// (_16Bit, none) gives unsigned. For 1-, 2- and 4-bit types, or when a subtype is already
		/// set, the input is returned unchanged.
		/// </summary>
		public static Subtype FixSubtype(Type type, Subtype subtype)
		{
			if (subtype == Subtype.none)
			{
				switch (type)
				{
					case Type._8Bit:
					case Type._16Bit:
					case Type._32Bit:
						return Subtype.unsigned;
					default:
						break;
				}
			}
			return subtype;
		}

		/// <summary>
		/// Builds a new collection of localized names on each call, in s_types order, so a caller
		/// may modify the result freely.
		/// </summary>
		public static StringCollection ObjectTypes
		{
			get
			{
				StringCollection strings = new StringCollection();
				foreach (Type type in s_types)
					strings.Add(MakeRepresentationalName(type));
				return strings;
			}
		}

		public static StringCollection ObjectSubtypes
		{
			get
			{
				StringCollection strings = new StringCollection();
				foreach (Subtype type in s_subtypes)
					strings.Add(MakeRepresentationalName(type));
				return strings;
			}
		}

		public static StringCollection Priorities
		{
			get
			{
				StringCollection strings = new StringCollection();
				foreach (DalralioTransmissionPriority prio in s_DalralioDomPriorities)
					strings.Add(MakeRepresentationalName(prio));
				return strings;
			}
		}

		public static string CommunicationObjectEditorDescription
		{
			get
			{
				return _resources.GetString("txtCommunicationObjectEditorDescription");
			}
		}

		/// <summary>
		/// A linear search that compares localized names, so the name must come from the current
		/// resource culture. An unknown name, including the empty name of _none, throws.
		/// </summary>
		public static Type GetTypeFromRepresentationalName(string name)
		{
			foreach (Type type in s_types)
				if (MakeRepresentationalName(type) == name)
					return type;
			throw new ArgumentException("no Type for name: " + name, "name");
		}

		/// <summary>
		/// The empty string maps to Subtype.none, because none is in s_subtypes and its display
		/// name is empty.
		/// </summary>
		public static Subtype GetSubtypeFromRepresentationalName(string name)
		{
			foreach (Subtype subtype in s_subtypes)
				if (MakeRepresentationalName(subtype) == name)
					return subtype;
			throw new ArgumentException("no Subtype for name: " + name, "name");
		}

		/// <summary>
		/// Only Low, High and Alarm can be returned. An object whose priority was System is
		/// displayed with the Low name, so a Commit through Context writes it back as Low.
		/// </summary>
		public static DalralioTransmissionPriority GetPriorityFromRepresentationalName(string name)
		{
			foreach (DalralioTransmissionPriority prio in s_DalralioDomPriorities)
				if (MakeRepresentationalName(prio) == name)
					return prio;
			throw new ArgumentException("there is no DalralioDOM Priority: " + name, "name");
		}


		/// <summary>
		/// Looks like the wrapped edit context to callers but routes Commit to a separate
		/// ICommitable, so committing can go through an undoable wrapper instead of
		/// EditObjectContext.Commit. Every other member forwards to _contextImpl.
		/// </summary>
		protected class EditObjectContextCommitDecorator : IEditObjectContext, IContext
		{
			private ICommitable _commitImpl;
			private IEditObjectContext _contextImpl;

			public EditObjectContextCommitDecorator(ICommitable commitImpl, IEditObjectContext contextImpl)
			{
				_commitImpl = commitImpl;
				_contextImpl = contextImpl;
			}

			#region ICommitable

			/// <summary>
			/// Does not call _contextImpl.Commit; writing to the device object is left entirely to
			/// _commitImpl.
			/// </summary>
			public void Commit()
			{
				_commitImpl.Commit();
			}

			#endregion ICommitable

			#region IEditObjectContext

			#region SubMethods should not use EditObjectContext

			public Association Sending
			{
				get { return _contextImpl.Sending; }
			}

			public ICollection Associations
			{
				get { return _contextImpl.Associations; }
			}

			public bool HasAssociation(string individualAddress)
			{
				return _contextImpl.HasAssociation(individualAddress);
			}

			public string ObjectName
			{
				get
				{ return _contextImpl.ObjectName; }
				set
				{ _contextImpl.ObjectName = value; }
			}

			#endregion

			public string Name
			{
				get { return _contextImpl.Name; }
			}

			public string Function
			{
				get { return _contextImpl.Function; }
			}

			public void Remove(Association assoc)
			{
				_contextImpl.Remove(assoc);
			}

			/// <summary>
			/// registers assoc as the only sending Address for this object in EditObjectContext
			/// </summary>
			/// <param name="assoc"></param>
			public void SetSending(Association assoc)
			{
				_contextImpl.SetSending(assoc);
			}

			#region SubMethods form IContext


			public bool CommunicationEnabled
			{
				get { return _contextImpl.CommunicationEnabled; }
				set { _contextImpl.CommunicationEnabled = value; }
			}

			public bool WriteEnabled
			{
				get { return _contextImpl.WriteEnabled; }
				set { _contextImpl.WriteEnabled = value; }
			}

			public bool ReadEnabled
			{
				get { return _contextImpl.ReadEnabled; }
				set { _contextImpl.ReadEnabled = value; }
			}

			public bool TransmissionEnabled
			{
				get { return _contextImpl.TransmissionEnabled; }
				set { _contextImpl.TransmissionEnabled = value; }
			}

			public bool UpdateEnabled
			{
				get { return _contextImpl.UpdateEnabled; }
				set { _contextImpl.UpdateEnabled = value; }
			}

			public string Priority
			{
				get { return _contextImpl.Priority; }
				set { _contextImpl.Priority = value; }
			}

			public string ObjectType
			{
				get { return _contextImpl.ObjectType; }
				set { _contextImpl.ObjectType = value; }
			}

			public string ObjectSubtype
			{
				get { return _contextImpl.ObjectSubtype; }
				set { _contextImpl.ObjectSubtype = value; }
			}

			#endregion

			#endregion IEditObjectContext
		}



		/// <summary>
		/// holds the association between Individualaddresses and GroupAddresses, including informational
		/// strings, and validation methods
		/// </summary>
		public class Association
		{
			/// <summary>
			/// The send flag is a local copy. Changing it never touches the device association; the
			/// device association is updated later, when EditObjectContext.Commit runs.
			/// </summary>
			public Association(bool send,
							   string maingroupName,
							   string middlegroupName,
							   GroupAddress address)
			{
				_send = send;
				_maingroupName = maingroupName;
				_middlegroupName = middlegroupName;
				_address = address;
			}

			#region Properties

			public bool Send
			{
				get
				{
					return _send;
				}
			}

			/// <summary>
			/// use this only to change the sending value in the EditObjectContext not to change the SendValue 
			/// within a configuration
			/// </summary>
			/// <param name="send"></param>
			public void SetSendingOnlyForEditObjectContext(bool send)
			{
				_send = send;
			}

			public string MaingroupName
			{
				get
				{
					return _maingroupName;
				}
			}

			public string MiddlegroupName
			{
				get
				{
					return _middlegroupName;
				}
			}

			/// <summary>
			/// Compares by group address. The result is true when the wrapped GroupAddress belongs
			/// to the given device association, whatever the send flags of either side.
			/// </summary>
			public bool IsSame(IAssociation assoc)
			{
				return _address.BelongsTo(assoc);
			}

			public string SubgroupName
			{
				get
				{
					return _address.Name;
				}
			}

			/// <summary>
			/// This address string is the key under which EditObjectContext stores the association,
			/// so it is unique within one context.
			/// </summary>
			public string Address
			{
				get
				{
					return _address.Address;
				}
			}

			public string RepresentationalNameOfGroupAddress
			{
				get
				{
					return _address.RepresentationalName;
				}
			}

			public GroupAddress GroupAddress
			{
				get
				{
					return _address;
				}
			}

			private bool _send;
			private string _maingroupName, _middlegroupName;
			private GroupAddress _address;

			#endregion
		}


		/// <summary>
		/// Resolves the element's stored unique number to its device object. Throws
		/// ArgumentException if the element has no unique-number parameter.
		/// </summary>
		public static IDeviceCommunicationObject GetObject(LSGLLogicInterfaces.IElement element)
		{
			return GetObjectByUniqueNumber(GetUniqueObjectNumber(element));
		}

		/// <summary>
		/// Keys the object's associations by address string; SortedList.Add throws
		/// ArgumentException if two associations resolve to the same address.
		/// </summary>
		private static SortedList GetAssociations(IDeviceCommunicationObject theObject)
		{
			SortedList implementations = new SortedList();

			#region Associations
			foreach (IAssociation assoc in theObject.Associations)
				implementations.Add(GroupAddress.Create(assoc.GroupAddress).Address, assoc);
			#endregion 

			return implementations;
		}

		/// <summary>
		/// Makes the context's sender the only sending association on the object. With no sender in
		/// the context, the existing Send flags are left as they are.
		/// </summary>
		private static void SetSendingAssociation(IDeviceCommunicationObject theObject, EditObjectContext context)
		{
			Association sending = context.Sending;
			if (sending != null)
				foreach (IAssociation association in theObject.Associations)
				{
					if (sending.IsSame(association))
						association.Send = true;
					else
						association.Send = false;
				}
		}

		/// <summary>
		/// Works on whichever object the element currently points to.
		/// </summary>
		public static void DeleteAssociations(LSGLLogicInterfaces.IElement element)
		{
			IDeviceCommunicationObject deviceObject = GetObject(element);
			DeleteAssociations(deviceObject.Associations);
		}

		/// <summary>
		/// Collects all associations into a queue before deleting any, so no Delete runs while the
		/// IAssociations collection is still being enumerated. An empty collection does nothing.
		/// </summary>
		public static void DeleteAssociations(IAssociations assocs)
		{
			Queue remove = new Queue();

			foreach (IAssociation assoc in assocs)
				remove.Enqueue(assoc);

			while (remove.Count > 0)
			{
				IAssociation removed = (IAssociation)remove.Dequeue();
				removed.Delete();
			}
		}

		/// <summary>
		/// Deletes only the first device association whose group address matches assoc, then stops.
		/// If nothing matches, nothing is deleted.
		/// </summary>
		private static void DeleteAssociation(IDeviceCommunicationObject theObject, Association assoc)
		{
			foreach (IAssociation association in theObject.Associations)
				if (assoc.IsSame(association))
				{
					association.Delete();
					return;
				}
		}

		/// <summary>
		/// Moves the element to the object with the same base but the new type's code. For example,
		/// unique number 27 (base 20, code 7 for 8Bit) changed to the 2-Byte name becomes 27 - 7 +
		/// 8 = 28. Passing the current type's name does nothing, and an unknown name throws from
		/// GetTypeFromRepresentationalName.
		/// </summary>
		public static void ChangeType(LSGLLogicInterfaces.IElement element, string newType)
		{
			if (newType != MakeRepresentationalName(GetType(element)))
			{
				long uniqueNumber = GetUniqueObjectNumber(element) - GetTypeCode(GetType(element));
				uniqueNumber += GetTypeCode(GetTypeFromRepresentationalName(newType));

				// The number is stored before MakeVisible is called, because MakeVisible renames
				// the object by finding its element through this number.
				SetUniqueObjectNumber(element, uniqueNumber);
				MakeVisible(GetObjectByUniqueNumber(uniqueNumber));
			}
		}

		/// <summary>
		/// Searches only external-in and external-out elements, parsing each parameter value with
		/// Convert.ToInt32 and comparing it. Throws when nothing matches; MakeVisible catches and
		/// logs that.
		/// </summary>
		private static LSGLLogicInterfaces.IElement GetElementByUniqueNumber(int uniqueNumber)
		{
			foreach (LSGLLogicInterfaces.IElement element in CoreRepository.Instance.Layout.GetElements())
				if (element.TemplateId == TemplateDefinitions.s_templateIdExternalOut
					|| element.TemplateId == TemplateDefinitions.s_templateIdExternalIn)
				{
					int elementUniqueNumber = Convert.ToInt32(element.GetParameter(ParameterDefinitions.CommunicationObjectUniqueNumberParameterName).Value);
					if(elementUniqueNumber == uniqueNumber)
					{
						return element;
					}
				}
			throw new System.ArgumentException(String.Format("No element with unique number {0} exists", uniqueNumber), "uniqueNumber");
		}

		/// <summary>
		/// Decides whether an element also works in the other direction. An external-in qualifies
		/// if it feeds a staircase light, or feeds a bidirectional gate at any point other than the
		/// gate's control point. An external-out qualifies if a bidirectional gate feeds it. Any
		/// other template returns false.
		/// </summary>
		public static bool IsInOutElement(LSGLLogicInterfaces.IElement element)
		{
			if (element.TemplateId == TemplateDefinitions.s_templateIdExternalIn)
			{
				foreach (LSGLLogicInterfaces.ILink link in ((IElementPoint)element.GetOutPoint(TemplateDefinitions.ExternalInputOutPointName)).Links)
				{
					if (link.GetInElement().TemplateId == TemplateDefinitions.s_templateIdStaircaseLight)
					{
						return true;
					}
					else if (link.GetInElement().TemplateId == TemplateDefinitions.s_templateIdBidirectionalGate)
					{
						if(link.GetInPoint().GetName() != TemplateDefinitions.GateControlInPointName)
						{
							return true;
						}
					}
				}
			}
			else if (element.TemplateId == TemplateDefinitions.s_templateIdExternalOut)
			{
				foreach (LSGLLogicInterfaces.ILink link in ((IElementPoint)element.GetInPoint(TemplateDefinitions.ExternalOutputInPointName)).Links)
				{
					if (link.GetOutElement().TemplateId == TemplateDefinitions.s_templateIdBidirectionalGate)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Restores the plain prefix before a link goes away. An input losing its link into a
		/// staircase light or gate gets the input prefix; an external output losing its link from a
		/// gate gets the output prefix. The element's other links are not examined.
		/// </summary>
		internal static void SetNameOfDeviceCommObjectForElementBeforeUnlinkThis(LSGLLogicInterfaces.ILink willBeDeleted)
		{
			if((willBeDeleted.GetInElement().TemplateId == s_staircaseLightTemplateId
				|| willBeDeleted.GetInElement().TemplateId == TemplateDefinitions.s_templateIdBidirectionalGate) && willBeDeleted.GetOutElement().TemplateId == s_inputTemplateId )
			{
				IDeviceCommunicationObject deviceObject = GetObject(willBeDeleted.GetOutElement());
				SetNameOfDeviceCommObject(deviceObject, _resources.GetString("objectPrefixIn"));
				return;
			}
			if( willBeDeleted.GetOutElement().TemplateId == TemplateDefinitions.s_templateIdBidirectionalGate
				&& willBeDeleted.GetInElement().TemplateId == TemplateDefinitions.s_templateIdExternalOut)
			{
				IDeviceCommunicationObject deviceObject = GetObject(willBeDeleted.GetInElement());
				SetNameOfDeviceCommObject(deviceObject, _resources.GetString("objectPrefixOut"));
			}
		}

		/// <summary>
		/// The name is the prefix, one space, then the object's CommunicationObjectName; with an
		/// empty prefix the name therefore starts with a space.
		/// </summary>
		private static void SetNameOfDeviceCommObject(IDeviceCommunicationObject deviceObject, string prefix)
		{
			deviceObject.Name = String.Format("{0} {1}",  prefix, deviceObject.CommunicationObjectName);
		}

		public static void SetNameOfDeviceCommObjectForElement(LSGLLogicInterfaces.IElement element)
		{
			SetNameOfDeviceCommObjectForElement(GetObject(element), element);
		}

		/// <summary>
		/// The prefix follows the element's template and the result of IsInOutElement; for any
		/// other template it stays empty.
		/// </summary>
		internal static void SetNameOfDeviceCommObjectForElement(IDeviceCommunicationObject deviceObject, LSGLLogicInterfaces.IElement element)
		{
			string prefix = "";
			if (element.TemplateId == TemplateDefinitions.s_templateIdExternalIn)
			{
				if(IsInOutElement(element))
				{
					prefix = _resources.GetString("objectPrefixInOut");
				}
				else
				{
					prefix = _resources.GetString("objectPrefixIn");
				}
			}
			else if (element.TemplateId == TemplateDefinitions.s_templateIdExternalOut)
			{
				if(IsInOutElement(element))
				{
					prefix = _resources.GetString("objectPrefixInOut");
				}
				else
				{
					prefix = _resources.GetString("objectPrefixOut");
				}
			}
			SetNameOfDeviceCommObject(deviceObject, prefix);
		}

		/// <summary>
		/// Writes the subtype straight to the repository by unique number without checking it
		/// against the current type; that check happens in the setter of Context.ObjectSubtype.
		/// </summary>
		public static void ChangeSubtype(LSGLLogicInterfaces.IElement element, string newSubtype)
		{
			CoreRepository.Instance.CommunicationObjects.SetSubtypeByUniqueNumber((int)GetUniqueObjectNumber(element), GetSubtypeFromRepresentationalName(newSubtype));
		}

		/// <summary>
		/// Allowed pairs: 1-, 2- and 4-bit types only with none; 8- and 32-bit types only with
		/// signed or unsigned; 16-bit with signed, unsigned or EIS5; _none only with none. For
		/// example, (_8Bit, EIS5) is false and (_16Bit, EIS5) is true.
		/// </summary>
		public static bool IsValidSubtypeFor(Type type, Subtype subtype)
		{
			switch (type)
			{
				case Type._1Bit:
				case Type._2Bit:
				case Type._4Bit:
					return ((subtype == Subtype.none) ? true : false);
				case Type._8Bit:
				case Type._32Bit:
					return ((subtype == Subtype.none || subtype == Subtype.EIS5) ? false : true);
				case Type._16Bit:
					return ((subtype == Subtype.none) ? false : true);
				case Type._none:
					return ((subtype != Subtype.none) ? false : true);
				default:
					throw new ArgumentException("unhandled type: " + type.ToString());
			}
		}

		/// <summary>
		/// Compares against the localized names, so a match depends on the current resource
		/// culture. The empty name of _none is not in the list, so it fails.
		/// </summary>
		public static bool IsValidType(string type)
		{
			foreach (string t in ObjectTypes)
				if (t == type)
					return true;
			return false;
		}

		/// <summary>
		/// Low is shown with the Auto text and High with the Normal text.
		/// </summary>
		public static string MakeRepresentationalName(DalralioTransmissionPriority prio)
		{
			switch (prio)
			{
				case DalralioTransmissionPriority.dalralioTPAlarm:
					return _resources.GetString("Alarm");
				case DalralioTransmissionPriority.dalralioTPHigh:
					return _resources.GetString("Normal");
				case DalralioTransmissionPriority.dalralioTPLow:
					return _resources.GetString("Auto");
				// System is logged and displayed as Auto, and GetPriorityFromRepresentationalName
				// later maps that name back to Low.
				case DalralioTransmissionPriority.dalralioTPSystem:
					LogService.Log.LogError("DeviceObject has TransmissionPriority 'System', which is not intended to be handled by the Plugin");
					return _resources.GetString("Auto");
				default:
					throw new ArgumentException("unhandled DalralioDOM Priority: " + prio.ToString(), "prio");
			}
		}

		/// <summary>
		/// Builds the short label: an abbreviation, the object number, a dash, the type name and,
		/// if a subtype is set, its one-letter code in parentheses. For example, an input element
		/// with object number 5 whose object is 16-bit signed gives the input abbreviation, then
		/// "5-", then the 2-Byte text, then " (s)".
		/// </summary>
		public static string MakeRepresentationalName(LSGLLogicInterfaces.IElement element)
		{		
			string name;

			#region id
			name				= GetTypeAbbreviation(element);
			long uniqueNumber	= GetUniqueObjectNumber(element);
			// The repository converts the unique number into the object number shown to the user.
			// The cast to int keeps the value, because the number was parsed from an Int16.
			long objectNumber	= CoreRepository.Instance.CommunicationObjects.GetNumberFromUniqueNumber((int)uniqueNumber);
			name	    	   += objectNumber.ToString();
			name			   += "-";
			#endregion 

			#region type
			Type type = GetType(element);
			name += MakeRepresentationalName(type);
			#endregion 

			#region subtype
			Subtype subtype = GetSubtype(element);
			if (subtype != Subtype.none)
				name += String.Format(" ({0})", MakeShortRepresentationalNameForSubtype(subtype));
			#endregion 

			return name;
		}

		/// <summary>
		/// Same as the short label, but it uses the full element-kind text and leaves out the
		/// subtype suffix.
		/// </summary>
		public static string MakeRepresentationalNameNotAbbreviated(LSGLLogicInterfaces.IElement element)
		{		
			string name;

			#region id
			name				= GetTypeNotAbbreviated(element);
			long uniqueNumber	= GetUniqueObjectNumber(element);
			long objectNumber	= CoreRepository.Instance.CommunicationObjects.GetNumberFromUniqueNumber((int)uniqueNumber);
			name	    	   += objectNumber.ToString();
			name			   += "-";
			#endregion 

			#region type
			Type type = GetType(element);
			name += MakeRepresentationalName(type);
			#endregion 
			return name;
		}

		/// <summary>
		/// The IO text takes precedence over the element's own kind whenever the element is linked
		/// to a staircase light or a bidirectional gate. Any element kind other than input or
		/// output throws.
		/// </summary>
		private static string GetTypeAbbreviation(IElement element)
		{
			if (IsInLinkedToStaircaselight(element) || IsInOutLinkedToBidirectionalGate(element))
			{
				return _resources.GetString("txtTypeAbbrevIO");
			}
			else
			{
				TemplateDefinitions.ElementTypes elementType = TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId);
				switch (elementType)
				{
					case TemplateDefinitions.ElementTypes.ElementTypeInput:
						return _resources.GetString("txtTypeAbbrevI");
					case TemplateDefinitions.ElementTypes.ElementTypeOutput:
						return _resources.GetString("txtTypeAbbrevO");
					default:
						throw new System.ArgumentException("the element type is not valid: " + elementType.ToString(), "element");
				}
			}
		}

		public static string GetTypeNotAbbreviated(IElement element)
		{
			if (IsInLinkedToStaircaselight(element) || IsInOutLinkedToBidirectionalGate(element))
			{
				return _resources.GetString("txtTypeIO");
			}
			else
			{
				TemplateDefinitions.ElementTypes elementType = TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId);
				switch (elementType)
				{
					case TemplateDefinitions.ElementTypes.ElementTypeInput:
						return _resources.GetString("txtTypeI");
					case TemplateDefinitions.ElementTypes.ElementTypeOutput:
						return _resources.GetString("txtTypeO");
					default:
						throw new System.ArgumentException("the element type is not valid: " + elementType.ToString(), "element");
				}
			}
		}

		public static string LocalizedAssociationDeletionWarning
		{
			get
			{
				return _resources.GetString("warningDeleteAssociations");
			}
		}

		/// <summary>
		/// Only input and output elements can qualify. It checks each link's in-element, so the
		/// staircase light must be on the receiving end of the link.
		/// </summary>
		public static bool IsInLinkedToStaircaselight(IElement element)
		{
			TemplateDefinitions.ElementTypes type = TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId);
			if(type != TemplateDefinitions.ElementTypes.ElementTypeInput 
				&& type != TemplateDefinitions.ElementTypes.ElementTypeOutput)
				return false;
			
			foreach (ILink link in element.GetLinks())
			{
				if (TemplateDefinitions.GetElementTypeFromTemplateId(link.GetInElement().TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight)
					return true;
			}
			return false;
		}

		/// <summary>
		/// True for a link into a gate at any point other than the control point, or for any link
		/// coming out of a gate. Unlike IsInOutElement, it does not check which point of the
		/// element the link uses.
		/// </summary>
		public static bool IsInOutLinkedToBidirectionalGate(IElement element)
		{
			TemplateDefinitions.ElementTypes type = TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId);
			if(type != TemplateDefinitions.ElementTypes.ElementTypeInput 
				&& type != TemplateDefinitions.ElementTypes.ElementTypeOutput)
				return false;
			
			foreach (ILink link in element.GetLinks())
			{
				if (TemplateDefinitions.GetElementTypeFromTemplateId(link.GetInElement().TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate)
					if(link.GetInPoint().GetName() != TemplateDefinitions.GateControlInPointName)
						return true;
				if (TemplateDefinitions.GetElementTypeFromTemplateId(link.GetOutElement().TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate)
					return true;
			}
			return false;		
		}

		/// <summary>
		/// Type names are resource keys, and 8, 16 and 32 bits are shown as 1, 2 and 4 Byte. _none
		/// gives an empty string without a resource lookup.
		/// </summary>
		public static string MakeRepresentationalName(Type type)
		{
			switch (type)
			{
				case Type._1Bit:
					return _resources.GetString("1 Bit");
				case Type._2Bit:
					return _resources.GetString("2 Bit");
				case Type._4Bit:
					return _resources.GetString("4 Bit");
				case Type._8Bit:
					return _resources.GetString("1 Byte");
				case Type._16Bit:
					return _resources.GetString("2 Byte");
				case Type._32Bit:
					return _resources.GetString("4 Byte");
				case Type._none:
					return "";
				default:
					throw new ArgumentException("unhandled Type: " + type.ToString(), "type");
			}
		}

		public static string MakeRepresentationalName(Subtype type)
		{
			switch (type)
			{
				case Subtype.none:
					return "";
				case Subtype.signed:
					return _resources.GetString("subtype.signed");
				case Subtype.unsigned:
					return _resources.GetString("subtype.unsigned");
				case Subtype.EIS5:
					return _resources.GetString("subtype.EIS5");
				default:
					throw new ArgumentException("unhandled Subtype: " + type.ToString(), "type");
			}
		}

		/// <summary>
		/// Moves the element to object number `number` while keeping its type code, the last digit.
		/// For example, unique number 37 with number 5 gives 7 + 5*10 = 57. If the result equals
		/// the current number, nothing changes. Otherwise the new object gets the element, Low
		/// priority, the initial flags and copies of the old associations, and the old object loses
		/// its associations and is hidden.
		/// </summary>
		public static void AssignToCommunicationObject(LSGLLogicInterfaces.IElement element, int number)
		{
			IDeviceCommunicationObject oldObject = GetObject(element);
			int uniqueNumber = oldObject.CommunicationObject.UniqueNumber;
			int lastDigit = uniqueNumber % 10;
			uniqueNumber = lastDigit + number*10;

			if (uniqueNumber != oldObject.CommunicationObject.UniqueNumber)
			{
				IDeviceCommunicationObject newObject = GetObjectByUniqueNumber(uniqueNumber);
				SetUniqueObjectNumber(element, newObject.CommunicationObject.UniqueNumber);
				MakeVisible(newObject);
				newObject.TransmissionPriority = DalralioTransmissionPriority.dalralioTPLow;

				SetInitialFlags(element, newObject);

				// Each old association is re-added to the new object by group address and keeps
				// its Send flag. The old associations are deleted only after all the copies exist.
				foreach (IAssociation assocOld in oldObject.Associations)
				{
					IAssociation assocNew = newObject.Associations.Add(assocOld.GroupAddress);

					if(assocOld.Send)
					{
						assocNew.Send = true;
					}
				}
				DeleteAssociations(oldObject.Associations);
				// Hiding resets the old object's name to its CommunicationObjectName; the
				// element's new object is then renamed with the correct prefix.
				MakeObjectInvisible(oldObject);
				SetNameOfDeviceCommObjectForElement(element);
			}
		}

		/// <summary>
		/// Hides the object the element currently points to and resets its name to the plain
		/// CommunicationObjectName. Visitor calls this when the element is deleted, after its
		/// associations are gone.
		/// </summary>
		private static void MakeObjectInvisible(LSGLLogicInterfaces.IElement element)
		{
			IDeviceCommunicationObject theObject = GetObject(element);

			theObject.Name = theObject.CommunicationObjectName;
			SetParentParameterValueTo(theObject.CommunicationObject, s_parameterValueForObjectsInvisible);
		}

		/// <summary>
		/// Same as the element overload but takes the object directly, and it sets the parameter
		/// before the name.
		/// </summary>
		public static void MakeObjectInvisible(IDeviceCommunicationObject theObject)
		{
			SetParentParameterValueTo(theObject.CommunicationObject, s_parameterValueForObjectsInvisible); 
			theObject.Name = theObject.CommunicationObjectName;
		}

		/// <summary>
		/// Restores the object's parent parameter to the object's own ParentParameterValue and
		/// names the object after its element. Any failure, including no element holding this
		/// unique number yet, is logged rather than thrown, so callers carry on.
		/// </summary>
		public static void MakeVisible(IDeviceCommunicationObject theObject)
		{
			try
			{
				SetParentParameterValueTo(theObject.CommunicationObject, theObject.CommunicationObject.ParentParameterValue);
				SetNameOfDeviceCommObjectForElement(theObject, GetElementByUniqueNumber(theObject.CommunicationObject.UniqueNumber));
			}
			catch (Exception e)
			{
				LogService.Log.LogError("objects parent parameter value: " + theObject.CommunicationObject.ParentParameterValue);
				LogService.Log.LogException(e);
			}
		}

		/// <summary>
		/// Finds the device parameter whose unique number equals that of the object's parent
		/// parameter, and sets its value. Each examined parameter and its wrapper are released with
		/// Marshal.ReleaseComObject after use, and the parent and the collection are released in
		/// finally. If nothing matches, nothing is set; errors are logged and swallowed.
		/// </summary>
		private static void SetParentParameterValueTo(ICommunicationObject theObject, object newValue)
		{
			IUIParameter parentParameter = null;
			IDeviceParameters deviceParameters = null;

			try
			{
				parentParameter = theObject.ParentParameter;
				deviceParameters = CoreRepository.Instance.Device.DeviceParameters;

				foreach (IDeviceParameter deviceParameter in deviceParameters)
				{
					IUIParameter parameter = deviceParameter.Parameter;
					if (parameter.UniqueNumber == parentParameter.UniqueNumber)
					{
						// newValue may be a number or a string; going through ToString and
						// XmlConvert.ToInt32 accepts both, but text that is not an integer throws
						// into the catch.
						deviceParameter.Value = XmlConvert.ToInt32(newValue.ToString());
						Marshal.ReleaseComObject(deviceParameter);
						Marshal.ReleaseComObject(parameter);
						return;
					}
					Marshal.ReleaseComObject(deviceParameter);
					Marshal.ReleaseComObject(parameter);
				}
			}
			catch (Exception e)
			{
				LogService.Log.LogError("objects parent parameter value: " + theObject.ParentParameterValue);
				LogService.Log.LogException(e);
			}
			finally
			{
				if (parentParameter != null)
				{
					Marshal.ReleaseComObject(parentParameter);
				}
				if (deviceParameters != null)
				{
					Marshal.ReleaseComObject(deviceParameters);
				}
			}
		}

		/// <summary>
		/// The unique number is the first free base plus the element's current type code; for
		/// example, free base 20 for a 2-bit element gives 22.
		/// </summary>
		private static IDeviceCommunicationObject FindFreeObject(IElement forElement)
		{
			long uniqueNumber = GetNextFreeBaseForUniqueObjectNumber(forElement) + GetTypeCode(GetType(forElement));
			return GetObjectByUniqueNumber(uniqueNumber);
		}

		public static IDeviceCommunicationObject GetObjectByUniqueNumber(long uniqueNumber)
		{
			return CoreRepository.Instance.CommunicationObjects.GetObjectByUniqueNumber(uniqueNumber);
		}

		/// <summary>
		/// Collects the unique numbers of every other input and output element, skipping
		/// invalidated ones (-1). It returns the first base from 0 to 2530, in steps of 10, at
		/// which none of the six type-coded numbers is taken. For example, with 2 and 17 in use,
		/// base 0 fails because 2 is taken, base 10 fails because 17 is taken, so 20 is returned.
		/// </summary>
		private static long GetNextFreeBaseForUniqueObjectNumber(IElement forElement)
		{
			SortedList uniqueNumbers = new SortedList();

			foreach (IElement element in CoreRepository.Instance.Layout.GetElements())
				if (element.TemplateId == s_inputTemplateId || element.TemplateId == s_outputTemplateId)
					if (element.GetId() != forElement.GetId() && GetUniqueObjectNumber(element) != -1)
					uniqueNumbers.Add(GetUniqueObjectNumber(element), 0);

			// 254 bases are tried; if every one has at least one slot in use, a plain Exception is
			// thrown.
			for (long next = 0; next < 254 * 10; next += 10)
				if (!uniqueNumbers.ContainsKey(next + CommunicationObjectController.GetTypeCode(CommunicationObjectController.Type._1Bit))
				&& !uniqueNumbers.ContainsKey(next + CommunicationObjectController.GetTypeCode(CommunicationObjectController.Type._2Bit))
				&& !uniqueNumbers.ContainsKey(next + CommunicationObjectController.GetTypeCode(CommunicationObjectController.Type._4Bit))
				&& !uniqueNumbers.ContainsKey(next + CommunicationObjectController.GetTypeCode(CommunicationObjectController.Type._8Bit))
				&& !uniqueNumbers.ContainsKey(next + CommunicationObjectController.GetTypeCode(CommunicationObjectController.Type._16Bit))
				&& !uniqueNumbers.ContainsKey(next + CommunicationObjectController.GetTypeCode(CommunicationObjectController.Type._32Bit)))
					return next;

			throw new Exception("all CommunicationObjects in use");
		}

		/// <summary>
		/// Called for each new input or output element. It claims a free object and stores its
		/// number before MakeVisible, so the rename can find the element. It then sets Low priority
		/// and the template's initial flags.
		/// </summary>
		public static void SetInitialProperties(LSGLLogicInterfaces.IElement newElement)
		{
			IDeviceCommunicationObject deviceObject = FindFreeObject(newElement);

			SetUniqueObjectNumber(newElement, deviceObject.CommunicationObject.UniqueNumber);
			MakeVisible(deviceObject);
			deviceObject.TransmissionPriority = DalralioTransmissionPriority.dalralioTPLow;

			SetInitialFlags(newElement, deviceObject);
		}



		/// <summary>
		/// Makes the output's object writable and leaves its other flags as they are.
		/// </summary>
		private static void SetDefaultParametersForOutputLinkedToBidirecionalOut(IElement outputElement)
		{
			IDeviceCommunicationObject deviceObject = GetObjectByUniqueNumber(GetUniqueObjectNumber(outputElement));
			deviceObject.WriteEnabled = true;
		}

		/// <summary>
		/// Turns on read and write for the input's object, then writes 3 to both boot modes and 0
		/// to both boot initial values through parameter commands. Each command goes through
		/// Validate and then Do.
		/// </summary>
		private static void SetDefaultParametersForInputLinkedToBidirecionalIn(IElement inputElement)
		{
			IDeviceCommunicationObject deviceObject = GetObjectByUniqueNumber(GetUniqueObjectNumber(inputElement));
			deviceObject.WriteEnabled = true;
			deviceObject.ReadEnabled = true;
			
			IParameter coldBootMode = inputElement.GetParameter(ParameterDefinitions.ColdBootModeParameterName);
			IComand comand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(coldBootMode, XmlConvert.ToString(3));
			comand.Validate();
			comand.Do();
			
			IParameter hotBootMode = inputElement.GetParameter(ParameterDefinitions.HotBootModeParameterName);
			comand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(hotBootMode, XmlConvert.ToString(3));
			comand.Validate();
			comand.Do();

			IParameter coldBootValue = inputElement.GetParameter(ParameterDefinitions.ColdBootInitialValueParameterName);
			comand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(coldBootValue, "0");
			comand.Validate();
			comand.Do();

			IParameter hotBootValue = inputElement.GetParameter(ParameterDefinitions.HotBootInitialValueParameterName);
			comand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(hotBootValue, "0");
			comand.Validate();
			comand.Do();
		}

		// How should Type and Subtype be visualized
		public static string MakeShortRepresentationalNameForSubtype(Subtype subtype)
		{
			switch (subtype)
			{
				case Subtype.EIS5:
					return "f"; // f for float
				case Subtype.signed:
					return "s"; // s for signed
				case Subtype.unsigned:
					return "u";  // u for unsigned
				default:
					return "";
			}
		}

		/// <summary>
		/// Same as the gate variant but writes 0 to both boot modes. Only elements with the input
		/// template are accepted; any other template throws.
		/// </summary>
		private static void SetFlagsForInputElementLinkedToStaircaseLight(IElement inputElement)
		{
			if(inputElement.TemplateId == s_inputTemplateId)
			{
				IDeviceCommunicationObject deviceObject;
				deviceObject = GetObjectByUniqueNumber(GetUniqueObjectNumber(inputElement));
				deviceObject.WriteEnabled = true;
				deviceObject.ReadEnabled = true;
				IParameter coldBootMode = inputElement.GetParameter(ParameterDefinitions.ColdBootModeParameterName);
				IComand comand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(coldBootMode, XmlConvert.ToString(0));
				comand.Validate();
				comand.Do();
				
				IParameter hotBootMode = inputElement.GetParameter(ParameterDefinitions.HotBootModeParameterName);
				comand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(hotBootMode, XmlConvert.ToString(0));
				comand.Validate();
				comand.Do();

				IParameter coldBootValue = inputElement.GetParameter(ParameterDefinitions.ColdBootInitialValueParameterName);
				comand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(coldBootValue, "0");
				comand.Validate();
				comand.Do();

				IParameter hotBootValue = inputElement.GetParameter(ParameterDefinitions.HotBootInitialValueParameterName);
				comand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(hotBootValue, "0");
				comand.Validate();
				comand.Do();
			}
			else
			{
				throw new System.ArgumentException("function not intended to handle: " + inputElement.TemplateId.ToString(), "inputElement");
			}
		}

		/// <summary>
		/// Shared defaults: communication and transmission on, update off. Inputs get write on and
		/// read off, outputs the opposite, and any other template throws. The staircase and gate
		/// handlers later overwrite read and write.
		/// </summary>
		private static void SetInitialFlags(LSGLLogicInterfaces.IElement newElement, IDeviceCommunicationObject theObject)
		{
			theObject.CommunicationEnabled = true;
			theObject.UpdateEnabled = false;
			theObject.TransmissionEnabled = true;
			if (newElement.TemplateId == s_inputTemplateId)
			{
				theObject.WriteEnabled = true;
				theObject.ReadEnabled = false;
			}
			else if (newElement.TemplateId == s_outputTemplateId)
			{
				theObject.WriteEnabled = false;
				theObject.ReadEnabled = true;
			}
			else
			{
				throw new System.ArgumentException("function not intended to handle: " + newElement.TemplateId.ToString(), "newElement");
			}
		}

		/// <summary>
		/// -1 marks an element with no object: GetNextFreeBaseForUniqueObjectNumber skips it, and
		/// GetType reports 1Bit for it.
		/// </summary>
		public static void InvalidateUniqueObjectNumber(LSGLLogicInterfaces.IElement element)
		{
			((IParameterInternal)GetUniqueObjectNumberParameter(element)).Value = "-1";
		}

		/// <summary>
		/// Writes directly through IParameterInternal, so no command is created for this change.
		/// </summary>
		private static void SetUniqueObjectNumber(LSGLLogicInterfaces.IElement element, long uniqueNumber)
		{
			((IParameterInternal)GetUniqueObjectNumberParameter(element)).Value = uniqueNumber.ToString();
		}

		private static LSGLLogicInterfaces.IParameter GetUniqueObjectNumberParameter(IElement element)
		{
			return GetParameter(element, ParameterDefinitions.CommunicationObjectUniqueNumberParameterName);
		}

		/// <summary>
		/// A linear search by parameter name; throws ArgumentException if the element has no such
		/// parameter.
		/// </summary>
		private static LSGLLogicInterfaces.IParameter GetParameter(IElement element, string name)
		{
			foreach (LSGLLogicInterfaces.IParameter parameter in element.GetParameters())
				if (parameter.Name == name)
					return parameter;
			throw new ArgumentException("Element has no parameter with name: " + name, "name");
		}

		/// <summary>
		/// The stored text is parsed as an Int16, so a value outside -32768 to 32767 throws
		/// OverflowException. The largest number FindFreeObject can produce is 2530 + 9 = 2539.
		/// </summary>
		public static long GetUniqueObjectNumber(LSGLLogicInterfaces.IElement element)
		{
			return XmlConvert.ToInt16(GetUniqueObjectNumberParameter(element).Value);
		}

		/// <summary>
		/// Parses the Int16 as GetUniqueObjectNumber does, then the repository maps it to the
		/// number shown to users.
		/// </summary>
		public static long GetObjectNumber(LSGLLogicInterfaces.IElement element)
		{
			int uniqueNumber = XmlConvert.ToInt16(GetUniqueObjectNumberParameter(element).Value);
			return CoreRepository.Instance.CommunicationObjects.GetNumberFromUniqueNumber(uniqueNumber);
		}

		/// <summary>
		/// The type comes from the stored number, not from a separate parameter, and an invalidated
		/// element (-1) reads as 1Bit.
		/// </summary>
		public static Type GetType(LSGLLogicInterfaces.IElement element)
		{
			return DeriveTypeFromUniqueNumber(element);
		}

		/// <summary>
		/// The subtype is kept in the repository per unique number, not on the element.
		/// </summary>
		public static Subtype GetSubtype(LSGLLogicInterfaces.IElement element)
		{
			return CoreRepository.Instance.CommunicationObjects.GetSubtypeFromUniqueNumber(GetUniqueObjectNumber(element));
		}

		private static Type DeriveTypeFromUniqueNumber(LSGLLogicInterfaces.IElement element)
		{
			long uniqueNumber = GetUniqueObjectNumber(element);
			if (uniqueNumber == -1)
				return Type._1Bit;

			return DeriveTypeFromUniqueNumber(uniqueNumber);
		}

		/// <summary>
		/// Uses the last decimal digit: 57 % 10 = 7 gives 8Bit. Digits 1, 4, 5 and 6 are not codes
		/// and throw, and a negative number gives a negative remainder, which also throws.
		/// </summary>
		internal static Type DeriveTypeFromUniqueNumber(long uniqueNumber)
		{
			long lastDigit = uniqueNumber % 10;
			return GetTypeFromCode(lastDigit);
		}

		/// <summary>
		/// The type code stored in the last digit of a unique number; _none has no code and throws.
		/// These codes differ from the communication lengths accepted by
		/// GetTypeFromCommunicationLength.
		/// </summary>
		private static long GetTypeCode(Type type)
		{
			switch (type)
			{
				case Type._1Bit:
					return 0;
				case Type._2Bit:
					return 2;
				case Type._4Bit:
					return 3;
				case Type._8Bit:
					return 7;
				case Type._16Bit:
					return 8;
				case Type._32Bit:
					return 9;
				default:
					throw new ArgumentException("unhandled enum: " + type.ToString(), "type");
			}
		}

		public static Type GetTypeFromCode(long typecode)
		{
			switch (typecode)
			{
				case 0:
					return Type._1Bit;
				case 2:
					return Type._2Bit;
				case 3:
					return Type._4Bit;
				case 7:
					return Type._8Bit;
				case 8:
					return Type._16Bit;
				case 9:
					return Type._32Bit;
				default:
					throw new ArgumentException("unhandled typecode: " + typecode.ToString(), "type");
			}
		}

		/// <summary>
		/// Builds a command that would set the unique-number parameter to the invisible value, and
		/// only validates it; Do is never called. The type counts as frozen if that validation
		/// fails, or if a fresh edit context of the element has any association.
		/// </summary>
		public static bool TypeIsFrozen(LSGLLogicInterfaces.IElement element)
		{
			IParameter parameter = element.GetParameter(ParameterDefinitions.CommunicationObjectUniqueNumberParameterName);
			string value = XmlConvert.ToString(s_parameterValueForObjectsInvisible);
			LSGLLogicInterfaces.IComand comand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(parameter, value);
			ComandResult result = comand.Validate();
			
			if (result.Result != ComandResult.ResultEnum.Ok)
				return true;
			CommunicationObjectController.IEditObjectContext context = EditObjectContext.Create(element);
			if (context.Associations.Count > 0) 
				return true;
			return false;
		}

		/// <summary>
		/// Editable settings shared by Context and the decorator. Priority, type and subtype are
		/// held as localized display strings.
		/// </summary>
		public interface IContext
		{
			void Commit();

			// properties which are always available
			string ObjectName
			{
				get;
				set;
			}

			bool CommunicationEnabled
			{
				get;
				set;
			}

			bool WriteEnabled
			{
				get;
				set;
			}

			bool ReadEnabled
			{
				get;
				set;
			}

			bool TransmissionEnabled
			{
				get;
				set;
			}

			bool UpdateEnabled
			{
				get;
				set;
			}

			string Priority
			{
				get;
				set;
			}

			string ObjectType
			{
				get;
				set;
			}

			string ObjectSubtype
			{
				get;
				set;
			}
		}

		/// <summary>
		/// Copies the element's object settings at construction and writes them back only in
		/// Commit, so edits are dropped by discarding the instance.
		/// </summary>
		public class Context : ICommitable, IContext
		{
			protected Context(LSGLLogicInterfaces.IElement element)
			{
				_element = element;

				IDeviceCommunicationObject theObject = CommunicationObjectController.GetObject(element);

				_communicationEnabled = theObject.CommunicationEnabled;
				_readEnabled = theObject.ReadEnabled;
				_writeEnabled = theObject.WriteEnabled;
				_transmissionEnabled = theObject.TransmissionEnabled;
				_updateEnabled = theObject.UpdateEnabled;

				// Stored as localized names; Commit converts them back by looking up the same
				// names.
				_priority = MakeRepresentationalName(theObject.TransmissionPriority);
				_objectType = MakeRepresentationalName(CommunicationObjectController.GetType(element));
				_objectSubtype = MakeRepresentationalName(CommunicationObjectController.GetSubtype(element));
				_name = theObject.Name;
			}

			public static CommunicationObjectController.IContext Create(LSGLLogicInterfaces.IElement element)
			{
				return (CommunicationObjectController.IContext)new CommunicationObjectController.Context(element);
			}

			public string ObjectName
			{
				get { return _name; }
				set { _name = value; }
			}

			public bool CommunicationEnabled
			{
				get { return _communicationEnabled; }
				set { _communicationEnabled = value; }
			}

			public bool WriteEnabled
			{
				get { return _writeEnabled; }
				set { _writeEnabled = value; }
			}

			public bool ReadEnabled
			{
				get { return _readEnabled; }
				set { _readEnabled = value; }
			}

			public bool TransmissionEnabled
			{
				get { return _transmissionEnabled; }
				set { _transmissionEnabled = value; }
			}

			public bool UpdateEnabled
			{
				get { return _updateEnabled; }
				set { _updateEnabled = value; }
			}

			public string Priority
			{
				get { return _priority; }
				set { _priority = value; }
			}

			/// <summary>
			/// Only names listed in ObjectTypes are accepted, and a change here does not recheck
			/// the stored subtype.
			/// </summary>
			public string ObjectType
			{
				get { return _objectType; }
				set 
				{ 
					if (!IsValidType(value)) throw new ArgumentException("is not a valid type: " + value); 
					_objectType = value; 
				}
			}

			/// <summary>
			/// Checked against the current ObjectType, so set ObjectType first when changing both.
			/// For example, moving a 4-bit object to 16 bit with EIS5 fails if the subtype is set
			/// first, because (_4Bit, EIS5) is not allowed.
			/// </summary>
			public string ObjectSubtype
			{
				get { return _objectSubtype; }
				set 
				{
					if (!IsValidSubtypeFor(CommunicationObjectController.GetTypeFromRepresentationalName(this.ObjectType), 
						                   CommunicationObjectController.GetSubtypeFromRepresentationalName(value))) 
						throw new ArgumentException("is not a valid subtype: " + value);
					_objectSubtype = value; 
				}
			}

			/// <summary>
			/// The type is changed first, so GetObject afterwards returns the object the element
			/// now points to, and all later settings go there. There is no rollback: if a later
			/// step throws, the earlier steps stay applied.
			/// </summary>
			public virtual void Commit()
			{
				ChangeType(_element, this.ObjectType);
				ChangeSubtype(_element, ObjectSubtype);

				IDeviceCommunicationObject theObject = GetObject(Element);

				theObject.CommunicationEnabled = CommunicationEnabled;
				theObject.ReadEnabled = ReadEnabled;
				theObject.WriteEnabled = WriteEnabled;
				theObject.TransmissionEnabled = TransmissionEnabled;
				theObject.UpdateEnabled = UpdateEnabled;
				theObject.TransmissionPriority = GetPriorityFromRepresentationalName(Priority);
				theObject.Name = ObjectName;
			}

			protected LSGLLogicInterfaces.IElement Element
			{
				get
				{
					return _element;
				}
			}

			private string _name;
			private bool _communicationEnabled, _readEnabled, _writeEnabled, _transmissionEnabled, _updateEnabled;
			private string _priority, _objectType, _objectSubtype;

			private LSGLLogicInterfaces.IElement _element;
		}

		/// <summary>
		/// Adds the group-address associations, kept by address string, plus the read-only name and
		/// function of the object.
		/// </summary>
		public interface IEditObjectContext : IContext
		{
			Association Sending
			{
				get;
			}

			ICollection Associations
			{
				get;
			}

			bool HasAssociation(string individualAddress);

			// properties which are handeled in Core repository directly, not in EditObjectContext
			string Name
			{
				get;
			}

			void Remove(Association assoc);

			/// <summary>
			/// registers assoc as the only sending Address for this object in EditObjectContext
			/// </summary>
			/// <param name="assoc"></param>
			void SetSending(Association assoc);

			string Function
			{
				get;
			}
		}

		/// <summary>
		/// Also copies the object's group-address associations, so Commit can add and delete device
		/// associations to match the edited list.
		/// </summary>
		public class EditObjectContext : Context, IEditObjectContext
		{
			/// <summary>
			/// Takes two copies of the same element. Edits through the returned decorator reach
			/// `context`, while `_context` is only handed to the undo implementation along with it.
			/// Commit on the result goes to that implementation, not to EditObjectContext.Commit.
			/// </summary>
			public static CommunicationObjectController.IEditObjectContext CreateUndoableEditObject(LSGLLogicInterfaces.IElement element)
			{
				EditObjectContext context = new EditObjectContext(element);
				EditObjectContext _context = new EditObjectContext(element);
				ICommitable undoImpl = new MelriVel.EditObjectUndo.UndoableContextSwitch(_context, context);
				return new EditObjectContextCommitDecorator(undoImpl, context);
			}

			/// <summary>
			/// Visitor runs the returned commit just before an input or output element is deleted.
			/// </summary>
			public static ICommitable CreateUndoableDeleteElement(LSGLLogicInterfaces.IElement element)
			{
				EditObjectContext context = new EditObjectContext(element);
				return new MelriVel.EditObjectUndo.UndoableDeleteElement(context);
			}

			public static CommunicationObjectController.IEditObjectContext Create(LSGLLogicInterfaces.IElement element)
			{
				return (CommunicationObjectController.IEditObjectContext)new EditObjectContext(element);
			}

			/// <summary>
			/// Associations whose address resolves to GroupAddress.UnknownAddress are left out. The
			/// rest are keyed by address string, and SortedList.Add throws if two share an address.
			/// </summary>
			protected EditObjectContext(LSGLLogicInterfaces.IElement element) : base(element)
			{
				IDeviceCommunicationObject theObject = CommunicationObjectController.GetObject(element);

				_name = theObject.Name;
				_function = theObject.CommunicationObjectFunction;

				IAssociations associations = theObject.Associations;

				foreach (IAssociation assoc in associations)
				{
					IGroupAddress groupAddress = assoc.GroupAddress;
					bool send = assoc.Send;
					IMiddleGroup middlegroup = groupAddress.Parent;
					IMainGroup maingroup = middlegroup.Parent;

					GroupAddress address = GroupAddress.Create(groupAddress);
					if(address.Address != GroupAddress.UnknownAddress)
					{
						_associations.Add(address.Address, new CommunicationObjectController.Association(send, maingroup.Name, middlegroup.Name, address));
					}
				}
			}

			/// <summary>
			/// After the base settings are written, deletes device associations whose address the
			/// context no longer has. It then links context associations the object lacks, as long
			/// as GroupAddress.CanAddMoreAssociations allows. Finally it sets the Send flags to
			/// match the context's sender.
			/// </summary>
			public override void Commit()
			{
				base.Commit();

				IDeviceCommunicationObject theObject = GetObject(Element);
				SortedList associations = GetAssociations(theObject);
				// The keys are copied into an array and each is looked up again by key, so the
				// loop does not enumerate the SortedList's own key collection.
				String[] keys = new String[associations.Count];
				associations.Keys.CopyTo(keys, 0);
				foreach (string addr in keys)
				{
					if (!HasAssociation(addr))
					{
						// object has the GA, but the EditObjectContext does not need it
						((IAssociation)associations.GetByIndex(associations.IndexOfKey(addr))).Delete();
					}
				}

				// Once CanAddMoreAssociations is false, the remaining new addresses are skipped
				// without error.
				foreach (Association assoc in Associations)
					if (!associations.ContainsKey(assoc.Address)
						&& GroupAddress.CanAddMoreAssociations)
						assoc.GroupAddress.LinkTo(theObject); // GA exists only in EditObjectContext, not in the object

				SetSendingAssociation(theObject);
			}

			/// <summary>
			/// Matches the controller's static version but reads the sender from this context.
			/// </summary>
			private void SetSendingAssociation(IDeviceCommunicationObject theObject)
			{
				Association sending = Sending;
				if (sending != null)
				{
					IAssociations associations = theObject.Associations;
					foreach (IAssociation association in associations)
					{
						if (sending.IsSame(association))
							association.Send = true;
						else
							association.Send = false;
					}
				}
			}

			#region IEditObjectContext

			/// <summary>
			/// The first association in address order whose Send is set; null when none is sending.
			/// </summary>
			public Association Sending
			{
				get
				{
					foreach (Association assoc in Associations)
						if (assoc.Send)
							return assoc;

					return null;
				}
			}

			public ICollection Associations
			{
				get
				{
					return _associations.Values;
				}
			}

			public bool HasAssociation(string individualAddress)
			{
				return _associations.ContainsKey(individualAddress);
			}

			public string Name
			{
				get { return _name; }
			}

			public string Function
			{
				get { return _function; }
			}

			/// <summary>
			/// If the removed association was sending and others remain, the first in address order
			/// becomes the sender, so the context keeps a sender while any association is left.
			/// </summary>
			public void Remove(Association assoc)
			{
				bool wasSender = assoc.Send;
				_associations.Remove(assoc.GroupAddress.Address);

				if(wasSender == true)
				{
					if(_associations.Count > 0)
					{
						((CommunicationObjectController.Association)_associations.GetByIndex(0)).SetSendingOnlyForEditObjectContext(true);
					}
				}
			}

			/// <summary>
			/// registers assoc as the only sending Address for this object in EditObjectContext
			/// </summary>
			/// <param name="assoc"></param>
			public void SetSending(Association assoc)
			{
				// assoc does not have to be in this context; it is flagged as sending either way.
				foreach (Association _assoc in Associations)
					_assoc.SetSendingOnlyForEditObjectContext(false);

				assoc.SetSendingOnlyForEditObjectContext(true);
			}

			#endregion IEditObjectContext

			private string _name = "", _function = "";
			private SortedList _associations = new SortedList();
		}

		/// <summary>
		/// A single instance handles creation, deletion and link events from LogicRegistry for
		/// input, output, staircase-light and gate templates.
		/// </summary>
		private class Visitor : IPostCreationVisitor, IPreDeletionVisitor, ICommandListener
		{
			public static void Register()
			{
				// Registered under all three interfaces, so each LogicRegistry list holds the same
				// instance.
				LogicRegistry.Register((IPostCreationVisitor)s_singleVisitor);
				LogicRegistry.Register((IPreDeletionVisitor)s_singleVisitor);
				LogicRegistry.Register((ICommandListener)s_singleVisitor);
			}

			static Visitor()
			{
				s_singleVisitor = new Visitor();
			}

			/// singleton, thus no public constructor
			private Visitor()
			{ }

			#region IPostCreationVisitor

			public void OnPostExecutedAddElement(IElement newElement)
			{ }

			#endregion

			#region IPreDeletionVisitor

			/// <summary>
			/// Runs the undoable delete commit for input and output elements only.
			/// </summary>
			public void OnPreExecutedDeleteElement(IElement willBeDeleted)
			{
				if(willBeDeleted.TemplateId == s_inputTemplateId
					|| willBeDeleted.TemplateId == s_outputTemplateId)
				{
					EditObjectContext.CreateUndoableDeleteElement(willBeDeleted).Commit();
				}
			}

			#endregion

			#region ICommandListener

			public void OnPostExecutedAddLink(ILink newLink)
			{ }

			public void OnPreExecutedDeleteLink(ILink willBeDeleted)
			{ }

			/// <summary>
			/// A new input or output element gets a free object, visibility, Low priority and
			/// initial flags.
			/// </summary>
			public void Visit(IElement newElement)
			{
				if(newElement.TemplateId == s_inputTemplateId
					|| newElement.TemplateId == s_outputTemplateId)
				{
					CommunicationObjectController.SetInitialProperties(newElement);
				}
			}

			/// <summary>
			/// After the defaults are set, the affected element's object is renamed, because the
			/// new link changes its in/out prefix.
			/// </summary>
			public void Visit(ILink newLink)
			{
				if(newLink.GetInElement().TemplateId == s_staircaseLightTemplateId
					&& newLink.GetOutElement().TemplateId == s_inputTemplateId)
				{
					CommunicationObjectController.SetFlagsForInputElementLinkedToStaircaseLight(newLink.GetOutElement());
					CommunicationObjectController.SetNameOfDeviceCommObjectForElement(newLink.GetOutElement());
				}
				if(newLink.GetInElement().TemplateId == TemplateDefinitions.s_templateIdBidirectionalGate
					&& newLink.GetOutElement().TemplateId == s_inputTemplateId)
				{
					CommunicationObjectController.SetDefaultParametersForInputLinkedToBidirecionalIn(newLink.GetOutElement());
					CommunicationObjectController.SetNameOfDeviceCommObjectForElement(newLink.GetOutElement());
				}
				if(newLink.GetOutElement().TemplateId == TemplateDefinitions.s_templateIdBidirectionalGate
					&& newLink.GetInElement().TemplateId == s_outputTemplateId)
				{
					CommunicationObjectController.SetDefaultParametersForOutputLinkedToBidirecionalOut(newLink.GetInElement());
					CommunicationObjectController.SetNameOfDeviceCommObjectForElement(newLink.GetInElement());
				}
			}

			/// <summary>
			/// Before a staircase link is removed, the input's object returns to the input
			/// defaults. The rename then runs for every link and decides for itself whether a
			/// prefix changes.
			/// </summary>
			public void VisitThis(ILink willBeDeleted)
			{
				if(willBeDeleted.GetInElement().TemplateId == s_staircaseLightTemplateId
					&& willBeDeleted.GetOutElement().TemplateId == s_inputTemplateId)
				{
					CommunicationObjectController.SetInitialFlags(willBeDeleted.GetOutElement(), CommunicationObjectController.GetObjectByUniqueNumber(CommunicationObjectController.GetUniqueObjectNumber(willBeDeleted.GetOutElement())));
				}
				CommunicationObjectController.SetNameOfDeviceCommObjectForElementBeforeUnlinkThis(willBeDeleted);
			}

			/// <summary>
			/// Associations are deleted before the object is hidden, and both steps use the
			/// element's current unique number.
			/// </summary>
			public void VisitThis(IElement willBeDeleted)
			{
				if(willBeDeleted.TemplateId == s_inputTemplateId
					|| willBeDeleted.TemplateId == s_outputTemplateId)
				{
					CommunicationObjectController.DeleteAssociations(willBeDeleted);
					CommunicationObjectController.MakeObjectInvisible(willBeDeleted);
				}
			}

			#endregion

			private static Visitor s_singleVisitor;
		}

		/// <summary>
		/// Written to an object's parent parameter to hide the object, and used as the trial value
		/// in TypeIsFrozen.
		/// </summary>
		private static long s_parameterValueForObjectsInvisible = 127;
		/// <summary>
		/// Set to null here, then replaced in the static constructor, which runs after all static
		/// field initializers.
		/// </summary>
		private static ResourceManager _resources = null;
	}
}
