// Stand-in for the host's object model: one object of the model (device, project, group address,
// collection, ...), made without COM. It answers every interface it is made with through a proxy:
// a property reads what was set, a collection enumerates, counts, finds by position or by a filter
// such as "$(Address)=5" (null when nothing matches) and adds through the Add its maker gives it.
// Members that need more than that are given as handlers by HostModel.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text.RegularExpressions;

namespace HostObjects
{
	internal delegate object Handler(object[] args);

	internal sealed class DomObject : RealProxy, IRemotingTypeInfo
	{
		static readonly Regex s_filter = new Regex(@"^\s*\$\((\w+)\)\s*=\s*(.*?)\s*$");
		static readonly Regex s_field = new Regex(@"\$\((\w+)\)");

		private readonly Type[] _interfaces;
		private readonly Hashtable _values = new Hashtable();
		private readonly Hashtable _handlers = new Hashtable();
		private readonly Hashtable _userData = new Hashtable();

		/// <summary>The elements, when this object is a collection.</summary>
		internal readonly ArrayList Items = new ArrayList();

		/// <summary>The collection this object is an element of.</summary>
		internal DomObject Owner;

		internal DomObject(params Type[] interfaces) : base(interfaces[0])
		{
			_interfaces = interfaces;
		}

		internal object Proxy
		{
			get { return GetTransparentProxy(); }
		}

		internal object this[string name]
		{
			get
			{
				Handler getter = (Handler)_handlers["get_" + name];
				return getter != null ? getter(new object[0]) : _values[name];
			}
			set { _values[name] = value; }
		}

		internal void On(string method, Handler handler)
		{
			_handlers[method] = handler;
		}

		internal static DomObject Of(object proxy)
		{
			return proxy == null ? null : (DomObject)RemotingServices.GetRealProxy(proxy);
		}

		/// <summary>Adds an element made elsewhere.</summary>
		internal object Append(DomObject item)
		{
			item.Owner = this;
			Items.Add(item.Proxy);
			return item.Proxy;
		}

		public string TypeName
		{
			get { return _interfaces[0].FullName; }
			set { }
		}

		public bool CanCastTo(Type fromType, object o)
		{
			foreach (Type type in _interfaces)
			{
				if (fromType.IsAssignableFrom(type))
					return true;
			}
			return false;
		}

		public override IMessage Invoke(IMessage msg)
		{
			IMethodCallMessage call = (IMethodCallMessage)msg;
			try
			{
				object result = Call(call.MethodName, call.Args);
				return new ReturnMessage(ToType(result, ((MethodInfo)call.MethodBase).ReturnType), null, 0, call.LogicalCallContext, call);
			}
			catch (Exception e)
			{
				return new ReturnMessage(e, call);
			}
		}

		private object Call(string name, object[] args)
		{
			Handler handler = (Handler)_handlers[name];
			if (handler != null)
				return handler(args);

			switch (name)
			{
				case "Equals":
					return args[0] != null && RemotingServices.IsTransparentProxy(args[0]) && RemotingServices.GetRealProxy(args[0]) == this;
				case "GetHashCode":
					return RuntimeHelpers.GetHashCode(this);
				case "ToString":
					return TypeName;
				case "GetEnumerator":
					return new ArrayList(Items).GetEnumerator();
				case "get_Count":
					return Items.Count;
				case "get_Item":
				case "get_ItemOf":
				case "get__Item":
					return Find(args[0]);
				case "Remove":
					Items.Remove(Find(args[0]));
					return null;
				case "Delete":
					if (Owner != null)
						Owner.Items.Remove(Proxy);
					return null;
				case "get_Path":
					return _values["Path"];
				case "Format":
					return s_field.Replace((string)args[0], m => Text(this[m.Groups[1].Value]));
				case "Predicate":
					return Matches((string)args[0]);
				case "get_UserData":
					return _userData[args[0]];
				case "set_UserData":
					_userData[args[0]] = args[1];
					return null;
				case "get_RelatedObject":
					return this[(string)args[0]];
			}
			if (name.StartsWith("get_") && args.Length == 0)
				return _values[name.Substring(4)];
			if (name.StartsWith("set_") && args.Length == 1)
			{
				_values[name.Substring(4)] = args[0];
				return null;
			}
			throw new NotImplementedException(_interfaces[0].Name + "." + name);
		}

		/// <summary>An element by filter ("$(Name)=value"), by name, or by position counted from 1.</summary>
		private object Find(object index)
		{
			if (index is string)
			{
				string text = (string)index;
				foreach (object item in Items)
				{
					DomObject element = Of(item);
					if (s_filter.IsMatch(text) ? element.Matches(text) : Text(element["Name"]) == text)
						return item;
				}
				return null;
			}
			int position = Convert.ToInt32(index);
			return position >= 1 && position <= Items.Count ? Items[position - 1] : null;
		}

		private bool Matches(string filter)
		{
			Match match = s_filter.Match(filter);
			return match.Success && Text(this[match.Groups[1].Value]) == match.Groups[2].Value;
		}

		private static string Text(object value)
		{
			return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
		}

		private static object ToType(object value, Type type)
		{
			if (type == typeof(void) || type == typeof(object))
				return value;
			if (value == null)
				return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (type.IsInstanceOfType(value))
				return value;
			if (type.IsEnum)
				return Enum.ToObject(type, value);
			if (type.IsPrimitive)
				return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			return value;
		}
	}
}
