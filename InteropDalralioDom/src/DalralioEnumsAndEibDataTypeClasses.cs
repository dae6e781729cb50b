/*
 * Declares managed views of COM types for a document object model: enums whose explicit numbers
 * cross the COM boundary as plain integers, one hidden enum listing dispatch IDs, and three
 * ComImport classes whose extern methods have no managed body. The runtime routes each call into
 * the COM object created for the class GUID. Strings are marshalled as BSTR and object arguments
 * and results as VARIANT. The DispId on each class method is the decimal form of a
 * DalralioDomDispid value, so the two must stay in step; for example 536870923 is 0x2000000B,
 * DISPID_DELETE.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;

    /// <summary>
    /// Unrestricted is 0, so default(DalralioLinkRestriction) and a freshly created field read as
    /// unrestricted.
    /// </summary>
    [GuidAttribute("5682F4AF-8317-4239-9005-623298A32624")]
    public enum DalralioLinkRestriction
    {
        // Fields
        dalralioSingleGroupAddress = 1,
        dalralioSinglePartner = 2,
        dalralioUnrestricted = 0
    }

    /// <summary>
    /// The explicit numbers are what crosses the COM boundary, so member order can change freely
    /// but values cannot; Unknown is 0 and is the default.
    /// </summary>
    [GuidAttribute("2BC0EFFE-A474-418E-9EEF-E10E8E646392")]
    public enum DalralioObjectDomain
    {
        // Fields
        dalralioDomainEiba = 2,
        dalralioDomainManufacturer = 3,
        dalralioDomainProject = 4,
        dalralioDomainRoot = 1,
        dalralioDomainUnknown = 0
    }

    /// <summary>
    /// Zero is dalralioKindUnknown, so an unset value reads as unknown rather than as an object or
    /// any kind of collection.
    /// </summary>
    [GuidAttribute("F17CB193-D1BA-4E4F-8427-9D7C2FB86C4A")]
    public enum DalralioDomObjectKind
    {
        // Fields
        dalralioKindDynamicReferenceCollection = 4,
        dalralioKindObject = 1,
        dalralioKindPrimaryCollection = 2,
        dalralioKindReferenceCollection = 3,
        dalralioKindUnknown = 0
    }

    /// <summary>
    /// Here 0 is a real relation, dalralioRelParentObject, so a default-initialized value cannot be
    /// told apart from a deliberate parent relation.
    /// </summary>
    [GuidAttribute("AE48DC7E-6AAC-4B28-91A5-05E95EF6253F")]
    public enum DalralioRelationType
    {
        // Fields
        dalralioRelChildCollection = 3,
        dalralioRelChildObject = 2,
        dalralioRelChildReferenceCollection = 4,
        dalralioRelParentObject = 0,
        dalralioRelReferencedObject = 1
    }

    /// <summary>
    /// dalralioBimM112 = 2 sits between dalralioBCU1 = 1 and dalralioBCU2 = 3, so the numeric order does not
    /// follow the naming. Compare against named values, not ranges.
    /// </summary>
    [GuidAttribute("5ACEF851-3009-11D5-B40D-00104B091E6B")]
    public enum DalralioBCUType
    {
        // Fields
        dalralioBCU1 = 1,
        dalralioBCU2 = 3,
        dalralioBimM112 = 2,
        dalralioNoBCU = 0
    }

    /// <summary>
    /// dalralioApplicationProgram is 0, so it is what an unset field holds.
    /// </summary>
    [GuidAttribute("5ACEF853-3009-11D5-B40D-00104B091E6B")]
    public enum DalralioApplicationProgramType
    {
        // Fields
        dalralioApplicationProgram = 0,
        dalralioPeiProgram = 1
    }

    /// <summary>
    /// dalralioBTNone is 0 and is the default; the other base types take 1 through 5 with no gaps.
    /// </summary>
    [GuidAttribute("5ACEF855-3009-11D5-B40D-00104B091E6B")]
    public enum DalralioBaseType
    {
        // Fields
        dalralioBTEnum = 4,
        dalralioBTLongEnum = 5,
        dalralioBTNone = 0,
        dalralioBTSigned = 2,
        dalralioBTString = 3,
        dalralioBTUnsigned = 1
    }

    /// <summary>
    /// Numeric order is System 0, High 1, Alarm 2, Low 3, which does not rank the names from low to
    /// high, so compare against named values rather than with &lt; or &gt;.
    /// </summary>
    [GuidAttribute("5ACEF850-3009-11D5-B40D-00104B091E6B")]
    public enum DalralioTransmissionPriority
    {
        // Fields
        dalralioTPAlarm = 2,
        dalralioTPHigh = 1,
        dalralioTPLow = 3,
        dalralioTPSystem = 0
    }

    /// <summary>
    /// The values run 0 to 5 without gaps, and dalralioASPageParam, as 0, is the default.
    /// </summary>
    [GuidAttribute("5ACEF854-3009-11D5-B40D-00104B091E6B")]
    public enum DalralioAddressSpace
    {
        // Fields
        dalralioASAppProperty = 5,
        dalralioASDummyParam = 1,
        dalralioASPageParam = 0,
        dalralioASStandardMemory = 2,
        dalralioASSystemProperty = 4,
        dalralioASUserMemory = 3
    }

    /// <summary>
    /// Not a flags enum: InOut is 2, not In|Out (0|1 = 1), so a bitwise test such as (d &amp;
    /// dalralioOut) != 0 gives false for InOut because 2 &amp; 1 = 0.
    /// </summary>
    [GuidAttribute("1636B352-FF37-4491-B172-47F4F717FB8F")]
    public enum DalralioCommunicationDirection
    {
        // Fields
        dalralioIn = 0,
        dalralioInOut = 2,
        dalralioOut = 1
    }

    /// <summary>
    /// dalralioCalcSetNone is 0 and is the default; Left and Right are 1 and 2.
    /// </summary>
    [GuidAttribute("65BD2244-056E-495B-A84A-0091CF41848F")]
    public enum DalralioCalculationSet
    {
        // Fields
        dalralioCalcSetLeft = 1,
        dalralioCalcSetNone = 0,
        dalralioCalcSetRight = 2
    }

    /// <summary>
    /// The values ascend Edit 1, Commissioning 2, Test 3, Completed 4, with Unknown at 0 as the
    /// default.
    /// </summary>
    [GuidAttribute("D66827C7-4152-4C9F-8E16-A481DA2B477D")]
    public enum DalralioCompletionStatus
    {
        // Fields
        dalralioComplCommissioning = 2,
        dalralioComplCompleted = 4,
        dalralioComplEdit = 1,
        dalralioComplTest = 3,
        dalralioComplUnknown = 0
    }

    /// <summary>
    /// TypeLibType FHidden hides this enum from type-library browsers. Values are grouped by their
    /// upper 16 bits: 0x2000 for general members such as NAME, PATH and DELETE, 0x2001 SPECIFIC,
    /// 0x2002 CHILD, 0x2003 PARENT, 0x2004 PARENTREF, 0x2005 CHILDREN, 0x2006 CHILDREFS and 0x2007
    /// INTERNAL.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DalralioDomDispid
    {
        // Fields
        DISPID_ADD = 0x20000010,
        DISPID_ADD2 = 0x20000011,
        DISPID_ADDRESS = 0x20000013,
        DISPID_APPLICATION = 0x20000001,
        DISPID_CHILD_1 = 0x20020001,
        DISPID_CHILD_2 = 0x20020002,
        DISPID_CHILD_3 = 0x20020003,
        DISPID_CHILD_4 = 0x20020004,
        DISPID_CHILDREFS_1 = 0x20060001,
        DISPID_CHILDREFS_2 = 0x20060002,
        DISPID_CHILDREFS_3 = 0x20060003,
        DISPID_CHILDREFS_4 = 0x20060004,
        DISPID_CHILDREFS_5 = 0x20060005,
        DISPID_CHILDREFS_6 = 0x20060006,
        DISPID_CHILDREFS_7 = 0x20060007,
        DISPID_CHILDREFS_8 = 0x20060008,
        DISPID_CHILDREFS_9 = 0x20060009,
        DISPID_CHILDREN_1 = 0x20050001,
        DISPID_CHILDREN_2 = 0x20050002,
        DISPID_CHILDREN_3 = 0x20050003,
        DISPID_CHILDREN_4 = 0x20050004,
        DISPID_CHILDREN_5 = 0x20050005,
        DISPID_CHILDREN_6 = 0x20050006,
        DISPID_CHILDREN_7 = 0x20050007,
        DISPID_CHILDREN_8 = 0x20050008,
        DISPID_CHILDREN_9 = 0x20050009,
        DISPID_COMMENT = 0x2000001E,
        DISPID_COMPLETIONSTATUS = 0x2000001F,
        DISPID_COUNT = 0x2000000F,
        DISPID_DELETE = 0x2000000B,
        DISPID_DESCRIPTION = 0x20000007,
        DISPID_DOMROOT = 0x20000002,
        DISPID_FORMAT = 0x2000000E,
        DISPID_GETOBJECT = 0x2000000C,
        DISPID_GETRELATEDOBJECT = 0x2000001A,
        DISPID_GROUPADDRESS = 0x20000015,
        DISPID_ID = 0x20000008,
        DISPID_INDIVIDUALADDRESS = 0x20000014,
        DISPID_INTERNAL_ADD = 0x20070005,
        DISPID_INTERNAL_ITEM = 0x20070004,
        DISPID_INTERNAL_KEY = 0x20070007,
        DISPID_INTERNAL_PARENT = 0x20070001,
        DISPID_INTERNAL_PARENTCOLLECTION = 0x20070002,
        DISPID_INTERNAL_REMOVE = 0x20070006,
        DISPID_INTERNAL_RESERVED_1 = 0x20070003,
        DISPID_ISREADONLY = 0x20000009,
        DISPID_ISREGISTERED = 0x2000001C,
        /// <summary>
        /// These share the 0x2000 upper word with the general IDs but start at 0x8001 in the low
        /// word, so they stay clear of the general range 0x20000001 through 0x20000022.
        /// </summary>
        DISPID_METHOD_1 = 0x20008001,
        DISPID_METHOD_2 = 0x20008002,
        DISPID_METHOD_3 = 0x20008003,
        DISPID_METHOD_4 = 0x20008004,
        DISPID_NAME = 0x20000006,
        DISPID_NUMBER = 0x20000016,
        DISPID_OBJECTTYPE = 0x20000003,
        DISPID_PARENT = 0x20000004,
        DISPID_PARENT_1 = 0x20030001,
        DISPID_PARENT_2 = 0x20030002,
        DISPID_PARENT_3 = 0x20030003,
        DISPID_PARENT_4 = 0x20030004,
        DISPID_PARENTCOLLECTION = 0x20000005,
        DISPID_PARENTREF_1 = 0x20040001,
        DISPID_PARENTREF_2 = 0x20040002,
        DISPID_PARENTREF_3 = 0x20040003,
        DISPID_PARENTREF_4 = 0x20040004,
        DISPID_PARENTREF_5 = 0x20040005,
        DISPID_PARENTREF_6 = 0x20040006,
        DISPID_PARENTREF_7 = 0x20040007,
        DISPID_PARENTREF_8 = 0x20040008,
        DISPID_PARENTREF_9 = 0x20040009,
        /// <summary>
        /// MANUFACTURER and PROJECT continue the PARENTREF numbering after PARENTREF_9, at 0x0a and
        /// 0x0b.
        /// </summary>
        DISPID_PARENTREF_MANUFACTURER = 0x2004000a,
        DISPID_PARENTREF_PROJECT = 0x2004000b,
        DISPID_PASSWORD = 0x20000020,
        DISPID_PATH = 0x2000000D,
        DISPID_PREDICATE = 0x2000000A,
        DISPID_REGISTRATION_STATUS = 0x20000019,
        DISPID_REMOVE = 0x20000012,
        DISPID_SERVICE = 0x2000001B,
        /// <summary>
        /// The members are listed in string order (1, 10, 11 … 2, 20 …), but the values run without
        /// gaps from 0x20010001 to 0x2001001d; for example SPECIFIC_10 is 0x2001000a, low word 10.
        /// </summary>
        DISPID_SPECIFIC_1 = 0x20010001,
        DISPID_SPECIFIC_10 = 0x2001000a,
        DISPID_SPECIFIC_11 = 0x2001000b,
        DISPID_SPECIFIC_12 = 0x2001000c,
        DISPID_SPECIFIC_13 = 0x2001000d,
        DISPID_SPECIFIC_14 = 0x2001000e,
        DISPID_SPECIFIC_15 = 0x2001000f,
        DISPID_SPECIFIC_16 = 0x20010010,
        DISPID_SPECIFIC_17 = 0x20010011,
        DISPID_SPECIFIC_18 = 0x20010012,
        DISPID_SPECIFIC_19 = 0x20010013,
        DISPID_SPECIFIC_2 = 0x20010002,
        DISPID_SPECIFIC_20 = 0x20010014,
        DISPID_SPECIFIC_21 = 0x20010015,
        DISPID_SPECIFIC_22 = 0x20010016,
        DISPID_SPECIFIC_23 = 0x20010017,
        DISPID_SPECIFIC_24 = 0x20010018,
        DISPID_SPECIFIC_25 = 0x20010019,
        DISPID_SPECIFIC_26 = 0x2001001a,
        DISPID_SPECIFIC_27 = 0x2001001b,
        DISPID_SPECIFIC_28 = 0x2001001c,
        DISPID_SPECIFIC_29 = 0x2001001d,
        DISPID_SPECIFIC_3 = 0x20010003,
        DISPID_SPECIFIC_4 = 0x20010004,
        DISPID_SPECIFIC_5 = 0x20010005,
        DISPID_SPECIFIC_6 = 0x20010006,
        DISPID_SPECIFIC_7 = 0x20010007,
        DISPID_SPECIFIC_8 = 0x20010008,
        DISPID_SPECIFIC_9 = 0x20010009,
        /// <summary>
        /// SYMBOLREF sits in the 0x2004 PARENTREF block at 0x0c, right after PROJECT, despite its
        /// different name.
        /// </summary>
        DISPID_SYMBOLREF = 0x2004000c,
        DISPID_UNIQUE_NAME = 0x20000018,
        DISPID_UNIQUE_NUMBER = 0x20000017,
        DISPID_UNLOCK = 0x20000021,
        DISPID_USERDATA = 0x2000001D,
        DISPID_VISIBLE = 0x20000022
    }

    [ComImport, GuidAttribute("57142228-3015-11D5-B40D-00104B091E6B"), ClassInterface(ClassInterfaceType.None)]
    public partial class EibaClass : IEiba, Eiba
    {
        // Methods
        [DispId(536870923), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        /// <summary>
        /// DispId 536870924 is 0x2000000C, DISPID_GETOBJECT; the path goes across as a BSTR and the
        /// result comes back as an IDomBase interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870924)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Shares DispId 536870941 (0x2000001D, DISPID_USERDATA) with get_UserData; the SpecialName
        /// get_/set_ pair forms one property indexed by Key, and COM tells the accessors apart by
        /// invoke kind, so the shared ID is required. pVal travels as a VARIANT.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(536870941)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// DispId 536870926 is 0x2000000E, DISPID_FORMAT; the default value lets C# callers omit
        /// the argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870926)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

        /// <summary>
        /// DispId 536870938 is 0x2000001A, DISPID_GETRELATEDOBJECT; a property indexed by Name,
        /// returning an IDomBase.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(536870938)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(536870941)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

        /// <summary>
        /// DispId 536870925 is 0x2000000D, DISPID_PATH; when Parent is omitted, a null interface
        /// pointer is passed.
        /// </summary>
        [SpecialName, DispId(536870925), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        /// <summary>
        /// Returns a raw IUnknown as object, so the caller must cast it to the interface it needs,
        /// and the runtime performs QueryInterface on that cast. DispId 536870939 is 0x2000001B,
        /// DISPID_SERVICE.
        /// </summary>
        [SpecialName, DispId(536870939), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

        /// <summary>
        /// DispId 536870922 is 0x2000000A, DISPID_PREDICATE; under default COM interop marshalling
        /// the bool result is a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870922)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
    }

    /// <summary>
    /// A collection of EibDataType items with typed access (get_Item, Add) alongside hidden untyped
    /// twins (get__Item, _Add) that return IDomBaseObject. It also shares the general path, format,
    /// predicate, user-data and service members with the other classes.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), GuidAttribute("57142263-3015-11D5-B40D-00104B091E6B"), ComImport]
    public class EibDataTypesClass : IEibDataTypes, EibDataTypes
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870924)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// DispId 537329669 is 0x20070005, DISPID_INTERNAL_ADD; it is hidden from type-library
        /// browsers and takes one optional VARIANT argument.
        /// </summary>
        [DispId(537329669), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In, MarshalAs(UnmanagedType.Struct), Optional] object Param);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870926)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870922)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(536870925)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [return: MarshalAs(UnmanagedType.Struct)][MethodImpl(MethodImplOptions.InternalCall), DispId(536870941), SpecialName]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(536870941), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member, so late-bound callers reach it by indexing
        /// the collection. Index is a VARIANT, so what kind of key is accepted is decided on the
        /// COM side.
        /// </summary>
        [DispId(0), SpecialName, MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EibDataType get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM and FRestricted keeps it out of scripting views. The custom
        /// marshaler wraps the returned IEnumVARIANT as an IEnumerator, which lets foreach walk the
        /// collection.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 536870928 is 0x20000010, DISPID_ADD. ID is a 16-bit short, so a value outside
        /// -32768 to 32767 must be narrowed before the call; the new item comes back typed as
        /// EibDataType.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(536870928)]
        public virtual extern EibDataType Add([In] short ID, [In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// DispId 537329668 is 0x20070004, DISPID_INTERNAL_ITEM; a hidden twin of get_Item that
        /// returns the untyped IDomBaseObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(537329668), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Returns IUnknown as object; cast it to the wanted interface, which triggers
        /// QueryInterface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)][MethodImpl(MethodImplOptions.InternalCall), DispId(536870939), SpecialName]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
    }

    [ComImport, GuidAttribute("5714222C-3015-11D5-B40D-00104B091E6B"), ClassInterface(ClassInterfaceType.None)]
    public partial class EibDataTypeClass : IEibDataType, EibDataType
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870924)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Same DispId as get_UserData (0x2000001D), as a property put and get pair must have.
        /// </summary>
        [DispId(536870941), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// When Parent is omitted, a null interface pointer goes across.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(536870925)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870926)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        /// <summary>
        /// DispId 536870938 is 0x2000001A, DISPID_GETRELATEDOBJECT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][DispId(536870938), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(536870941), SpecialName, MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        /// <summary>
        /// The result is an untyped IUnknown; the caller casts it to the interface it expects.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(536870939)][return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// The bool result is marshalled as a VARIANT_BOOL under default COM interop rules.
        /// </summary>
        [DispId(536870922), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// DispId 536870923 is 0x2000000B, DISPID_DELETE, the same ID EibaClass uses for Delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870923)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// dalralioFirstFreeAddress is 0, so it is what an unset strategy field holds.
    /// </summary>
    public enum DalralioAddressStrategy
    {
        // Fields
        dalralioAppendAddress = 2,
        dalralioFirstFreeAddress = 0,
        dalralioNextFreeAddress = 1
    }

    /// <summary>
    /// The values are spaced 0, 5, 6, 10, 20, 30, 40; casting an int in a gap such as 15 yields an
    /// unnamed value, so check incoming numbers with Enum.IsDefined.
    /// </summary>
    [GuidAttribute("93A9DB4C-E7AE-41C1-80B7-4B6D3ADC7FAC")]
    public enum DalralioRegistrationStatus
    {
        // Fields
        dalralioRegCertified = 20,
        dalralioRegFutureUseNotAllowed = 40,
        dalralioRegFutureUseNotRecommended = 30,
        dalralioRegRegistered = 10,
        dalralioRegSelectedForRegistration = 5,
        dalralioRegSubmittedForRegistration = 6,
        dalralioRegUnregistered = 0
    }

    /// <summary>
    /// Numeric order is One 0, ZeroOrOne 1, Any 2, OneOrMore 3, which does not follow the range
    /// each name describes, so compare against named values, not with &lt; or &gt;.
    /// </summary>
    [GuidAttribute("554A7587-50FE-408B-8CD5-A89849ABD281")]
    public enum DalralioMultiplicity
    {
        // Fields
        dalralioMultAny = 2,
        dalralioMultOne = 0,
        dalralioMultOneOrMore = 3,
        dalralioMultZeroOrOne = 1
    }

    /// <summary>
    /// Inaccessible is 0 and is the default; not a flags enum, since ReadWrite 2 does not include
    /// the ReadOnly bit 1 (2 &amp; 1 = 0).
    /// </summary>
    [GuidAttribute("5BA42A2F-2E8C-4267-9E71-DB1618AB839A")]
    public enum DalralioParameterAccessRight
    {
        // Fields
        dalralioPARInaccessible = 0,
        dalralioPARReadOnly = 1,
        dalralioPARReadWrite = 2
    }

    /// <summary>
    /// No member is 0, so default(DalralioPluginType) and a fresh field hold 0, which has no name
    /// here.
    /// </summary>
    [GuidAttribute("4F509CEF-4AC6-41D5-89A8-FB008A7403A9")]
    public enum DalralioPluginType
    {
        // Fields
        dalralioPluginData = 3,
        dalralioPluginHawk = 1,
        dalralioPluginUI = 2
    }

    /// <summary>
    /// Values rise Info 0, Warning 1, Error 2, and Info is the default.
    /// </summary>
    [GuidAttribute("1F920029-E570-41EE-8AA0-54CA1C9CAC5F")]
    public enum DalralioCheckSeverity
    {
        // Fields
        dalralioCheckError = 2,
        dalralioCheckInfo = 0,
        dalralioCheckWarning = 1
    }

    /// <summary>
    /// Declared in numeric order, 0 to 10 without gaps; Unspecified is 0 and is the default.
    /// </summary>
    public enum DalralioOperationCategory
    {
        dalralioOpCatUnspecified = 0,
        dalralioOpCatSimple = 1,
        dalralioOpCatMove = 2,
        dalralioOpCatShallowCopy = 3,
        dalralioOpCatDeepCopy = 4,
        dalralioOpCatLink = 5,
        dalralioOpCatAddNew = 6,
        dalralioOpCatDelete = 7,
        dalralioOpCatCheck = 8,
        dalralioOpCatUnLink = 9,
        dalralioOpCatDeviceManagement = 10
    }
}
