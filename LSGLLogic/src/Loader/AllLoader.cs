using System.IO;
using System.Xml;

namespace LSGLLogic.LSGLLoader
{
	/// <summary>
	/// Base of the loaders that keep their part of a layout in one XML file. The file's document
	/// element is LSGLLayout; the logic layout is written into it directly, other parts (such as
	/// the graphics) each into a child named after that part, so several loaders share one file.
	/// </summary>
	public abstract class AllLoader
	{
		// Node names of the layout file.
		protected static readonly string s_sRootNodeName = "LSGLLayout";
		protected static readonly string s_sElementsNodeName = "Elements";
		protected static readonly string s_sElementNodeName = "Element";
		protected static readonly string s_sElementPropertyName = "Name";
		protected static readonly string s_sElementPropertyID = "ID";
		protected static readonly string s_sElementPropertyTemplateId = "TemplateId";
		protected static readonly string s_sElementPropertyInPoints = "InPoints";
		protected static readonly string s_sElementPropertyOutPoints = "OutPoints";
		protected static readonly string s_sInPointNodeName = "InPoint";
		protected static readonly string s_sOutPointNodeName = "OutPoint";
		protected static readonly string s_sLinksNodeName = "Links";
		protected static readonly string s_sParametersNodeName = "Parameters";
		protected static readonly string s_sParameterNodeName = "Parameter";
		protected static readonly string s_sParameterNameNodeName = "Name";
		protected static readonly string s_sParameterValueNodeName = "Value";
		protected static readonly string s_sParameterTypeNodeName = "Type";
		protected static readonly string s_sPointPropertyName = "Name";
		protected static readonly string s_sPointPropertyTypeId = "TypeId";
		protected static readonly string s_sPointPropertyInverted = "Inverted";

		private string _fileName;

		protected AllLoader( string fileName )
		{
			_fileName = fileName;
		}

		/// <summary>
		/// The name of the node this loader keeps its part under: the document element itself if
		/// it has that name, otherwise a child of it.
		/// </summary>
		protected abstract string GetRootNodeName();

		public string GetFileName()
		{
			return _fileName;
		}

		/// <summary>
		/// Writes an empty layout file unless the file exists with some content.
		/// </summary>
		public void EnsureFileExists()
		{
			if( !File.Exists( _fileName ) || new FileInfo( _fileName ).Length == 0 )
			{
				WriteEmptyFile();
			}
		}

		/// <summary>
		/// Writes a layout file with nothing but the LSGLLayout element, replacing the file.
		/// </summary>
		protected void WriteEmptyFile()
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild( doc.CreateXmlDeclaration( "1.0", "utf-8", null ) );
			doc.AppendChild( doc.CreateElement( s_sRootNodeName ) );
			doc.Save( _fileName );
		}

		/// <summary>
		/// Returns the node of this loader's part in doc. An empty doc is first loaded from the file
		/// (made empty if it does not exist), so that saving the document keeps what the other
		/// loaders wrote. The part's node is created if it is missing.
		/// </summary>
		public XmlNode ProvideRootNode( XmlDocument doc )
		{
			if( doc.DocumentElement == null )
			{
				EnsureFileExists();
				doc.XmlResolver = null;
				doc.Load( _fileName );
			}
			string name = GetRootNodeName();
			XmlElement root = doc.DocumentElement;
			if( root.Name == name )
			{
				return root;
			}
			XmlNode node = root[name];
			if( node == null )
			{
				node = doc.CreateElement( name );
				root.AppendChild( node );
			}
			return node;
		}

		/// <summary>
		/// Loads the file into a new document; null if the file is empty.
		/// </summary>
		protected XmlDocument LoadDocument()
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			using( FileStream stream = new FileStream( _fileName, FileMode.Open, FileAccess.Read, FileShare.Read ) )
			{
				if( stream.Length == 0 )
				{
					return null;
				}
				doc.Load( stream );
			}
			return doc;
		}
	}
}
