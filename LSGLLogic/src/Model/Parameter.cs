using LSGLLogicInterfaces;
using LSGLLogicInternalInterfaces;

namespace LSGLLogic
{
	/// <summary>
	/// A named string value of an element, with the type name the layout file keeps (e.g. "long").
	/// </summary>
	internal class Parameter : IElementParameter, IParameterInternal
	{
		private Element _element;
		private string _name;
		private string _type;
		private string _value;

		public Parameter( Element element, string name, string type, string value )
		{
			_element = element;
			_name = name;
			_type = type;
			_value = value;
		}

		public string Name
		{
			get { return _name; }
		}

		public string Type
		{
			get { return _type; }
		}

		public string Value
		{
			get { return _value; }
			set { _value = value; }
		}

		public IElement Element
		{
			get { return _element; }
		}

		public override string ToString()
		{
			return _name + "=" + _value;
		}
	}
}
