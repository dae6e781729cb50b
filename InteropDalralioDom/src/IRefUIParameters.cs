/*
 * Exposes a COM collection of UIParameter objects to .NET through its runtime callable wrapper;
 * each member is a direct call into the COM object, covering lookup, formatting, predicates,
 * services, per-key user data, enumeration and indexing.
 */
namespace InteropDalralioDom
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;


    /// <summary>
    /// With no InterfaceType attribute this is bound as a dual interface, so early-bound calls use
    /// declaration order; adding or moving a member shifts the vtable slot of every member after
    /// it.
    /// </summary>
    [
    ComImport
    , TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation)
    , Guid("57142202-3015-11D5-B40D-00104B091E6B")
    ]
    public interface IRefUIParameters
        : IDomBaseCollection
    {
        [return:
        MarshalAs(UnmanagedType.Interface)
        ]
        [DispId(536870924)
        ]
        IDomBase GetObject(
            [In, MarshalAs(UnmanagedType.BStr)]
            string Path);

        [return:
        MarshalAs(UnmanagedType.BStr)
        ]
        [DispId(536870925)
        ]
        string get_Path(
            
            [In,
            Optional,
            DefaultParameterValue(null),
            MarshalAs(UnmanagedType.Interface)
            ]
            
            IDomBase Parent);

        [return:
        MarshalAs(UnmanagedType.BStr)
        ]
        [DispId(536870926)
        ]
        string Format(
            
            [In, Optional, DefaultParameterValue(""),
            MarshalAs(UnmanagedType.BStr)]
            string Format);

        [return:
        MarshalAs(UnmanagedType.VariantBool)
        ]
        [DispId(536870922)
        ]
        bool Predicate(
            
            [In,
            MarshalAs(UnmanagedType.BStr)
            ]
            string Expression);

        [return:
        MarshalAs(UnmanagedType.IUnknown)
        ]
        [DispId(536870939)
        ]
        object get_Service(
            
            [In,
            MarshalAs(UnmanagedType.BStr)
            ]
            string Service);

        [return:
        MarshalAs(UnmanagedType.Struct)
        ]
        [DispId(536870941)
        ]
        object get_UserData(
            
            [In,
            MarshalAs(UnmanagedType.BStr)
            ]
            string Key);

        /// <summary>
        /// Put half of the UserData property: same DispId as get_UserData, so late-bound assignment
        /// by Key reaches this method, with pVal passed as a VARIANT.
        /// </summary>
        [DispId(536870941)
        ]
        void set_UserData(
            
            [In,
            MarshalAs(UnmanagedType.BStr)
            ]
            string Key,

            [In,
            MarshalAs(UnmanagedType.Struct)
            ]
            object pVal);

        [
        DispId(-4)
        , TypeLibFunc(TypeLibFuncFlags.FRestricted)
        ]
        [return:
        MarshalAs(UnmanagedType.CustomMarshaler,
        MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler),
        SafeArraySubType=VarEnum.VT_UNKNOWN)
        ]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// FHidden keeps this out of type-library browsers; it returns the untyped IDomBaseObject,
        /// whereas get_Item returns UIParameter.
        /// </summary>
        [DispId(537329668)
        , TypeLibFunc(TypeLibFuncFlags.FHidden)
        ]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IDomBaseObject get__Item(
            
            [In,
            MarshalAs(UnmanagedType.Struct)
            ]
            object Index);

        /// <summary>
        /// DispId 0 marks the default member, so late-bound indexing of the collection calls this;
        /// the element comes back typed as UIParameter.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)
        ]
        new UIParameter get_Item(
            
            [In,
            MarshalAs(UnmanagedType.Struct)
            ]
            object Index);
    }


}
