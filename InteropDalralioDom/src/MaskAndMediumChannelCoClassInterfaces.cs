/*
 * Declares one interface per COM object type for masks and medium channels, each tied to its
 * implementing class by CoClass, so that C# code can write new MaskEntries() and the runtime
 * creates that COM object.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The body is empty, so every member comes from IMaskEntries.
    /// </summary>
    [ComImport, CoClass(typeof(MaskEntriesClass)), Guid("5714225F-3015-11D5-B40D-00104B091E6B")]
    public interface MaskEntries : IMaskEntries
    {
    }

    [ComImport, CoClass(typeof(MaskEntryClass)), Guid("5714222A-3015-11D5-B40D-00104B091E6B")]
    public interface MaskEntry : IMaskEntry
    {
    }

    [ComImport, CoClass(typeof(MasksClass)), Guid("5714225E-3015-11D5-B40D-00104B091E6B")]
    public interface Masks : IMasks
    {
    }

    [ComImport, Guid("5714222E-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(MediumChannelClass))]
    public interface MediumChannel : IMediumChannel
    {
    }

    [ComImport, CoClass(typeof(MediumChannelsClass)), Guid("57142265-3015-11D5-B40D-00104B091E6B")]
    public interface MediumChannels : IMediumChannels
    {
    }
}
