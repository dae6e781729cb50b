using System;
using System.Xml;
using LSGLLogicInterfaces;

namespace LSGLLogic.LSGLLoader
{
	/// <summary>
	/// Reads the building blocks from a templates file:
	/// &lt;Templates&gt;&lt;Template Id="guid" Name=".."&gt; with &lt;InPoint Name=".."/&gt;,
	/// &lt;OutPoint Name=".."/&gt; (in drawing order) and &lt;Parameter Name=".." Type=".." Value=".."/&gt;
	/// (the default value); a point may carry a TypeId attribute.
	/// </summary>
	public class XmlTemplateLoader : ITemplateLoader
	{
		private string _fileName;

		public XmlTemplateLoader( string fileName )
		{
			_fileName = fileName;
		}

		public IBuildingBlocks Load()
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load( _fileName );

			BuildingBlocks buildingBlocks = new BuildingBlocks();
			foreach( XmlNode templateNode in doc.DocumentElement.ChildNodes )
			{
				if( templateNode.Name != "Template" )
				{
					continue;
				}
				ElementTemplate template = new ElementTemplate( XmlConvert.ToGuid( Attribute( templateNode, "Id" ) ), Attribute( templateNode, "Name" ) );
				foreach( XmlNode node in templateNode.ChildNodes )
				{
					switch( node.Name )
					{
						case "InPoint":
							template.AddInPointTemplate( Attribute( node, "Name" ), Attribute( node, "TypeId" ) );
							break;
						case "OutPoint":
							template.AddOutPointTemplate( Attribute( node, "Name" ), Attribute( node, "TypeId" ) );
							break;
						case "Parameter":
							template.AddParameterTemplate( Attribute( node, "Name" ), Attribute( node, "Type" ), Attribute( node, "Value" ) );
							break;
					}
				}
				buildingBlocks.AddTemplate( template );
			}
			return buildingBlocks;
		}

		/// <summary>
		/// The attribute's value, "" if the node does not have it.
		/// </summary>
		private static string Attribute( XmlNode node, string name )
		{
			XmlAttribute attribute = node.Attributes[name];
			if( attribute == null )
			{
				return "";
			}
			return attribute.Value;
		}
	}
}
