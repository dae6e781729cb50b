/*
 * Prints the table of value comparers and ends the chain of table printers. Each comparer row
 * shows its numbered name, its type, and the comparison operator from a ValueComparerController.
 * It also shows its inputs and outputs, each followed by a negated cell taken from the buffer that
 * the list call fills. SwitchToNextHandler only detaches this printer, attaches no successor and
 * returns false.
 */
using LSGLLogicInterfaces;
using LogicTimeDefinitions;
using System.Drawing;
using System.Drawing.Printing;
using LSGLLogic;
using VallaVel;
using ApplicationController;

namespace LSGLEditor.Print
{
	internal class ValueComparerPrinter : ElementTablePrinter
	{

		public ValueComparerPrinter( PrintDocument doc, InteropDalralioDom.IDevice device, ILayout layout, Font font ) : base( doc, device, layout, font )
		{
		}

		public override void delegate_print( object sender, PrintPageEventArgs e )
		{
			TemplatePrint( e );
		}

		protected override float PrintHeader( PrintPageEventArgs e, PointF pos )
		{
			return this.PrintTextLine( e, Resource.GetString( "txtValueComparerGates" ), pos );
		}

		protected override float PrintColumns( PrintPageEventArgs e, PointF pos )
		{
			Row row = new Row( this.PrintFont );
			row.AddCell( Resource.GetString( "txtLogicColumnName" ), this.ColumnWidth( "logicColumnNameWidth" ) );
			// The operator column reuses the type width key. The negated heading appears twice,
			// once after the input column and once after the output column, matching the cells
			// MakeNextRow adds.
			row.AddCell( Resource.GetString( "txtLogicColumnType" ), this.ColumnWidth( "logicColumnTypeWidth" ) );
			row.AddCell( Resource.GetString( "txtOperatorColumnType" ), this.ColumnWidth( "logicColumnTypeWidth" ) );
			row.AddCell( Resource.GetString( "txtLogicColumnInput" ), this.ColumnWidth( "logicColumnInputWidth" ) );
			row.AddCell( Resource.GetString( "txtLogicColumnNegated" ), this.ColumnWidth( "logicColumnNegatedWidth" ) );
			row.AddCell( Resource.GetString( "txtLogicColumnOutput" ), this.ColumnWidth( "logicColumnOutputWidth" ) );
			row.AddCell( Resource.GetString( "txtLogicColumnNegated" ), this.ColumnWidth( "logicColumnNegatedWidth" ) );
			bool dummy;
			return row.Print( e, pos, this.Spacing, out dummy );
		}

		protected override Row MakeNextRow( PrintPageEventArgs e, IElement element, PointF pos )
		{
			if ( TemplateDefinitions.GetElementTypeFromTemplateId( element.TemplateId ) == TemplateDefinitions.ElementTypes.ElementTypeValueComparer )
			{
				Row row = new Row( this.PrintFont );
				// Unlike the other tables, this one builds the name with
				// MelriVel.Naming.MakeNameWithNumber rather than MakeNameForLinkList.
				row.AddCell( MelriVel.Naming.MakeNameWithNumber( element ), this.ColumnWidth( "logicColumnNameWidth" ) );
				row.AddCell( this.GetType( element ), this.ColumnWidth( "logicColumnTypeWidth" ) );
				row.AddCell( new ValueComparerController( element ).Operator, this.ColumnWidth( "logicColumnTypeWidth" ) );

				string buffer = "";
				row.AddCell( GetListOfInputs( element, ref buffer ), this.ColumnWidth( "logicColumnInputWidth" ) );
				// Each negated cell prints the buffer filled by the list call just before it, so
				// the buffer is reset between the input pair and the output pair.
				row.AddCell( buffer, this.ColumnWidth( "logicColumnNegatedWidth" ) );
				
				buffer = "";
				row.AddCell( GetListOfOutputs( element, ref buffer ), this.ColumnWidth( "logicColumnOutputWidth" ) );
				row.AddCell( buffer, this.ColumnWidth( "logicColumnNegatedWidth" ) );
				return row;
			}
			return null;
		}

		protected override bool SwitchToNextHandler()
		{
			this.Document.PrintPage -= new PrintPageEventHandler( this.delegate_print );
			// Returning false with no new handler attached marks the end of the chain.
			return false;
		}

	}
}
