/*
 * Maps fixed template GUIDs to element kinds, gatter kinds and input counts, and supplies
 * localized display names and fixed connection-point names for them. The static constructor parses
 * each GUID string into a public static field and then fills three private lists with entries
 * built from those values. The three lookup methods each scan one list from the start, return the
 * first match, and throw ArgumentException when nothing matches. GetLocalizedTemplateName first
 * resolves the element kind, then either reads one resource string or, for gatters, resolves the
 * gatter kind and names that. The runtime runs the static constructor before any member is used,
 * so callers need no setup call.
 */
using System;
using System.Xml;
using System.Resources;
using System.Collections;
using LSGLLogicInterfaces;
namespace LogicTimeDefinitions
{
    /// <summary>
    /// Holds only static members. Every lookup depends on the lists that the static constructor
    /// fills.
    /// </summary>
    public class TemplateDefinitions
    {
        #region members

        /// <summary>
        /// These fields start as Guid.Empty and are overwritten in the static constructor. That
        /// constructor finishes before outside code can read them, so callers see the parsed
        /// values. Guid is a value type, so the lookup lists keep copies of the values present
        /// during construction. Reassigning one of these public fields later does not change what
        /// the lookup methods find.
        /// </summary>
        public static Guid s_templateIdTimer = Guid.Empty;
        public static Guid s_templateIdExternalOut = Guid.Empty;
        public static Guid s_templateIdExternalIn = Guid.Empty;
        public static Guid s_templateIdGate = Guid.Empty;
        public static Guid s_templateIDWorksheet = Guid.Empty;
        public static Guid s_templateIdStaircaseLight = Guid.Empty;
        public static Guid s_templateIdAndGatter1Inputs = Guid.Empty;
        public static Guid s_templateIdAndGatter2Inputs = Guid.Empty;
        public static Guid s_templateIdAndGatter3Inputs = Guid.Empty;
        public static Guid s_templateIdAndGatter4Inputs = Guid.Empty;
        public static Guid s_templateIdAndGatter5Inputs = Guid.Empty;
        public static Guid s_templateIdAndGatter6Inputs = Guid.Empty;
        public static Guid s_templateIdAndGatter7Inputs = Guid.Empty;
        public static Guid s_templateIdAndGatter8Inputs = Guid.Empty;
        public static Guid s_templateIdOrGatter1Inputs = Guid.Empty;
        public static Guid s_templateIdOrGatter2Inputs = Guid.Empty;
        public static Guid s_templateIdOrGatter3Inputs = Guid.Empty;
        public static Guid s_templateIdOrGatter4Inputs = Guid.Empty;
        public static Guid s_templateIdOrGatter5Inputs = Guid.Empty;
        public static Guid s_templateIdOrGatter6Inputs = Guid.Empty;
        public static Guid s_templateIdOrGatter7Inputs = Guid.Empty;
        public static Guid s_templateIdOrGatter8Inputs = Guid.Empty;
        public static Guid s_templateIdXorGatter1Inputs = Guid.Empty;
        public static Guid s_templateIdXorGatter2Inputs = Guid.Empty;
        public static Guid s_templateIdXorGatter3Inputs = Guid.Empty;
        public static Guid s_templateIdXorGatter4Inputs = Guid.Empty;
        public static Guid s_templateIdXorGatter5Inputs = Guid.Empty;
        public static Guid s_templateIdXorGatter6Inputs = Guid.Empty;
        public static Guid s_templateIdXorGatter7Inputs = Guid.Empty;
        public static Guid s_templateIdXorGatter8Inputs = Guid.Empty;
        /// <summary>
        /// Parsed at the end of the static constructor, after the three lists are filled. It is
        /// registered only in the element-type list, not in the gatter lists.
        /// </summary>
        public static Guid s_templateIdValueComparer = Guid.Empty;
        public static Guid s_templateIdBidirectionalGate = Guid.Empty;

        /// <summary>
        /// Holds TemplateIdToElementType entries, 32 after construction: 24 gatters plus eight
        /// other kinds. This is the list that decides whether an ID is known at all. Every other
        /// lookup on a template ID starts here.
        /// </summary>
        static private ArrayList _templateIDtoElementType = new System.Collections.ArrayList();
        /// <summary>
        /// Holds 24 TemplateIdToGatterType entries, one for each AND, OR and XOR template with one
        /// to eight inputs. A new gatter template also needs an entry here, or
        /// GetGatterTypeFromTemplateId throws for it even though the element-type lookup succeeds.
        /// </summary>
        static private ArrayList _templateIdtoGatterType = new System.Collections.ArrayList();
        /// <summary>
        /// Holds 24 TemplateIdToNumberOfInputs entries, used for the reverse lookup from gatter
        /// kind plus input count to template ID. The gatter kind is stored again here, separately
        /// from _templateIdtoGatterType, so the two lists must be kept in agreement by hand.
        /// </summary>
        static private ArrayList _mapTemplatesToInputCount = new System.Collections.ArrayList();
        /// <summary>
        /// Looks up string resources by this type's full name in its own assembly. Every localized
        /// name below reads its key through this single instance.
        /// </summary>
        static private System.Resources.ResourceManager _resources = new System.Resources.ResourceManager(typeof(TemplateDefinitions));

        /// <summary>
        /// AND, OR and XOR are 0, 1 and 2, and Unused is 255. No template is mapped to Unused.
        /// GetLocalizedNameOfGatterType sends Unused, and any other value outside 0 to 2, to its
        /// unknown-name branch.
        /// </summary>
        public enum GatterTypes
        {
            GatterTypeUnused = 255,
            GatterTypeAND = 0,
            GatterTypeOR = 1,
            GatterTypeXOR = 2
        }

        /// <summary>
        /// Values after Timer are implicit and count on from 4: StaircaseLight is 5, Worksheet 6,
        /// ValueComparer 7 and BidirectionalGate 8. Inserting a member in the middle shifts every
        /// later implicit value.
        /// </summary>
        public enum ElementTypes
        {
            ElementTypeGatter = 0,
            ElementTypeInput = 1,
            ElementTypeOutput = 2,
            ElementTypeGate = 3,
            ElementTypeTimer = 4,
            ElementTypeStaircaseLight,
            ElementTypeWorksheet,
            ElementTypeValueComparer,
            ElementTypeBidirectionalGate
        }

        /// <summary>
        /// Private nested record of a gatter template, its input count and its gatter kind. Its
        /// fields are only set in the constructor and exposed through getters, so an entry cannot
        /// change after it is added to _mapTemplatesToInputCount.
        /// </summary>
        class TemplateIdToNumberOfInputs
        {
            private uint _inputCount;
            private GatterTypes _type;
            /// <summary>
            /// The Guid.Empty initializer is always replaced by the constructor argument.
            /// </summary>
            private Guid _templateID = Guid.Empty;
            public TemplateIdToNumberOfInputs(Guid templateID, uint inputCount, GatterTypes type)
            {
                _templateID = templateID;
                _inputCount = inputCount;
                _type = type;
            }
            public Guid TemplateID
            {
                get { return _templateID; }
            }
            public uint InputCount
            {
                get { return _inputCount; }
            }
            public GatterTypes GatterType
            {
                get { return _type; }
            }
        }

        /// <summary>
        /// Private nested pair of a template ID and its element kind, read-only after construction.
        /// It is the entry type of _templateIDtoElementType.
        /// </summary>
        class TemplateIdToElementType
        {
            private Guid _id;
            private ElementTypes _type;
            public TemplateIdToElementType(Guid id, ElementTypes type)
            {
                _type = type;
                _id = id;
            }
            public Guid ID
            {
                get { return _id; }
            }
            public ElementTypes Type
            {
                get { return _type; }
            }
        }

        /// <summary>
        /// Private nested pair of a template ID and its gatter kind, read-only after construction.
        /// It is the entry type of _templateIdtoGatterType.
        /// </summary>
        class TemplateIdToGatterType
        {
            private Guid _id;
            private GatterTypes _type;
            public TemplateIdToGatterType(Guid id, GatterTypes type)
            {
                _type = type;
                _id = id;
            }
            public Guid ID
            {
                get { return _id; }
            }
            public GatterTypes Type
            {
                get { return _type; }
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// Scans the element-type list in insertion order and returns the kind of the first entry
        /// whose ID is equal. For example, s_templateIdTimer is the 22nd entry: eight AND, four
        /// single templates, eight OR, then staircase light. The scan passes 21 entries before
        /// returning ElementTypeTimer. Guid.Empty and any unregistered ID reach the throw.
        /// </summary>
        public static ElementTypes GetElementTypeFromTemplateId(Guid templateid)
        {
            foreach (TemplateIdToElementType i in _templateIDtoElementType)
            {
                if (i.ID == templateid)
                {
                    return i.Type;
                }
            }
            // No parameter name is given. Callers that catch this see only the message.
            throw new System.ArgumentException("not a valid Template ID");
        }

        /// <summary>
        /// An unknown ID never reaches the switch, because the first call already throws "not a
        /// valid Template ID". Each of the nine ElementTypes values has its own case.
        /// </summary>
        public static string GetLocalizedTemplateName(Guid templateID)
        {
            ElementTypes type = GetElementTypeFromTemplateId(templateID);
            switch (type)
            {
                case ElementTypes.ElementTypeGate:
                    return _resources.GetString("GateTemplateType");
                case ElementTypes.ElementTypeGatter:
                    // Gatters are the one case resolved in two steps. The ID is mapped to AND, OR
                    // or XOR, and that kind is named, so all eight input-count variants of one
                    // kind share the same display name.
                    return GetLocalizedNameOfGatterType(GetGatterTypeFromTemplateId(templateID));
                case ElementTypes.ElementTypeInput:
                    return _resources.GetString("InputTemplateType");
                case ElementTypes.ElementTypeOutput:
                    return _resources.GetString("OutputTemplateType");
                case ElementTypes.ElementTypeStaircaseLight:
                    return _resources.GetString("StaircaseLightTemplateType");
                case ElementTypes.ElementTypeTimer:
                    return _resources.GetString("TimerTemplateType");
                case ElementTypes.ElementTypeWorksheet:
                    return _resources.GetString("WorksheetTemplateType");
                case ElementTypes.ElementTypeValueComparer:
                    // The resource keys for the value comparer and the bidirectional gate do not
                    // follow the "...TemplateType" pattern of the other cases. These exact keys
                    // must exist in the resources.
                    return _resources.GetString("ElementComparerType");
                case ElementTypes.ElementTypeBidirectionalGate:
                    return _resources.GetString("BidirectionalGateType");
                // Names "TemplateID" as the parameter, which differs in case from the actual
                // parameter name templateID.
                default:
                    throw new System.ArgumentException(string.Format("No such element template exists ({0})", templateID.ToString()), "TemplateID");
            }
        }

        /// <summary>
        /// Connection-point names returned as fixed literals. Several different properties return
        /// the same text: "In" for gatter, gate, timer and external-output inputs, and "Out" for
        /// the matching outputs. Changing one property's value changes only that property, not its
        /// twins.
        /// </summary>
        public static string GatterInPointName { get { return "In"; } }
        public static string GateControlInPointName { get { return "ControlIn"; } }
        public static string GateInPointName { get { return "In"; } }
        public static string GateOutPointName { get { return "Out"; } }
        public static string GatterOutPointName { get { return "Out"; } }
        public static string TimerOutPointName { get { return "Out"; } }
        public static string TimerInPointName { get { return "In"; } }
        public static string ExternalInputOutPointName { get { return "Out"; } }
        public static string ExternalOutputInPointName { get { return "In"; } }
        /// <summary>
        /// The value comparer alone has two numbered inputs and a separate "Overflow" output
        /// besides "Out".
        /// </summary>
        public static string ValueComparerIn1Name { get { return "In1"; } }
        public static string ValueComparerIn2Name { get { return "In2"; } }
        public static string ValueComparerOutName { get { return "Out"; } }
        public static string ValueComparerOverflowOutName { get { return "Overflow"; } }

        /// <summary>
        /// Calls the element-type lookup first. An unknown ID therefore throws "not a valid
        /// Template ID" from there, while a known non-gatter ID falls through to the throw below.
        /// </summary>
        public static GatterTypes GetGatterTypeFromTemplateId(Guid templateid)
        {
            if (GetElementTypeFromTemplateId(templateid) == ElementTypes.ElementTypeGatter)
            {
                // Reached only for IDs registered as gatters in the element-type list. A gatter ID
                // missing from this list also ends at the throw below.
                foreach (TemplateIdToGatterType i in _templateIdtoGatterType)
                {
                    if (i.ID == templateid)
                    {
                        return i.Type;
                    }
                }
            }
            // This single message covers both a non-gatter ID and a gatter ID that lacks a
            // gatter-type entry.
            throw new System.ArgumentException(string.Format("'{0}' is not of type gatter", templateid.ToString()));
        }

        /// <summary>
        /// Reverse lookup from gatter kind and input count to the one template ID registered for
        /// that pair. For example, (GatterTypeOR, 3) matches the eleventh entry and returns
        /// s_templateIdOrGatter3Inputs. Counts outside one to eight, and GatterTypeUnused, find no
        /// entry and throw.
        /// </summary>
        public static Guid GetGatterTemplateIdByGatterTypeAndCountOfInputs(GatterTypes type, int countOfInputs)
        {
            foreach (TemplateIdToNumberOfInputs template in _mapTemplatesToInputCount)
            {
                // InputCount is uint and countOfInputs is int, so both are widened to long before
                // comparing. A negative count such as -1 stays negative and cannot equal any
                // stored count, so it is not wrapped into a large unsigned value.
                if (template.GatterType == type && template.InputCount == countOfInputs)
                {
                    return template.TemplateID;
                }
            }
            throw new System.ArgumentException(string.Format("A Gatter of type '{0}' and {1} inputs is not a gatter", type.ToString(), countOfInputs.ToString()));
        }

        /// <summary>
        /// Never throws for an out-of-range kind. The default branch returns the unknown-name
        /// resource for GatterTypeUnused or any casted value.
        /// </summary>
        public static string GetLocalizedNameOfGatterType(GatterTypes type)
        {
            switch (type)
            {
                case GatterTypes.GatterTypeAND:
                    return _resources.GetString("GatterTypeNameAND");
                case GatterTypes.GatterTypeOR:
                    return _resources.GetString("GatterTypeNameOR");
                case GatterTypes.GatterTypeXOR:
                    return _resources.GetString("GatterTypeNameXOR");
                default:
                    return _resources.GetString("GatterTypeNameUnknown");
            }
        }
        /// <summary>
        /// Reads the same resource key as the gate case of GetLocalizedTemplateName, so both paths
        /// return the same text. The three properties below likewise mirror the staircase-light,
        /// timer and worksheet cases.
        /// </summary>
        public static string LocalizedGateTemplateType
        {
            get { return _resources.GetString("GateTemplateType"); }
        }
        public static string LocalizedStaircaseLightTemplateType
        {
            get { return _resources.GetString("StaircaseLightTemplateType"); }
        }
        public static string LocalizedTimerTemplateType
        {
            get { return _resources.GetString("TimerTemplateType"); }
        }
        public static string LocalizedWorksheetType
        {
            get { return _resources.GetString("WorksheetTemplateType"); }
        }
        #endregion
        #region initializer
        /// <summary>
        /// Field initializers run before this body, so the three lists and the resource manager
        /// already exist when entries are added. Any exception thrown here, such as one from
        /// XmlConvert.ToGuid, makes every later use of the class fail with a
        /// TypeInitializationException.
        /// </summary>
        static TemplateDefinitions()
        {
            // XmlConvert.ToGuid parses the text into a Guid and accepts the mixed upper- and
            // lower-case hex used here. A malformed string would throw and stop type
            // initialization.
            s_templateIdExternalIn = XmlConvert.ToGuid("37CCF0F6-0578-4b0e-9167-806982F31268");
            s_templateIdExternalOut = XmlConvert.ToGuid("79800793-9AF5-4edc-B080-637006F031BC");
            s_templateIdGate = XmlConvert.ToGuid("0C870222-47A8-4617-AF7D-6BCA3F1C9A90");
            s_templateIdStaircaseLight = XmlConvert.ToGuid("A9AB0519-3607-4859-BCCF-A025BD75B974");
            s_templateIdTimer = XmlConvert.ToGuid("FB6DF84B-8199-429b-B663-F479198B5C03");
            s_templateIDWorksheet = XmlConvert.ToGuid("F30B6EFC-6CEA-4e30-89A7-67D052257614");
            s_templateIdAndGatter1Inputs = XmlConvert.ToGuid("53FC241F-C75A-467f-8253-B28B7D1FBE0E");
            s_templateIdAndGatter2Inputs = XmlConvert.ToGuid("A9B9A3E6-E22E-4c9c-8827-407E7B06C105");
            s_templateIdAndGatter3Inputs = XmlConvert.ToGuid("AFB994BB-3B7D-4601-B1B5-974AC7F2DA9E");
            s_templateIdAndGatter4Inputs = XmlConvert.ToGuid("6A56ED6A-CFD3-454e-8CD4-B76DE2A58F13");
            s_templateIdAndGatter5Inputs = XmlConvert.ToGuid("94103EEB-5BA7-4c05-9181-CDC0C9706822");
            s_templateIdAndGatter6Inputs = XmlConvert.ToGuid("563AC25E-4C7E-40d8-BE9C-59E88494BCA7");
            s_templateIdAndGatter7Inputs = XmlConvert.ToGuid("F2327E38-2015-4d05-B4FC-8ECBE4508ED4");
            s_templateIdAndGatter8Inputs = XmlConvert.ToGuid("09B7EDDD-3BD8-4e1c-BA24-CA86A232E570");
            s_templateIdOrGatter1Inputs = XmlConvert.ToGuid("4045E055-4748-456b-8268-D64B183A71D7");
            s_templateIdOrGatter2Inputs = XmlConvert.ToGuid("B97AB4AB-0779-45f2-89D2-8588C0C54049");
            s_templateIdOrGatter3Inputs = XmlConvert.ToGuid("718B6014-0E7A-4889-AB5F-871DBCAF2C50");
            s_templateIdOrGatter4Inputs = XmlConvert.ToGuid("124C165C-EB5A-4818-A476-C78EB51B05A9");
            s_templateIdOrGatter5Inputs = XmlConvert.ToGuid("46802EDA-4DCD-49cd-9DD2-C634AFE39648");
            s_templateIdOrGatter6Inputs = XmlConvert.ToGuid("4FA67753-F5D7-460f-A95F-CF4332354023");
            s_templateIdOrGatter7Inputs = XmlConvert.ToGuid("4664EFFC-9C35-40ef-9117-4BC14AA9A9F1");
            s_templateIdOrGatter8Inputs = XmlConvert.ToGuid("83D76A7D-C496-4cf0-AFCD-A6C3407FD9B9");
            s_templateIdXorGatter1Inputs = XmlConvert.ToGuid("57F20EE7-7E7F-46b9-A4C3-8881566ED5B0");
            s_templateIdXorGatter2Inputs = XmlConvert.ToGuid("4FCF150F-6EFB-437b-8012-3452AE82BC5A");
            s_templateIdXorGatter3Inputs = XmlConvert.ToGuid("E6DE858D-48B8-4861-A213-C0E3FDCADC6B");
            s_templateIdXorGatter4Inputs = XmlConvert.ToGuid("0BA5436F-5F21-4566-8833-48B99FE79877");
            s_templateIdXorGatter5Inputs = XmlConvert.ToGuid("E8942F23-9085-43ed-B78F-5220239BA61D");
            s_templateIdXorGatter6Inputs = XmlConvert.ToGuid("7710FF37-F771-44b2-8E7B-7D535BC03ACA");
            s_templateIdXorGatter7Inputs = XmlConvert.ToGuid("0783A895-9225-4d45-BA2C-A9BFFB8D2318");
            s_templateIdXorGatter8Inputs = XmlConvert.ToGuid("7398C9E6-BF74-4825-9511-EC595273CDA2");

            // Element-type entries. The insertion order sets the scan order, not any priority,
            // because each registered ID appears once in this list.
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdAndGatter1Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdAndGatter2Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdAndGatter3Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdAndGatter4Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdAndGatter5Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdAndGatter6Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdAndGatter7Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdAndGatter8Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdExternalIn, ElementTypes.ElementTypeInput));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdExternalOut, ElementTypes.ElementTypeOutput));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdGate, ElementTypes.ElementTypeGate));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIDWorksheet, ElementTypes.ElementTypeWorksheet));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdOrGatter1Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdOrGatter2Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdOrGatter3Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdOrGatter4Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdOrGatter5Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdOrGatter6Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdOrGatter7Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdOrGatter8Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdStaircaseLight, ElementTypes.ElementTypeStaircaseLight));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdTimer, ElementTypes.ElementTypeTimer));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdXorGatter1Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdXorGatter2Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdXorGatter3Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdXorGatter4Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdXorGatter5Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdXorGatter6Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdXorGatter7Inputs, ElementTypes.ElementTypeGatter));
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdXorGatter8Inputs, ElementTypes.ElementTypeGatter));

            // Gatter-type entries. The AND, OR and XOR kinds here must agree with the ones given
            // for the same IDs in _mapTemplatesToInputCount.
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdAndGatter1Inputs, GatterTypes.GatterTypeAND));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdAndGatter2Inputs, GatterTypes.GatterTypeAND));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdAndGatter3Inputs, GatterTypes.GatterTypeAND));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdAndGatter4Inputs, GatterTypes.GatterTypeAND));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdAndGatter5Inputs, GatterTypes.GatterTypeAND));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdAndGatter6Inputs, GatterTypes.GatterTypeAND));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdAndGatter7Inputs, GatterTypes.GatterTypeAND));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdAndGatter8Inputs, GatterTypes.GatterTypeAND));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdOrGatter1Inputs, GatterTypes.GatterTypeOR));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdOrGatter2Inputs, GatterTypes.GatterTypeOR));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdOrGatter3Inputs, GatterTypes.GatterTypeOR));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdOrGatter4Inputs, GatterTypes.GatterTypeOR));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdOrGatter5Inputs, GatterTypes.GatterTypeOR));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdOrGatter6Inputs, GatterTypes.GatterTypeOR));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdOrGatter7Inputs, GatterTypes.GatterTypeOR));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdOrGatter8Inputs, GatterTypes.GatterTypeOR));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdXorGatter1Inputs, GatterTypes.GatterTypeXOR));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdXorGatter2Inputs, GatterTypes.GatterTypeXOR));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdXorGatter3Inputs, GatterTypes.GatterTypeXOR));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdXorGatter4Inputs, GatterTypes.GatterTypeXOR));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdXorGatter5Inputs, GatterTypes.GatterTypeXOR));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdXorGatter6Inputs, GatterTypes.GatterTypeXOR));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdXorGatter7Inputs, GatterTypes.GatterTypeXOR));
            _templateIdtoGatterType.Add(new TemplateIdToGatterType(s_templateIdXorGatter8Inputs, GatterTypes.GatterTypeXOR));

            // Input-count entries pair each gatter ID with a count from 1 to 8. The count matches
            // the digit in its field name, and the gatter kind is repeated on each entry.
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdAndGatter1Inputs, 1, GatterTypes.GatterTypeAND));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdAndGatter2Inputs, 2, GatterTypes.GatterTypeAND));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdAndGatter3Inputs, 3, GatterTypes.GatterTypeAND));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdAndGatter4Inputs, 4, GatterTypes.GatterTypeAND));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdAndGatter5Inputs, 5, GatterTypes.GatterTypeAND));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdAndGatter6Inputs, 6, GatterTypes.GatterTypeAND));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdAndGatter7Inputs, 7, GatterTypes.GatterTypeAND));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdAndGatter8Inputs, 8, GatterTypes.GatterTypeAND));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdOrGatter1Inputs, 1, GatterTypes.GatterTypeOR));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdOrGatter2Inputs, 2, GatterTypes.GatterTypeOR));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdOrGatter3Inputs, 3, GatterTypes.GatterTypeOR));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdOrGatter4Inputs, 4, GatterTypes.GatterTypeOR));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdOrGatter5Inputs, 5, GatterTypes.GatterTypeOR));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdOrGatter6Inputs, 6, GatterTypes.GatterTypeOR));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdOrGatter7Inputs, 7, GatterTypes.GatterTypeOR));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdOrGatter8Inputs, 8, GatterTypes.GatterTypeOR));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdXorGatter1Inputs, 1, GatterTypes.GatterTypeXOR));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdXorGatter2Inputs, 2, GatterTypes.GatterTypeXOR));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdXorGatter3Inputs, 3, GatterTypes.GatterTypeXOR));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdXorGatter4Inputs, 4, GatterTypes.GatterTypeXOR));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdXorGatter5Inputs, 5, GatterTypes.GatterTypeXOR));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdXorGatter6Inputs, 6, GatterTypes.GatterTypeXOR));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdXorGatter7Inputs, 7, GatterTypes.GatterTypeXOR));
            _mapTemplatesToInputCount.Add(new TemplateIdToNumberOfInputs(s_templateIdXorGatter8Inputs, 8, GatterTypes.GatterTypeXOR));

            // Parsed and registered after the gatter lists. It only needs an element-type entry,
            // because it is not a gatter.
            s_templateIdValueComparer = XmlConvert.ToGuid("9011BAB6-CBD4-4449-A36E-CD7388800954");
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdValueComparer, ElementTypes.ElementTypeValueComparer));
            // Same pattern as the value comparer: the ID is parsed, then added only to the
            // element-type list, which brings that list to its 32 entries.
            s_templateIdBidirectionalGate = XmlConvert.ToGuid("0775FDFD-C9ED-4750-A777-FCF225D94832");
            _templateIDtoElementType.Add(new TemplateIdToElementType(s_templateIdBidirectionalGate, ElementTypes.ElementTypeBidirectionalGate));

        }
        #endregion
    }

}
