using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace LSGLEditor.Print
{
	/// <summary>
	/// Holds the font and page settings used for printing.
	/// </summary>
	public class PageLayout
	{
		/// <summary>
		/// Sole Instance
		/// </summary>
		private static PageLayout s_soleInstance = null;

		/// <summary>
		/// Default print font until the user picks another in ShowFontDialog.
		/// </summary>
		private System.Drawing.Font _font = new Font("Arial", 8.0f) ;
		/// <summary>
		/// Holds the page and printer settings shared by every print job.
		/// ConfigureDocumentFromLayout copies them out.
		/// </summary>
		PrintDocument _printDocument = new PrintDocument() ;

		protected PageLayout()
		{
		}

		/// <summary>
		/// Returns true if no printer is installed
		/// </summary>
		public bool NoPrinterInstalled
		{
			get
			{
				// Get the installed printers
				PrinterSettings.StringCollection installedPrinters = PrinterSettings.InstalledPrinters;
				return installedPrinters.Count == 0 ;
			}
		}


		/// <summary>
		/// Shows the font dialog to select the font for printing a device
		/// </summary>
		public void ShowFontDialog()
		{
			FontDialog fntDialog = new FontDialog() ;
			fntDialog.FontMustExist = true ;
			fntDialog.Font = this.Font ;
			if (fntDialog.ShowDialog() == DialogResult.OK )
			{
				_font = fntDialog.Font ;
			}
		}
		/// <summary>
		/// The font used for printing device documentation.
		/// </summary>
		public Font Font
		{
			get
			{
				return _font ;
			}
		}

		/// <summary>
		/// Shows the page layout dialog that gives the margins for printing a device
		/// </summary>
		public void ShowPageLayoutDialog()
		{
			PageSetupDialog pgsDialog = new PageSetupDialog();
			pgsDialog.Document = this.PrintDocument ;
			// The dialog itself converts margins shown in millimetres back to hundredths of an inch.
			pgsDialog.EnableMetric = true ;
			pgsDialog.ShowDialog() ;
		}
		/// <summary>
		/// Copies the page and printer settings into the given document.
		/// </summary>
		public void ConfigureDocumentFromLayout(PrintDocument toBeConfigured)
		{
			// Clones are assigned, so a job can change its own settings without touching the
			// shared layout.
			toBeConfigured.DefaultPageSettings = (PageSettings)PrintDocument.DefaultPageSettings.Clone();
			toBeConfigured.PrinterSettings = (PrinterSettings)PrintDocument.PrinterSettings.Clone();
		}
		protected PrintDocument PrintDocument
		{
			get
			{
				return _printDocument ;
			}
		}

		/// <summary>
		/// Get Sole Instance
		/// </summary>
		public static PageLayout SoleInstance
		{
			get
			{
				// Lazy creation with no locking. It expects to be called from the UI thread only.
				if (s_soleInstance == null)
				{
					s_soleInstance = new PageLayout();
				}
				return s_soleInstance;
			}

		}

	}
}
