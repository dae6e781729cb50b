/*
 * Prints the table of bidirectional gates as one stage in a chain of PrintPage handlers.
 * PrintHeader and PrintColumns write the title and the six column headings. MakeNextRow builds a
 * row for each bidirectional gate, adding its cells in the same order as those headings, and
 * returns null for other element types. SwitchToNextHandler detaches this printer from the
 * PrintDocument and attaches a TimerElementPrinter built with the same document, device, layout
 * and font, so the following pages come from the timer table.
 */
using LSGLLogicInterfaces;
using LogicTimeDefinitions;
using System.Drawing;
using System.Drawing.Printing;
using LSGLLogic;
using System.Collections;
using VallaVel;
using static MelriVel.CommunicationObjectController;

namespace LSGLEditor.Print
{
	internal class BigateElementPrinter : ElementTablePrinter
	{

		public BigateElementPrinter( PrintDocument doc, InteropDalralioDom.IDevice device, ILayout layout, Font font ) : base( doc, device, layout, font )
		{
		}

		/// <summary>
		/// Hooked to PrintDocument.PrintPage, it hands each page to the inherited TemplatePrint.
		/// </summary>
		public override void delegate_print( object sender, PrintPageEventArgs e )
		{
			TemplatePrint( e );
		}

		protected override float PrintHeader( PrintPageEventArgs e, PointF pos )
		{
			return this.PrintTextLine( e, Resource.GetString( "txtBigatesHeader" ), pos );
		}

		protected override float PrintColumns( PrintPageEventArgs e, PointF pos )
		{
			// Cell order here fixes the column order: name, type, input, output, control input,
			// negated. MakeNextRow adds its cells in the same order with the same width keys.
			Row row = new Row( this.PrintFont );
			row.AddCell( Resource.GetString( "txtLogicColumnName" ), this.ColumnWidth( "logicColumnNameWidth" ) );
			row.AddCell( Resource.GetString( "txtLogicColumnType" ), this.ColumnWidth( "logicColumnTypeWidth" ) );
			row.AddCell( Resource.GetString( "txtLogicColumnInput" ), this.ColumnWidth( "logicColumnInputWidth" ) );
			row.AddCell( Resource.GetString( "txtLogicColumnOutput" ), this.ColumnWidth( "logicColumnOutputWidth" ) );
			row.AddCell( Resource.GetString( "txtGateColumnControlinput" ), this.ColumnWidth( "gateColumnControlinputWidth" ) );
			row.AddCell( Resource.GetString( "txtLogicColumnNegated" ), this.ColumnWidth( "logicColumnNegatedWidth" ) );
			bool dummy;
			return row.Print( e, pos, this.Spacing, out dummy );
		}

		protected override Row MakeNextRow( PrintPageEventArgs e, IElement element, PointF pos )
		{
			// Only bidirectional gates get a row, and null is returned for any other element.
			if ( TemplateDefinitions.GetElementTypeFromTemplateId( element.TemplateId ) == TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate )
			{
				Row row = new Row( this.PrintFont );
				row.AddCell( this.MakeNameForLinkList( element ), this.ColumnWidth( "logicColumnNameWidth" ) );
				IElementPoint inpoint = element.GetInPoint( TemplateDefinitions.GatterInPointName );
				// The type and input cells both come from the gate's data input, and with no link
				// both show "-".
				if ( inpoint.IsLinked() )
				{ // it is linked, I expect there is only one link
					// The search starts from this gate with an empty queue. The type cell then
					// shows the found element's object type from its edit context, or "-" if none
					// is found.
					IElement sendingElement = GateElementPrinter.SearchForAnyInputElementLinkedTo( new Queue(), element );
					if ( sendingElement != null )
					{ //for insurance
						IEditObjectContext context = EditObjectContext.Create( sendingElement );
						row.AddCell( context.ObjectType, this.ColumnWidth( "logicColumnTypeWidth" ) );
					}
					else
						row.AddCell( "-", this.ColumnWidth( "logicColumnTypeWidth" ) );

					// Only the first link is used, and the input cell names the element that
					// link's GetOutElement returns.
					IElement next = GetFirstOne( inpoint.Links ).GetOutElement();
					row.AddCell( this.MakeNameForLinkList( next ), this.ColumnWidth( "logicColumnInputWidth" ) );
				}
				else
				{
					row.AddCell( "-", this.ColumnWidth( "logicColumnTypeWidth" ) );
					row.AddCell( "-", this.ColumnWidth( "logicColumnInputWidth" ) );
				}

				string buffer = "";
				// The buffer passed by ref is not printed in this table, because the negated
				// column shows the control input's inverted flag instead.
				row.AddCell( GetListOfOutputs( element, ref buffer ), this.ColumnWidth( "logicColumnOutputWidth" ) );

				IElementPoint controlInpoint = element.GetInPoint( TemplateDefinitions.GateControlInPointName );
				// The control input is handled like the data input: the name of the first link's
				// element, or "-" when it is unlinked.
				if ( controlInpoint.IsLinked() )
				{ // it is linked, I expect there is only one link
					IElement next = GetFirstOne( controlInpoint.Links ).GetOutElement();
					row.AddCell( this.MakeNameForLinkList( next ), this.ColumnWidth( "gateColumnControlinputWidth" ) );
				}
				else
					row.AddCell( "-", this.ColumnWidth( "gateColumnControlinputWidth" ) );

				// Inverted is read from the control input whether or not it is linked.
				row.AddCell( ToString( controlInpoint.Inverted ), this.ColumnWidth( "logicColumnNegatedWidth" ) );
			
				return row;
			}
			return null;
		}

		protected override bool SwitchToNextHandler()
		{
			// Removing through a new delegate works because delegates for the same instance and
			// method compare equal. Without this step, later pages would reach this printer as
			// well as the timer printer.
			this.Document.PrintPage -= new PrintPageEventHandler( this.delegate_print );

			TimerElementPrinter printer = new TimerElementPrinter( this.Document, this.Device, this.Layout, this.PrintFont );
			this.Document.PrintPage += new PrintPageEventHandler( printer.delegate_print );
			// Returns true after attaching a successor, while the value comparer printer at the
			// end of the chain returns false and attaches none.
			return true;
		}

		/// <summary>
		/// Returns the first link the enumeration yields, or null when the collection is empty.
		/// Callers here check IsLinked first.
		/// </summary>
		protected ILink GetFirstOne( ICollection links )
		{
			IEnumerator enumerator = links.GetEnumerator();
			enumerator.Reset();
			if ( enumerator.MoveNext() )
				return (ILink)enumerator.Current;
			return null;
		}

	}
}
