/*
 * Exposes a COM collection of HardwareChannelToApplicationProgramChannel objects to .NET through
 * its runtime callable wrapper, covering path lookup, formatting, predicate tests, services,
 * per-key user data, enumeration and indexing, each forwarded to the COM object.
 */
namespace InteropDalralioDom
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;


    /// <summary>
    /// With no InterfaceType attribute this binds as a dual interface, so vtable slots follow
    /// declaration order; reordering members here would send early-bound calls to the wrong COM
    /// method.
    /// </summary>
    [
    ComImport
    , Guid("CFA917A4-80E3-44E8-9931-FFC9FD40025C")
    , TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation)
    ]
    public interface IRefHardwareChannelToApplicationProgramChannels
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

        /// <summary>
        /// Format is optional with a declared default, so callers may omit it; the argument and the
        /// result both cross as BSTRs.
        /// </summary>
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

        /// <summary>
        /// The result crosses as a raw IUnknown and arrives as an object wrapper, so callers cast
        /// it to whatever interface the named service provides.
        /// </summary>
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

        /// <summary>
        /// DispId -4 is the standard new-enumerator slot; the custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator, and FRestricted hides it from scripting clients.
        /// </summary>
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
        /// DispId 0 makes this the default indexed member; it returns the typed
        /// HardwareChannelToApplicationProgramChannel, while the hidden get__Item returns the
        /// general IDomBaseObject.
        /// </summary>
        [DispId(0)
        ]
        [return: MarshalAs(UnmanagedType.Interface)]
        new HardwareChannelToApplicationProgramChannel get_Item(
            [In,
            MarshalAs(UnmanagedType.Struct)
            ]
            object Index);
    }


}
