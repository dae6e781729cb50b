using System.Xml;

namespace LSGLLogic.LSGLUtilities
{
	public static class XMLHelper
	{
		/// <summary>
		/// Searches the descendants of parent, depth first in document order, for the first element
		/// of that name; null if there is none (or parent is null).
		/// </summary>
		public static XmlNode FindChildByName( XmlNode parent, string name )
		{
			if( parent == null )
			{
				return null;
			}
			foreach( XmlNode child in parent.ChildNodes )
			{
				if( child.NodeType != XmlNodeType.Element )
				{
					continue;
				}
				if( child.Name == name )
				{
					return child;
				}
				XmlNode found = FindChildByName( child, name );
				if( found != null )
				{
					return found;
				}
			}
			return null;
		}
	}
}
