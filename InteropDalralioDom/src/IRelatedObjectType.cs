/*
 * Declares a dual COM interface whose one method takes a parent object and returns an IDomBase
 * from the COM side.
 */
namespace InteropDalralioDom
{
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    [
    ComImport
    , TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation)
    , DefaultMember("ObjectType")
    , Guid("979A3B71-98ED-499F-8ED4-96A4403D5CBA")
    ]
    public interface IRelatedObjectType
    {
        /// <summary>
        /// Late-bound callers reach this by DispId 5; pParent crosses as an interface pointer.
        /// </summary>
        [return:
        MarshalAs(UnmanagedType.Interface)
        ]
        [DispId(5)
        ]
        IDomBase GetObject(
            
            [In, 
            MarshalAs(UnmanagedType.Interface)]
            IDomBaseObject pParent);
    }


}
