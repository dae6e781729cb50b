/*
 * Declares the managed view of a dual COM collection of application template channel parameters,
 * so .NET code can call the native DOM object through runtime interop. The members inherited from
 * the base interfaces are declared again here because declaration order sets the native vtable
 * slots. Reordering, adding or removing a member would send every later call to the wrong native
 * function. The hidden untyped accessors come first, followed by the typed item lookup and Add.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [ComImport]
    [Guid("062E22F1-0E88-4A92-B710-DD7E5503E8DE")]
    [TypeLibType(4176)]
    public interface IApplicationTemplateChannelParameters : IDomBasePrimaryCollection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Parent is an optional C# parameter; leaving it out passes a null interface pointer, and
        /// the BSTR result is converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

        /// <summary>
        /// The getter and setter share DispId 536870941, so late-bound callers see them as one
        /// keyed property; values travel as VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// DispId -4 is the standard new-enum member. The custom marshaler wraps the native
        /// IEnumVARIANT as an IEnumerator so foreach works, and new hides the base declaration
        /// while keeping this slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Hidden untyped item access: it returns IDomBaseObject, so callers must cast, unlike the
        /// typed get_Item below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(537329668)]
        [SpecialName]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(537329669)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Param);

        /// <summary>
        /// DispId 0 makes this the default member that late-bound indexing reaches; Index goes over
        /// as a VARIANT, and the result is typed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApplicationTemplateChannelParameter get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Takes an existing ChannelParameter interface and returns the typed template entry for
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApplicationTemplateChannelParameter Add([In][MarshalAs(UnmanagedType.Interface)] ChannelParameter ChannelParameter);
    }
}
