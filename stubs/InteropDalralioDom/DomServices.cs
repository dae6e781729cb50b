// Stand-in for part of the host's object-model interop (InteropDalralioDom). The host's type library
// has the indexed property Service[name] (read by callers as root.Service["UndoManager"]); C# source
// cannot declare an indexed property, so Service answers this holder, whose indexer asks the object's
// get_Service.
namespace InteropDalralioDom
{
	public sealed class DomServices
	{
		private readonly IDomBase _owner;

		public DomServices(IDomBase owner)
		{
			_owner = owner;
		}

		public object this[string Service]
		{
			get { return _owner.get_Service(Service); }
		}
	}
}
