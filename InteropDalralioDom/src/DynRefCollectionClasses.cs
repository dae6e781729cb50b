using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
namespace InteropDalralioDom
{

	[ComImport]
	[Guid("57142257-3015-11D5-B40D-00104B091E6B")]
	[ClassInterface(ClassInterfaceType.None)]
	 public class DynRefDeviceTemplatesClass : IDynRefDeviceTemplates, DynRefDeviceTemplates
	{

		// Summary:
		//     Returns an IDomBase interface pointer for the object at the specified path.
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]		
		public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)]string Path);

		// Summary:
		//     The value of this property is the path to this object from the DOM4 root (node '/').
		[SpecialName]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]		
		public virtual extern string get_Path([In][MarshalAs(UnmanagedType.Interface)]IDomBase Parent = null);

		// Summary:
		//     The value of this property is the formated version of this object. The arguments
		//     for this method are optional and have varying effects depending on the attributes
		//     of the object. In general, the value of this property must be [string] and
		//     if no arguments are specified then a default format is used. For nodes and links
		//     the optional string argument is used, otherwise, the optional string argument
		//     is ignored. Returns an empty string on error.
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]		
		public virtual extern string Format([In][MarshalAs(UnmanagedType.BStr)]string Format = "");

		// Summary:
		//     Evaluates a boolean expression within the context of the element. Syntax: Predicate(expression).
		//     The first argument must be the path to this element, subject to the following
		//     exceptions: Items in a collection need have no path because the element is
		//     known by its index. The collection is in the context so queries like Predicate(.Foo
		//     = Bar) will work. Nodes may specify '.' as their path so queries like Predicate(./Foo
		//     = Bar) will work. The second argument is an Expression as specified above.
		//     If the path does not exist then VBS_FALSE is returned.
		[DispId(536870922)]
		public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)]string Expression);

		// Summary:
		//     The property exposes the dynamic service(s) supported by the element. Query
		//     for the service by name.
		[SpecialName]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]		
		public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)]string Service);

		// Summary:
		//     This property allows client programmers to attach variant data to an element.
		[SpecialName]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]		
		public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)]string Key);

		// Summary:
		//     This property allows client programmers to attach variant data to an element.
		[SpecialName]
		[DispId(536870941)]
		public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)]string Key, [In][MarshalAs(UnmanagedType.Struct)]object pVal);

		/// <summary>
		/// Dispatch id -4 marks this as the collection's enumerator member. The custom marshaler
		/// wraps the COM enumerator so C# foreach can walk the collection. Each element comes back
		/// as object, so callers must cast it to DeviceTemplate themselves. Changing the dispatch
		/// id or dropping the marshaler would stop enumeration from reaching the component's
		/// enumerator. The restricted flag hides the member from script clients only; .NET callers
		/// can still use it.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]		
		public virtual extern IEnumerator GetEnumerator();

		// Summary:
		//     Add overload for Item(variant);
		//     @dispid 537329668;  For use from collection interface pointers only.
		[DispId(537329668)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]		
		public virtual extern IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)]object Index);

		// Summary:
		//     Add overload for Add(interface pointer);
		//     @dispid 537329669; For use from collection interface pointers only.
		[DispId(537329669)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void _Add([In][MarshalAs(UnmanagedType.Interface)]IDomBaseObject pItem);

		// Summary:
		//     Remove an item from the collection by index.
		[DispId(536870930)]
		public virtual extern void Remove([In][MarshalAs(UnmanagedType.Struct)]object Index);

		// Summary:
		//     Return an item from the collection by index. The index is either an item number
		//     from 0 to CollectionObject.Count -1 or the .Name attribute of the item. Throws
		//     if not found.
		[SpecialName]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]		
		public virtual extern DeviceTemplate get_Item([In][MarshalAs(UnmanagedType.Struct)]object Index);

		// Summary:
		//     Adds a new item to the collection.
		[DispId(536870928)]
		public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)]DeviceTemplate DeviceTemplate);
	}

	[ComImport]
	[Guid("3C609AD4-B7C1-4A66-B2B9-542CCC05E580")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class DynRefDomObjectsClass : IDynRefDomObjects, DynRefDomObjects
	{

		// Summary:
		//     Returns an IDomBase interface pointer for the object at the specified path.
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]		
		public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)]string Path);

		// Summary:
		//     The value of this property is the path to this object from the DOM4 root (node '/').
		[SpecialName]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]		
		public virtual extern string get_Path([In][MarshalAs(UnmanagedType.Interface)]IDomBase Parent = null);

		// Summary:
		//     The value of this property is the formated version of this object. The arguments
		//     for this method are optional and have varying effects depending on the attributes
		//     of the object. In general, the value of this property must be [string] and
		//     if no arguments are specified then a default format is used. For nodes and links
		//     the optional string argument is used, otherwise, the optional string argument
		//     is ignored. Returns an empty string on error.
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]		
		public virtual extern string Format([In][MarshalAs(UnmanagedType.BStr)]string Format = "");

		// Summary:
		//     Evaluates a boolean expression within the context of the element. Syntax: Predicate(expression).
		//     The first argument must be the path to this element, subject to the following
		//     exceptions: Items in a collection need have no path because the element is
		//     known by its index. The collection is in the context so queries like Predicate(.Foo
		//     = Bar) will work. Nodes may specify '.' as their path so queries like Predicate(./Foo
		//     = Bar) will work. The second argument is an Expression as specified above.
		//     If the path does not exist then VBS_FALSE is returned.
		[DispId(536870922)]
		public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)]string Expression);

		// Summary:
		//     The property exposes the dynamic service(s) supported by the element. Query
		//     for the service by name.
		[SpecialName]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]		
		public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)]string Service);

		// Summary:
		//     This property allows client programmers to attach variant data to an element.
		[SpecialName]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]		
		public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)]string Key);

		// Summary:
		//     This property allows client programmers to attach variant data to an element.
		[SpecialName]
		[DispId(536870941)]
		public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)]string Key, [In][MarshalAs(UnmanagedType.Struct)]object pVal);

		/// <summary>
		/// Dispatch id -4 plus the enumerator marshaler let foreach walk the general objects.
		/// Elements arrive as object and need casting to IDomBaseObject or a narrower interface.
		/// Keep the id and marshaler string exactly as they are, because the runtime resolves the
		/// marshaler type by that assembly-qualified name.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]		
		public virtual extern IEnumerator GetEnumerator();

		// Summary:
		//     Add overload for Item(variant);
		//     @dispid 537329668;  For use from collection interface pointers only.
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(537329668)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]		
		public virtual extern IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)]object Index);

		// Summary:
		//     Add overload for Add(interface pointer);
		//     @dispid 537329669; For use from collection interface pointers only.
		[DispId(537329669)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void _Add([In][MarshalAs(UnmanagedType.Interface)]IDomBaseObject pItem);

		// Summary:
		//     Remove an item from the collection by index.
		[DispId(536870930)]
		public virtual extern void Remove([In][MarshalAs(UnmanagedType.Struct)]object Index);

		// Summary:
		//     Return an item from the collection by index. The index is either an item number
		//     from 0 to CollectionObject.Count -1 or the .Name attribute of the item. Throws
		//     if not found.
		[SpecialName]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]		
		public virtual extern IDomBaseObject get_Item([In][MarshalAs(UnmanagedType.Struct)]object Index);

		// Summary:
		//     Adds a new item to the collection.
		[DispId(536870928)]
		public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)]IDomBaseObject Item);

		// Summary:
		//     Tells the DOM collection object what its root node is. This is how all nodes
		//     have a DOMRoot attribute.
		[DispId(1)]
		public virtual extern void SetDomRoot([In][MarshalAs(UnmanagedType.Interface)]DomRoot Root);
	}

	[ComImport]
	[Guid("57142242-3015-11D5-B40D-00104B091E6B")]
	[ClassInterface(ClassInterfaceType.None)]
	 public class DynRefGroupAddressesClass : IDynRefGroupAddresses, DynRefGroupAddresses
	{

		// Summary:
		//     Returns an IDomBase interface pointer for the object at the specified path.
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]		
		public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)]string Path);

		// Summary:
		//     The value of this property is the path to this object from the DOM4 root (node '/').
		[SpecialName]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]		
		public virtual extern string get_Path([In][MarshalAs(UnmanagedType.Interface)]IDomBase Parent = null);

		// Summary:
		//     The value of this property is the formated version of this object. The arguments
		//     for this method are optional and have varying effects depending on the attributes
		//     of the object. In general, the value of this property must be [string] and
		//     if no arguments are specified then a default format is used. For nodes and links
		//     the optional string argument is used, otherwise, the optional string argument
		//     is ignored. Returns an empty string on error.
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]		
		public virtual extern string Format([In][MarshalAs(UnmanagedType.BStr)]string Format = "");

		// Summary:
		//     Evaluates a boolean expression within the context of the element. Syntax: Predicate(expression).
		//     The first argument must be the path to this element, subject to the following
		//     exceptions: Items in a collection need have no path because the element is
		//     known by its index. The collection is in the context so queries like Predicate(.Foo
		//     = Bar) will work. Nodes may specify '.' as their path so queries like Predicate(./Foo
		//     = Bar) will work. The second argument is an Expression as specified above.
		//     If the path does not exist then VBS_FALSE is returned.
		[DispId(536870922)]
		public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)]string Expression);

		// Summary:
		//     The property exposes the dynamic service(s) supported by the element. Query
		//     for the service by name.
		[SpecialName]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]		
		public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)]string Service);

		// Summary:
		//     This property allows client programmers to attach variant data to an element.
		[SpecialName]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]		
		public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)]string Key);

		// Summary:
		//     This property allows client programmers to attach variant data to an element.
		[SpecialName]
		[DispId(536870941)]
		public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)]string Key, [In][MarshalAs(UnmanagedType.Struct)]object pVal);

		/// <summary>
		/// Dispatch id -4 plus the enumerator marshaler let foreach walk the group addresses.
		/// Elements come back as object and must be cast to GroupAddress. get_Item has the same
		/// contract and already returns the typed interface.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]		
		public virtual extern IEnumerator GetEnumerator();

		// Summary:
		//     Add overload for Item(variant);
		//     @dispid 537329668;  For use from collection interface pointers only.
		[SpecialName]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(537329668)]
		[return: MarshalAs(UnmanagedType.Interface)]		
		public virtual extern IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)]object Index);

		// Summary:
		//     Add overload for Add(interface pointer);
		//     @dispid 537329669; For use from collection interface pointers only.
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(537329669)]		
		public virtual extern void _Add([In][MarshalAs(UnmanagedType.Interface)]IDomBaseObject pItem);

		// Summary:
		//     Remove an item from the collection by index.
		[DispId(536870930)]
		public virtual extern void Remove([In][MarshalAs(UnmanagedType.Struct)]object Index);

		// Summary:
		//     Return an item from the collection by index. The index is either an item number
		//     from 0 to CollectionObject.Count -1 or the .Name attribute of the item. Throws
		//     if not found.
		[SpecialName]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]		
		public virtual extern GroupAddress get_Item([In][MarshalAs(UnmanagedType.Struct)]object Index);

		// Summary:
		//     Adds a new item to the collection.
		[DispId(536870928)]		
		public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)]GroupAddress GroupAddress);
	}

	[ComImport]
	[Guid("5714226F-3015-11D5-B40D-00104B091E6B")]
	[ClassInterface(ClassInterfaceType.None)]
	 public class DynRefManufacturersClass : IDynRefManufacturers, DynRefManufacturers
	{

		// Summary:
		//     Returns an IDomBase interface pointer for the object at the specified path.
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]		
		public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)]string Path);

		// Summary:
		//     The value of this property is the path to this object from the DOM4 root (node '/').
		[SpecialName]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]		
		public virtual extern string get_Path([In][MarshalAs(UnmanagedType.Interface)]IDomBase Parent = null);

		// Summary:
		//     The value of this property is the formated version of this object. The arguments
		//     for this method are optional and have varying effects depending on the attributes
		//     of the object. In general, the value of this property must be [string] and
		//     if no arguments are specified then a default format is used. For nodes and links
		//     the optional string argument is used, otherwise, the optional string argument
		//     is ignored. Returns an empty string on error.
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]		
		public virtual extern string Format([In][MarshalAs(UnmanagedType.BStr)]string Format = "");

		// Summary:
		//     Evaluates a boolean expression within the context of the element. Syntax: Predicate(expression).
		//     The first argument must be the path to this element, subject to the following
		//     exceptions: Items in a collection need have no path because the element is
		//     known by its index. The collection is in the context so queries like Predicate(.Foo
		//     = Bar) will work. Nodes may specify '.' as their path so queries like Predicate(./Foo
		//     = Bar) will work. The second argument is an Expression as specified above.
		//     If the path does not exist then VBS_FALSE is returned.
		[DispId(536870922)]
		public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)]string Expression);

		// Summary:
		//     The property exposes the dynamic service(s) supported by the element. Query
		//     for the service by name.
		[SpecialName]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]		
		public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)]string Service);

		// Summary:
		//     This property allows client programmers to attach variant data to an element.
		[SpecialName]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]		
		public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)]string Key);

		// Summary:
		//     This property allows client programmers to attach variant data to an element.
		[SpecialName]
		[DispId(536870941)]		
		public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)]string Key, [In][MarshalAs(UnmanagedType.Struct)]object pVal);

		/// <summary>
		/// Dispatch id -4 plus the enumerator marshaler let foreach walk the manufacturers.
		/// Elements come back as object and must be cast to Manufacturer. Lookup by number or by
		/// Name goes through get_Item instead, which throws when nothing matches.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]		
		public virtual extern IEnumerator GetEnumerator();

		// Summary:
		//     Add overload for Item(variant);
		//     @dispid 537329668;  For use from collection interface pointers only.
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(537329668)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]		
		public virtual extern IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)]object Index);

		// Summary:
		//     Add overload for Add(interface pointer);
		//     @dispid 537329669; For use from collection interface pointers only.
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(537329669)]		
		public virtual extern void _Add([In][MarshalAs(UnmanagedType.Interface)]IDomBaseObject pItem);

		// Summary:
		//     Remove an item from the collection by index.
		[DispId(536870930)]
		public virtual extern void Remove([In][MarshalAs(UnmanagedType.Struct)]object Index);

		// Summary:
		//     Return an item from the collection by index. The index is either an item number
		//     from 0 to CollectionObject.Count -1 or the .Name attribute of the item. Throws
		//     if not found.
		[SpecialName]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]		
		public virtual extern Manufacturer get_Item([In][MarshalAs(UnmanagedType.Struct)]object Index);

		// Summary:
		//     Adds a new item to the collection.
		[DispId(536870928)]		
		public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)]Manufacturer Manufacturer);
	}
}
