/*
 * Turns the logic part of a layout file into a Layout and back. Load reads every element first and
 * keeps them in a table by id, then reads the links, which find both ends in that table by element
 * id and point name, so a link may name an element listed after it. Save goes the other way: an
 * empty document handed to ProvideRootNode pulls in the whole existing file, only its Elements and
 * Links children are replaced, and the document is written back. The file name is the only state
 * kept between calls.
 */
using System;
using System.Collections;
using System.Xml;
using LSGLLogicInterfaces;

namespace LSGLLogic.LSGLLoader
{
	/// <summary>
	/// Reads and writes the logic part of a layout file: the elements (name, id, template id,
	/// parameters, points) and the links. Loading builds the model directly, so no command runs:
	/// no validator or visitor is asked and nothing is pushed on the undo history. The layout
	/// loaded becomes LogicRegistry.LastLoadedLayout.
	/// </summary>
	public class XmlLayoutLoader : AllLoader, ILayoutLoader
	{
		private static readonly string s_sLinkNodeName = "Link";
		private static readonly string s_sLinkIdNodeName = "ID";
		private static readonly string s_sLinkFromNodeName = "ElementFrom";
		private static readonly string s_sLinkToNodeName = "ElementTo";
		private static readonly string s_sLinkElementIdAttribute = "ElementId";
		private static readonly string s_sLinkPointNameAttribute = "PointName";

		public XmlLayoutLoader( string fileName )
			: base( fileName )
		{
		}

		protected override string GetRootNodeName()
		{
			return s_sRootNodeName;
		}

		/// <summary>
		/// Writes a file holding an empty layout, replacing the file.
		/// </summary>
		public void CreateEmptyFile()
		{
			WriteEmptyFile();
		}

		#region Load

		public ILayout Load()
		{
			// An empty file, or a document with no element, gives this new empty layout.
			Layout layout = (Layout)new LogicFactory().CreateLayout();
			XmlDocument doc = LoadDocument();
			if( doc == null || doc.DocumentElement == null )
			{
				return layout;
			}
			// The document is already loaded, so the file is not read again. If its document
			// element is not LSGLLayout, an empty LSGLLayout child is added in memory and nothing
			// is loaded.
			XmlNode root = ProvideRootNode( doc );

			// Keys are the element ids. If two elements share an id, both go into the layout, but
			// links reach only the one read later.
			Hashtable elementsById = new Hashtable();
			XmlNode elementsNode = root[s_sElementsNodeName];
			if( elementsNode != null )
			{
				foreach( XmlNode elementNode in elementsNode.ChildNodes )
				{
					// Nodes of any other name are skipped, including comments and whitespace.
					if( elementNode.Name == s_sElementNodeName )
					{
						Element element = LoadElement( layout, elementNode );
						layout.InsertElement( element );
						elementsById[element.GetId()] = element;
					}
				}
			}

			XmlNode linksNode = root[s_sLinksNodeName];
			if( linksNode != null )
			{
				foreach( XmlNode linkNode in linksNode.ChildNodes )
				{
					if( linkNode.Name == s_sLinkNodeName )
					{
						LoadLink( layout, linkNode, elementsById );
					}
				}
			}
			return layout;
		}

		private Element LoadElement( Layout layout, XmlNode elementNode )
		{
			// A missing ID or TemplateId reads as "", and XmlConvert throws a FormatException on
			// it, so the whole load fails.
			ulong id = XmlConvert.ToUInt64( ChildText( elementNode, s_sElementPropertyID ) );
			Guid templateId = XmlConvert.ToGuid( ChildText( elementNode, s_sElementPropertyTemplateId ) );
			Element element = new Element( layout, id, templateId, ChildText( elementNode, s_sElementPropertyName ) );

			XmlNode parametersNode = elementNode[s_sParametersNodeName];
			if( parametersNode != null )
			{
				foreach( XmlNode parameterNode in parametersNode.ChildNodes )
				{
					if( parameterNode.Name == s_sParameterNodeName )
					{
						// Children are looked up by name, so Save writing Value before Type does
						// not matter here.
						element.AddParameter( ChildText( parameterNode, s_sParameterNameNodeName ),
							ChildText( parameterNode, s_sParameterTypeNodeName ),
							ChildText( parameterNode, s_sParameterValueNodeName ) );
					}
				}
			}

			XmlNode inPointsNode = elementNode[s_sElementPropertyInPoints];
			if( inPointsNode != null )
			{
				foreach( XmlNode pointNode in inPointsNode.ChildNodes )
				{
					if( pointNode.Name == s_sInPointNodeName )
					{
						// A missing TypeId reads as "" rather than null. A null type id saved by
						// SavePoint therefore comes back as "".
						InPoint point = element.AddInPoint( ChildText( pointNode, s_sPointPropertyName ), ChildText( pointNode, s_sPointPropertyTypeId ) );
						// Without an Inverted node ReadBool gets "" and the point is not inverted.
						point.Inverted = ReadBool( ChildText( pointNode, s_sPointPropertyInverted ) );
					}
				}
			}

			XmlNode outPointsNode = elementNode[s_sElementPropertyOutPoints];
			if( outPointsNode != null )
			{
				foreach( XmlNode pointNode in outPointsNode.ChildNodes )
				{
					if( pointNode.Name == s_sOutPointNodeName )
					{
						OutPoint point = element.AddOutPoint( ChildText( pointNode, s_sPointPropertyName ), ChildText( pointNode, s_sPointPropertyTypeId ) );
						point.Inverted = ReadBool( ChildText( pointNode, s_sPointPropertyInverted ) );
					}
				}
			}
			return element;
		}

		/// <summary>
		/// A link whose element or point is not in the file is left out.
		/// </summary>
		private void LoadLink( Layout layout, XmlNode linkNode, Hashtable elementsById )
		{
			XmlNode fromNode = linkNode[s_sLinkFromNodeName];
			XmlNode toNode = linkNode[s_sLinkToNodeName];
			if( fromNode == null || toNode == null )
			{
				return;
			}
			// A missing ElementId attribute reads as "" and throws, while an id not in the table
			// gives null and the link is skipped.
			Element outElement = (Element)elementsById[XmlConvert.ToUInt64( AttributeText( fromNode, s_sLinkElementIdAttribute ) )];
			Element inElement = (Element)elementsById[XmlConvert.ToUInt64( AttributeText( toNode, s_sLinkElementIdAttribute ) )];
			if( outElement == null || inElement == null )
			{
				return;
			}
			OutPoint outPoint = (OutPoint)outElement.GetOutPoint( AttributeText( fromNode, s_sLinkPointNameAttribute ) );
			InPoint inPoint = (InPoint)inElement.GetInPoint( AttributeText( toNode, s_sLinkPointNameAttribute ) );
			if( outPoint == null || inPoint == null )
			{
				return;
			}
			// The link keeps the id from the file instead of taking a new one from NewId, and
			// nothing checks whether the in-point is already linked.
			ulong id = XmlConvert.ToUInt64( ChildText( linkNode, s_sLinkIdNodeName ) );
			layout.InsertLink( new Link( id, outPoint, inPoint ) );
		}

		private static string ChildText( XmlNode node, string childName )
		{
			// The indexer gives the first child element of that name; deeper descendants are not
			// searched.
			XmlNode child = node[childName];
			if( child == null )
			{
				return "";
			}
			return child.InnerText;
		}

		private static string AttributeText( XmlNode node, string attributeName )
		{
			XmlAttribute attribute = node.Attributes[attributeName];
			if( attribute == null )
			{
				return "";
			}
			return attribute.Value;
		}

		/// <summary>
		/// Reads "true"/"1" (any case) as true, anything else as false.
		/// </summary>
		private static bool ReadBool( string text )
		{
			// For example, " TRUE " becomes "true" and gives true, while "yes" gives false.
			text = text.Trim().ToLowerInvariant();
			return text == "true" || text == "1";
		}

		#endregion

		#region Save

		/// <summary>
		/// Replaces the elements and links in the file and keeps everything else in it (the
		/// graphics, the initialization parameter). A missing or empty file is created.
		/// </summary>
		public void Save( ILayout layout )
		{
			// Because the document is empty, ProvideRootNode loads the file, creating it first if
			// it is missing or empty. Everything the other loaders wrote therefore stays in the
			// saved document.
			XmlDocument doc = new XmlDocument();
			XmlNode root = ProvideRootNode( doc );

			XmlNode elementsNode = doc.CreateElement( s_sElementsNodeName );
			foreach( IElement element in layout.GetElements() )
			{
				SaveElement( elementsNode, element );
			}
			// The new Elements node takes the old one's place, so its position among the siblings
			// stays the same.
			ReplaceChild( root, elementsNode );

			XmlNode linksNode = doc.CreateElement( s_sLinksNodeName );
			foreach( ILink link in layout.GetLinks() )
			{
				SaveLink( linksNode, link );
			}
			ReplaceChild( root, linksNode );

			doc.Save( GetFileName() );
		}

		private void SaveElement( XmlNode elementsNode, IElement element )
		{
			// AppendNode leaves the text out when it is null or empty. An empty name is saved as
			// an empty node and reads back as "".
			XmlNode elementNode = AppendNode( elementsNode, s_sElementNodeName, null );
			AppendNode( elementNode, s_sElementPropertyName, element.GetName() );
			// XmlConvert writes the forms that LoadElement's XmlConvert.ToUInt64 and ToGuid read
			// back.
			AppendNode( elementNode, s_sElementPropertyID, XmlConvert.ToString( element.GetId() ) );
			AppendNode( elementNode, s_sElementPropertyTemplateId, XmlConvert.ToString( element.TemplateId ) );

			XmlNode parametersNode = AppendNode( elementNode, s_sParametersNodeName, null );
			foreach( Parameter parameter in element.GetParameters() )
			{
				XmlNode parameterNode = AppendNode( parametersNode, s_sParameterNodeName, null );
				AppendNode( parameterNode, s_sParameterNameNodeName, parameter.Name );
				AppendNode( parameterNode, s_sParameterValueNodeName, parameter.Value );
				AppendNode( parameterNode, s_sParameterTypeNodeName, parameter.Type );
			}

			XmlNode inPointsNode = AppendNode( elementNode, s_sElementPropertyInPoints, null );
			foreach( ElementPoint point in element.GetInPoints() )
			{
				SavePoint( inPointsNode, s_sInPointNodeName, point );
			}
			XmlNode outPointsNode = AppendNode( elementNode, s_sElementPropertyOutPoints, null );
			foreach( ElementPoint point in element.GetOutPoints() )
			{
				SavePoint( outPointsNode, s_sOutPointNodeName, point );
			}
		}

		private void SavePoint( XmlNode pointsNode, string pointNodeName, ElementPoint point )
		{
			XmlNode pointNode = AppendNode( pointsNode, pointNodeName, null );
			AppendNode( pointNode, s_sPointPropertyName, point.GetName() );
			AppendNode( pointNode, s_sPointPropertyTypeId, point.TypeId );
			// XmlConvert writes "true" or "false", both of which ReadBool accepts.
			AppendNode( pointNode, s_sPointPropertyInverted, XmlConvert.ToString( point.Inverted ) );
		}

		/// <summary>
		/// The "from" end is the out-point the link starts at, the "to" end the in-point.
		/// </summary>
		private void SaveLink( XmlNode linksNode, ILink link )
		{
			// A link is stored by element id and point name, not by object, and LoadLink resolves
			// it the same way.
			XmlNode linkNode = AppendNode( linksNode, s_sLinkNodeName, null );
			AppendNode( linkNode, s_sLinkIdNodeName, XmlConvert.ToString( link.GetId() ) );
			XmlNode fromNode = AppendNode( linkNode, s_sLinkFromNodeName, null );
			SetAttribute( fromNode, s_sLinkElementIdAttribute, XmlConvert.ToString( link.GetOutElement().GetId() ) );
			SetAttribute( fromNode, s_sLinkPointNameAttribute, link.GetOutPoint().GetName() );
			XmlNode toNode = AppendNode( linkNode, s_sLinkToNodeName, null );
			SetAttribute( toNode, s_sLinkElementIdAttribute, XmlConvert.ToString( link.GetInElement().GetId() ) );
			SetAttribute( toNode, s_sLinkPointNameAttribute, link.GetInPoint().GetName() );
		}

		/// <summary>
		/// Puts newChild in the place of root's child of the same name, or appends it.
		/// </summary>
		private static void ReplaceChild( XmlNode root, XmlNode newChild )
		{
			XmlNode oldChild = root[newChild.Name];
			if( oldChild != null )
			{
				root.ReplaceChild( newChild, oldChild );
			}
			else
			{
				root.AppendChild( newChild );
			}
		}

		private static XmlNode AppendNode( XmlNode parent, string name, string text )
		{
			// The node is created from the parent's own document, because AppendChild rejects a
			// node made by another document.
			XmlNode node = parent.OwnerDocument.CreateElement( name );
			if( !string.IsNullOrEmpty( text ) )
			{
				node.InnerText = text;
			}
			parent.AppendChild( node );
			return node;
		}

		private static void SetAttribute( XmlNode node, string name, string value )
		{
			XmlAttribute attribute = node.OwnerDocument.CreateAttribute( name );
			attribute.Value = value;
			node.Attributes.Append( attribute );
		}

		#endregion
	}
}
