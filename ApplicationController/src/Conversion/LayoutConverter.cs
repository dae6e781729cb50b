/*
 * Builds a new layout XML file in the temp directory from an existing XML file and returns its
 * path. Convert loads the output document and fills its root node in three passes: layout
 * elements, then links, then graphical elements. Each pass opens its own XPath view of the
 * original file and copies selected child values, attributes and parameters into new elements.
 * While layout elements are copied, timers and staircase lights gain a pulse duration parameter of
 * "0". Gates have SaveEnabled replaced by an additional-function parameter and their filter type
 * value remapped. All output elements are created without a namespace.
 */
namespace ApplicationController.Conversion
{
  using System;
  using System.IO;
  using System.Xml;
  using LSGLLogicInterfaces;
  using LogicTimeDefinitions;
  using System.Xml.XPath;

  public class LayoutConverter : LSGLLogic.LSGLLoader.AllLoader
  {

    /// <summary>
    /// Only the file name: the constructor prefixes it with the system temp path, so every
    /// converter instance passes the same output path to the base class.
    /// </summary>
    private static readonly string _fileName = @"LogicTimeConverter.xml";

    /// <summary>
    /// Full path of the source file, read again by CreateOriginalNavigator for each of the three
    /// passes in Convert.
    /// </summary>
    private string _originalFile;

    public LayoutConverter( string completePathToOriginalXmlFile) : 
            base(Path.GetTempPath() + _fileName)
    {
      _originalFile = completePathToOriginalXmlFile;
    }

    protected override string GetRootNodeName()
    {
      return s_sRootNodeName;
    }
    /// <summary>
    /// Runs the whole conversion and returns GetFileName(). Any existing file at that path is
    /// deleted first, so the document loaded below is not the output of an earlier run, which would
    /// otherwise be appended to. The append calls run in this order, so the saved root lists layout
    /// elements, then links, then graphical elements.
    /// </summary>
    public string Convert() {
      if (File.Exists(GetFileName())) {
        File.Delete(GetFileName());
      }
      EnsureFileExists();
      XmlDocument doc = new XmlDocument();
      doc.Load(GetFileName());
      XmlNode toMe = ProvideRootNode(doc);

      AppendLayoutElements(toMe);
      AppendLinks(toMe);
      AppendGraphicalElements(toMe);

      doc.Save(GetFileName());
      return GetFileName();
    }

    /// <summary>
    /// Parses the whole original file into an XPathDocument, so the returned navigator stays usable
    /// after the reader is disposed at the end of the using block. DTDs are parsed, but with
    /// XmlResolver set to null no external DTD or entity is fetched.
    /// </summary>
    private XPathNavigator CreateOriginalNavigator() {
      XmlReaderSettings settings = new XmlReaderSettings();
      settings.DtdProcessing = DtdProcessing.Parse;
      settings.XmlResolver = null;
      using (XmlReader reader = XmlReader.Create(this._originalFile, settings)) {
        return new XPathDocument(reader).CreateNavigator();
      }
    }

    /// <summary>
    /// Copies every element with the graphic-object element name, found at any depth of the
    /// original, into an elements container under a new graphic-objects root. Each copy keeps only
    /// the ID, position and size children.
    /// </summary>
    protected void AppendGraphicalElements(XmlNode toMe) {
      XmlNode rootNodeGraphicalElements = AppendNode(toMe, XMLGraphicObjectsLoader.s_rootNodeName, "");
      XmlNode elements = AppendNode(rootNodeGraphicalElements, XMLGraphicObjectsLoader.s_elementsNodeName, "");
      XPathNavigator document = CreateOriginalNavigator();
      XPathNodeIterator iter = document.Select("//" + XMLGraphicObjectsLoader.s_elementNodeName);
      while (iter.MoveNext()) {
        this.AppendGraphicalElement(elements, iter.Current);
      }
    }
    protected void AppendGraphicalElement(XmlNode toMe, XPathNavigator element) {
      XmlNode thisElement = AppendNode(toMe, XMLGraphicObjectsLoader.s_elementNodeName, "");
      this.AppendChild(thisElement, XMLGraphicObjectsLoader.s_idNodeName, element);
      this.AppendChild(thisElement, XMLGraphicObjectsLoader.s_xPosNodeName, element);
      this.AppendChild(thisElement, XMLGraphicObjectsLoader.s_yPosNodeName, element);
      this.AppendChild(thisElement, XMLGraphicObjectsLoader.s_widthNodeName, element);
      this.AppendChild(thisElement, XMLGraphicObjectsLoader.s_heightNodeName, element);
    }

    /// <summary>
    /// Copies every Link element found at any depth of the original into a new links container, in
    /// document order.
    /// </summary>
    protected void AppendLinks(XmlNode toMe) {
      XmlNode rootNodeLayout = AppendNode(toMe, s_sLinksNodeName, "");
      XPathNavigator document = CreateOriginalNavigator();
      XPathNodeIterator iter = document.Select("//Link");
      while (iter.MoveNext()) {
        this.AppendLink(rootNodeLayout, iter.Current);
      }
    }

    /// <summary>
    /// Writes a Link with the source's ID text and an ElementFrom and an ElementTo child. When the
    /// source lacks either child, GetChild returns null; the overloads below still add the element
    /// and its ElementId and PointName attributes, but leave them empty. The inner text of each end
    /// is the whole text content of the source child.
    /// </summary>
    protected void AppendLink(XmlNode toMe, XPathNavigator link) {
      XmlNode thisLink = AppendNode(toMe, "Link", "");
      AppendChild(thisLink, "ID", link);
      
      XPathNavigator pathToThisFromElement = GetChild(link, "ElementFrom");
      XmlNode linkFromElement = AppendNode(thisLink, "ElementFrom", pathToThisFromElement);
      this.AppendAttribute(linkFromElement, "ElementId", pathToThisFromElement);
      this.AppendAttribute(linkFromElement, "PointName", pathToThisFromElement);

      XPathNavigator pathToThisToElement = GetChild(link, "ElementTo");
      XmlNode linkToElement = AppendNode(thisLink, "ElementTo", pathToThisToElement);
      this.AppendAttribute(linkToElement, "ElementId", pathToThisToElement);
      this.AppendAttribute(linkToElement, "PointName", pathToThisToElement);
    }

    /// <summary>
    /// Copies every layout element found at any depth of the original into a new elements
    /// container. AppendLayoutElement rebuilds each one.
    /// </summary>
    protected void AppendLayoutElements(XmlNode toMe) {
      XmlNode layoutElements = AppendNode(toMe, s_sElementsNodeName, "");
      XPathNavigator document = CreateOriginalNavigator();
      XPathNodeIterator iter = document.Select("//" + s_sElementNodeName);
      while (iter.MoveNext()) {
        this.AppendLayoutElement(layoutElements, iter.Current);
      }
    }

    /// <summary>
    /// Output order of the children: name, ID, template ID, the parameters container, then the
    /// in-point and out-point containers.
    /// </summary>
    protected void AppendLayoutElement(XmlNode toThis, XPathNavigator element) {
      XmlNode thisElement = AppendNode(toThis, s_sElementNodeName, "");
      this.AppendChild(thisElement, s_sElementPropertyName, element);
      this.AppendChild(thisElement, s_sElementPropertyID, element);
      AppendChild(thisElement, s_sElementPropertyTemplateId, element);   
      AppendParameters(thisElement, element);
      AppendPoints(thisElement, element);
    }
    /// <summary>
    /// Copies all of the element's parameters, then adds or changes some of them by template. The
    /// template ID child must hold a GUID. If it is missing or malformed, XmlConvert.ToGuid throws
    /// FormatException after the parameters container has already been appended.
    /// </summary>
    protected void AppendParameters(XmlNode toMe, XPathNavigator element) {
      XmlNode parameters = AppendNode(toMe, s_sParametersNodeName, "");
      AppendAllParameters(parameters, element.Clone());
      Guid templateId = XmlConvert.ToGuid(GetChildValue(element, s_sElementPropertyTemplateId));
      if (templateId == TemplateDefinitions.s_templateIdTimer ||
          templateId == TemplateDefinitions.s_templateIdStaircaseLight) {
        // Timer and staircase light elements get a fixed pulse duration of 0, appended after the
        // copied parameters.
        AppendParameter(parameters, ParameterDefinitions.TimerParameterNamePulseDuration, "0", "long");
      }
      if (templateId == TemplateDefinitions.s_templateIdGate) {
        AdjustParametersForGate(parameters);
      }
    }

    /// <summary>
    /// Maps an old gate filter value to the new enumeration: 0 and 0x40 give the object-value-0
    /// filter, 1 and 0x41 give the object-value-1 filter, and any other value gives no filter. For
    /// example, 0x41 (65) becomes FilterTypeTelegramsWithObjectValue1.
    /// </summary>
    protected ParameterDefinitions.GateFilterTypes NewFilterForOld(int oldFilterType) {
      ParameterDefinitions.GateFilterTypes newValue;
      switch (oldFilterType) {
        case 0:
        case 0x40:
          newValue = ParameterDefinitions.GateFilterTypes.FilterTypeTelegramsWithObjectValue0;
          break;

        case 1:
        case 0x41:
          newValue = ParameterDefinitions.GateFilterTypes.FilterTypeTelegramsWithObjectValue1;
          break;

        default:
          newValue = ParameterDefinitions.GateFilterTypes.FilterTypeNoFilter;
          break;
      }
      return newValue;
    }
    /// <summary>
    /// Returns the first element child whose own Name child has the given text; comments and text
    /// nodes are skipped. Unlike GetParameterNodeByParameterName, a miss throws ArgumentException
    /// instead of returning null, so callers depend on the child existing.
    /// </summary>
    protected XmlNode GetChildNodeByNameElement(XmlNode parentNode, string childName) {
      foreach (XmlNode node in parentNode.ChildNodes) {
        if (node.NodeType == XmlNodeType.Element && 
            GetChildValue(node.CreateNavigator(), "Name") == childName) {
          return node;
        }
      }
      throw new ArgumentException("parent node: " + parentNode.Name + " has no child with name: " + childName
        , "childName");
    }

    /// <summary>
    /// Looks only at children tagged Parameter and returns the first whose Name text matches, or
    /// null when none does.
    /// </summary>
    private XmlNode GetParameterNodeByParameterName(XmlNode parametersNode, string parameterName){
      foreach (XmlNode node in parametersNode.ChildNodes) {
        if (node.Name == "Parameter") {
          XmlNode nameNode = node["Name"];
          if (nameNode.InnerText == parameterName) {
            return node;
          }
        }
      }
      return null;
    }


    /// <summary>
    /// Rewrites a gate's parameters in place. SaveEnabled equal to 1 becomes the saveWhileBlocking
    /// additional function; any other value, or no SaveEnabled at all, gives none, and the
    /// additional-function parameter is appended in every case. The filter type parameter must
    /// exist, or GetChildNodeByNameElement throws. Example: SaveEnabled=1 with filter 0x40 ends as
    /// saveWhileBlocking plus FilterTypeTelegramsWithObjectValue0, with SaveEnabled removed.
    /// </summary>
    protected void AdjustParametersForGate(XmlNode parametersNode) {
      ParameterDefinitions.GateAdditionalFunction additionalFunction;
      additionalFunction = ParameterDefinitions.GateAdditionalFunction.none;
      XmlNode saveEnabledNode = GetParameterNodeByParameterName(parametersNode, "SaveEnabled");
      if (saveEnabledNode != null) {
        int saveEnabledValue = XmlConvert.ToInt32(saveEnabledNode["Value"].InnerText);
        if (saveEnabledValue == 1) {
          additionalFunction = ParameterDefinitions.GateAdditionalFunction.saveWhileBlocking;
        }
      }
      this.AppendParameter(parametersNode, ParameterDefinitions.GateParameterNameAdditionalFunction, 
        (int)additionalFunction + "", "long");
      // SaveEnabled is deleted only when it was found, because DeleteParameter throws for a
      // missing name.
      if (saveEnabledNode != null) {
        this.DeleteParameter(parametersNode, "SaveEnabled");
      }
      XmlNode filterNode = this.GetChildNodeByNameElement(parametersNode, 
        ParameterDefinitions.GateParameterNameFilterType());
      XmlNode filterValueNode = filterNode["Value"];
      filterValueNode.InnerText = XmlConvert.ToString((int)NewFilterForOld(XmlConvert.ToInt32(filterValueNode.InnerText)));
    }

    /// <summary>
    /// Removes the first parameter whose Name text matches, and throws ArgumentException if none
    /// does.
    /// </summary>
    protected void DeleteParameter(XmlNode parameters, string parameterName) {
      XmlNode toDelete = GetChildNodeByNameElement(parameters, parameterName);
      parameters.RemoveChild(toDelete);
    }

    /// <summary>
    /// The .// path picks up parameter elements at any depth below the element, not only direct
    /// children, and copies each one's Name, Value and Type.
    /// </summary>
    protected void AppendAllParameters(XmlNode toMe, XPathNavigator element) {
      XPathNodeIterator iter1 = element.Select(".//" + s_sParameterNodeName);
      while (iter1.MoveNext()) {
        AppendParameter(toMe, iter1.Current);
      }
      return;
    }

    /// <summary>
    /// Both containers are appended even when the source has no points, so every output element has
    /// an in-point and an out-point container. Points are looked for only directly under the
    /// corresponding container of the source element.
    /// </summary>
    protected void AppendPoints(XmlNode toMe, XPathNavigator element) {
      XPathNodeIterator inPoints = element.Select(s_sElementPropertyInPoints + "/" + s_sInPointNodeName);
      XmlNode inPointsRoot = AppendNode(toMe, s_sElementPropertyInPoints, "");
      while (inPoints.MoveNext()) {
        this.AppendPoint(inPointsRoot, s_sInPointNodeName, inPoints.Current);
      }
      XPathNodeIterator outPoints = element.Select(s_sElementPropertyOutPoints + "/" + s_sInPointNodeName);
      XmlNode outPointsRoot = AppendNode(toMe, s_sElementPropertyOutPoints, "");
      while (outPoints.MoveNext()) {
        this.AppendPoint(outPointsRoot, s_sOutPointNodeName, outPoints.Current);
      }
      return;
    }

    /// <summary>
    /// Copies a point's name, type ID and inverted flag; pointTagName sets the output tag, so
    /// in-points and out-points share this method.
    /// </summary>
    protected void AppendPoint(XmlNode toMe, string pointTagName, XPathNavigator point) {
      XmlNode newPoint = AppendNode(toMe, pointTagName, "");
      this.AppendChild(newPoint, s_sPointPropertyName, point);
      this.AppendChild(newPoint, s_sPointPropertyTypeId, point);
      this.AppendChild(newPoint, s_sPointPropertyInverted, point);
    }

    /// <summary>
    /// Builds one parameter element with Name, Value and Type children, in that order.
    /// </summary>
    protected void AppendParameter(XmlNode toMe, string name, string value, string type) {
      XmlNode thisParameter = AppendNode(toMe, s_sParameterNodeName, "");
      AppendNode(thisParameter, s_sParameterNameNodeName, name);
      AppendNode(thisParameter, s_sParameterValueNodeName, value);
      AppendNode(thisParameter, s_sParameterTypeNodeName, type);
    }

    /// <summary>
    /// Reads Name, Value and Type from the source parameter; a missing child becomes an empty value
    /// rather than an error.
    /// </summary>
    protected void AppendParameter(XmlNode toMe, XPathNavigator parameter) {
      AppendParameter(toMe, this.GetChildValue(parameter, s_sParameterNameNodeName), 
        this.GetChildValue(parameter, s_sParameterValueNodeName), 
        this.GetChildValue(parameter, s_sParameterTypeNodeName));
    }

    /// <summary>
    /// Returns the first direct child with this local name and no namespace, or null when there is
    /// none.
    /// </summary>
    protected XPathNavigator GetChild(XPathNavigator ofThis, string childName) {
      XPathNodeIterator iter = ofThis.SelectChildren(childName, "");
      if (iter.Count <= 0) {
        return null;
      }
      iter.MoveNext();
      return iter.Current;
    }

    /// <summary>
    /// Value is the concatenated text of the child and all its descendants; a missing child gives
    /// an empty string.
    /// </summary>
    protected string GetChildValue(XPathNavigator ofThis, string childName) {
      XPathNavigator returnNavi = GetChild(ofThis, childName);
      if (returnNavi != null) {
        return returnNavi.Value;
      }
      return "";
    }

    /// <summary>
    /// The same name is used to find the source child and to tag the copy, so each output tag
    /// matches its source tag.
    /// </summary>
    protected XmlNode AppendChild(XmlNode toThis, string childName, XPathNavigator ofThis) {
      return AppendNode(toThis, childName, GetChildValue(ofThis, childName));
    }

    protected XmlAttribute AppendAttribute(XmlNode node, string name, string value) {
      XmlAttribute theAttribute = node.OwnerDocument.CreateAttribute(name);
      theAttribute.Value = value;
      node.Attributes.Append(theAttribute);
      return theAttribute;
    }
    /// <summary>
    /// Copies the same-named attribute from the navigator's node. The attribute is still added with
    /// an empty value when the navigator is null, and a source without that attribute also yields
    /// an empty value.
    /// </summary>
    protected XmlAttribute AppendAttribute(XmlNode node, string name, XPathNavigator navi) {
      XmlAttribute theAttribute = node.OwnerDocument.CreateAttribute(name);
      if (navi != null) {
        theAttribute.Value = navi.GetAttribute(name, "");
      }
      node.Attributes.Append(theAttribute);
      return theAttribute;
    }

    /// <summary>
    /// Creates a namespace-less element in the target's document; setting InnerText stores the
    /// value as a text node, escaping markup characters.
    /// </summary>
    protected XmlNode AppendNode(XmlNode toThis, string name, string innerText) {
      XmlNode returnNode = toThis.OwnerDocument.CreateNode(XmlNodeType.Element, name, "");
      returnNode.InnerText = innerText;
      toThis.AppendChild(returnNode);
      return returnNode;
    }
    /// <summary>
    /// Same as the overload above, but takes the text from a navigator; a null navigator leaves the
    /// new element empty instead of failing.
    /// </summary>
    protected XmlNode AppendNode(XmlNode toThis, string name, XPathNavigator navi) {
      XmlNode returnNode = toThis.OwnerDocument.CreateNode(XmlNodeType.Element, name, "");
      if (navi != null) {
        returnNode.InnerText = navi.Value;
      }
      toThis.AppendChild(returnNode);
      return returnNode;
    }
  }
}
