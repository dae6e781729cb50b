/*
 * Prints the table of staircase-light elements with three columns: name, in/out and auto-reset
 * time. Rows are built only for staircase-light elements. The auto-reset time is read through a
 * StaircaseLightParameterEditorController for the element and printed as hh:mm:ss.
 * SwitchToNextHandler then replaces this printer on the PrintDocument with a ValueComparerPrinter,
 * so the value comparer table comes next.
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
	internal class StaircaseLightElementPrinter : ElementTablePrinter
	{

		public StaircaseLightElementPrinter( PrintDocument doc, InteropDalralioDom.IDevice device, ILayout layout, Font font ) : base( doc, device, layout, font )
		{
		}

		public override void delegate_print( object sender, PrintPageEventArgs e )
		{
			TemplatePrint( e );
		}

		protected override float PrintHeader( PrintPageEventArgs e, PointF pos )
		{
			return this.PrintTextLine( e, Resource.GetString( "txtStaircaseLightElementsHeader" ), pos );
		}

		protected override float PrintColumns( PrintPageEventArgs e, PointF pos )
		{
			Row row = new Row( this.PrintFont );
			row.AddCell( Resource.GetString( "txtLogicColumnName" ), this.ColumnWidth( "logicColumnNameWidth" ) );
			// Header order matches the cells MakeNextRow adds, and the in/out column is filled
			// from the element's inputs only.
			row.AddCell( Resource.GetString( "txtStaircaseLightColumnInOut" ), this.ColumnWidth( "staircaseLightColumnInOutWidth" ) );
			row.AddCell( Resource.GetString( "txtStaircaseLightColumnAutoreset" ), this.ColumnWidth( "staircaseLightColumnAutoresetWidth" ) );
			bool dummy;
			return row.Print( e, pos, this.Spacing, out dummy );
		}

		protected override Row MakeNextRow( PrintPageEventArgs e, IElement element, PointF pos )
		{
			if ( TemplateDefinitions.GetElementTypeFromTemplateId( element.TemplateId ) == TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight )
			{
				Row row = new Row( this.PrintFont );
				row.AddCell( this.MakeNameForLinkList( element ), this.ColumnWidth( "logicColumnNameWidth" ) );

				string buffer = "";
				// Only GetListOfInputs feeds the in/out cell, and the buffer it receives by ref is
				// not printed.
				row.AddCell( GetListOfInputs( element, ref buffer ), this.ColumnWidth( "staircaseLightColumnInOutWidth" ) );

				StaircaseLightParameterEditorController controller = new StaircaseLightParameterEditorController( element );
				// Because the values start at zero, any part the controller does not set prints as
				// 00.
				int hours = 0;
				int minutes = 0;
				int seconds = 0;
				controller.GetAutoReset( ref hours, ref minutes, ref seconds );
				// "d2" pads to at least two digits, so 1 h 5 min 0 s prints as 01:05:00, while 125
				// hours still prints as 125.
				row.AddCell( hours.ToString( "d2" ) + ":" + minutes.ToString( "d2" ) + ":" + seconds.ToString( "d2" ), this.ColumnWidth( "staircaseLightColumnAutoresetWidth" ) );
			
				return row;
			}
			return null;
		}

		protected override bool SwitchToNextHandler()
		{
			// This printer is detached before the value comparer printer is attached, so each page
			// is handled by one table printer only.
			this.Document.PrintPage -= new PrintPageEventHandler( this.delegate_print );

			ValueComparerPrinter printer = new ValueComparerPrinter( this.Document, this.Device, this.Layout, this.PrintFont );
			this.Document.PrintPage += new PrintPageEventHandler( printer.delegate_print );
			return true;
		}

	}
}
