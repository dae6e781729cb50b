/*
 * Prints the table of timer elements with seven columns: name, inputs, outputs, negated, filter
 * type, switch-on delay and switch-off delay. MakeNextRow builds a row only for timer elements. It
 * reads the filter type from the element's parameter and both delays through a
 * TimerParameterEditorController. SwitchToNextHandler hands the PrintDocument on to a
 * StaircaseLightElementPrinter, which follows this table in the chain that the bidirectional gate
 * printer leads into.
 */
using LSGLLogicInterfaces;
using LogicTimeDefinitions;
using System.Drawing;
using System.Drawing.Printing;
using LSGLLogic;
using VallaVel;
using System.Xml;

namespace LSGLEditor.Print
{
	internal class TimerElementPrinter : ElementTablePrinter
	{

		public TimerElementPrinter( PrintDocument doc, InteropDalralioDom.IDevice device, ILayout layout, Font font ) : base( doc, device, layout, font )
		{
		}

		public override void delegate_print( object sender, PrintPageEventArgs e )
		{
			TemplatePrint( e );
		}

		protected override float PrintHeader( PrintPageEventArgs e, PointF pos )
		{
			return this.PrintTextLine( e, Resource.GetString( "txtTimerElementsHeader" ), pos );
		}

		protected override float PrintColumns( PrintPageEventArgs e, PointF pos )
		{
			// There are seven headings, and MakeNextRow adds seven cells in the same order with
			// the same width keys.
			Row row = new Row( this.PrintFont );
			row.AddCell( Resource.GetString( "txtLogicColumnName" ), this.ColumnWidth( "logicColumnNameWidth" ) );
			row.AddCell( Resource.GetString( "txtLogicColumnInput" ), this.ColumnWidth( "logicColumnInputWidth" ) );
			row.AddCell( Resource.GetString( "txtLogicColumnOutput" ), this.ColumnWidth( "logicColumnOutputWidth" ) );
			row.AddCell( Resource.GetString( "txtLogicColumnNegated" ), this.ColumnWidth( "logicColumnNegatedWidth" ) );
			row.AddCell( Resource.GetString( "txtGateColumnFilter" ), this.ColumnWidth( "gateColumnFilterWidth" ) );
			row.AddCell( Resource.GetString( "txtTimerColumnDelaySwitchOn" ), this.ColumnWidth( "timerColumnDelaySwitchOnWidth" ) );
			row.AddCell( Resource.GetString( "txtTimerColumnDelaySwitchOff" ), this.ColumnWidth( "timerColumnDelaySwitchOffWidth" ) );
			bool dummy;
			return row.Print( e, pos, this.Spacing, out dummy );
		}

		protected override Row MakeNextRow( PrintPageEventArgs e, IElement element, PointF pos )
		{
			if ( TemplateDefinitions.GetElementTypeFromTemplateId( element.TemplateId ) == TemplateDefinitions.ElementTypes.ElementTypeTimer )
			{
				Row row = new Row( this.PrintFont );
				row.AddCell( this.MakeNameForLinkList( element ), this.ColumnWidth( "logicColumnNameWidth" ) );

				string buffer = "";
				row.AddCell( GetListOfInputs( element, ref buffer ), this.ColumnWidth( "logicColumnInputWidth" ) );

				// The buffer is reset so the negated cell prints only what GetListOfOutputs wrote
				// into it, and whatever the inputs call left there is dropped.
				buffer = "";
				row.AddCell( GetListOfOutputs( element, ref buffer ), this.ColumnWidth( "logicColumnOutputWidth" ) );

				row.AddCell( buffer, this.ColumnWidth( "logicColumnNegatedWidth" ) );


				// The filter type is stored as integer text. XmlConvert.ToInt32 throws a
				// FormatException if the text is not an integer, and the enum cast accepts any
				// integer value.
				string filterType = element.GetParameter( ParameterDefinitions.TimerParameterNameFilterType() ).Value;
				ParameterDefinitions.FilterTypes type = (ParameterDefinitions.FilterTypes)XmlConvert.ToInt32( filterType );
				string localizedFilterName = ParameterDefinitions.GetLocalizedNameOfFilterType( type );
				row.AddCell( localizedFilterName, this.ColumnWidth( "gateColumnFilterWidth" ) );

				// The controller is built for this element and supplies each delay as hours,
				// minutes and seconds through ref arguments.
				TimerParameterEditorController controller = new TimerParameterEditorController( element );
				int hours = 0;
				int minutes = 0;
				int seconds = 0;
				controller.GetDelayOnValues( ref hours, ref minutes, ref seconds );
				// Printed as hh:mm:ss with at least two digits per part, so 0 h 1 min 30 s gives
				// 00:01:30.
				row.AddCell( hours.ToString( "d2" ) + ":" + minutes.ToString( "d2" ) + ":" + seconds.ToString( "d2" ), this.ColumnWidth( "timerColumnDelaySwitchOnWidth" ) );

				// Reset before the second call so the switch-off delay does not start from the
				// switch-on numbers.
				hours = 0;
				minutes = 0;
				seconds = 0;
				controller.GetDelayOffValues( ref hours, ref minutes, ref seconds );
				row.AddCell( hours.ToString( "d2" ) + ":" + minutes.ToString( "d2" ) + ":" + seconds.ToString( "d2" ), this.ColumnWidth( "timerColumnDelaySwitchOffWidth" ) );
			
				return row;
			}
			return null;
		}

		protected override bool SwitchToNextHandler()
		{
			this.Document.PrintPage -= new PrintPageEventHandler( this.delegate_print );

			// The same device, layout and font are passed on so the next table is laid out like
			// this one.
			StaircaseLightElementPrinter printer = new StaircaseLightElementPrinter( this.Document, this.Device, this.Layout, this.PrintFont );
			this.Document.PrintPage += new PrintPageEventHandler( printer.delegate_print );
			return true;
		}

	}
}
