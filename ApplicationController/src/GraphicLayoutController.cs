namespace ApplicationController
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Resources;
	using System.Threading;
	using System.Windows.Forms;
	using MelriVel;
	using IDalralioDom;
	using LogicTimeDefinitions;
	using LSGLLogic.LSGLLoader;
	using LSGLLogicInterfaces;
	using LSGLLogicInterfaces.LSGLUndoInterfaces;

	/// <summary>
	/// Controls the graphical representation of a logic layout.
	/// </summary>
	public class GraphicLayoutController : IPreDeletionVisitor, IPostCreationVisitor, EventDispatcher.IElementPropertyChanged
	{

		/// <summary>
		/// The inversion is checked with Validate before any marker is opened. A rejected command
		/// shows its description and changes nothing.
		/// </summary>
		public void UserInitiatedInvertPoint( IElementPoint toBeInverted)
		{
			bool newInvertState = !(toBeInverted.Inverted);
			IComand setPointInversionComand =  LogicRegistry.LogicComandFactory.CreateSetPointInversionComand (toBeInverted, newInvertState);
			ComandResult result;
			result = setPointInversionComand.Validate ();
			if (result.Result == ComandResult.ResultEnum.Ok)
			{
				// Now inverting the point is a creational act, we have to open an undo marker

				string undoText = string.Format( _resources.GetString("UndoInvertPoint"), toBeInverted.GetName(), toBeInverted.GetElement().GetName());

				IUndoMarker marker = _layout.UndoManager.OpenUndoMarker ( undoText);
				try
				{
					setPointInversionComand.Do ();
					// The marker is approved only after Do succeeds. On an exception it is
					// discarded and the history is cleared.
					_layout.UndoManager.ApproveUndoMarker ( marker);
					this._modified = true;
					FireInvalidated();
				}
				catch (Exception ex)
				{
					HandleExceptionWhileUndoMarkerIsOpen( ex);
				}
			}
			else
			{
				// Show some error....
				UserInformation.UserRelevantInformation.Instance.MakeKnown (result.Description);
			}
		}

		public GraphicLayoutController ()
		{
			// The router is bound to the live collections.
			// LoadLayout replaces it with one bound to the live collections.
			_linkRouter = new LinkRouter (_graphicElements, _graphicLinks);
			// Let us register ourselves at the logic registry for some events
			LogicRegistry.Register ( this as LSGLLogicInterfaces.IPreDeletionVisitor);		
			LogicRegistry.Register ( this as LSGLLogicInterfaces.IPostCreationVisitor);		
			// This registration is removed again only in the finalizer.
			EventDispatcher.Singleton.Advise (this);
		}

		~GraphicLayoutController()
		{
			EventDispatcher.Singleton.Unadvise (this);
		}

		#region Members
		void IPreDeletionVisitor.VisitThis( LSGLLogicInterfaces.ILink willBeDeleted)
		{
			// ok, we see everything that will be deleted form the logic layout. Maybe we have to take some actions?
			// Let's see: Do we need a property window to be updated...?
			InvalidateIf( willBeDeleted, TemplateDefinitions.s_templateIdExternalIn, TemplateDefinitions.s_templateIdStaircaseLight);
			// These pairs are checked before deletion, while both ends of the link can still be
			// resolved.
			InvalidateIf( willBeDeleted, TemplateDefinitions.s_templateIdExternalIn, TemplateDefinitions.s_templateIdBidirectionalGate);
			InvalidateIf( willBeDeleted, TemplateDefinitions.s_templateIdBidirectionalGate, TemplateDefinitions.s_templateIdExternalOut);
			InvalidateAnyValueComparer (willBeDeleted);
		}


		void IPreDeletionVisitor.VisitThis( LSGLLogicInterfaces.IElement willBeDeleted)
		{
			// ok, we see everything that will be deleted form the logic layout. Maybe we have to take some actions?
			// Let's see: Do we need a property window to be updated...?
		}

		void IPostCreationVisitor.Visit( ILink newLink)
		{
			// ok, we see everything that will be created in the logic layout. Maybe we have to take some actions?
			// Let's see: Do we need a property window to be updated...?
			InvalidateIf( newLink, TemplateDefinitions.s_templateIdExternalIn, TemplateDefinitions.s_templateIdStaircaseLight);
			InvalidateIf( newLink, TemplateDefinitions.s_templateIdExternalIn, TemplateDefinitions.s_templateIdGate);
			InvalidateIf( newLink, TemplateDefinitions.s_templateIdExternalIn, TemplateDefinitions.s_templateIdBidirectionalGate);
			InvalidateIf( newLink, TemplateDefinitions.s_templateIdBidirectionalGate, TemplateDefinitions.s_templateIdExternalOut);
			InvalidateAnyValueComparer( newLink);
		}

		void IPostCreationVisitor.Visit( IElement newElement)
		{

		}

		// An example would be:
		// Imagine an ExternalInBinary linked to a StaircaseLight.
		// Now imagine an Xbutton (RefOut) linked to an input of an AnyValueComparer (RefOut2)
		// which has its output linked to the ExternalInBinary.
		// Now if you unlink the ExternalInBinary out from the StaircaseLight in input
		// you will not see anymore the StaircaseLight because of its invalid
		// configuration because of the Any ValueComparer.  So we have also to take in account
		// the Any Value Comparer that is not display on the Staircaselight property editor
		protected void InvalidateAnyValueComparer(ILink link)
		{
			// input part is link to AnyValueComparer
			if (link.GetInElement().TemplateId == TemplateDefinitions.s_templateIdValueComparer)
				InvalidateGraphicalElement(link.GetInElement());
			// output part is link from the AnyValueComparer
			if (link.GetOutElement().TemplateId == TemplateDefinitions.s_templateIdValueComparer)
				InvalidateGraphicalElement(link.GetOutElement());
		}

		protected void InvalidateGraphicalElement(IElement element)
		{
			try
			{
				GraphicalElement graphicalElement;
				graphicalElement = GetGraphicalElementFromLogicElement(element);
				if(graphicalElement!=null)
					graphicalElement.MarkAsDirty();
			}
			catch(ArgumentException arge)
			{ 
				LogicRegistry.Logger.LogInfo("could not update graphical element from logical element. " + arge.Message);
			}
		}

		/// <summary>
		/// Both ends are marked dirty only when the out side matches the left template and the in
		/// side the right one. The order matters: swapping the ids matches other links.
		/// </summary>
		protected void InvalidateIf( ILink link, Guid leftSideElementsGuid, Guid rightSideElementsGuid)
		{
			try
			{
				IElement owningElement;
				owningElement = link.GetOutElement();
				// We compare here the types we insert, but actually we compare the IElement objects
				// to determine whether we have the current element, we are about to edit...?!
				if(owningElement!=null && owningElement.TemplateId == leftSideElementsGuid)
				{
					IElement slave;
					slave = link.GetInElement();
					if(slave!=null && slave.TemplateId == rightSideElementsGuid)
					{
						InvalidateGraphicalElement(owningElement);
						InvalidateGraphicalElement(slave);
					}
				}
			}
			catch(ArgumentException arge)
			{ 
				LogicRegistry.Logger.LogInfo("could not update graphical element from logical element. " + arge.Message); 
			}
		}

		public GraphicalElement CreateGraphicalElementForLogicElement( LSGLLogicInterfaces.IElement element)
		{
			GraphicalElement newElement;
			LogicTimeDefinitions.TemplateDefinitions.ElementTypes theType = LogicTimeDefinitions.TemplateDefinitions.GetElementTypeFromTemplateId( element.TemplateId);
			// Worksheet templates get the worksheet subclass. All other types share the plain
			// graphical element.
			if( theType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeWorksheet)
			{
				newElement = new GraphicalElementWorksheet( element, _font);
			}
			else
			{
				newElement = new GraphicalElement( element, _font);
			}
			return newElement;
		}

		/// <summary>
		/// Nothing more than a wrapper around the logic part of deleting something.
		/// </summary>
		/// <param name="link"></param>
		public void DeleteLink( ILink link)
		{
			// No marker is opened here. The deletion joins whatever marker the caller has open.
			ApplicationController.UndoableActions.UndoActionDeleteLink deleteAction = new ApplicationController.UndoableActions.UndoActionDeleteLink( this, link);
			deleteAction.Do ();
			_modified = true;

			// The elements and routes are refreshed because the deletion can change the connection
			// points of the remaining elements.
			UpdateElementsAndLinks ();

			FireInvalidated ();
		}

		/// <summary>
		/// Delete an element with all it's links.
		/// </summary>
		/// <param name="element"> Ther element to delete.</param>
		public void DeleteElement( IElement element)
		{
			ApplicationController.UndoableActions.UndoActionDeleteElement deleteAction = new ApplicationController.UndoableActions.UndoActionDeleteElement( this, element);
			deleteAction.Do ();
			_modified = true;

			FireInvalidated ();
		}


		/// <summary>
		/// Get the only selected element.
		/// </summary>
		/// <returns> The element.</returns>
		public GraphicalElement GetSelectedElement ()
		{
			foreach( GraphicalElement element in this._graphicElements)
			{
				if( element.Selected)
				{
					return element;
				}
			}
			// Callers are expected to check the count first. With several selected, the first in
			// collection order is returned.
			throw new InvalidOperationException("there is no selected element!");
		}

		/// <summary>
		/// Get the only selected link.
		/// </summary>
		/// <returns> The link.</returns>
		public GraphicalLink GetSelectedLink ()
		{
			foreach( GraphicalLink link in this._graphicLinks)
			{
				if( link.Selected)
				{
					return link;
				}
			}
			throw new InvalidOperationException("there is no selected element!");
		}
		#endregion

		#region internal Member
		/// <summary>
		/// This function is needed to issue the graphic controller to automatically populate
		/// an element to its internal collections. This function may only be used by the
		/// UndoActionAddGraphicalElement instance within this assembly.
		/// </summary>
		/// <param name="element"></param>
		internal void Populate( GraphicalElement element)
		{
			this._graphicElements.AddElement( element);
		}

		/// <summary>
		/// This function is needed to issue the graphic controller to automatically
		/// remove an element from its internal collection. This function may only be used by the
		/// UndoActionAddGraphicalElement instance within this assembly.
		/// </summary>
		/// <param name="element"></param>
		internal void RemoveWithoutCommand( GraphicalElement element)
		{
			this._graphicElements.RemoveElement( element);
		}

		/// <summary>
		/// This function is needed to issue the graphic controller to automatically
		/// remove an link from its internal collection. This function may only be used by the
		/// UndoActionDeleteLink instance within this assembly.
		/// </summary>
		/// <param name="link"></param>
		internal void RemoveWithoutCommand( GraphicalLink link)
		{
			this._graphicLinks.RemoveLink( link);
		}


		/// <summary>
		/// This function is needed to issue the graphic controller to automatically
		/// populate a link to it links collection. This function may only be used by the
		/// UndoActionDeleteLink instance within this assembly.
		/// </summary>
		/// <param name="link"></param>
		internal void Populate(GraphicalLink link)
		{
			this._graphicLinks.AddLink(link);	
		}

		#endregion internal Member
		#region Layout Loading / Saving
		/// <summary>
		/// Saves everything (logic, graphics, external data) including complete storage on the current layout file.
		/// </summary>
		public void SaveLayout()
		{
			// A layout that was never saved has no file. SaveLayoutAs must be used first.
			if (_layoutFilename == null)
			{
				throw new ArgumentNullException("_layoutFilename", "Layout filename not set");
			}
			
			// Now let the logic part save itself
			ILayoutLoader xmlLoader = new XmlLayoutLoader(this._layoutFilename);
			// The logic layout is written before the graphics. Both write to the same filename,
			// and the graphics loader takes this controller to read the element positions.
			xmlLoader.Save(this._layout);

			// Now let the gui layout save its part of the work. 
			XMLGraphicObjectsLoader graphicLoader = new XMLGraphicObjectsLoader(this._layoutFilename);
			graphicLoader.Save(this);

			// The external data is written to the device after both file parts are saved.
			CoreRepository.Instance.LayoutToDeviceBroker.OverrideExtDataFromGivenLayout(this._layoutFilename);

			// Now we are clean :-)
			this._modified = false;

			FireInvalidated ();

			// The device parameters are marked as unchecked after every save, including the
			// implicit save during loading.
			MelriVel.CoreRepository.Instance.Device.ParametersLoaded = (short)CheckStates.NotChecked;
		}

		/// <summary>
		/// Only the files are written. The current filename, the modified flag and the device data
		/// stay unchanged, and no event fires.
		/// </summary>
		public void SaveCopyOfLayout(string filename)
		{
			ILayoutLoader xmlLoader = new XmlLayoutLoader(filename);
			xmlLoader.Save(this._layout);

			// Now let the gui layout save its part of the work. 
			XMLGraphicObjectsLoader graphicLoader = new XMLGraphicObjectsLoader(filename);
			graphicLoader.Save(this);
		}

		public void SaveLayoutAs(string filename)
		{
			// The filename is set before saving, so it stays changed even if the save throws.
			_layoutFilename = filename;
			SaveLayout();
		}
		/// <summary>
		/// Loads everything (logic, graphics, external data) from a file.
		/// </summary>
		/// <param name="filename"> The name of the file which contains the complete data.</param>
		public void LoadLayout(string filename)
		{
			// A load always starts unmodified. Repairs made during loading do not set it, except
			// through SaveLayout.
			this._modified = false;
			// Let the logic part load itself first. Then build up the actual layout.
			ILayoutLoader xmlLoader = new XmlLayoutLoader(filename);

			// Now let the gui layout save its part of the work. 
			XMLGraphicObjectsLoader graphicLoader;

			// A load exception here leaves _isWhileLoading unset, because it is set only below.
			this._layout = xmlLoader.Load();
			DeprecatedResolver resolver = new DeprecatedResolver(this._layout);
			resolver.Resolve();

			// While this flag is set, UpdateLinksConnectorStates does nothing. Connector states
			// are computed once in the finally, after every collection is rebuilt.
			_isWhileLoading = true;
			try
			{
				// Fresh collections are created, and the router and connector controller are
				// rebound to them. Both must see the new instances and not the ones from the
				// previous layout.
				this._graphicElements = new GraphicsElementCollection();
				this._graphicLinks = new GraphicsLinkCollection();
				this._linkRouter = new LinkRouter(_graphicElements, _graphicLinks);
				this._connectorController = new LinkConnectorController(_graphicElements, _graphicLinks);

				graphicLoader = new XMLGraphicObjectsLoader(filename);
				graphicLoader.Load(this._layout, this);

				_layoutFilename = filename;

				// Now we have to check whether we have empty logic elements and create graphical representations
				// for them.
				this.AddGraphicalElementsForLogicElementsThatHaveNoRepresentation();

				// We have to create graphics links for logic links that have no representation
				this.AddGraphicalLinksForLogicLinkThatHaveNoRepresentation();

				// It may be possible that a graphical link does not have its corresponding logical link as a member
				// of the layout. Delete these cases now.
				this.RemoveGraphicalLinksThatHaveNoLogicLinkRepresentation();

				// It may be possible that a graphical element does not have its corresponding logical element as a member
				// of the layout. Delete these cases now.
				this.RemoveGraphicalElementsThatHaveNoLogicElementRepresentation();

				// Now we may need to remove unconnected inputs from logic gate elements because of backward compatibility
				// issues from revision number < 144
				this.RemoveUnconnectedInputsFromLogicalElements();

				RefreshAllElements();
				RefreshAllLinks();

				FireInvalidated();
			}
			finally
			{
				// We might have done a resolving, so we simply have to saveLayout() in this case
				if(resolver.HasBeenModified)
					SaveLayout();
				_isWhileLoading = false;
				// This runs after the flag is reset, otherwise it would be skipped.
				UpdateLinksConnectorStates ();
				// Clearing the history keeps the load and any repairs from being undone into a
				// half-built layout.
				_layout.UndoManager.Clear();
			}
		}

		protected void RemoveUnconnectedInputsFromLogicalElements()
		{
			// Elements are queued first, so that committing changes does not alter the layout
			// collection while it is being enumerated.
			Queue elementsToBeApplied = new Queue();
			// First of all let us apply to all elements so that the element will take
			// all its peculiarities for being cleaned up if it is a logic gate and its input template is not used
			foreach( LSGLLogicInterfaces.IElement element in this._layout.GetElements())
			{
				// Only logic gates (ElementTypeGatter, the enum default) are cleaned up. Each controller
				// commits its changes separately.
				if( LogicTimeDefinitions.TemplateDefinitions.GetElementTypeFromTemplateId( element.TemplateId) == default(LogicTimeDefinitions.TemplateDefinitions.ElementTypes))
				{
					elementsToBeApplied.Enqueue( element);
				}
			}
			while( elementsToBeApplied.Count > 0)
			{
				LogicElementParameterEditorController controller = new LogicElementParameterEditorController( (IElement)elementsToBeApplied.Dequeue(), this);
				controller.RemoveUnlinkedInPoints();
				controller.CommitChanges();
			}
		}

		private void AddGraphicalElementsForLogicElementsThatHaveNoRepresentation()
		{
			GraphicalElement newGraphicElement;
			foreach( LSGLLogicInterfaces.IElement logicElement in this._layout.GetElements())
			{
				if( !HasLogicElementGraphicalRepresentation( logicElement))
				{
					newGraphicElement = new GraphicalElement( logicElement);
					Populate( newGraphicElement);
				}
			}
		}

		private void AddGraphicalLinksForLogicLinkThatHaveNoRepresentation()
		{
			GraphicalElement.InPoint inPoint;
			GraphicalElement.OutPoint outPoint;
			GraphicalLink newLink;

			foreach( LSGLLogicInterfaces.ILink logicLink in this._layout.GetLinks())
			{
				if( !HasLogicLinkGraphicalRepresentation(logicLink))
				{
					// This throws ArgumentException if either logic end has no graphical element.
					// The element pass above runs first to prevent that.
					inPoint = GetGraphicInPointOfGraphicElementFromLogicInPoint( GetGraphicalElementFromLogicElement( logicLink.GetInElement()), logicLink.GetInPoint());
					outPoint = GetGraphicOutPointOfGraphicElementFromLogicOutPoint( GetGraphicalElementFromLogicElement( logicLink.GetOutElement()), logicLink.GetOutPoint());
					newLink = new GraphicalLink( logicLink, inPoint, outPoint, _linkRouter);
					Populate( newLink);
					// The link is rerouted after Populate so that the router sees it in the link
					// collection.
					newLink.ReRoute();
				}
			}
		}

		private bool HasGraphicLinkLogicLink( GraphicalLink graphicLink)
		{
			foreach( LSGLLogicInterfaces.ILink logicLink in this._layout.GetLinks())
			{
				if( (object )logicLink == graphicLink.LogicLink)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Upon saving the graphical part and its external data, the logical part is not saved again.
		/// Thus, it may happen that a graphical element has no corresponding logical element anymore.
		/// This function scans for these cases and removes such unnecessary external data.
		/// This function needs to be called after the loading process has been done. Because it uses
		/// logical elements for searching.
		/// </summary>
		private void RemoveGraphicalLinksThatHaveNoLogicLinkRepresentation()
		{
			// Removal is deferred through a queue because removing inside the foreach would
			// invalidate the enumerator.
			Queue linksToBeDeleted = new Queue();
			foreach( GraphicalLink graphicLink in this._graphicLinks)
			{
				if( !HasGraphicLinkLogicLink( graphicLink))
				{
					linksToBeDeleted.Enqueue( graphicLink);
				}
			}

			while( linksToBeDeleted.Count > 0)
			{
				RemoveWithoutCommand( (GraphicalLink)linksToBeDeleted.Dequeue());
			}			
		}


		/// <summary>
		/// Upon saving the graphical part and its external data, the logical part is not saved again.
		/// Thus, it may happen that a graphical element has no corresponding logical element anymore.
		/// This function scans for these cases and removes such unnecessary external data.
		/// This function needs to be called after the loading process has been done. Because it uses
		/// logical elements for searching.
		/// </summary>
		private void RemoveGraphicalElementsThatHaveNoLogicElementRepresentation()
		{
			Queue elementsToBeDeleted = new Queue();
			foreach( GraphicalElement graphicElement in this._graphicElements)
			{
				// Only null logic references count as orphans here. Elements pointing at a logic
				// element missing from the layout are kept.
				if( graphicElement.LogicElement == null)
				{
					elementsToBeDeleted.Enqueue( graphicElement);
				}
			}

			while( elementsToBeDeleted.Count > 0)
			{
				RemoveWithoutCommand( (GraphicalElement)elementsToBeDeleted.Dequeue());
			}
		}


		#endregion Layout Loading / Saving
		#region Get Related Member
		/// <summary>
		/// Returns the member(inpoint) of a graphic element that represents the logic inpoint.
		/// </summary>
		/// <param name="element"> The graphic element to get the inpoint from.</param>
		/// <param name="inPoint"> The logic inpoint to represent by some member of the graphic element.</param>
		/// <returns> The matching graphic element inpoint.</returns>
		public GraphicalElement.InPoint GetGraphicInPointOfGraphicElementFromLogicInPoint( GraphicalElement element, LSGLLogicInterfaces.IInPoint inPoint)
		{
			foreach( GraphicalElement.InPoint graphicPoint in element.GraphicalInPoints)
			{
				if( (object)graphicPoint.LogicInPoint == inPoint)
				{
					return graphicPoint;
				}
			}
			return null;
		}


		/// <summary>
		/// Returns the member(outpoint) of a graphic element that represents the logic outpoint.
		/// </summary>
		/// <param name="element"> The graphic element to get the outpoint from.</param>
		/// <param name="outPoint"> The logic inpoint to represent by some member of the graphic element.</param>
		/// <returns> The matching graphic element outpoint.</returns>
		public GraphicalElement.OutPoint GetGraphicOutPointOfGraphicElementFromLogicOutPoint( GraphicalElement element, LSGLLogicInterfaces.IOutPoint outPoint)
		{
			foreach( GraphicalElement.OutPoint graphicPoint in element.GraphicalOutPoints)
			{
				if( (object)graphicPoint.LogicOutPoint == outPoint)
				{
					return graphicPoint;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the graphic element for some logic one.
		/// </summary>
		/// <param name="element"> The logic one to find the graphic representation for.</param>
		/// <returns> The graphic element.</returns>
		public GraphicalElement GetElementOfLogicElement( LSGLLogicInterfaces.IElement element)
		{
            foreach (GraphicalElement graphicElement in this._graphicElements)
            {
				if( (object)graphicElement.LogicElement == element)
				{
					return graphicElement;
				}
			}
			return null;
		}

		/// <summary>
		/// Reports whether a logic link has got a graphical representation
		/// </summary>
		/// <param name="link"> The link/layout associate to test whether it has got a graphical representation.</param>
		/// <returns> True if there is a graphical representation otherwise false.</returns>
		public bool HasLogicLinkGraphicalRepresentation( LSGLLogicInterfaces.ILink link)
		{
            foreach (GraphicalLink graphicLink in this._graphicLinks)
            {
				if( (object)graphicLink.LogicLink == link)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reports whether a logic element has got a graphical representation
		/// </summary>
		/// <param name="element"> The element/layout associate to test whether it has got a graphical representation.</param>
		/// <returns> True if there is a graphical representation otherwise false.</returns>
		public bool HasLogicElementGraphicalRepresentation( LSGLLogicInterfaces.IElement element)
		{
            foreach (GraphicalElement graphicElement in this._graphicElements)
            {
				if( (object)graphicElement.LogicElement == element)
				{
					return true;
				}
			}
			return false;
		}
		#endregion Get Related Member
		#region Element Manipulation 
		/// <summary>
		/// Marks a graphical element as selected.Depending on the value of multipleSelection
		/// it unselects all elements already selected.
		/// </summary>
		/// <param name="element"> The element to be selected.</param>
		/// <param name="multipleSelection"> True if multipleSelection true, otherwise false.</param>
		public void SelectElement( GraphicalElement element, bool multipleSelection)
		{
			// Without multiple selection, links are cleared together with elements, so exactly one
			// item stays selected.
			if( !multipleSelection)
			{
                foreach (GraphicalElement deselectElement in this._graphicElements)
                {
					deselectElement.Selected = false;
				}
                foreach (GraphicalLink deselectLink in this._graphicLinks)
                {
					deselectLink.Selected = false;
				}
			}
			element.Selected = true;
			FireInvalidated ();
		}

		/// <summary>
		/// Deselects a marked graphical element.
		/// </summary>
		/// <param name="element"> The element to be deselected.</param>
		public void DeselectElement( GraphicalElement element)
		{
			element.Selected = false;
			FireInvalidated ();
		}

		/// <summary>
		/// Unselects all Selected Elements only.
		/// </summary>
		public void DeselectAllElements ()
		{
			foreach (GraphicalElement deselectElement in this._graphicElements)
			{
				deselectElement.Selected = false;
			}
			foreach (GraphicalLink deselectLink in this._graphicLinks)
			{
				deselectLink.Selected = false;
			}
			FireInvalidated ();
		}
		#endregion Element Manipulation
		/// <summary>
		/// Creates a new graph. element with all its stuff from the template.
		/// </summary>
		/// <param name="template"> A valid realisation of an Element template.</param>
		/// <param name="positionClientCoor"> The new position in the layout with client coordinates, as is received from the DragLeave event.</param>
		public GraphicalElement AddElementFromTemplate( LSGLLogicInterfaces.IElementTemplate template, Point positionClientCoor)
		{
			// Make a new element for the graphiclayout
			// convert the client into layout coordinates :-)
			ApplicationController.UndoableActions.UndoActionAddGraphicalElement addAction = new ApplicationController.UndoableActions.UndoActionAddGraphicalElement( this, template, positionClientCoor);

			LSGLLogicInterfaces.ComandResult result = addAction.Do();

			if( result.Result != LSGLLogicInterfaces.ComandResult.ResultEnum.Ok)
			{
				throw new LSGLLogicInterfaces.ComandResultException( result);
			}

			_modified = true;
			FireInvalidated();
			return addAction.NewlyCreatedGraphicalElement;
		}

		/// <summary>
		/// Moves a graphical element to a new position.Doesn't affect the underlaying logic layout.
		/// </summary>
		/// <param name="graphicalElement"> The element to be moved.</param>
		/// <param name="newPosition"> The new position of the element.</param>
		public void  MoveGraphicalElement(GraphicalElement graphicalElement, Point newPosition)
		{
			ApplicationController.UndoableActions.UndoActionMoveGraphicalElement moveAction = new ApplicationController.UndoableActions.UndoActionMoveGraphicalElement( this, graphicalElement, newPosition);

			moveAction.Do();

			_modified = true;

			FireInvalidated ();
		}

		public Size GetLayoutSize()
		{
			Size layoutSize;
			layoutSize = Size.Empty;
			foreach( GraphicalElement element in this._graphicElements)
			{
				// The size is measured from the origin. It is the furthest element edge or route
				// point, and empty space at the top left counts. An empty layout gives Size.Empty.
				if( element.Position.X + element.Size.Width > layoutSize.Width)
				{
					layoutSize.Width = element.Position.X + element.Size.Width;
				}
				if( element.Position.Y + element.Size.Height > layoutSize.Height)
				{
					layoutSize.Height = element.Position.Y + element.Size.Height;
				}
			}
			foreach( GraphicalLink link in this._graphicLinks)
			{
				foreach( Point point in link.Route)
				{
					if( point.X > layoutSize.Width)
					{
						layoutSize.Width = point.X;
					}
					if( point.Y > layoutSize.Height)
					{
						layoutSize.Height = point.Y;
					}
				}
			}
			return layoutSize;
		}

		public void DrawContent( Graphics graphics, Rectangle rectDraw, Rectangle cliprect)
		{
			// We needed to change the approach from DrawTo to DrawToPosition in order
			// to use the MetaFile Capabilities (strange phenomenon: MetaFiles cannot
			// be translated by Graphics.TranslateView(), they do not support the offset
			// property
			// The input rectangles are given in a coordinate system representing the dimensions OF
			// THE PAGE!!!!
			foreach( GraphicalElement element in this._graphicElements)
			{
				// Only elements touching the clip rectangle are drawn. Positions are shifted from
				// page coordinates to the draw rectangle, so that the clip origin maps to
				// rectDraw's origin. For example, an element at (500,300) with cliprect at
				// (400,200) and rectDraw at (10,10) is drawn at (110,110).
				if( cliprect.IntersectsWith(element.BoundingRect))
				{
					Point newPosition = new Point( element.Position.X - cliprect.X + rectDraw.X, element.Position.Y - cliprect.Y + rectDraw.Y);
					element.DrawToPosition( graphics, this._font, newPosition, true);
				}
			}
			GraphicalLink selectedLink = null;
            foreach (GraphicalLink link in this._graphicLinks)
            {
				if( link.Selected) 
				{
					// If several links are selected, only the last one in collection order is
					// redrawn on top.
					selectedLink = link;
				}
				foreach (Rectangle rect in link.GetLinkRouteAsBoundingRects())
				{
					if (cliprect.IntersectsWith(rect))
					{
						// A link is drawn with a whole-route offset of -clip + draw instead of a
						// single position. break draws it once even when several of its segments
						// intersect.
						Point pt = new Point(-cliprect.X, -cliprect.Y);
						pt.Offset (rectDraw.X, rectDraw.Y);
						link.DrawToPosition (graphics, _penLink, pt, true);
						break;
					}
				}
			}
			// Having drawn all links and elements we draw the selected link again on top
			if( selectedLink != null)
			{
				foreach (Rectangle rect in selectedLink.GetLinkRouteAsBoundingRects())
				{
					if (cliprect.IntersectsWith(rect))
					{
						Point pt = new Point(-cliprect.X, -cliprect.Y);
						pt.Offset (rectDraw.X, rectDraw.Y);
						selectedLink.DrawToPosition (graphics, _penLink, pt, true);
						break;
					}
				}
			}
		}


		public void AddGraphicalLink( LSGLLogicInterfaces.IInPoint inPoint, LSGLLogicInterfaces.IOutPoint outPoint)
		{
			ApplicationController.UndoableActions.UndoActionAddGraphicalLink addAction = new ApplicationController.UndoableActions.UndoActionAddGraphicalLink( this, inPoint, outPoint);
			
			addAction.Do();
			_modified = true;
			FireInvalidated();
		}

		public Point GetCenteredInPointPositionFromLogicInPoint(  IInPoint inPoint)
		{
            foreach (GraphicalElement graphicElement in this._graphicElements)
            {
				foreach( GraphicalElement.InPoint graphicInPoint in graphicElement.GraphicalInPoints)
				{
					if( (object)inPoint == graphicInPoint.LogicInPoint)
					{
						return graphicElement.GetCenteredPositionInsideInPoint( graphicInPoint);
					}
				}
			}
			return Point.Empty;
		}

		public Point GetCenteredOutPointPositionFromLogicInPoint( IOutPoint outPoint)
		{
            foreach (GraphicalElement graphicElement in this._graphicElements)
            {
				foreach( GraphicalElement.OutPoint graphicOutPoint in graphicElement.GraphicalOutPoints)
				{
					if( (object)outPoint == graphicOutPoint.LogicOutPoint)
					{
						return graphicElement.GetCenteredPositionInsideOutPoint( graphicOutPoint);
					}
				}
			}
			return Point.Empty;
		}

		public bool IsPointInsideSensitivityRectOfElement( Point point)
		{
			foreach( GraphicalElement element in _graphicElements)
			{
				if(element.IsOverSensitivityRect(point))
				{
					return true;
				}
			}
			return false;
		}

		public bool IsPointInsideElement( Point point)
		{
			foreach( GraphicalElement element in _graphicElements)
			{
				if(element.IsOverElement(point))
				{
					return true;
				}
			}
			return false;
		}

		public GraphicalElement GetElementFromPoint( Point point)
		{
			foreach( GraphicalElement element in _graphicElements)
			{
				if(element.IsOverElement(point))
				{
					return element;
				}
			}
			return null;
		}

		public bool IsPointInsideInPoint( Point point)
		{
			foreach( GraphicalElement element in _graphicElements)
			{
				if( element.IsOverInPoint( point))
				{
					return true;
				}
			}
			return false;
		}

		public IInPoint GetInPointFromPoint( Point point)
		{
			IInPoint inPoint;
			foreach( GraphicalElement element in _graphicElements)
			{
				inPoint = element.GetInPointFromPoint( point);
				if( inPoint != null)
				{
					return inPoint;
				}
			}
			return null;
		}


		public bool IsPointInsideOutPoint( Point point)
		{
			foreach( GraphicalElement element in _graphicElements)
			{
				if( element.IsOverOutPoint( point))
				{
					return true;
				}
			}
			return false;
		}

		public IOutPoint GetOutPointFromPoint( Point point)
		{
			IOutPoint outPoint;
			foreach( GraphicalElement element in _graphicElements)
			{
				outPoint = element.GetOutPointFromPoint( point);
				if( outPoint != null)
				{
					return outPoint;
				}
			}
			return null;
		}

		public void UpdateLinksConnectorStates ()
		{
			// Outside loading, this creates the connector controller if needed, because it is not
			// created by the constructor.
			if( !_isWhileLoading)
			{
				if( _connectorController == null)
				{
					_connectorController = new LinkConnectorController (_graphicElements, _graphicLinks);
				}
				_connectorController.UpdateLinksConnectionStates ();
				_connectorController.UpdateLinksConnectionStates ();
				FireInvalidated ();
			}
		}

		public Bitmap CreateDragImageForElement( GraphicalElement element, Point offset)
		{
			return element.CreateDragImage( _font, offset);
		}

		public void SelectLink( GraphicalLink linkSelect, bool multipleSelection)
		{
			if( !multipleSelection)
			{
				foreach (GraphicalElement deselectElement in this._graphicElements)
				{
					deselectElement.Selected = false;
				}
				foreach( GraphicalLink deselectLink in this._graphicLinks)
				{
					deselectLink.Selected = false;
				}
			}
			linkSelect.Selected = true;
			FireInvalidated ();
		}

		/// <summary>
		/// Function to determine whether a selected element or link is selected.
		/// </summary>
		/// <returns> True if there is a selection otherwise false.</returns>
		public bool IsOneLinkOrElementSelected()
		{
			int nSelected = GetSelectedElementsCount() + GetSelectedLinksCount();
			if( nSelected > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Function to determine whether a selected elements are selected.
		/// </summary>
		/// <returns> The number of selected elements.</returns>
		public int GetSelectedElementsCount()
		{
			int nSelected = 0;
			foreach( GraphicalElement element in this._graphicElements)
			{
				if( element.Selected) nSelected++;
			}
			return nSelected;
		}

		/// <summary>
		/// Function to determine whether a selected links are selected.
		/// </summary>
		/// <returns> The number of selected links.</returns>
		public int GetSelectedLinksCount()
		{
			int nSelected = 0;
			foreach( GraphicalLink link in this._graphicLinks)
			{
				if( link.Selected) nSelected++;
			}
			return nSelected;
		}

		public bool IsPointOnLink( Point point)
		{
			foreach( GraphicalLink link in _graphicLinks)
			{
				if(link.IsPointOnLink(point))
				{
					return true;
				}
			}
			return false;
		}

		public GraphicalLink GetLinkFromPoint( Point point)
		{
			foreach( GraphicalLink link in _graphicLinks)
			{
				if(link.IsPointOnLink(point))
				{
					return link;
				}
			}
			return null;
		}

		public bool HasSomethingForUndo()
		{
			// The undo list always exists, because _layout is created with the controller and
			// replaced on load.
			return _layout.UndoManager.UndoMarkers.Count > 0;
		}

		public bool HasSomethingForRedo()
		{
			return _layout.UndoManager.RedoMarkers.Count > 0;
		}

        public void UndoTo(IUndoMarker marker)
		{
			_layout.UndoManager.UndoTo( marker);
			UpdateElementsAndLinks();

			_modified = true;

			FireInvalidated();
		}

		public void RedoTo( IRedoMarker marker)
		{
			_layout.UndoManager.RedoTo( marker);
			UpdateElementsAndLinks();

			_modified = true;

			FireInvalidated();
		}

		public void Undo()
		{
			if( HasSomethingForUndo())
			{
				ArrayList undoMarkers = GetUndoMarkers();
				// UndoTo with the newest marker undoes one step only.
				UndoTo( (IUndoMarker)undoMarkers[0]);
			}
		}

		public void Redo()
		{
			if( HasSomethingForRedo())
			{
				ArrayList redoMarkers = GetRedoMarkers();
				RedoTo( (IRedoMarker)redoMarkers[0]);
			}
		}

        // Make an update without an instance of LogicElementParameterEditorController
        public void ShowParameterEditor(IParameterEditor editor, Point position, IElement element)
        {
            try
            {
                // This guards against re-entry. A nested call that arrives while the dialog is
                // open does nothing. The finally resets the flag even for that nested call.
                if (_isCurrentlyGoingToDisplayParameterEditor == false)
                {
                    _isCurrentlyGoingToDisplayParameterEditor = true;

                    if (LogicRegistry.Logger.IsInfoLogOn())
                    {
                        LogicRegistry.Logger.LogInfo("Entering ShowParameterEditor. Thread HashCode: " + Thread.CurrentThread.GetHashCode());
                    }

                    string description = editor.Description + " " + element.GetName();

                    // The marker is opened before the editor runs, so everything the dialog
                    // changes is recorded under one undoable step named after the editor and
                    // element.
                    IUndoMarker marker = _layout.UndoManager.OpenUndoMarker(description);
                    // catch exceptions within the editor and roll back to undo marker in case of failure
                    try
                    {
                        DialogResult result = editor.Start(position, element, this);
                        if (LogicRegistry.Logger.IsInfoLogOn())
                        {
                            LogicRegistry.Logger.LogInfo("Parameter dialog closed with result:  " + result.ToString());
                        }
                        if (result != DialogResult.OK)
                        {// discard the undo marker
                            // Cancel discards the marker and everything recorded in it.
                            _layout.UndoManager.DiscardOpenUndoMarker();
                        }
                        else
                        {
                            // commit the undo marker - a strange method name";
                            _layout.UndoManager.ApproveUndoMarker(marker);
                            // mark the layout as modified
                            _modified = true;
                            // Help out eventual links to get updated sizes of the elements due to changed fonts
                            // in the parameter dialog
                            UpdateElementsAndLinks();

                            FireInvalidated();
                        }
                    }
                    catch (Exception exc)
                    {
                        HandleExceptionWhileUndoMarkerIsOpen(exc);
                    }
                }
            }
            finally
            {
                _isCurrentlyGoingToDisplayParameterEditor = false;

                if (LogicRegistry.Logger.IsInfoLogOn())
                {
                    LogicRegistry.Logger.LogInfo("Leaving ShowParameterEditor Thread HashCode: " + Thread.CurrentThread.GetHashCode());
                }
            }
        }

        public void HandleExceptionWhileUndoMarkerIsOpen(Exception ex)
        {
            // catch exceptions within the editor and roll back to undo marker in case of failure
            LogicRegistry.Logger.LogException(ex);
            // After a failure the open marker is dropped and the whole undo/redo history is
            // cleared. Earlier steps may no longer match the layout state.
            _layout.UndoManager.DiscardOpenUndoMarker();
            _layout.UndoManager.Clear();
        }

		private void UpdateElementsAndLinks()
		{
			// set cursor from current to wait
			Cursor currentCursor = Cursor.Current;
			// The previous cursor is restored in finally even if rerouting throws.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// first update each graphical element which may have changed
				RefreshAllElements ();
				// second update each graphical link which has to follow the graphical elements
				// and links may have changed as well since undo/redo is the only operation calling this function
				RefreshAllLinks();
			}
			finally
			{
				// reset cursor to previous
				Cursor.Current = currentCursor;
			}
		}

		public void RefreshAllElements()
		{
            foreach (GraphicalElement element in this._graphicElements)
            {
                element.Invalidate();
			}
        }

		public void RefreshAllLinks()
		{
            foreach (GraphicalLink link in this._graphicLinks)
            {
                link.ReRoute();
			}
			// Rerouting ends with a connector update, which fires Invalidated unless loading is in
			// progress.
			UpdateLinksConnectorStates();
		}

		public GraphicalElement GetGraphicalElementFromLogicElement( IElement element)
		{
            foreach (GraphicalElement graphicElement in this._graphicElements)
            {
				if( (object)graphicElement.LogicElement == (object)element)
				{
					return graphicElement;
				}
			}
			// This throws instead of returning null, unlike GetElementOfLogicElement. The
			// Invalidate helpers catch the ArgumentException and log it.
			throw new ArgumentException( "There is no graphical representation of this logic element");
		}


		public void OpenUndoMarker( string description)
		{
			// Only one marker is tracked. Opening a second one before commit or discard overwrites
			// the reference.
			_currentOpenUndoMarker = _layout.UndoManager.OpenUndoMarker( description);
		}

		/// <summary>
		/// Releases the last opened undo marker
		/// </summary>
		public void DiscardOpenUndoMarker()
		{
			_layout.UndoManager.DiscardOpenUndoMarker();
			_currentOpenUndoMarker = null;
		}

		/// <summary>
		/// Release the open undo marker.
		/// </summary>
		public void CommitUndoMarker()
		{
			// This approves whichever marker OpenUndoMarker stored. Callers must pair every open
			// with a commit or a discard.
			_layout.UndoManager.ApproveUndoMarker( _currentOpenUndoMarker);
			_currentOpenUndoMarker = null;
		}

		public ArrayList GetUndoMarkers()
		{
			ArrayList sortedList = new ArrayList();
			// The manager's list is walked backwards so that index 0 of the result is the most
			// recent marker. Undo relies on this to step back exactly one marker.
			for( int i= _layout.UndoManager.UndoMarkers.Count- 1; i >= 0; i--)
			{
				sortedList.Add( _layout.UndoManager.UndoMarkers[i]);
			}
			return sortedList;
		}

		public ArrayList GetSelectedElements()
		{
			ArrayList selectedElements = new ArrayList();
			foreach( GraphicalElement element in this._graphicElements)
			{
				if (element.Selected) 
				{
					selectedElements.Add (element);
				}
			}
			return selectedElements;
		}

		///<summary>
		/// Move multiple Graphical Elements together at the same time, as when dragging on the host machine;
		///</summary>

		public void MoveMultipleGraphicalElements(ArrayList listOfElements, Size amountMoved)
		{
			foreach( GraphicalElement element in listOfElements)
			{
				// Each element moves through its own undoable action, so a group move records one
				// action per element.
				Point newPosition = new Point(element.Position.X + amountMoved.Width, element.Position.Y + amountMoved.Height);

                MoveGraphicalElement(element, newPosition);
			}   

			this._modified = true;

			this.FireInvalidated ();
		}

		public Bitmap CreateDragImageForElements(ArrayList listOfElements, Point offsetIn)
		{
			// create a composite bitmap image, and calculate region in the center where the cursor is
			if(listOfElements.Count > 0)
			{
				Point offset = offsetIn;
				// This box is in layout coordinates. Element positions are made relative to its
				// Left and Top below.
				Rectangle boundingRect = this.GetBoundingRectOfElements(listOfElements);

				//we want to generate a composite image of all the GraphicalElements being dragged, apply transparency, and display the image
				//allowing a potentially big drag image to cover the entire screen is a pain, so limit it to 600x600
				bool useFade = true;
				// Wide selections are cut down to a 600 px window. If the part left of the cursor
				// is more than 600 minus the part right of it, the window is shifted to end at the
				// right edge, and offset.X is moved by the same amount so it stays relative to the
				// window. For example, width 1000, offsetIn.X 900, Left 0: right is 100 and 0 <
				// 900 - 500, so X becomes 400 and offset.X becomes 500.
				if(boundingRect.Width > 600)
				{
					int right = boundingRect.Right - offsetIn.X;

					if(boundingRect.Left < (offsetIn.X - (600-right)))//only want to adjust the left coordinate if we need to
					{
						offset.X = offset.X - boundingRect.Width + 600; 
						boundingRect.X = boundingRect.X + boundingRect.Width - 600;
					}
					useFade = true;
					// The width is set to 600 whether or not the window was shifted. The shifted
					// case relies on X having been moved first.
					boundingRect.Width = 600; //we have to do this regardless
				}
				// This applies the same 600 px clamp vertically, shifting the window to the bottom
				// edge when the area above the cursor would not fit.
				if(boundingRect.Height > 600)
				{
					int bottom = boundingRect.Bottom - offsetIn.Y;

					if(boundingRect.Top < (offsetIn.Y - (600-bottom)))//only want to adjust the top coordinate if we need to
					{
					    offset.Y = offset.Y - boundingRect.Height + 600; 
					    boundingRect.Y = boundingRect.Y + boundingRect.Height - 600;
					}

					useFade = true;
					boundingRect.Height = 600; //we have to do this regardless
					
				}

				// This pads the image so that the offset point can be its centre whichever side of
				// the box it is nearer to. Taking the larger of the two distances keeps the whole
				// box inside. For example, width 300 with offset.X 50 gives max(250, 50) = 250.
				int startXToCenter = Math.Max(boundingRect.Width - offset.X, offset.X);
				int startYToCenter = Math.Max(boundingRect.Height - offset.Y, offset.Y);

				// The image is the clamped box plus the padding, so both dimensions end up at most
				// about twice 600.
				Size imageSize = new Size(boundingRect.Width + startXToCenter, boundingRect.Height + startYToCenter);

				//so we have the bounding rect, we can create an image with that area
				Bitmap imageDragGlobal = new Bitmap(imageSize.Width, imageSize.Height);
				Graphics grDragImage = Graphics.FromImage(imageDragGlobal);

				//fill the background with white, which is made transparent afterwards
				grDragImage.FillRectangle(Brushes.White, 0,0,imageSize.Width, imageSize.Height);
				Point newPosition = new Point();

				// The elements are drawn so that the drag offset lands on the image centre. For
				// example, a 300x200 box with offset (50,40) gives startXToCenter 250 and
				// startYToCenter 160. The image is then 550x360, and actualX = 275 - 50 = 225, so
				// the box's left edge sits 225 px in and the offset point sits at 275, the centre.
				int actualX = imageSize.Width/2 - offset.X; //this is the center of the bounding rect minus the offset
				int actualY = imageSize.Height/2 - offset.Y;
				
				foreach (GraphicalElement element in listOfElements)
				{
					//get the drag image of the single element;
					Bitmap drag = CreateDragImageForElement(element, new Point(element.Size.Width / 2, element.Size.Height / 2));

					//calculate the relative position where we have to draw the element 
					newPosition = new Point(element.Position.X - boundingRect.Left, element.Position.Y - boundingRect.Top);
					newPosition.Offset(actualX, actualY);
					//draw the image of the single element into the global canvas
					grDragImage.DrawImage(drag, newPosition);
					//dispose of the temp drag bitmap
					drag.Dispose();
				}

				//apply transparency so that the drag looks pretty; the elements fade out towards the borders
				if(useFade)
				{
					// The fade spans 600 px from the centre, which matches the clamp, so the
					// gradients reach the image border.
					FadeOutDragImageToBorders(grDragImage, imageDragGlobal.Size,600);
				}

                grDragImage.Dispose();
				// This runs after the fade because the gradients blend toward White. The white
				// parts they leave behind also become transparent.
				imageDragGlobal.MakeTransparent(Color.White);
				return imageDragGlobal;

			}
			// An empty list yields null and not an empty bitmap.
			return null;
		}

		/// <summary>
		/// This paints four triangles that meet at the image centre, one per side. Each has a
		/// linear gradient from fully transparent at the outer edge to white at the centre. The
		/// angles 180, -90, 0 and 90 point each gradient toward its own side. maxExtend is the
		/// half-size of the faded square around the centre.
		/// </summary>
		private void FadeOutDragImageToBorders(Graphics grDragImage, Size sizeImage, int maxExtend)
		{

			// An alpha of 0 means the outer edge keeps the drawn pixels, and the gradient whitens
			// them progressively toward the centre.
			Color transparentColor = Color.FromArgb(0,0,0,0); //this is transparency, not white
			//Center Point of the Drag image
			Point center = new Point(sizeImage.Width / 2, sizeImage.Height / 2);

			//left side gradient;
			Point[] point ={ new Point( center.X - maxExtend, center.Y-maxExtend),
				new Point(center.X, center.Y),
				new Point( center.X - maxExtend, center.Y + maxExtend) }	;


			System.Drawing.Drawing2D.GraphicsPath graphicPath1 = new System.Drawing.Drawing2D.GraphicsPath();
			graphicPath1.AddPolygon(point);
			Region left = new Region(graphicPath1);
			Rectangle rectLeft = new Rectangle(center.X - maxExtend, center.Y - maxExtend, maxExtend, 2* maxExtend);

			LinearGradientBrush leftFade = new System.Drawing.Drawing2D.LinearGradientBrush(rectLeft, transparentColor, Color.White, 180, false);

			grDragImage.FillRegion(leftFade, left);
			leftFade.Dispose();

			//top side gradient
			System.Drawing.Drawing2D.GraphicsPath graphicPath2 = new System.Drawing.Drawing2D.GraphicsPath();
			Point[] point2 ={ new Point(center.X - maxExtend, center.Y - maxExtend), 
								new Point(center.X, center.Y),
								new Point( center.X + maxExtend, center.Y - maxExtend)}	;
			
			graphicPath2.AddPolygon(point2);
		
			Region top = new Region(graphicPath2);
			Rectangle rectTop = new Rectangle(center.X - maxExtend, center.Y - maxExtend, 2 * maxExtend, maxExtend);
			LinearGradientBrush topFade = new LinearGradientBrush(rectTop, transparentColor, Color.White, -90, false);
			grDragImage.FillRegion(topFade, top);
			topFade.Dispose();

			//right side gradient
			System.Drawing.Drawing2D.GraphicsPath graphicPath3 = new System.Drawing.Drawing2D.GraphicsPath();
			Point[] point3 ={ new Point(center.X + maxExtend, center.Y - maxExtend), 
								new Point(center.X, center.Y),
								new Point( center.X + maxExtend, center.Y + maxExtend)}	;
			graphicPath3.AddPolygon(point3);
		
			Region right = new Region(graphicPath3);
			Rectangle rectRight = new Rectangle(center.X, center.Y - maxExtend, maxExtend, 2 * maxExtend);
			LinearGradientBrush rightFade = new LinearGradientBrush(rectRight, transparentColor, Color.White, 0, false);
			grDragImage.FillRegion(rightFade, right);
			rightFade.Dispose();

			//bottom gradient
			System.Drawing.Drawing2D.GraphicsPath graphicPath4 = new System.Drawing.Drawing2D.GraphicsPath();
			Point[] point4 ={ new Point( center.X - maxExtend, center.Y + maxExtend),
								new Point(center.X, center.Y),
                                new Point( center.X + maxExtend, center.Y + maxExtend)}	;

			graphicPath4.AddPolygon(point4);
			Region bottom = new Region(graphicPath4);
			Rectangle rectBottom = new Rectangle(center.X - maxExtend, center.Y, 2 * maxExtend, maxExtend);
			LinearGradientBrush bottomFade = new LinearGradientBrush(rectBottom, transparentColor, Color.White, 90, false);
		
			grDragImage.FillRegion(bottomFade, bottom);
			bottomFade.Dispose();
		}

		public void TrimUndoMarkersToMax( int max)
		{
			int count = _layout.UndoManager.UndoMarkers.Count;
			if( count > max)
			{
				// We reached the max, so we slip the last one 
				IUndoMarker last = (IUndoMarker)_layout.UndoManager.UndoMarkers[ count - max - 1];
				_layout.UndoManager.DisposeAllBefore( last);
			}
		}

  		public void TrimRedoMarkersToMax( int max)
		{
			int count = _layout.UndoManager.RedoMarkers.Count;
			if( count > max)
			{
				// We reached the max, so we slip the last one 
				IRedoMarker last = (IRedoMarker)_layout.UndoManager.RedoMarkers[ count - max - 1];
				_layout.UndoManager.DisposeAllBefore( last);
			}
		}

		public Rectangle GetBoundingRectOfElements (ArrayList listOfElements)
		{
			int gLeft  = -1;
			int gRight = -1;
			int gTop   = -1;
			int gBottom = -1;

			foreach (GraphicalElement element in listOfElements)
			{
                    // -1 marks that no value has been set yet. An empty list returns a rectangle
                    // from (-1,-1) to (-1,-1).
                    if (gLeft == -1
			            || element.Position.X < gLeft)
			        {
			            gLeft = element.Position.X;
			        }

                    if (gRight == -1
                        || element.Position.X + element.Size.Width > gRight)
                    {
                        gRight = element.Position.X + element.Size.Width;
                    }

                    if (gTop == -1
                        || element.Position.Y < gTop)
                    {
                        gTop = element.Position.Y;
                    }

                    if (gBottom == -1
                        || element.Position.Y + element.Size.Height > gBottom)
                    {
                        gBottom = element.Position.Y + element.Size.Height;
                    }
			}

			return Rectangle.FromLTRB(gLeft, gTop, gRight, gBottom);
		}

		public ArrayList GetRedoMarkers()
		{
			ArrayList sortedList = new ArrayList();
			// The list is reversed like the undo list, so index 0 is the next redo step used by
			// Redo.
			for( int i= _layout.UndoManager.RedoMarkers.Count- 1; i >= 0; i--)
			{
				sortedList.Add( _layout.UndoManager.RedoMarkers[i]);
			}
			return sortedList;
		}

		public void SelectElementsAndLinksInsideRectangle( Rectangle selectionRect)
		{
			// The previous selection is always cleared, so an empty rectangle deselects
			// everything.
			DeselectAllElements();
			foreach( GraphicalElement element in this._graphicElements)
			{
				Rectangle elementRect = new Rectangle( element.Position, element.Size);
				// Only elements lying wholly inside the rectangle are selected. Their links are
				// selected too, even if the far end is outside.
				if( selectionRect.Contains( elementRect))
				{
					SelectElement( element, true);
					SelectLinksForElement( element.LogicElement);
				}
			}
		}

		private void SelectLinksForElement( IElement element)
		{
			GraphicalLink graphicalLink;

			foreach( LSGLLogicInterfaces.ILink link in element.GetLinks())
			{
				graphicalLink = GetGraphicalLinkForLogicLink( link);
				if( graphicalLink != null)
				{
					SelectLink( graphicalLink, true);
				}
			}
		}

		private GraphicalLink GetGraphicalLinkForLogicLink( ILink link)
		{
			foreach( GraphicalLink graphicalLink in _graphicLinks)
			{
				if( (object)graphicalLink.LogicLink == link)
				{
					return graphicalLink;
				}
			}
			return null;
		}

        public bool Modified
		{
			get 
			{ 
				return this._modified;
			}
		}

		/// <summary>
		/// Indicate a layout change
		/// </summary>
		public void MarkAsModified()
		{
			_modified = true;
		}

		/// <summary>
		/// The name of the stored layout
		/// </summary>
		public string LayoutFilename
		{
			get
			{
				return _layoutFilename;
			}
		}


		/// <summary>
		/// Event that will be triggered if the controller internal state has changed in a way that rendering is needed..
		/// </summary>
		public event InvalidatedHandler Invalidated
		{
			// The handlers are combined explicitly onto the private delegate, and FireInvalidated
			// calls it synchronously on the caller's thread.
			add	{ _invalidated =(InvalidatedHandler) Delegate.Combine (_invalidated, value); }
			remove { _invalidated = (InvalidatedHandler) Delegate.Remove( _invalidated, value); }
		}

		private void FireInvalidated()
		{
			// Invoking with no subscribers would throw a NullReferenceException, so the delegate
			// is checked first.
			if( this._invalidated != null)
			{
				this._invalidated (this, EventArgs.Empty);
			}
		}

		public void PropertyChanged( LSGLLogicInterfaces.IElement theElement)
		{
			// A property change for an element with no graphical element throws ArgumentException
			// to the dispatcher.
			GraphicalElement theGraphicElement = GetGraphicalElementFromLogicElement( theElement);
			theGraphicElement.Invalidate();
		}


		public LSGLLogicInterfaces.ILayout LogicLayout
		{
			get { return this._layout; }
		}

		public ICollection GraphicElements
		{
			get
			{
				return this._graphicElements;
			}
		}

		public ICollection	GraphicLinks
		{
			get
			{
				return this._graphicLinks;
			}
		}

		public Font	Font
		{
			get
			{
				return this._font;
			}
		}

		public Pen	Pen
		{
			get
			{
				return this._penLink;
			}
		}

		public ArrayList ElementsInClipBoard
		{
			get
			{
				return this._elementsInClipBoard;
			}
			set
			{
				this._elementsInClipBoard = value;
			}
		}

		public ICollection CloneGraphicalElements( ICollection sourceElements, Point offset, out Exception error)
		{
			try
			{
				error = null;
				// All clones and links share one undo marker, so a copy is undone as one step.
				OpenUndoMarker( _resources.GetString("UndoCopyElements"));
				SortedList copiedElements = new SortedList();
				// first clone all graphical elements, the logical elements will be kept in a 
				// IdComparableHashtable which is than passed to the function updating the cloned
				//graphical representations.
				foreach( GraphicalElement sourceElement in sourceElements)
				{
					// Make sure the source element has a reference to its logic element
					ulong key = sourceElement.LogicElement.GetId();
					Point position = new Point( sourceElement.Position.X + offset.X, sourceElement.Position.Y + offset.Y);
					try
					{
						GraphicalElement clonedElement = CloneGraphicalElement( sourceElement, position);
						// The clones are keyed by the source element's id so that links can be
						// mapped from source to clone. A duplicate id makes SortedList.Add throw.
						// The outer catch then discards the marker and rethrows.
						copiedElements.Add( key, clonedElement);
					}
					catch( LSGLLogicInterfaces.ComandResultException e)
					{
						error = e;
						// On a failed clone the marker is committed and then undone at once. This
						// rolls back the clones made so far and leaves no marker behind; null
						// signals the failure through error.
						CommitUndoMarker();
						Undo();
						return null;
					}
				}
				// Links are collected only after all elements are cloned, because each one needs
				// both end clones in copiedElements.
				SortedList linksToBeCloned = CollectLinksToBeCloned( sourceElements);
				CloneLinksBetweenElements( linksToBeCloned, copiedElements);
				CommitUndoMarker();
				return copiedElements.Values;
			}
			catch( Exception)
			{
				// Any other exception discards the open marker so that later operations do not
				// nest in it, then propagates.
				DiscardOpenUndoMarker();
				throw;
			}
		}

		public GraphicalElement CloneGraphicalElement( GraphicalElement sourceElement, Point positionClientCoor)
		{
			// Make a new element for the graphiclayout
			// convert the client into layout coordinates :-)
			ApplicationController.UndoableActions.UndoActionCloneElement cloneAction = new ApplicationController.UndoableActions.UndoActionCloneElement( this, sourceElement, positionClientCoor);
			//The Clone operation applies its work to its internally LayoutClone.
			LSGLLogicInterfaces.ComandResult result = cloneAction.Do();

			if( result.Result != LSGLLogicInterfaces.ComandResult.ResultEnum.Ok)
			{
				throw new LSGLLogicInterfaces.ComandResultException( result);
			}

			_modified = true;
			FireInvalidated();

			return cloneAction.NewlyCreatedElement;
		}

		/// <summary>
		/// Each link goes through AddGraphicalLink and so records its own undo action inside the
		/// marker opened by the caller.
		/// </summary>
		private void CloneLinksBetweenElements( SortedList linksToBeCloned, SortedList clonedElements)
		{
			foreach( LSGLLogicInterfaces.ILink sourceLink in linksToBeCloned.Values)
			{
				LSGLLogicInterfaces.IElement sourceInElement = sourceLink.GetInElement();
				if( sourceInElement != null)
				{
					// A link is recreated only when both ends were cloned. The cloned points are
					// found by name on the cloned elements. A missing piece at any level skips
					// that link silently.
					GraphicalElement clonedGraphicalInElement = clonedElements[ sourceInElement.GetId()] as GraphicalElement;
					if( clonedGraphicalInElement != null)
					{
						// The element was cloned, let's continue
						LSGLLogicInterfaces.IElement clonedLogicalInElement = clonedGraphicalInElement.LogicElement;
						if( clonedLogicalInElement != null)
						{
							LSGLLogicInterfaces.IInPoint sourceInPoint = sourceLink.GetInPoint();
							if( sourceInPoint != null)
							{
								LSGLLogicInterfaces.IInPoint clonedInPoint = clonedLogicalInElement.GetInPoint( sourceInPoint.GetName());
								if( clonedInPoint != null)
								{
									// WE got a cloned in point. Let's go on an get the cloned out point
									LSGLLogicInterfaces.IElement sourceOutElement = sourceLink.GetOutElement();
									if( sourceOutElement != null)
									{
										GraphicalElement clonedGraphicalOutElement = clonedElements[ sourceOutElement.GetId()] as GraphicalElement;
										if( clonedGraphicalOutElement != null)
										{
											// we finally got the cloned out element. Let's find the cloned out point
											LSGLLogicInterfaces.IElement clonedLogicalOutElement = clonedGraphicalOutElement.LogicElement;
											if( clonedLogicalOutElement != null)
											{
												// WE got the cloned out elemenet. Let's search for the cloned out point
												LSGLLogicInterfaces.IOutPoint sourceOutPoint = sourceLink.GetOutPoint();
												if( sourceOutPoint != null)
												{
													LSGLLogicInterfaces.IOutPoint clonedOutPoint = clonedLogicalOutElement.GetOutPoint( sourceOutPoint.GetName());
													if( clonedOutPoint != null)
													{
														// Finally we do some extensive error checking, we are ready to clone the source link
														AddGraphicalLink( clonedInPoint, clonedOutPoint);
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// We cloned the complete selection, we are done.
		}

		private SortedList CollectLinksToBeCloned( ICollection sourceElements)
		{
			SortedList result = new SortedList();

			foreach( GraphicalElement element in sourceElements)
			{
				foreach(	LSGLLogicInterfaces.IInPoint inPoint in element.LogicElement.GetInPoints())
				{
					if( inPoint.IsLinked())
					{
						CollectLinksOfInPoint( inPoint, sourceElements, result);
					}
				}

				foreach(	LSGLLogicInterfaces.IOutPoint outPoint in element.LogicElement.GetOutPoints())
				{
					if( outPoint.IsLinked())
					{
						CollectLinksOfOutPoint( outPoint, sourceElements, result);
					}
				}
			}
			return result;
		}

		private void CollectLinksOfOutPoint( LSGLLogicInterfaces.IOutPoint outPoint, ICollection sourceElements, SortedList linksToBeCloned)
		{
			foreach( LSGLLogicInterfaces.ILink link in outPoint.Links)
			{
				// The list is keyed by link id, so a link met from both of its ends is added once.
				// ContainsKey guards the Add against the duplicate-key exception.
				if( !linksToBeCloned.ContainsKey( link.GetId()))
				{
					// Now check whether the out element of the where the link is pointing to is a selected element
					LSGLLogicInterfaces.IElement contraPart = link.GetInElement();
					foreach( GraphicalElement element in sourceElements)
					{
						// Only links whose in element is another element in the selection qualify,
						// so links leaving the selection are not copied.
						if( (object)element.LogicElement != outPoint.GetElement())
						{
							if( (object)element.LogicElement == contraPart)
							{
								linksToBeCloned.Add( link.GetId(), link);
							}
						}
					}
				}
			}
		}

		private void CollectLinksOfInPoint( LSGLLogicInterfaces.IInPoint inPoint, ICollection sourceElements, SortedList linksToBeCloned)
		{
			foreach( LSGLLogicInterfaces.ILink link in inPoint.Links)
			{
				if( !linksToBeCloned.ContainsKey( link.GetId()))
				{
					// Now check whether the out element of the where the link is pointing to is a selected element
					LSGLLogicInterfaces.IElement contraPart = link.GetOutElement();
					foreach( GraphicalElement element in sourceElements)
					{
						if( (object)element.LogicElement != inPoint.GetElement())
						{
							if( (object)element.LogicElement == contraPart)
							{
								linksToBeCloned.Add( link.GetId(), link);
							}
						}
					}
				}
			}
		}

		///<summary>
		/// Deletion of the graphical selected elements and links and their corresponding logical elements and links.
		///</summary>
		public void DeleteSelectedItems()
		{
			int nSelectedElements = GetSelectedElementsCount();
			int nSelectedLinks = GetSelectedLinksCount();

			// Any mixed or multiple selection goes through the batch path under one marker. Single
			// items get their own marker text.
			if ( nSelectedElements + nSelectedLinks > 1)
			{
				InternalDeleteSelectedItems();
				return;
			}
			if ( nSelectedElements == 1)
			{
				InternalDeleteElement( GetSelectedElement().LogicElement);
				return;
			}
			if ( nSelectedLinks == 1)
			{
				InternalDeleteLink( GetSelectedLink().LogicLink);
				return;
			}
		}

		public void DeleteAllElementsAndLinks()
		{
			try
			{
				OpenUndoMarker( _resources.GetString("UndoDeleteAllItems"));
				// The clipboard is emptied because it would refer to deleted elements.
				_elementsInClipBoard = null;

                // Logic links are snapshotted into a queue because DeleteLink changes
                // _graphicLinks while it runs.
                Queue deleteList = new Queue();
                foreach (GraphicalLink deleteLink in this._graphicLinks)
                {
					deleteList.Enqueue( deleteLink.LogicLink);
				}

				while( deleteList.Count > 0)
				{
					DeleteLink( (ILink)deleteList.Dequeue());
				}

				// Links are deleted before elements, so element deletion does not have to remove
				// links that are already queued.
				deleteList = new Queue();
				foreach (GraphicalElement deleteElement in this._graphicElements)
				{
					deleteList.Enqueue( deleteElement.LogicElement);
				}

				while( deleteList.Count > 0)
				{
					DeleteElement( (IElement)deleteList.Dequeue());
				}
				CommitUndoMarker();
			}
			catch(Exception ex)
			{
				HandleExceptionWhileUndoMarkerIsOpen( ex);
			}
			finally
			{
				// Listeners are notified even after a failure, because the history may have been
				// cleared.
				FireInvalidated();
			}
		}

		private void DeleteElementInClipboard( GraphicalElement element)
		{
			//remove the element for the clipboard if there is?!
			if(_elementsInClipBoard != null)
			{
				// Remove takes only the first occurrence, so this loops until no copy of the
				// element is left.
				while( _elementsInClipBoard.Contains( element))
				{
					_elementsInClipBoard.Remove( element);
				}
				if( _elementsInClipBoard.Count <= 0)
				{
					_elementsInClipBoard = null;
				}
			}
		}

        private void DeleteElementInClipboard(LSGLLogicInterfaces.IElement element)
		{
			//remove the element for the clipboard if there is?!
			if(_elementsInClipBoard != null)
			{
				bool found;
				// The scan restarts after each removal because ArrayList enumeration fails once
				// the list changes. It ends on a pass that finds no match. An emptied clipboard
				// becomes null, which turns off paste.
				do 
				{
					found = true;
					foreach (GraphicalElement clipBoardElement in _elementsInClipBoard)
					{
						if( (object)clipBoardElement.LogicElement == element)
						{
							_elementsInClipBoard.Remove( clipBoardElement);
							found = false;
							break;
						}
					}
				} 
				while( !found);
				if( _elementsInClipBoard.Count <= 0)
				{
					_elementsInClipBoard = null;
				}
			}
		}

		public void InternalDeleteSelectedItems()
		{
			try
			{
                OpenUndoMarker(_resources.GetString("UndoDeleteSelectedItems"));
				Queue deleteList = new Queue();

                foreach (GraphicalLink deleteLink in this._graphicLinks)
                {
					if( deleteLink.Selected)
					{
						deleteList.Enqueue( deleteLink.LogicLink);
					}
				}

				// Selected links are deleted first. An element deleted afterwards takes its
				// remaining links with it.
				while( deleteList.Count > 0)
				{
					DeleteLink( (ILink)deleteList.Dequeue());
				}

                deleteList = new Queue();
                foreach (GraphicalElement deleteElement in this._graphicElements)
                {
					if( deleteElement.Selected)
					{
						// The graphical element is queued and not just its logic element, because
						// the clipboard is matched by graphical instance.
						deleteList.Enqueue( deleteElement);
					}
				}

				GraphicalElement element;
				while( deleteList.Count > 0)
				{
                    element = (GraphicalElement)deleteList.Dequeue();
					DeleteElement( element.LogicElement);
					// need to delete these elements in the clipboard variable
					DeleteElementInClipboard(element);
				}
				CommitUndoMarker();
			}
			catch(Exception ex)
			{
				HandleExceptionWhileUndoMarkerIsOpen( ex);
			}

		}
		public void InternalDeleteElement( LSGLLogicInterfaces.IElement element)
		{
			try
			{
				OpenUndoMarker( _resources.GetString("UndoDeletingElement"));
				// need to delete these elements in the clipboard variable
				DeleteElementInClipboard( element);
				DeleteElement( element);
				CommitUndoMarker();
			}
			catch(Exception ex)
			{
				HandleExceptionWhileUndoMarkerIsOpen( ex);
			}
		}

		public void InternalDeleteLink( LSGLLogicInterfaces.ILink link)
		{
			try
			{
				OpenUndoMarker( _resources.GetString("UndoDeleteLink"));
				DeleteLink( link);
				CommitUndoMarker();
			}
			catch(Exception ex)
			{
				HandleExceptionWhileUndoMarkerIsOpen( ex);
			}
		}

		public bool CanCopyElements()
		{
			return this.GetSelectedElementsCount() > 0;
		}

		public void CopyElements()
		{
			if(  GetSelectedElementsCount() > 0)
			{
				_elementsInClipBoard = GetSelectedElements();
				FireInvalidated();
			}
		}

		public bool CanPasteElements()
		{
			return _elementsInClipBoard != null;
		}


		public ICollection PasteElements( out Exception error)
		{
			if( _elementsInClipBoard == null)
			{
				error = null;
				// error must be assigned on every path because it is an out parameter.
				return null;
			}

			//We should make a check if the elements to be pasted already exist in the graph.
			ArrayList tmpArray = new ArrayList();
			ICollection coll = GraphicElements;
			if( coll != null)
			{
				// Only clipboard elements that are still in the layout (same instance) are pasted.
				// Deleted or stale ones are dropped silently.
				foreach( GraphicalElement graphEle in _elementsInClipBoard)
				{
					bool found = false;
					foreach(GraphicalElement graphEleLayout in coll)
					{
						if((object)graphEle == (object)graphEleLayout)
						{
							tmpArray.Add(graphEle);
							found = true;
							break;
						}
					}
				}
			}

			// Now we recalculate the positions to be used to past elements from the clipboard.
			// They dont overlap with elements and they are more or less centered to the screen

			int left = 0;
			int right = 0;
			int top = 0;
			int bottom = 0;
			bool first = true;

			// With no surviving clipboard elements, left, right, top and bottom stay 0. The search
			// then starts from a 40x40 origin box.
			foreach( GraphicalElement element in tmpArray)
			{
				int thisLeft = element.Position.X;
				int thisTop = element.Position.Y;

				int thisRight = thisLeft + element.Size.Width;
				int thisBottom = thisTop + element.Size.Height;

				if ( first == true || left > thisLeft ) left = thisLeft;
				if ( first == true || right < thisRight ) right = thisRight;
				if ( first == true || top > thisTop ) top = thisTop;
				if ( first == true || bottom < thisBottom ) bottom = thisBottom;

				first = false;
			}

			// The first paste is offset 40 px right and down from the originals before the overlap
			// search adjusts it further.
			int controlPannelSize_x = 40;//this is just how much we want to delta move the paste elements

			int controlPannelSize_y = 40;

			int newleft = left + controlPannelSize_x;
			int newtop = top + controlPannelSize_y;
			int newright = right + controlPannelSize_x;
			int newbottom = bottom + controlPannelSize_y;


			bool found2;

			do
			{
				found2 = true;
                foreach (GraphicalElement graphEle in _graphicElements)
                {
					int thisLeft = graphEle.Position.X;
					int thisTop = graphEle.Position.Y;

					int thisRight = thisLeft + graphEle.Size.Width;
					int thisBottom = thisTop + graphEle.Size.Height;

					// Two rectangles count as overlapping when they come within an 8 px margin on
					// each side. For example, an element spanning 100..200 blocks a paste
					// rectangle from 92 to 208 in that axis.
					bool overlapX = thisLeft - 8 < newright && newleft < thisRight + 8;
					bool overlapY = thisTop - 8 < newbottom && newtop < thisBottom + 8;

					if(overlapX)
					{//moving to the right across 16 pixel
						if(overlapY)
						{//moving to the bottom of the screen, across 16 pixel
							int testx1 = thisRight + 8 - newleft;
							int testy1 = thisBottom + 8 - newtop;

							// The paste rectangle is pushed along the axis that needs the smaller
							// move to clear the element, plus the 8 px margin. For example, testx1
							// 30 and testy1 50 shift it 30 px right.
							if(testx1 < testy1)
							{
								newleft = newleft + testx1;
								newright = newright + testx1;
								// The total shift is kept in these two values because it is passed
								// as the clone offset, not as the new rectangle.
								controlPannelSize_x = controlPannelSize_x + testx1;
							}
							else
							{
								newtop = newtop + testy1;
								newbottom = newbottom + testy1;	
								controlPannelSize_y = controlPannelSize_y + testy1;
							}
							// A move can create a new overlap with an element already checked, so
							// the whole scan restarts until a pass makes no move. Moves only go
							// right or down, so each pass pushes the rectangle further out.
							found2 = false;
						}
					}
				}

			} 
			while (!found2);

			//found out an empty place to put graphically the cloned element
			if(newright > 32767 || newbottom > 32767)
			{
				error = new ApplicationException( _resources.GetString("MaxExtensionReached"));
				return null;
			}

			// Finally we clone them, add them to the current layout, and also to the graphiclayoutcontroller
			ICollection elementsToBePasted = CloneGraphicalElements( tmpArray, new Point( controlPannelSize_x, controlPannelSize_y), out error);
			if( elementsToBePasted != null)
			{
				DeselectAllElements();
				foreach( GraphicalElement graphicElement in elementsToBePasted)
				{
					SelectElement( graphicElement, true);
				}
				// The clipboard now holds the pasted copies, so a repeated paste offsets from them
				// and not from the originals.
				_elementsInClipBoard = GetSelectedElements();
			}
			return elementsToBePasted;
		}

		#region Helper Classes
		/// <summary>
		/// Lookups compare by reference throughout, so two equal-looking elements are still
		/// distinct entries.
		/// </summary>
		private class GraphicsElementCollection : CollectionBase
		{
			public GraphicsElementCollection()
			{
			}

			public void AddElement( GraphicalElement element)
			{
				InnerList.Add( element);
			}

			public void RemoveElement( GraphicalElement element)
			{
				// Remove drops only the first occurrence and ignores elements that are not
				// present.
				InnerList.Remove( element);
			}

			/// <summary>
			/// Determines if a logical element is contained.
			/// </summary>
			/// <param name="element"></param>
			/// <returns></returns>
			public bool ContainsElement( GraphicalElement element)
			{
				foreach( GraphicalElement contained in this)
				{
					if( (object)contained == (object)element)
					{
						return true;
					}
				}
				return false;
			}
		}

		private class GraphicsLinkCollection : CollectionBase
		{
			public GraphicsLinkCollection()
			{
			}

			public void AddLink( GraphicalLink link)
			{
				InnerList.Add( link);
			}


			public void RemoveLink( GraphicalLink link)
			{
				InnerList.Remove( link);
			}
		}
		#endregion Helper Classes
	
		#region private Member
        public delegate void InvalidatedHandler( object sender, EventArgs args);

		private event InvalidatedHandler _invalidated;

		private IUndoMarker								_currentOpenUndoMarker;// = null;
		private LinkConnectorController					_connectorController;
		private GraphicsElementCollection				_graphicElements = new GraphicsElementCollection();
		private GraphicsLinkCollection					_graphicLinks = new GraphicsLinkCollection();
		private bool									_modified = false;
		private string									_layoutFilename = null;
		private LSGLLogicInterfaces.ILayout	_layout= LogicRegistry.LogicFactory.CreateLayout();
		private Font									_font = new Font("Arial", 8);
		private Pen										_penLink = new Pen( Brushes.Black, 2);
		// private members needed to routing of the links
		private LinkRouter								_linkRouter;
		private bool									_isCurrentlyGoingToDisplayParameterEditor = false;
		private ArrayList								_elementsInClipBoard = null;
		private ResourceManager							_resources = new ResourceManager( typeof(GraphicLayoutController));
		private bool									_isWhileLoading = false;
        #endregion private
	}
}
