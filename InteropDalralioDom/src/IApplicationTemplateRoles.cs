/*
 * Declares the COM-imported dual interface for the native DOM's collection of
 * ApplicationTemplateRole objects. Calls are forwarded by the COM interop layer, with names
 * marshalled as BSTRs and indexes as VARIANTs. Roles are read through a typed default accessor or
 * a hidden untyped one, created by name through Add, and enumerated through an IEnumVARIANT that
 * is marshalled into an IEnumerator.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// The interface is dual by default, so the order of the declarations below is the vtable
    /// layout. Keep it exactly as is, or calls will reach the wrong native slot.
    /// </summary>
    [Guid("1C493DED-196B-423F-9E69-72D455161A22"), ComImport, TypeLibType((short) 0x1050)]
    public interface IApplicationTemplateRoles : IDomBasePrimaryCollection
    {
        [DispId(0x2000000c), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);
        [DispId(0x2000000d), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000a), MethodImpl(MethodImplOptions.InternalCall)]
        bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001b), SpecialName]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001d), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);
        [DispId(0x2000001d), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// The custom marshaler turns the IEnumVARIANT behind DispId -4 into an IEnumerator, which
        /// is what makes foreach over roles possible.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// TypeLibFunc 0x40 hides this accessor and _Add in the type library. Both return the
        /// untyped IDomBaseObject, while get_Item and Add below return ApplicationTemplateRole.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x20070004), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(0x20070005), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([Optional, In, MarshalAs(UnmanagedType.Struct)] object Param);
        /// <summary>
        /// DispId 0 is the default member, so indexing the collection late-bound lands here. The
        /// VARIANT index leaves the accepted key types to the native side.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApplicationTemplateRole get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);
        /// <summary>
        /// Unlike the link collection's parameterless Add, this one requires the new role's name,
        /// marshalled as a BSTR.
        /// </summary>
        [DispId(0x20000010), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApplicationTemplateRole Add([MarshalAs(UnmanagedType.BStr), In] string Name);
    }
}
