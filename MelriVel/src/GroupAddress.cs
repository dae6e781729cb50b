/*
 * Wraps a project group address COM object and unpacks its integer value into main, middle and sub
 * parts. The address prints as x/y/z or, in the two-level view, as x/yyyy. A static sorted cache
 * of all project addresses is built on first use, keyed by the representational string and ordered
 * numerically by the nested comparer, and a shutdown event clears it. The cache backs the searches
 * for free and unlinked addresses and the deletions. Static helpers find or create the main and
 * middle groups before adding a sub group, and link or unlink device communication objects through
 * their association collections, releasing COM references explicitly in finally blocks or through
 * Dispose and the finalizer.
 */
using System;
using System.Collections;
using System.Resources;
using System.Runtime.InteropServices;
using System.Xml;
using MelriVel;
using InteropDalralioDom;
using LoggingFramework;
using LSGLLogicInterfaces;

namespace MelriVel
{
/// <summary>
/// Each instance holds one COM group address reference until it is disposed or finalized; where a
/// wrapper only borrows a reference, finalization is suppressed so its finalizer does not release
/// it.
/// </summary>
public class GroupAddress: IDisposable
{

    /// <summary>
    /// Sorted list that ignores an Add whose key the comparer already finds, where SortedList
    /// itself would throw. With AddressComparer, keys that differ only in the name after the
    /// address count as the same key, so the first one added wins.
    /// </summary>
    private class GroupAddressList: SortedList
    {
        public override void Add(object key, object theValue)
        {
            // Contains searches through the comparer, so "1/2/5 Other" is dropped when "1/2/5
            // Lamp" is already present.
            if (!(Contains(key)))
                base.Add(key, theValue);
        }

        public GroupAddressList(IComparer comparer)
            : base(comparer)
        {
        }
    }

    /// <summary>
    /// Orders address strings by their numeric parts rather than character by character, so
    /// "1/2/10" sorts after "1/2/5".
    /// </summary>
    private class AddressComparer: IComparer
    {
        /// <summary>
        /// Number of '/' delimiters consumed before the final number is compared: 1 for x/yyyy, 2
        /// for x/y/z.
        /// </summary>
        readonly int _numberOfDelimiters;

        // factory method
        public static AddressComparer Create()
        {
            // Chosen from the view setting at creation time; a list built with it keeps that
            // ordering even if the setting changes later.
            if (CoreRepository.Instance.TwoLevelViewChosen)
                return new AddressComparer(1);
            else
                return new AddressComparer(2);
        }

        protected AddressComparer(int numberOfDelimiters)
        {
            _numberOfDelimiters = numberOfDelimiters;
        }

        /// <summary>
        /// Keys that are not strings all compare as equal.
        /// </summary>
        public int Compare(object x, object y)
        {
            if ((x is string) && (y is string))
                return RecursiveCompareToDelimiter((string) x, (string) y, 1);

            return 0;
        }

        /// <summary>
        /// Compares the text before the first '/' numerically and, when equal, recurses on the
        /// rest. Example with two delimiters: "1/2/5 Lamp" against "1/2/10 Hall" gives 1 = 1, then
        /// 2 = 2, then the third call hands "5 Lamp" and "10 Hall" to CompareNumberTillBlank, which
        /// returns -1. A segment here that is not a number makes XmlConvert throw FormatException
        /// out of Compare.
        /// </summary>
        protected int RecursiveCompareToDelimiter(string x, string y, int numberOfRecursions)
        {
            if (numberOfRecursions > _numberOfDelimiters)
                return CompareNumberTillBlank(x, y);

            string[] xstring = x.Split('/');
            string[] ystring = y.Split('/');
            if (((xstring.Length == 0)) || ((ystring.Length == 0)))
                return x.CompareTo(y);

            long xint = XmlConvert.ToInt32(xstring[0]);
            long yint = XmlConvert.ToInt32(ystring[0]);

            if (xint < yint)
                return -1;

            if (xint > yint)
                return 1;

            // IndexOf finds the first '/', and adding one skips it; with no '/' left, IndexOf
            // gives -1 and the whole string is passed on.
            return RecursiveCompareToDelimiter(x.Substring(x.IndexOf('/')+1), y.Substring(y.IndexOf('/')+1), numberOfRecursions + 1);
        }

        // x and y are ISource's name, don't forget that!
        protected int CompareNumberTillBlank(string x, string y)
        {
            // Compares only the number before the first space, ignoring any name after it, so "5
            // Lamp" against "5 Hall" gives 0. If that leading token is not a number, as with "-"
            // or a plain name, the whole strings are compared with string.CompareTo instead.
            try
            {
                string[] xstring = x.Split(' ');
                string[] ystring = y.Split(' ');
                if (((xstring.Length == 0)) || ((ystring.Length == 0)))
                {
// invalid addresses or sources don't have an address at the beginning, so start comparison from start of sourcename
                    xstring[0] = x;
                    ystring[0] = y;
                }

                long xint = XmlConvert.ToInt32(xstring[0]);
                long yint = XmlConvert.ToInt32(ystring[0]);

                if (xint < yint)
                    return -1;

                if (xint > yint)
                    return 1;

                // Returning 0 for equal numbers is what lets a plain address such as "1/2/5" find
                // an entry stored as "1/2/5 Lamp" in ContainsKey and Remove.
                return 0;
                // address is equal we can't say yet, if x = y, since sourcename will say the final statement
            }
            catch (ArgumentNullException)
            {
                // if no address could be read from beginning, we have another name, e.g. gatewaynamestring
                return x.CompareTo(y);
            }
            catch (FormatException)
            {
                return x.CompareTo(y);
            }
            catch (OverflowException)
            {
                // A leading number too large for Int32 also falls back to comparing the whole
                // strings.
                return x.CompareTo(y);
            }
        }
    }

    /// <summary>
    /// Null until GroupAddresses is first read, and null again after shutdown.
    /// </summary>
    private static GroupAddressList s_allGroupAddresses = null;
    private static readonly ResourceManager _resources = new ResourceManager(typeof(GroupAddress));

    // member variables
    private string _name;
    /// <summary>
    /// Released and set to null by Dispose or the finalizer.
    /// </summary>
    private IGroupAddress _dalralioGroupAddress;

    // DALRALIO constants
    public static readonly int s_maxMainAddress = 15;       // 4bit
    /// <summary>
    /// These bounds, with the main bound above, set the search range and the parameter check in
    /// FirstFreeGroupAddress.
    /// </summary>
    public static readonly int s_maxMiddleAddress = 7;      // 3bit
    public static readonly int s_maxSubAddress = 255;       // 8bit

    // DALRALIO maximum constants
    public static readonly int s_maxNumberOfAssociations = 250;    // per project!

    // DALRALIO association error codes
    private const int s_errorAssociationAlreadyExists = -1073479151;
    /// <summary>
    /// Matched against COMException.ErrorCode when linking, to turn those failures into localized
    /// ValidationExceptions.
    /// </summary>
    private const int s_errorAssociationWrongDatatype = -1073478394;

    #region Construction/Destruction

    static GroupAddress()
    {
        // Clears the cache on shutdown so the next read of GroupAddresses rebuilds it from the
        // project.
        CoreRepository.OnShutdown += OnShutdown;
    }

    public static IComparer CreateAddressComparer()
    {
        return AddressComparer.Create();
    }

    public static GroupAddress Create(IGroupAddress address)
    {
        return new GroupAddress(address);
    }

    #endregion

    /// <summary>
    /// -1 in any part marks an address that had no value; FormatAddress then yields UnknownAddress.
    /// </summary>
    private long _groupaddress = -1;
    private long _middleaddress = -1;
    private long _mainaddress = -1;

    protected GroupAddress(IGroupAddress address)
    {
        ExtractIndividualAddressFrom(address);
        _name = address.Name;
        // The empty fallback lets RepresentationalName test the length without a null check.
        if (_name == null)
            _name = "";

        _dalralioGroupAddress = address;
    }

    public override string ToString()
    {
        return RepresentationalName;
    }

    public string RepresentationalName
    {
        get
        {
            // Example: 1/2/5 named Lamp gives "1/2/5 Lamp", and an empty name leaves just "1/2/5".
            // The space is what CompareNumberTillBlank splits on.
            string retval = Address;
            if (_name.Length > 0)
                retval = retval + " " + _name;    // separator: whitespace

            return retval;
        }
    }

    public bool Linked
    {
        get
        {
            // False when no COM object is held or its communication-object length is -1.
            if (DalralioDomGroupAddress != null)
                // using the ALR defined COM Objects this indicates that some (or more) associations exist now
                if (DalralioDomGroupAddress.CommunicationObjectLength != -1)
                    return true;
            return false;
        }
    }

    public bool BelongsTo(IAssociation assoc)
    {
        GroupAddress compareAddress = Create(assoc.GroupAddress);
        // The temporary wrapper shares the association's COM reference, so its finalizer is
        // suppressed to keep it from releasing that reference. The addresses are compared as
        // formatted strings in the current view, so two addresses without a value both read
        // "-/-/-" and count as equal.
        GC.SuppressFinalize(compareAddress);
        return (compareAddress.Address == Address);
    }

    public bool IsSame(IGroupAddress address)
    {
        // Same comparison as BelongsTo, against an interface the caller holds.
        GroupAddress compareAddress = Create(address);
        GC.SuppressFinalize(compareAddress);
        return (compareAddress.Address == Address);
    }

    public long MainGroup
    {
        get
        {
            return _mainaddress;
        }
    }

    public long MiddleGroup
    {
        get
        {
            return _middleaddress;
        }
    }

    public long SubGroup
    {
        get
        {
            return _groupaddress;
        }
    }

    public string Address
    {
        get
        {
            // Formatted on each read, so it follows the current view setting.
            return FormatAddress(_mainaddress, _middleaddress, _groupaddress);
        }
    }

    public static void UnformatAddress(string formattedAddress, 
        ref long outMainaddress, ref long outMiddleaddress, ref long outGroupaddress)
    {
        // note: UnknownAddress and unconnected addresses do not conform to this format
        // it will cause exceptions!
        string[] addressParts = formattedAddress.Split('/');
        // Two or three parts after splitting on '/' are accepted; otherwise splitting on spaces is
        // tried. Any other count throws ArgumentException.
        if (addressParts.Length != 2 && addressParts.Length != 3) 
            addressParts = formattedAddress.Split(' ');
        if (addressParts.Length != 2 && addressParts.Length != 3)
            throw new ArgumentException(formattedAddress + " has invalid format", "formattedAddress");

        // The three parts are taken as main, middle and sub directly. A part that is not a number,
        // such as "-" from UnknownAddress, makes XmlConvert throw.
        if (addressParts.Length == 3)
        {
          // x/y/z separated with '/' --> known address
          outMainaddress = XmlConvert.ToInt32(addressParts[0]);
          outMiddleaddress = XmlConvert.ToInt32(addressParts[1]);
          outGroupaddress = XmlConvert.ToInt32(addressParts[2]);
        } 
        else 
        { 
            // x/yyyy separated with '/'
            // note: this seems to be the format DALRALIO uses most of the time
            // note: will get only 2 address parts when created by method FormatAddress() 
            // with 2 level display
            outMainaddress = XmlConvert.ToInt32(addressParts[0]);
            long middlegroup = XmlConvert.ToInt32(addressParts[1]);
            // now split the middlegroup into middle/group here
            outGroupaddress = middlegroup % 256;
            // Example: "1/517" gives sub 517 % 256 = 5, then temp 512 and middle 512 / 256 = 2, so
            // 1/2/5. This reverses the two-level form built by FormatAddress.
            long temp = middlegroup - outGroupaddress;
            if (temp == 0)
                outMiddleaddress = 0;
            else
                outMiddleaddress = (temp/256);
        }
    }

    public static string FormatAddress(long mainaddress, long middleaddress, long groupaddress)
    {
        // An address missing any part prints as UnknownAddress in either view.
        if ((mainaddress == -1) || (middleaddress == -1) || (groupaddress == -1))
            return UnknownAddress;
        
        // only create formatted address according to user preferences: single/double level view

        // default view: x/y/z
        if (CoreRepository.Instance.TwoLevelViewChosen)
        {
            // two level view
            long middleAndGroup = middleaddress * 256 + groupaddress;
            // The two-level view packs middle and sub into one number: middle 2 and sub 5 give 2 *
            // 256 + 5 = 517, so "1/517".
            return String.Format("{0}/{1}", mainaddress.ToString(), middleAndGroup.ToString());
        }
        else
        {
            return String.Format("{0}/{1}/{2}", mainaddress.ToString(), middleaddress.ToString(), groupaddress.ToString());    
        }
    }

    public string Name
    {
        get
        {
            return _name;
        }
    }

    public void LinkTo(IElement element)
    {
        // Looks up the element's device communication object and links it through the overload
        // below.
        IDeviceCommunicationObject newdeviceCommObj = CommunicationObjectController.GetObject(element);
        LinkTo(newdeviceCommObj);
    }

    protected IGroupAddress DalralioDomGroupAddress
    {
        get
        {
            return _dalralioGroupAddress;
        }
    }

    // shortcut version linking the ALR defined object, if you have one
    public void LinkTo(IDeviceCommunicationObject theObject)
    {
        IAssociation newassoc = null;
        IAssociations assocs = null;
        try
        {
            // make object visible before linking it to this address
            if (!(theObject.Visible))
                CommunicationObjectController.MakeVisible(theObject);

            assocs = theObject.Associations;
            newassoc = assocs.Add((InteropDalralioDom.GroupAddress)DalralioDomGroupAddress);
            // Count is read after Add, so a count of 1 means this association is the object's
            // first and it becomes the sender. Later links are added without Send being set here.
            if (assocs.Count == 1)  // first one is always the sender to group address!
                newassoc.Send = true;
        } 
        catch(COMException ce)
        {
            // The two known COM failures become ValidationExceptions with localized text; any
            // other COM error is rethrown unchanged.
            if (ce.ErrorCode == s_errorAssociationAlreadyExists)
                throw new ValidationException(_resources.GetString("errorAlreadyLinked"));
            if (ce.ErrorCode == s_errorAssociationWrongDatatype)
                throw new ValidationException(_resources.GetString("errorWrongDatatype"));

            throw; // can't handle error: rethrow
        }
        finally
        {
            // Both runtime callable wrappers are released whether or not linking succeeded; the
            // address's own COM reference stays with this instance.
            if (newassoc != null)
                Marshal.ReleaseComObject(newassoc);

            if (assocs != null)
                Marshal.ReleaseComObject(assocs);
        }
    }

    /// <summary>
    /// A null or DBNull value leaves all three parts at -1.
    /// </summary>
    void ExtractIndividualAddressFrom(IGroupAddress address)
    {
        object addressObject = address.GroupAddress;
        if (addressObject != null && !(addressObject is DBNull))
        {
            long x = XmlConvert.ToInt32(addressObject.ToString());

            // Example: 2565 (0x0A05) gives sub 0x05 = 5, middle (0x0A05 & 0x700) >> 8 = 2 and main
            // (0x0A05 & 0xFC00) >> 11 = 1, so 1/2/5.
            _groupaddress = (x & 0x000000FF);
            _middleaddress = (x & 0x000000700) >> 8;
            _mainaddress = (x & 0x0000FC00) >> 11;
        }
    }

    public static string UnknownAddress
    {
        get
        {
            // note: this format is used to identify unlinked addresses by
            // method UnformatAddress(), hence there must be separators only!
            return "-/-/-";
        }
    }

    /// <summary>
    /// Scans the element's associations for one whose group address formats the same as this one
    /// and deletes only the first match; if nothing matches, nothing changes. Associations that do
    /// not match are released as the loop passes them.
    /// </summary>
    public void UnlinkFrom(IElement element)
    {
        IAssociations associations = null;
        try
        {
            IDeviceCommunicationObject commObject = CommunicationObjectController.GetObject(element);
            associations = commObject.Associations;
            foreach (IAssociation association in associations)
            {
                IGroupAddress genericGroupAddress = association.GroupAddress;
                GroupAddress orphannedAddress = GroupAddress.Create(genericGroupAddress);
                if (orphannedAddress.Address == Address)
                {
                    // ...delete if equal!
                    association.Delete();
                    // Returning here still runs the finally block, which releases the collection.
                    return;
                }
                Marshal.ReleaseComObject(association);
            }
        }
        finally
        {
            if (associations != null)
                Marshal.ReleaseComObject(associations);
        }
    }

    /// <summary>
    /// On first read, fills the cache from every project group address, skipping those without a
    /// value, keyed by RepresentationalName. Because the comparer ignores names, only the first of
    /// several entries sharing an address is kept. For the same reason, a lookup by plain Address
    /// also finds an entry stored with a name.
    /// </summary>
    public static SortedList GroupAddresses
    {
        get
        {
            if (s_allGroupAddresses == null)
            {
                s_allGroupAddresses = new GroupAddressList(AddressComparer.Create());

                IAllGroupAddresses allfromtool = ((IProject)CoreRepository.Instance.Device.Parent).GroupAddresses;
                foreach (IGroupAddress fromtool in allfromtool)
                {
                    GroupAddress address = Create(fromtool);
                    if (address.Address != UnknownAddress)
                        s_allGroupAddresses.Add(address.RepresentationalName, address);
                }
            }

            return s_allGroupAddresses;
        }
    }

    /// <summary>
    /// Searches upward from the given start in main, middle, sub order and returns the first
    /// address not in the cache through the ref parameters. Example: starting at 0/0/0 with 0/0/0
    /// and 0/0/1 taken, it returns 0/0/2; after 0/7/255 the search goes on at 1/0/0. Input out of
    /// range is logged and yields 0/0/0, and if every address is taken an OverflowException is
    /// thrown.
    /// </summary>
    public static void FirstFreeGroupAddress(long startingWithMain, long startingWithMiddle, long startingWithSub, ref long main, ref long middle, ref long sub)
    {
        // check parameter validity! if one is invalid return all zero
        if (startingWithMain < 0 || startingWithMain > s_maxMainAddress ||
            startingWithMiddle < 0 || startingWithMiddle > s_maxMiddleAddress ||
            startingWithSub < 0 || startingWithSub > s_maxSubAddress)
        {
            LoggingFramework.ILogger logger = LSGLLogicInterfaces.LogicRegistry.Logger;
            logger.LogError("invalid start address for FirstFreeGroupAddress " + startingWithMain + "/" + startingWithMiddle + "/" + startingWithSub);
            main = 0;
            middle = 0;
            sub = 0;
            return;
        }

        // start with parameters: if something is free return immediately, next time search with higher parameters
        long startMiddle = startingWithMiddle;
        // The start values apply only to the first pass; they are reset to 0 after each inner
        // loop, so later passes cover the whole range.
        long startSub = startingWithSub;

        main = startingWithMain;
        while (main <= s_maxMainAddress)
        {
            middle = startMiddle;
            while (middle <= s_maxMiddleAddress)
            {
                sub = startSub;
                while (sub <= s_maxSubAddress)
                {
                    // Each check is a linear scan over the cached addresses.
                    if (!AddressExistsInProject(main, middle, sub))
                        return;

                    ++sub;
                }

                // start with sub: 0 next time
                startSub = 0;

                ++middle;
            }

            // start with middle: 0 next time
            startMiddle = 0;

            ++main;
        }

        // all taken
        throw new OverflowException("no more free group addresses");
    }

    public static string MessageNoMoreFreeGroupAddresses
    {
        get 
        {
            return _resources.GetString("MsgNoMoreFreeGroupAddresses");
        }
    }

    /// <summary>
    /// Matches on the numeric parts, so the result depends neither on the view setting nor on
    /// names.
    /// </summary>
    static bool AddressExistsInProject(long main, long middle, long sub)
    {
        // very simple iteration over all
        foreach (GroupAddress candidate in GroupAddresses.Values)
        {
            if (main == candidate.MainGroup &&
                middle == candidate.MiddleGroup &&
                sub == candidate.SubGroup)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Drops the cache; the next read of GroupAddresses rebuilds it.
    /// </summary>
    public static void OnShutdown()
    {
        s_allGroupAddresses = null;
    }

    public static SortedList UnlinkedGroupAddresses
    {
        get
        {
            // Built fresh on each read from the cached list, keeping only addresses whose Linked
            // is false, with the same keys and ordering.
            SortedList unlinkedAddresses = new SortedList(AddressComparer.Create());

            SortedList allLinkedAndUnlinked = GroupAddresses;
            foreach (GroupAddress address in allLinkedAndUnlinked.Values)
            {
                if (!address.Linked)
                    unlinkedAddresses.Add(address.RepresentationalName, address);
            }

            return unlinkedAddresses;
        }
    }

    /// <summary>
    /// Makes sure the main and middle groups exist, creating them with empty names if needed, then
    /// adds the sub group under the middle group and records a wrapper for it in the cache.
    /// </summary>
    public static IGroupAddress CreateGroupAddress(string name, long maingroupaddress, long middlegroupaddress, long groupaddressaddress)
    {
        // WARNING manual transactioning here: added AND deleting MUST match for trans membership
        // don't use ALR container method "Add" that handles digit length issues 
        // or transaction conflicts could occur: IGroupAddress transaction vs. ILib3_GroupAddress
        IMainGroup maingroup = GetMainGroup(maingroupaddress);
        IMiddleGroup middlegroup = GetMiddleGroup(maingroup, middlegroupaddress);

        if (LogService.Log.IsInfoLogOn())
            LogService.Log.LogInfo("creating new Subgroup: " + XmlConvert.ToString(groupaddressaddress));
        IGroupAddress newinterface = middlegroup.GroupAddresses.Add(Convert.ToInt32(groupaddressaddress), name);
        // THE PROBLEM TO "save" the group address to config according to TA is to find an operation that
        // doesn't "return" the new group address started by the middle group WRITE methode
        // if an update operation is under way there returning new groups not yet added to config leads to crash
        // so the way to keep order here is the counterpart of CreateGroupAddress: delete it completely!

        GroupAddress newAddress = Create(newinterface);
        // Keyed by Address rather than RepresentationalName, which the comparer treats alike. If
        // the new address is already in a cache that has just been built, this Add is ignored.
        GroupAddresses.Add(newAddress.Address, newAddress);

        return newinterface;
    }

    /// <summary>
    /// Walks the main, middle and sub group collections in turn and returns a new wrapper for the
    /// match. It returns null as soon as any level is missing, and it creates nothing.
    /// </summary>
    public static GroupAddress QueryForExistingGroup(long maingroupaddress, long middlegroupaddress, long groupaddressaddress)
    {
        // project level: match group addresses from group address dialog
        IMainGroups existingMaingroups = ((IProject)CoreRepository.Instance.Device.Parent).MainGroups;
        IMainGroup maingroup = QueryMainGroup(existingMaingroups, maingroupaddress);
        if (maingroup != null)
        {
            IMiddleGroup middlegroup = QueryMiddleGroup(maingroup.MiddleGroups, middlegroupaddress);
            if (middlegroup != null)
            {
                IGroupAddress groupaddress = QueryGroupAddress(middlegroup, groupaddressaddress);
                if (groupaddress != null)
                    return Create(groupaddress);
            }
        }

        // didn't find the address by now?
        return null;
    }

    /// <summary>
    /// Deletes the first project address that formats like the given one and removes it from the
    /// cache; if none matches, nothing happens. The cache lookup by plain Address works through the
    /// comparer even though entries are stored with names.
    /// </summary>
    public static void DeleteGroupAddress(GroupAddress toBeDeleted)
    {
        IAllGroupAddresses allproject = ((IProject)CoreRepository.Instance.Device.Parent).GroupAddresses;
        foreach (IGroupAddress group in allproject)
        {
            if (toBeDeleted.IsSame(group))
            {
                group.Delete();
                // update internal list as well: remove if it is there
                if (GroupAddresses.ContainsKey(toBeDeleted.Address))
                    GroupAddresses.Remove(toBeDeleted.Address);
                return;
            }
        }
    }

    /// <summary>
    /// Entries without an address are skipped; the others are parsed as Int16 and compared
    /// numerically with the requested value.
    /// </summary>
    private static IGroupAddress QueryGroupAddress(IMiddleGroup middlegroup, long addressOfGroup)
    {
        IGroupAddresses groups = middlegroup.GroupAddresses;
        foreach (IGroupAddress group in groups)
        {
            if (group.Address is DBNull)
                continue;

            if (XmlConvert.ToInt16(group.Address.ToString()) == addressOfGroup)
                return group;
        }

        return null;
    }

    /// <summary>
    /// Returns the existing main group or adds one with an empty name; GetMiddleGroup does the same
    /// one level down.
    /// </summary>
    private static IMainGroup GetMainGroup(long address)
    {
        IMainGroups maingroup = ((IProject)CoreRepository.Instance.Device.Parent).MainGroups;
        IMainGroup existingMaingroup = QueryMainGroup(maingroup, address);
        if (existingMaingroup != null)
            return existingMaingroup;

        if (LogService.Log.IsInfoLogOn())
            LogService.Log.LogInfo("creating new Maingroup: " + XmlConvert.ToString(address));
        return maingroup.Add(Convert.ToInt32(address), "");
    }

    /// <summary>
    /// Same lookup as QueryGroupAddress, over main groups.
    /// </summary>
    private static IMainGroup QueryMainGroup(IMainGroups maingroups, long mainaddress)
    {
        foreach (IMainGroup group in maingroups)
        {
            if (group.Address is DBNull)
                continue;

            if (XmlConvert.ToInt16(group.Address.ToString()) == mainaddress)
                return group;
        }

        return null;
    }

    private static IMiddleGroup GetMiddleGroup(IMainGroup maingroup, long address)
    {
        IMiddleGroups middlegroup = maingroup.MiddleGroups;
        IMiddleGroup existingMiddlegroup = QueryMiddleGroup(middlegroup, address);
        if (existingMiddlegroup != null)
            return existingMiddlegroup;

        if (LogService.Log.IsInfoLogOn())
            LogService.Log.LogInfo("creating new Middlegroup: " + XmlConvert.ToString(address));
        return middlegroup.Add(Convert.ToInt32(address), "");
    }

    /// <summary>
    /// Same lookup as QueryGroupAddress, over middle groups.
    /// </summary>
    private static IMiddleGroup QueryMiddleGroup(IMiddleGroups middlegroups, long middleaddress)
    {
        foreach (IMiddleGroup group in middlegroups)
        {
            if (group.Address is DBNull)
                continue;

            if (XmlConvert.ToInt16(group.Address.ToString()) == middleaddress)
                return group;
        }

        return null;
    }

    /// <summary>
    /// Creates the address, plus any missing main or middle group, then links the element's
    /// communication object to it. The returned wrapper has its finalizer suppressed, so its COM
    /// reference is released only by Dispose.
    /// </summary>
    public static GroupAddress LinkToNewGroup(IElement element, long maingroupaddress, long middlegroupaddress, long groupaddressaddress, string name)
    {
        IGroupAddress groupaddress = CreateGroupAddress
            (
                name,
                maingroupaddress,
                middlegroupaddress,
                groupaddressaddress
            );
        GroupAddress mygroupaddress = Create(groupaddress);
        GC.SuppressFinalize(mygroupaddress);
        mygroupaddress.LinkTo(element);

        return mygroupaddress;
    }

    public static bool CanAddMoreAssociations
    {
        get 
        {
            return CanAddMoreAssociationsFor(CoreRepository.Instance.Device);
        }
    }

    /// <summary>
    /// True while the device has fewer than 250 associations in total: 249 gives true, and 250
    /// gives false.
    /// </summary>
    public static bool CanAddMoreAssociationsFor(IDevice device)
    {
        return (NumberOfAssociations(device) < s_maxNumberOfAssociations);
    }

    /// <summary>
    /// Sums association counts over the device's visible communication objects only, releasing each
    /// COM object as it goes.
    /// </summary>
    public static int NumberOfAssociations(IDevice device)
    {
        int currentNumber = 0;
        IDeviceCommunicationObjects visibleObjects = device.VisibleDeviceCommunicationObjects;
        foreach (IDeviceCommunicationObject devComObject in visibleObjects)
        {
            IAssociations associations = devComObject.Associations;
            currentNumber += associations.Count;
            Marshal.ReleaseComObject(associations);
            Marshal.ReleaseComObject(devComObject);
        }
        Marshal.ReleaseComObject(visibleObjects);

        return currentNumber;
    }


    #region Message properties

    /// <summary>
    /// These default names are read from the resources on each access.
    /// </summary>
    public static string MaingroupDefaultName
    {
        get 
        {
            return _resources.GetString("maingroupDefaultName");
        }
    }

    public static string MiddlegroupDefaultName
    {
        get 
        {
            return _resources.GetString("middlegroupDefaultName");
        }
    }

    public static string SubgroupDefaultName
    {
        get 
        {
            return _resources.GetString("subgroupDefaultName");
        }
    }

    #endregion

    #region IDisposable members

    /// <summary>
    /// Dispose and the finalizer do the same work: release the COM reference once, set it to null
    /// and suppress finalization. Later calls find null and do nothing.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
    }

    ~GroupAddress()
    {
        Dispose(false);
    }

    protected void Dispose(bool isDisposing)
    {
        if (_dalralioGroupAddress != null)
        {
            Marshal.ReleaseComObject(_dalralioGroupAddress);
            _dalralioGroupAddress = null;
            GC.SuppressFinalize(this);
        }
    }

    #endregion // IDisposable members

}

}
