/*
 * Holds the fixed memory layout and capacity limits of the downloaded device image, exposed as
 * static read-only properties. ImageDump uses the capacity properties as loop bounds for each
 * parameter block. The class also converts the negation flag between bool and byte, and maps value
 * comparator types to and from communication object type/subtype pairs. Both conversions are
 * strict and throw ArgumentException on values they do not know.
 * GetObjectNumberFromUniqueObejctNumber reduces a unique object number to its object number by
 * integer division.
 */
using System;
using DRAVEVIO.LogicTimeCore;
using MelriVel;

namespace DownloadComponent
{
    public class DownloadDefinitions
    {
        /// <summary>
        /// Start addresses of the parameter blocks, listed from highest to lowest. These fields are
        /// read only through the matching BaseAddress properties below.
        /// </summary>
        private static uint s_baseAddressValueComparator = 44288;
        private static uint s_baseAddressTimer = 43520;
        private static uint s_baseAddressGate = 42752;
        private static uint s_baseAddressLogicalElementInput = 41216;
        private static uint s_baseAddressLogicalElement = 40960;

        private static uint s_baseAddressObject = 37120;

        private static uint s_baseAddressCommonParameter = 36864;

        /// <summary>
        /// The device table addresses are const, so they are worked out at compile time. The
        /// address table is at 0x4000, the association table at 0x4000 + 2*256 = 0x4200, and the
        /// communication object table at 0x4000 + 4*256 = 0x4400.
        /// </summary>
        private const uint s_fixedAddressDeviceTable = 256;
        private const uint s_baseAddressDeviceAddressTable = 0x4000;
        private const uint s_baseAddressDeviceCommunicationObjectTable = s_baseAddressDeviceAddressTable + 4 * s_fixedAddressDeviceTable;
        private const uint s_baseAddressDeviceAssociationTable = s_baseAddressDeviceAddressTable + 2 * s_fixedAddressDeviceTable;
        /// <summary>
        /// The program runs from 18458 up to 25228, so ApplicationProgramSize gives 25228 - 18458 =
        /// 6770.
        /// </summary>
        private const uint s_baseAddressApplicationProgram = 18458;
        private const uint s_endAddressApplicationProgram = 25228;

        /// <summary>
        /// These capacities set how many slots each block holds, and they are the loop bounds
        /// ImageDump uses for every section.
        /// </summary>
        private static uint s_maxNumberOfLogicalElements = 50;
        private static uint s_maxNumberOfGates = 50;
        private static uint s_maxNumberOfMarker = 250;
        private static uint s_maxNumberOfInElements = 254;
        private static uint s_maxNumberOfOutElements = 254;
        private static uint s_maxNumberOfValueComparators = 10;
        private static uint s_maxNumberOfTimers = 30;
        private static uint s_maxNumberOfLogicalElementInputs = 400;
        private static uint s_maxNumberOfCommObjects = 254;

        /// <summary>
        /// Numeric codes for value comparator operand types. The values 1 and 2 have no name, so
        /// casting them to this type reaches the default throw in
        /// TypeAndSubtypeFromValueComparatorType.
        /// </summary>
        public enum ValueComparatorObjectTypes
        {
            Undefined    = 0,
            _8BitUnsigned = 3,
            _8BitSigned   = 4,
            _16BitUnsigned = 5,
            _16BitSigned = 6,
            _16BitEIBFixed = 7,
            _32BitUnsigned = 8,
            _32BitSigned = 9
        }
        /// <summary>
        /// Link kinds are stored as single byte values, with 0xFF meaning undefined.
        /// </summary>
        public enum LinkTypes
        {
            Object = 0x00,
            Marker = 0x01,
            FixedValue = 0x02,
            Undefined = 0xFF
        }
        /// <summary>
        /// Object direction codes are stored as single byte values, with 0xFF meaning undefined.
        /// </summary>
        public enum ObjectTypes
        {
            Input = 0x00,
            Output = 0x01,
            InOut = 0x03,
            Undefined = 0xFF
        }

        /// <summary>
        /// Only 0x01 (true) and 0x00 (false) are accepted. Any other byte, such as 0x02, throws, so
        /// corrupt flags are caught instead of being silently treated as true.
        /// </summary>
        public static bool NegationFlagFromByte(byte negationFlag)
        {
            if (negationFlag == 0x01)
                return true;
            if (negationFlag == 0x00)
                return false;

            throw new ArgumentException("invalid negation flag value", "negationFlag");
        }

        /// <summary>
        /// Inverse of NegationFlagFromByte. Its output always decodes back to the same bool.
        /// </summary>
        public static byte NegationFlagAsByte(bool negated)
        {
            if (negated)
                return 0x01;
            else
                return 0x00; 
        }

        /// <summary>
        /// Maps each comparator type to a type/subtype pair by operand width and signedness. For
        /// example, _16BitEIBFixed gives IntegerTwoByte/EIBFix, and Undefined gives the generic
        /// type with ObjectInvalid. The out parameters are only assigned on a successful return.
        /// </summary>
        public static void TypeAndSubtypeFromValueComparatorType(ValueComparatorObjectTypes comparatorType, out MelriVel.CommunicationObjectController.Type type, out MelriVel.CommunicationObjectController.Subtype subtype)
        {
            switch (comparatorType)
            {
                case ValueComparatorObjectTypes.Undefined:
                    type = (CommunicationObjectController.Type)CommObjectTypes.GenericCommunicationObjectType;
                    subtype = (CommunicationObjectController.Subtype)CommObjectSubTypes.ObjectInvalid;
                    break;
                case ValueComparatorObjectTypes._8BitUnsigned:
                    type = (CommunicationObjectController.Type)CommObjectTypes.IntegerOneByte;
                    subtype = (CommunicationObjectController.Subtype)CommObjectSubTypes.Unsigned;
                    break;
                case ValueComparatorObjectTypes._8BitSigned:
                    type = (CommunicationObjectController.Type)CommObjectTypes.IntegerOneByte;
                    subtype = (CommunicationObjectController.Subtype)CommObjectSubTypes.Signed;
                    break;
                case ValueComparatorObjectTypes._32BitUnsigned:
                    type = (CommunicationObjectController.Type)CommObjectTypes.IntegerFourByte;
                    subtype = (CommunicationObjectController.Subtype)CommObjectSubTypes.Unsigned;
                    break;
                case ValueComparatorObjectTypes._32BitSigned:
                    type = (CommunicationObjectController.Type)CommObjectTypes.IntegerFourByte;
                    subtype = (CommunicationObjectController.Subtype)CommObjectSubTypes.Signed;
                    break;
                case ValueComparatorObjectTypes._16BitUnsigned:
                    type = (CommunicationObjectController.Type)CommObjectTypes.IntegerTwoByte;
                    subtype = (CommunicationObjectController.Subtype)CommObjectSubTypes.Unsigned;
                    break;
                case ValueComparatorObjectTypes._16BitSigned:
                    type = (CommunicationObjectController.Type)CommObjectTypes.IntegerTwoByte;
                    subtype = (CommunicationObjectController.Subtype)CommObjectSubTypes.Signed;
                    break;
                case ValueComparatorObjectTypes._16BitEIBFixed:
                    type = (CommunicationObjectController.Type)CommObjectTypes.IntegerTwoByte;
                    subtype = (CommunicationObjectController.Subtype)CommObjectSubTypes.EIBFix;
                    break;
                // This branch is reached only by values cast from numbers that have no name in the
                // enum.
                default:
                    throw new ArgumentException(String.Format("value comparator object type {0} is not defined", comparatorType));
            }
        }

        /// <summary>
        /// Reverses TypeAndSubtypeFromValueComparatorType, so each named comparator type makes the
        /// round trip unchanged. The generic type returns Undefined whatever the subtype is. A
        /// subtype that does not fit the width, such as IntegerOneByte with EIBFix, throws.
        /// </summary>
        public static ValueComparatorObjectTypes TypeAndSubtypeToValueComparatorType(MelriVel.CommunicationObjectController.Type type, MelriVel.CommunicationObjectController.Subtype subtype)
        {
            switch (type)
            {
                case (CommunicationObjectController.Type)CommObjectTypes.GenericCommunicationObjectType:
                    return ValueComparatorObjectTypes.Undefined;
                case (CommunicationObjectController.Type)CommObjectTypes.IntegerOneByte:
                    if (subtype == (CommunicationObjectController.Subtype)CommObjectSubTypes.Unsigned)
                        return ValueComparatorObjectTypes._8BitUnsigned;
                    if (subtype == (CommunicationObjectController.Subtype)CommObjectSubTypes.Signed)
                        return ValueComparatorObjectTypes._8BitSigned;
                    throw new ArgumentException(String.Format("Invalid object subtype ({0}/{1}) found for value comparator", type.ToString(), subtype.ToString()));
                case (CommunicationObjectController.Type)CommObjectTypes.IntegerTwoByte:
                    if (subtype == (CommunicationObjectController.Subtype)CommObjectSubTypes.Unsigned)
                        return ValueComparatorObjectTypes._16BitUnsigned;
                    if (subtype == (CommunicationObjectController.Subtype)CommObjectSubTypes.Signed)
                        return ValueComparatorObjectTypes._16BitSigned;
                    if (subtype == (CommunicationObjectController.Subtype)CommObjectSubTypes.EIBFix)
                        return ValueComparatorObjectTypes._16BitEIBFixed;
                    throw new ArgumentException(String.Format("Invalid object subtype ({0}/{1}) found for value comparator", type.ToString(), subtype.ToString()));
                case (CommunicationObjectController.Type)CommObjectTypes.IntegerFourByte:
                    if (subtype == (CommunicationObjectController.Subtype)CommObjectSubTypes.Unsigned)
                        return ValueComparatorObjectTypes._32BitUnsigned;
                    if (subtype == (CommunicationObjectController.Subtype)CommObjectSubTypes.Signed)
                        return ValueComparatorObjectTypes._32BitSigned;
                    throw new ArgumentException(String.Format("Invalid object subtype ({0}/{1}) found for value comparator", type.ToString(), subtype.ToString()));
                // Any other object type, including a valid type with no matching comparator,
                // throws here.
                default:
                    throw new ArgumentException(String.Format("Invalid object type ({0}) found for value comparator", type.ToString()));
            }
        }

        /// <summary>
        /// Address space of the device tables and parameter blocks, in which they are written and read back.
        /// </summary>
        public static DeviceCreateImage.ADDRESS_SPACE AddressSpaceUserMemory
        {
            get { return DeviceCreateImage.ADDRESS_SPACE.AS_USRMEM; }
        }

        /// <summary>
        /// Each BaseAddress and Max property returns its backing field unchanged.
        /// </summary>
        public static uint BaseAddressValueComparator
        {
            get { return s_baseAddressValueComparator; }
        }
        public static uint BaseAddressTimer
        {
            get { return s_baseAddressTimer; }
        }
        public static uint BaseAddressGate
        {
            get { return s_baseAddressGate; }
        }
        public static uint BaseAddressLogicalElementInput
        {
            get { return s_baseAddressLogicalElementInput; }
        }
        public static uint BaseAddressLogicalElement
        {
            get { return s_baseAddressLogicalElement; }
        }
        public static uint BaseAddressObject
        {
            get { return s_baseAddressObject; }
        }
        public static uint BaseAddressCommonParameter
        {
            get { return s_baseAddressCommonParameter; }
        }
        public static uint MaxLogicalElements
        {
            get { return s_maxNumberOfLogicalElements; }
        }
        public static uint MaxGates
        {
            get { return s_maxNumberOfGates; }
        }
        public static uint MaxMarkers
        {
            get { return s_maxNumberOfMarker; }
        }
        public static uint MaxExternalIn
        {
            get { return s_maxNumberOfInElements; }
        }
        public static uint MaxExternalOut
        {
            get { return s_maxNumberOfOutElements; }
        }
        public static uint MaxValueComparators
        {
            get { return s_maxNumberOfValueComparators; }
        }
        public static uint MaxTimers
        {
            get { return s_maxNumberOfTimers; }
        }
        public static uint MaxLogicalElementInputs
        {
            get { return s_maxNumberOfLogicalElementInputs; }
        }
        public static uint MaxCommunicationObjects
        {
            get { return s_maxNumberOfCommObjects; }
        }
        public static uint BaseAddressDeviceAddressTable
        {
            get { return s_baseAddressDeviceAddressTable; }
        }
        public static uint BaseAddressDeviceCommunicationObjectTable
        {
            get { return s_baseAddressDeviceCommunicationObjectTable; }
        }
        public static uint BaseAddressDeviceAssociationTable
        {
            get { return s_baseAddressDeviceAssociationTable; }
        }
        public static uint BaseAddressApplicationProgram
        {
            get { return s_baseAddressApplicationProgram; }
        }
        /// <summary>
        /// Derived from the end and start addresses, not stored, so changing either constant
        /// changes the size with it.
        /// </summary>
        public static uint ApplicationProgramSize
        {
            get { return s_endAddressApplicationProgram - BaseAddressApplicationProgram; }
        }

        /// <summary>
        /// Integer division truncates toward zero. For example, 37 and 30 both give 3, and -15
        /// gives -1.
        /// </summary>
        public static int GetObjectNumberFromUniqueObejctNumber(int uniqueNumber)
        {
            return uniqueNumber / 10;
        }
    }
}
