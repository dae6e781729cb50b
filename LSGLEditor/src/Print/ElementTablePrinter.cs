/*
 * Prints the layout's elements as a table that can span several pages, one row per element.
 * Subclasses supply the table header, the column titles and the rows, and call TemplatePrint from
 * their PrintPage handler. Each call draws the page frame and then resumes the element enumeration
 * where the previous page stopped. A row that did not fit is kept as RemainingRow, and its rest is
 * printed first on the next page. When the elements run out, SwitchToNextHandler decides whether
 * another printer continues; if it returns false, HasMorePages is cleared.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using static MelriVel.CommunicationObjectController;
using LSGLLogicInterfaces;
using InteropDalralioDom;
using LSGLLogic;
using LogicTimeDefinitions;

namespace LSGLEditor.Print
{
	/// <summary>
	/// Base handler for printing a table containing elements
	/// </summary>
	internal abstract class ElementTablePrinter : AllPrinter
	{
		#region Template Method
		/// <summary>
		/// delegate_print is the PrintPage handler. MakeNextRow may return null to skip an element,
		/// and SwitchToNextHandler returns true when further pages are taken over by another
		/// printer.
		/// </summary>
		public abstract void delegate_print(object sender, System.Drawing.Printing.PrintPageEventArgs e)  ;
		protected abstract float PrintHeader(PrintPageEventArgs e, PointF pos);
		protected abstract float PrintColumns(PrintPageEventArgs e, PointF pos);
		protected abstract Row MakeNextRow(PrintPageEventArgs e, IElement element, PointF pos);
		protected abstract bool SwitchToNextHandler();
		#endregion

		/// <summary>
		/// Constructor taking the document, the device, its layout and the print font
		/// </summary>
		public ElementTablePrinter(PrintDocument doc, InteropDalralioDom.IDevice device, 
															ILayout layout, Font font) 
													: base (doc, device, layout, font)
		{
			// The enumerator is created once and then advanced across all pages, so an instance
			// walks the layout's elements only once.
			_elementEnumerator = Layout.GetElements().GetEnumerator() ;
			_elementEnumerator.Reset();
		}
		/// <summary>
		/// The page counter is incremented before the footer is drawn so the footer shows this
		/// page's number. HasMorePages starts as true and is cleared only when the content is done
		/// and no next handler takes over. Exceptions are logged and rethrown.
		/// </summary>
		protected void TemplatePrint(PrintPageEventArgs e)
		{
			try
			{
				IncrementPageCounter() ;
				PointF pos = (PointF)e.MarginBounds.Location ;
				pos.Y += PrintPageHeader(e) ;
				float maxY = e.MarginBounds.Height  ;
				maxY -= PrintPageFooter(e) ;
				pos.Y += PrintHeader(e,pos) ;
				// Leaves one blank line of the print font's height between the table header and
				// the column titles.
				pos.Y += this.PrintFont.GetHeight(e.Graphics) ;
				pos.Y += PrintColumns(e, pos) ;
				e.Graphics.DrawLine(	Pens.Black,
					pos,
					new PointF(pos.X + e.MarginBounds.Width, 
					pos.Y )) ;
				e.HasMorePages = true ;
				bool printing = PrintPageContent(e, pos) ;
				if (!printing )
				{
					bool sucessfulyTransitioned = SwitchToNextHandler() ;
					if (!sucessfulyTransitioned)
					{
						e.HasMorePages = false ;
					}
				}

			}
			catch(Exception ex)
			{
				LogicRegistry.Logger.LogException(ex) ;
				throw ;
			}
		}
		/// <summary>
		/// Prints the table content
		/// </summary>
		/// <returns>true is says that the printing has not finished,
		/// false says that the printing is over</returns>
		protected bool PrintPageContent(PrintPageEventArgs e, PointF pos)
		{
			// First finishes any row that was cut off on the previous page, and moves on to new
			// elements only once that row is complete. It then pulls elements until a row
			// overflows or the enumeration ends. Example with three elements where the second one
			// overflows: page one prints row one and part of row two and returns true; page two
			// prints the rest of row two and row three, finds no more elements, and returns false.
			bool needsAnotherPage = false ;
			if (RemainingRow != null)
			{
				pos.Y += RemainingRow.Print(e, pos , Spacing, out needsAnotherPage);
				if (!needsAnotherPage)
					RemainingRow = null ;
			}
			bool finished = false ;
			if (RemainingRow == null)
			{
				finished = !_elementEnumerator.MoveNext() ;
				while (!needsAnotherPage && ! finished)
				{
					// A null row means the element gets no line in this table; the enumeration
					// just moves on.
					Row row = MakeNextRow(e, (IElement)_elementEnumerator.Current, pos) ;
					if (row != null)
					{
						pos.Y += row.Print(e, pos, Spacing, out needsAnotherPage) ;
						if (needsAnotherPage)
						{
							RemainingRow = row ;
						}
						else
						{
							finished = !_elementEnumerator.MoveNext() ;				
						}
					}
					else
					{
						finished = !_elementEnumerator.MoveNext() ;				
					}
				}
			}
			if (RemainingRow == null )
			{
				if (finished)
				{
					return false ;		// kein weiteres drucken
				}
			}
			return true ;
		}
		#region Properties
		protected Row RemainingRow
		{
			get
			{
				return _remainingRow ;
			}
			set
			{
				_remainingRow = value ;
			}
		}

		private IEnumerator _elementEnumerator ;
		private Row _remainingRow ;
		#endregion
		#region Methods
		/// <summary>
		/// Collects the links where this element is at the input end. For each one it adds the
		/// source element's name and a localized yes or no for the inverted input point, each on
		/// its own CRLF line, so both strings line up line by line. listOfNegated is always reset
		/// first.
		/// </summary>
		protected string GetListOfInputs(IElement element, ref string listOfNegated)
		{
			string listOfInputs = "" ; 
			listOfNegated = "" ;
			foreach(ILink link in element.GetLinks())
			{
				if (link.GetOutElement() != element)
				{
					listOfInputs+= MakeNameForLinkList(link.GetOutElement()); 
					listOfInputs+= "\r\n"; 
					listOfNegated+= this.ToString(link.GetInPoint().Inverted) ;
					listOfNegated+= "\r\n" ;
				}
			}
			if (listOfInputs.Length > 0)
				listOfInputs.TrimEnd(' ') ;
			return listOfInputs ;
		}
		protected virtual string MakeNameForLinkList(LSGLLogicInterfaces.IElement element)
		{			
			return MelriVel.Naming.MakeNameFor(element) ;
		}
		/// <summary>
		/// Collects the names of the elements fed by this element, one per CRLF line. Only the
		/// first such link sets negated, from the inversion of its output point.
		/// </summary>
		protected string GetListOfOutputs(IElement element, ref string negated )
		{
			string listOfOutputs = "" ; 
			negated = "" ;
			foreach(ILink link in element.GetLinks())
			{
				if (link.GetInElement() != element)
				{
					listOfOutputs+= MakeNameForLinkList(link.GetInElement()); 
					listOfOutputs+= "\r\n";
					if (negated.Length == 0)
						negated = this.ToString(link.GetOutPoint().Inverted) ;
				}
			}
			if (listOfOutputs.Length > 0)
				listOfOutputs.TrimEnd(' ') ;
			return listOfOutputs ;
		}

		#region Accessing the element's type
		/// <summary>
		/// Gets the type string of the element.
		/// </summary>
		/// <param name="element"></param>
		/// <returns>the type string of the element</returns>
		protected string GetType(IElement element)
		{		
			// Chooses the display text by template type. Inputs and outputs use their edit
			// context's object type, value comparers use the representational name of their object
			// type, Gatter uses the localized gatter type, and the remaining listed types use
			// fixed localized names. Any other type gives an empty string.
			TemplateDefinitions.ElementTypes templateType = TemplateDefinitions.GetElementTypeFromTemplateId( element.TemplateId );
			IEditObjectContext context ;
			switch(templateType)
			{
			case TemplateDefinitions.ElementTypes.ElementTypeInput :
			case TemplateDefinitions.ElementTypes.ElementTypeOutput :
				context = EditObjectContext.Create(element) ;
				return context.ObjectType;
			case TemplateDefinitions.ElementTypes.ElementTypeValueComparer :

				return MelriVel.CommunicationObjectController.MakeRepresentationalName(
								new MelriVel.ObjectType(element).Type) ;
			case TemplateDefinitions.ElementTypes.ElementTypeGatter :
				return   TemplateDefinitions.GetLocalizedNameOfGatterType(
								TemplateDefinitions.GetGatterTypeFromTemplateId(element.TemplateId));
			case TemplateDefinitions.ElementTypes.ElementTypeGate :
				return TemplateDefinitions.LocalizedGateTemplateType;
			case TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight :
				return TemplateDefinitions.LocalizedStaircaseLightTemplateType ;
			case TemplateDefinitions.ElementTypes.ElementTypeTimer :
				return TemplateDefinitions.LocalizedTimerTemplateType;
			}
			return "" ;
		}
		#endregion

		/// <summary>
		/// Helper function that writes
		/// all the associations of a ContextObject in a String
		/// </summary>
		/// <param name="context">The context object to write associations for
		/// </param>
		/// <returns>The list of associations</returns>
		protected static string ListOfAssociations(IEditObjectContext context)
		{
			// Joins the association addresses with single spaces and trims the trailing one. The
			// result is empty when there are no associations.
			string listOfAssociations = "" ;
			foreach(MelriVel.CommunicationObjectController.Association associat in context.Associations)
			{
				listOfAssociations+= associat.Address ;
				listOfAssociations+= " " ;
			}
			if (listOfAssociations.Length >0)
				listOfAssociations = listOfAssociations.TrimEnd(' ') ;
			return listOfAssociations ;
		}
		#endregion
	}

}
