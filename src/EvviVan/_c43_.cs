/*
 * Runs a print dialog that shows a live preview of one page. The user can choose the printer,
 * copies, scale, margins and which project items to print. RenderPreview makes the preview by
 * calling the parent form's print handlers (_fbfc_ once, then _fbf3_ for each page) against a
 * bitmap Graphics. It frames the result on a gray sheet and caches it by page index. Settings
 * handlers clear that cache and set NeedsRepaint, which arms a 10 ms timer whose tick renders
 * again. Printer geometry is read from clones of Document.DefaultPageSettings and cached by
 * printer name, paper RawKind and orientation. Document must be assigned before the form loads.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using GalriVia;
using System.Linq;
using System.Runtime;
using System.Threading;

#endregion
namespace EvviVan
{
	public class _c43_ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Page grid picked by the layout toolbar buttons; OnFormLoad reads it only to decide which
		/// button shows as checked.
		/// </summary>
		int Rows = 1;
		int Columns = 1;
		bool zoomToFit = true;
		/// <summary>
		/// Each zoom-in or zoom-out click multiplies or divides this by √2, so two clicks double or
		/// halve it.
		/// </summary>
		double Zoom = 1.0;
		/// <summary>
		/// Maps a zero-based page index (int) to a PageCacheEntry. ClearPageCache disposes the
		/// bitmaps it holds before emptying it.
		/// </summary>
		Hashtable pageCache = new Hashtable();
		/// <summary>
		/// When false, GetHardMargin returns a fixed 25 by 25 and _ff58_ returns the paper size
		/// less 50 in each direction, ignoring the driver's values.
		/// </summary>
		bool useHardMargins = true;
		/// <summary>
		/// A value of -1 means nothing is cached yet. It never equals a real RawKind, so the first
		/// call to GetMargins, _ff58_ or _ff57_ always reads from the document.
		/// </summary>
		int marginsRawKind = -1;
		int paperSizeRawKind = -1;
		int printableAreaRawKind = -1;
  /// <summary>
  /// When false, OnFormLoad clears and disables the fit-to-paper checkbox.
  /// </summary>
  public bool _ff4d_ = true;
		/// <summary>
		/// Lazy caches for Landscape and RawKind, where -1 means unread. The PrinterName setter
		/// resets both so the next read picks up the new printer's settings.
		/// </summary>
		int landscapeState = -1;
		int rawKindState =  -1;
		
		bool needsRepaint = false;
		/// <summary>
		/// The setter stops the timer, stores the flag and, when true, restarts the timer and
		/// blanks the picture box. Several changes within 10 ms therefore collapse into one render
		/// on the next tick. Before OnFormLoad creates the timer, only the flag changes.
		/// </summary>
		private bool NeedsRepaint
		{
			
			get {	return needsRepaint; }
			set 
			{
				if (repaintTimer != null) repaintTimer.Stop();
				needsRepaint = value;
				if (value && repaintTimer != null)
				{	
					repaintTimer.Start(); 
					pictureBox1.Image = (Image) null;
				}
			}
		}

		/// <summary>
		/// Margin values in mm as CheckMarginsChanged last saw them. A repaint is requested only
		/// when a field differs from these.
		/// </summary>
		int old_left;
		int old_top;
		int old_right;
		int old_bottom;

		/// <summary>
		/// Gaps between the form size and the sizes of the preview, file list and file group,
		/// measured at load. OnFormResize keeps these gaps constant.
		/// </summary>
		int size_diff_x;
		int size_diff_y;
		int size_diff_y2;
		int size_diff_y3;
		
		
		/// <summary>
		/// Supplies the scale (_fbe7_), the fit-to-paper flag (_fbe8_) and the print handlers that
		/// RenderPreview drives.
		/// </summary>
		_c2d_ parentForm;
		GalriVia._ce9_ prj;
		GalriVia._c5f_ circ;
		bool grayscalePreview;
		/// <summary>
		/// Zero-based index of the previewed page. RenderPreview clamps it to pageCount - 1.
		/// </summary>
		int currentPage;
		/// <summary>
		/// While true, the margin and scale ValueChanged handlers return at once, so values written
		/// by code do not clear the cache or trigger a render.
		/// </summary>
		bool updating = false;
		int pageCount;
		System.Windows.Forms.Timer repaintTimer = null;
		
		string marginsPrinter;
		/// <summary>
		/// Margins in hundredths of an inch, the unit of PageSettings.Margins.
		/// </summary>
		private struct PageMargins
		{
			public PageMargins(int l, int t, int r, int b)
			{
				Left =l; Top = t; Right = r; Bottom = b;
			}
			
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
			
		};
		PageMargins margins;
		string paperSizePrinter;
		Size paper_size;
		string printableAreaPrinter;
		bool printableAreaLandscape;
		bool paperSizeLandscape;
		bool hardMarginLandscape;
		RectangleF printable_area;
		string hardMarginPrinter;
		PointF hard_margin;
		string resolutionPrinter;
		PointF printer_resolution;
		/// <summary>
		/// Holds the clone made by the most recent geometry getter. RenderPreview reads its
		/// Landscape flag and passes it to PrintPageEventArgs, so one of those getters must run
		/// first.
		/// </summary>
		System.Drawing.Printing.PageSettings pageSettings;
		public System.Drawing.Printing.PrintDocument Document;
		private string printerName;
		private IContainer components;
		public  Button ButtonCancel;
		public  Button ButtonOK;
		private GroupBox groupBoxFiles;
		private CheckedListBox checkedListBoxFiles;
		private GroupBox groupBoxPrinter;
		private ComboBox comboBoxPrinter;
		private Button buttonProperties;
		private Button buttonInvertSelection;
		private Button buttonSelectAll;
		private GroupBox groupBoxScale;
		private NumericUpDown numericScale;
		private GroupBox groupBoxCopies;
		private NumericUpDown numericCopies;
		private CheckBox checkBoxCollate;
		private Label labelCopies;
		private GroupBox groupBoxMargins;
		private Label label3;
		private Label labelLeftMargin;
		private NumericUpDown numericTop;
		private NumericUpDown numericLeft;
		private CheckBox checkBoxPrintToFile;
		private Button buttonFirst;
		private Button buttonPrev;
		private Button buttonNext;
		private Button buttonLast;
		private PageSetupDialog pageSetupDialog;
		private PrintDialog printDialog;
		private Label labelBottomMargin;
		private Label labelRightMargin;
		private NumericUpDown numericBottom;
		private NumericUpDown numericRight;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButton2pages;
		private ToolStripButton toolStripButton1page;
		private ToolStripButton toolStripButton4pages;
		private ToolStripButton toolStripButton9pages;
		private ToolStripButton toolStripButton6pages;
		private ToolStripButton toolStripButton5;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripButton7;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton toolStripButton1;
		private PictureBox pictureBox1;
		private CheckBox checkBoxFitToPaper;
		private Label labelPercent;
		private Label labelMm4;
		private Label labelMm3;
		private Label labelMm2;
		private Label labelMm1;
		private Label labelCurrentPage;
		private ComboBox comboBoxPage;
		private Label labelPageCount;
		public CheckBox _ff96_;
		public Button _f24_;

		/// <summary>
		/// Keeps the parent, project and circuit for later use. When circuit is null, OnFormLoad
		/// forces project-file printing.
		/// </summary>
		public 
		   _c43_(_c2d_ parent, GalriVia._ce9_ project, GalriVia._c5f_ circuit)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			GalriVia._c81_._fdd0_(this);

			parentForm = parent;
			prj = project;
			circ = circuit;
		}

		/// <summary>
		/// One cached preview: the finished bitmap and the parent's scale reported while that page
		/// was drawn.
		/// </summary>
		private struct PageCacheEntry
		{
			public double Scale;
			public Bitmap Image;
		};

		public struct _s5_
		{
			public _c8_ _fa9d_;
			public GalriVia._c5f_ _fa9e_;
			public ArrayList _f10_;
		};

		/// <summary>
		/// Fills every control from Document and the parent form, does a first synchronous render,
		/// and only then creates the repaint timer.
		/// </summary>
		void OnFormLoad(object sender, EventArgs e)
		{
			
			
			toolStrip1.Visible = false;
			
			// Guards the margin and scale handlers, which fire as their controls are filled below.
			updating = true;
			
			numericCopies.Value = Document.PrinterSettings.Copies;
			if (Document.PrinterSettings.Copies < 2)
				checkBoxCollate.Checked = checkBoxCollate.Enabled = false;

			// Taken before any resize, so OnFormResize can keep these gaps fixed.
			size_diff_x = Width - pictureBox1.Width;
			size_diff_y = Height - pictureBox1.Height;
			size_diff_y2 = Height - checkedListBoxFiles.Height;
			size_diff_y3 = Height - groupBoxFiles.Height;
			
			toolStripButton1page.Checked = Columns ==  1 && Rows == 1;
			toolStripButton2pages.Checked = Columns ==  2	&& Rows == 1;
			toolStripButton4pages.Checked = Columns ==  2	&& Rows == 2;
			toolStripButton6pages.Checked = Columns ==  3	&& Rows == 2;
			toolStripButton9pages.Checked = Columns ==  3	&& Rows == 3;
			
			FillPrinterList();
			
			checkBoxPrintToFile.Checked = Document.PrinterSettings.PrintToFile;
			
			// Lists each project item whose _f1194_ is false, checked when it is already in the
			// selection list _f1bf7_. That list is created first if missing, sized to the
			// project's item count.
			if (prj != null && prj._f1bf4_ != null)
			{
				if (prj._f1bf7_ == null)
					prj._f1bf7_ = new ArrayList(prj._f1bf4_._f1bbb_.Count);

				foreach (GalriVia._c5f_ c in prj._f1bf4_)
					if (!c._f1194_)
                        checkedListBoxFiles.Items.Add(c, prj._f1bf7_ != null && prj._f1bf7_.Contains(c));
			}
			else
				_ff96_.Enabled = false;

			// Without a circuit the document takes the project's name and project printing is
			// forced on and locked.
			if (circ != null)
			{
				Document.DocumentName = circ.description;
				Document.DefaultPageSettings.Landscape = circ._ff4c_._f1501_;
			}
			else
			{
				Document.DocumentName = prj._f1bf4_.text;
				_ff96_.Checked = true;
				_ff96_.Enabled = false;
			}

			checkedListBoxFiles.Enabled = _ff96_.Checked;
			buttonInvertSelection.Enabled = _ff96_.Checked;
			buttonSelectAll.Enabled = _ff96_.Checked;

			// Scale is shown as a percentage, so 1.25 becomes 125.
			numericScale.Value = (int) Math.Round(parentForm._fbe7_ * 100);
			if (!_ff4d_)
			{
				checkBoxFitToPaper.Checked = false;
				checkBoxFitToPaper.Enabled = false;
			}
			else
			{
				checkBoxFitToPaper.Enabled = true;	
				checkBoxFitToPaper.Checked = parentForm._fbe8_;
			}
			
			numericScale.Enabled = !checkBoxFitToPaper.Checked;
		
			buttonFirst.Enabled = buttonPrev.Enabled = false;
			
			// Converts hundredths of an inch to mm: 100 × 2.54 / 10 = 25.4, shown as 25.
			numericLeft.Value = (int) Math.Round(GetMargins().Left * 2.54/10, 0);
			numericTop.Value = (int) Math.Round(GetMargins().Top * 2.54/10, 0);
			numericRight.Value = (int) Math.Round(GetMargins().Right * 2.54/10, 0);
			numericBottom.Value = (int) Math.Round(GetMargins().Bottom * 2.54/10, 0);
			
			// Baseline for CheckMarginsChanged, so filling the fields does not count as a user
			// change.
			old_left = (int) numericLeft.Value;
			old_top = (int) numericTop.Value;
			old_right = (int) numericRight.Value;
			old_bottom = (int) numericBottom.Value;

			// The timer does not exist yet, so this first render runs directly.
			pictureBox1.Image = (Image) RenderPreview(null);
			UpdateNavigationButtons();
		
			// Created but not started; the next NeedsRepaint = true starts it.
			repaintTimer = new System.Windows.Forms.Timer();
			repaintTimer.Tick += new System.EventHandler(this._f63_);
			repaintTimer.Interval = 10;

			updating = false;
		}

		/// <summary>
		/// Timer tick: renders once if a repaint is pending. Clearing the flag first stops the
		/// timer so it does not fire again during the render.
		/// </summary>
		public void _f63_(Object state, EventArgs EventArgs)
		{
			if (NeedsRepaint)
			{
				NeedsRepaint = false;
				pictureBox1.Image = (Image) RenderPreview(null);
				UpdateNavigationButtons();
			}
		}
		
		/// <summary>
		/// Enables First/Prev only above page 0 and Next/Last only below the last page. Setting the
		/// page combo's index raises comboBoxPage_SelectedIndexChanged, and any exception from an
		/// index outside the list is ignored.
		/// </summary>
		private void UpdateNavigationButtons()
		{
			if (currentPage> 0)
			{buttonPrev.Enabled = true;buttonFirst.Enabled = true;}
			else
			{buttonPrev.Enabled = false;buttonFirst.Enabled = false;}
			
			if (currentPage< pageCount -1)
			{buttonNext.Enabled = true;buttonLast.Enabled = true;}
			else
			{buttonNext.Enabled = false;buttonLast.Enabled = false;}
			
			try
			{
				if (comboBoxPage.Items.Count > 0)
					comboBoxPage.SelectedIndex = currentPage;
			}
			catch {}
		}

		void ClearPageCache()
		{
			
			foreach(int I in pageCache.Keys)
			{
				PageCacheEntry S = (PageCacheEntry)pageCache[I];
				if (S.Image != null)
					S.Image.Dispose();
			}
			pageCache.Clear();
		}
		
		/// <summary>
		/// Read lazily from the document. Setting it invalidates the cached orientation and paper
		/// kind.
		/// </summary>
		private string PrinterName {
			get {
				if (printerName == null)
					printerName = Document.PrinterSettings.PrinterName;
				return printerName;
			}
			set {
				printerName = value;
				landscapeState = rawKindState = -1;
			}
		}
			
		/// <summary>
		/// landscapeState stores 1 for landscape and 0 for portrait, read once until the printer
		/// changes.
		/// </summary>
		private bool Landscape {
			get {
				if (landscapeState < 0)
					landscapeState = Document.DefaultPageSettings.Landscape ? 1 : 0;
				return landscapeState > 0;
			}
		}
			
		private int RawKind {
			get {
				if (rawKindState < 0)
					rawKindState = Document.DefaultPageSettings.PaperSize.RawKind;
				return rawKindState;
			}
		}
		
		/// <summary>
		/// Hard margins in hundredths of an inch, cached until the printer or orientation changes.
		/// </summary>
		PointF GetHardMargin()
		{
			if (useHardMargins == false)
				return new PointF( 25, 25);
			
			if (PrinterName != hardMarginPrinter || Landscape != hardMarginLandscape)
			{
				hardMarginPrinter = PrinterName;
				hardMarginLandscape = Landscape;
				pageSettings =(System.Drawing.Printing.PageSettings) Document.DefaultPageSettings.Clone();
				hard_margin = new PointF(pageSettings.HardMarginX, pageSettings.HardMarginY);
			}
			return hard_margin;
		}
		/// <summary>
		/// When one axis reports less than 1 dpi it takes the other axis's value, so X = 0 and Y =
		/// 300 gives 300 × 300. If both are below 1, 600 × 600 is used.
		/// </summary>
		PointF GetPrinterResolution()
		{
			if (PrinterName != resolutionPrinter)
			{
				resolutionPrinter = PrinterName;
				pageSettings =(System.Drawing.Printing.PageSettings) Document.DefaultPageSettings.Clone();
				printer_resolution = new PointF(pageSettings.PrinterResolution.X,pageSettings.PrinterResolution.Y);
				if (printer_resolution.X < 1)
					printer_resolution.X = printer_resolution.Y;
				if (printer_resolution.Y < 1)
					printer_resolution.Y = printer_resolution.X;
                if (printer_resolution.X < 1 || printer_resolution.Y < 1)
                    printer_resolution.X = printer_resolution.Y = 600;
			}
			return printer_resolution;
		}

		/// <summary>
		/// Paper size in hundredths of an inch as PaperSize reports it. RenderPreview swaps width
		/// and height itself for landscape.
		/// </summary>
		public Size _ff57_()
		{
			if (PrinterName != paperSizePrinter || RawKind != paperSizeRawKind || Landscape != paperSizeLandscape )
			{
				paperSizePrinter = PrinterName;
				pageSettings =(System.Drawing.Printing.PageSettings) Document.DefaultPageSettings.Clone();
				paperSizeRawKind = pageSettings.PaperSize.RawKind;
				paperSizeLandscape = Landscape;
				paper_size = new Size(pageSettings.PaperSize.Width,pageSettings.PaperSize.Height);
			}
			return paper_size;
		}
		/// <summary>
		/// Falls back to paper minus twice the hard margin when the driver's width is more than an
		/// inch away from that. For example, paper 850, margin 25 and a reported width of 600 gives
		/// 850 − 50 − 600 = 200 &gt; 100, so 800 × (height − 50) is used.
		/// </summary>
		public RectangleF _ff58_()
		{
			if (useHardMargins == false)
				return new RectangleF(0,0,_ff57_().Width - 50, _ff57_().Height - 50);
			if (PrinterName != printableAreaPrinter || RawKind != printableAreaRawKind || Landscape != printableAreaLandscape )
			{
				printableAreaPrinter = PrinterName;
				pageSettings =(System.Drawing.Printing.PageSettings) Document.DefaultPageSettings.Clone();
				printableAreaRawKind = pageSettings.PaperSize.RawKind;
				printableAreaLandscape = Landscape;
				printable_area = new RectangleF(0,0,pageSettings.PrintableArea.Width,pageSettings.PrintableArea.Height);
				if (Math.Abs(_ff57_().Width - 2 * GetHardMargin().X - printable_area.Width) > 100)
					printable_area = new RectangleF(0,0,_ff57_().Width - 2 * GetHardMargin().X,_ff57_().Height - 2 * GetHardMargin().Y );
			}
			return printable_area;
		}
		
		/// <summary>
		/// Keyed on printer and paper kind only. numericMargin_ValueChanged writes into the cached
		/// struct directly, and buttonProperties_Click sets marginsRawKind = -1 to force a reread.
		/// </summary>
		private PageMargins GetMargins()
		{
			if (PrinterName != marginsPrinter || RawKind != marginsRawKind )
			{
				marginsPrinter = PrinterName;
				pageSettings =(System.Drawing.Printing.PageSettings) Document.DefaultPageSettings.Clone();
				marginsRawKind = pageSettings.PaperSize.RawKind;
				int l = pageSettings.Margins.Left;
				int t = pageSettings.Margins.Top;
				int r = pageSettings.Margins.Right;
				int b = pageSettings.Margins.Bottom;
				margins = new PageMargins(l,t,r,b);
			}
			return margins;
		}
		
		/// <summary>
		/// Returns the framed preview of currentPage, or null on cancellation or any exception. It
		/// also rebuilds the page combo, sets pageCount and parentForm._fbf1_, and writes the
		/// page's scale back into numericScale.
		/// </summary>
		Bitmap RenderPreview(BackgroundWorker worker)
		{
			// Caps the cache at 100 entries by dropping all of them.
			if (pageCache.Count > 100)
				ClearPageCache();
		
			try 
			{

				
				PointF PrinterDPI = GetPrinterResolution();
				double PrintDPIX = PrinterDPI.X;
				
				
				PointF printerResolution = GetPrinterResolution();
				double PrintDPIY = printerResolution.Y;

				
				Size printerPaperSize = _ff57_();
				// Paper width in printer pixels: hundredths of an inch × dpi / 100, so 850 at 600
				// dpi gives 5100.
				double Paper_width_dpi = printerPaperSize.Width * PrintDPIX / 100.0;

				Size printerPaperSize1 = _ff57_();
				double Paper_height_dpi = printerPaperSize1.Height * PrintDPIY / 100.0;

			
				double print_left = GetMargins().Left;
				double print_top = GetMargins().Top;
				double print_right = GetMargins().Right;
				double print_bottom = GetMargins().Bottom;
				
				// Margin bounds in hundredths of an inch; they become the MarginBounds of the page
				// event.
				int clip_left  = (int)print_left; 
				int clip_top = (int)print_top; 

				Size printerPaperSize11 = _ff57_();
				int clip_width = (int)(printerPaperSize11.Width - print_left - print_right);
				
				Size printerPaperSize12 = _ff57_();
				int clip_height = (int)(printerPaperSize12.Height - print_top - print_bottom);
				
				RectangleF printableArea = _ff58_();
				double print_area_width = printableArea.Width;
				RectangleF printableArea1 = _ff58_();
				double print_area_height = printableArea1.Height;
				
			
				// In landscape, paper dimensions, dpi axes and the printable area are swapped so
				// width runs along the long edge.
				if (pageSettings.Landscape)
				{
					PrintDPIX = GetPrinterResolution().Y; 
					PrintDPIY = GetPrinterResolution().X;
				
					Paper_width_dpi = _ff57_().Height * PrintDPIX / 100.0;
					Paper_height_dpi = _ff57_().Width * PrintDPIY / 100.0;

					clip_width = (int)(_ff57_().Height - print_left - print_right);
					clip_height = (int)(_ff57_().Width - print_top - print_bottom);
				
					print_area_width = _ff58_().Height;
					print_area_height = _ff58_().Width;
				}
				
				double preview_width = pictureBox1.Width;
				double preview_height = pictureBox1.Height;
				
				// Renders into a fixed 600 × 600 box; the picture box's Zoom mode scales the
				// result to fit.
				preview_width = 600;
				preview_height = 600;
				
				// Bitmap dpi that would fit each paper side into 600 px, which works out to 600 ×
				// 100 / paper size. Letter portrait (850 × 1100) gives 70.6 and 54.5. The smaller
				// one wins, and the other side shrinks to keep the aspect ratio: 600 × 5100 / 6600
				// ≈ 463 px wide at 54.5 dpi.
				double w_resolution = preview_width * PrintDPIX / Paper_width_dpi;
				double h_resolution = preview_height * PrintDPIY / Paper_height_dpi;
		
				if (w_resolution < h_resolution)
				{

                    // Only when neither dpi passes _cd2_._f1b02_ is the dpi ratio included in the
                    // aspect calculation; otherwise the paper ratio alone is used.
                    if (!_cd2_._f1b02_(PrintDPIX) && !_cd2_._f1b02_(PrintDPIY))
						preview_height = preview_width * Paper_height_dpi * PrintDPIX / Paper_width_dpi / PrintDPIY;
					else
						preview_height = preview_width * Paper_height_dpi / Paper_width_dpi;
			
					h_resolution = w_resolution;
				}
				else
				{
                    if (!_cd2_._f1b02_(PrintDPIX) && !_cd2_._f1b02_(PrintDPIY))
						preview_width = preview_height * Paper_width_dpi * PrintDPIY / Paper_height_dpi / PrintDPIX;
					else
						preview_width = preview_height * Paper_width_dpi / Paper_height_dpi;
				
					w_resolution = h_resolution;
				}
			
				PixelFormat pixel_format = PixelFormat.Format24bppRgb;
				
				Bitmap P = new Bitmap((int)preview_width, (int)preview_height, pixel_format);
				// The Graphics created from this bitmap takes its dpi, so page-unit drawing by the
				// print handlers lands at preview scale.
				P.SetResolution((float)w_resolution, (float)h_resolution);
				
				Graphics graphics1 = Graphics.FromImage(P);

				PrintPageEventArgs page_event = new  PrintPageEventArgs(graphics1, new Rectangle(clip_left,  clip_top , clip_width, clip_height), new Rectangle(0,0,P.Width,P.Height), pageSettings);


				PrintEventArgs print_event = new PrintEventArgs();
				
				double s = 1;
				
				// Each pass replays the whole print job. Only the page matching currentPage gets
				// this form as sender, and the scale is captured after that call. If currentPage
				// is past the end (5 with 3 pages), it is clamped to 2 and the loop replays once
				// more.
				while(true)
				{
					pageCount = 0;
					
					parentForm._fbfc_(this, print_event);

					graphics1.Clear(System.Drawing.Color.White);
					comboBoxPage.SuspendLayout();
					comboBoxPage.Items.Clear();
					do
					{
						if (worker != null && worker.CancellationPending) 
						{
							break;
						}
						
						if (pageCount ==  currentPage)
						{
							parentForm._fbf3_(this, page_event);
							s = parentForm._fbe7_;
						}
						else
							parentForm._fbf3_(null, page_event);
					
						pageCount++;
						if (parentForm._fbf0_ != null)
							comboBoxPage.Items.Add(string.Format("{0}: {1}", pageCount, parentForm._fbf0_._f123d_));
						
					} 
					while(page_event.HasMorePages);
					
					parentForm._fbf1_ = pageCount;
					comboBoxPage.ResumeLayout();
					
					// On cancellation the half-drawn bitmap is dropped and null is returned, so
					// nothing is cached.
					if (worker != null && worker.CancellationPending) 
					{
                        graphics1.Dispose();
						return null;
					} 
					
					if (currentPage >  pageCount - 1)
						currentPage = pageCount - 1;
					else	
						break;
				}
				
				graphics1.Dispose();
			
				// Composes the sheet: a gray background, the rendered page shifted by the hard
				// margin in pixels and clipped to the printable area, then a one-pixel black
				// border.
				Bitmap bitmap2 = new Bitmap(P.Width, P.Height);
				
				Graphics graphics2 = Graphics.FromImage(bitmap2);
				graphics2.Clear(Color.FromKnownColor(KnownColor.ControlLight));
				int num10 = (int) (GetHardMargin().X * w_resolution / 100.0);
				int num11 = (int) (GetHardMargin().Y * h_resolution / 100.0);
				if (pageSettings.Landscape)
				{
					num10 = (int) (GetHardMargin().Y * w_resolution / 100.0);
					num11 = (int) (GetHardMargin().X * h_resolution / 100.0);
				}
				// Grayscale conversion applies only when requested and the printer's default page
				// settings are not color. The original bitmap is disposed only when a different
				// one comes back.
				if (grayscalePreview && (!Document.PrinterSettings.DefaultPageSettings.Color))
				{
					Bitmap bitmap3 = _cb8_._f1998_(P);
					if ((bitmap3 != null) && (bitmap3 != P))
					{
						P.Dispose();
						P = bitmap3;
					}
				}
				graphics2.DrawImageUnscaledAndClipped(P, new Rectangle(num10, num11, (int) (print_area_width * w_resolution / 100.0), (int) (print_area_height * w_resolution / 100.0)));
				P.Dispose();
				graphics2.DrawRectangle(Pens.Black, 0, 0, bitmap2.Width - 1, bitmap2.Height - 1);
				graphics2.Dispose();

				PageCacheEntry entry;
				entry.Image = bitmap2;
				entry.Scale = s;
				pageCache[currentPage] = entry;

				labelPageCount.Text = "/ " + pageCount.ToString();
				
				// Keeps numericScale_ValueChanged from seeing this write as a user edit, which
				// would clear the cache.
				updating = true;
				numericScale.Value = (int)Math.Round(s * 100);
				updating = false;
				return bitmap2;
			}
			catch
			{
				;
			} 
			return null;
		}

		/// <summary>
		/// Shows the cached bitmap and restores that page's scale to the parent, or schedules a
		/// render on a miss. No upper bound is checked here; the button is disabled on the last
		/// page.
		/// </summary>
		void buttonNext_Click(object sender, EventArgs e)
		{
			currentPage++;
			if (pageCache.ContainsKey(currentPage))
			{
				PageCacheEntry entry = (PageCacheEntry) pageCache[currentPage];
				pictureBox1.Image = entry.Image;
				parentForm._fbe7_ = entry.Scale;
				numericScale.Value = (int) Math.Round(entry.Scale * 100);
				UpdateNavigationButtons();
			}
			else
				NeedsRepaint = true;
		}

		void buttonPrev_Click(object sender, EventArgs e)
		{
			if (currentPage> 0)
				currentPage--;
			if (pageCache.ContainsKey(currentPage))
			{
				PageCacheEntry entry = (PageCacheEntry) pageCache[currentPage];
				pictureBox1.Image = entry.Image;
				parentForm._fbe7_ = entry.Scale;
				numericScale.Value = (int) Math.Round(entry.Scale * 100);
				UpdateNavigationButtons();
			}
			else
				NeedsRepaint = true;
		}

		void buttonFirst_Click(object sender, EventArgs e)
		{
			currentPage = 0;
			if (pageCache.ContainsKey(currentPage))
			{
				PageCacheEntry entry = (PageCacheEntry) pageCache[currentPage];
				pictureBox1.Image = entry.Image;
				parentForm._fbe7_ = entry.Scale;
				numericScale.Value = (int) Math.Round(entry.Scale * 100);
				UpdateNavigationButtons();
			}
			else
				NeedsRepaint = true;
		}

		void buttonLast_Click(object sender, EventArgs e)
		{
			currentPage = pageCount - 1;
			if (pageCache.ContainsKey(currentPage))
			{
				PageCacheEntry entry = (PageCacheEntry) pageCache[currentPage];
				pictureBox1.Image = entry.Image;
				parentForm._fbe7_ = entry.Scale;
				numericScale.Value = (int) Math.Round(entry.Scale * 100);
				UpdateNavigationButtons();
			}
			else
				NeedsRepaint = true;
		}

		/// <summary>
		/// Cancels any pending repaint so the timer does nothing as the dialog closes.
		/// </summary>
		void ButtonOK_Click(object sender, EventArgs e)
		{
			NeedsRepaint = false;
		}

		/// <summary>
		/// Shows the page setup dialog on the document's own settings. Printers whose name contains
		/// "DESIGNJET T" get a default paper size first, and on cancel the previous paper size is
		/// put back. On OK the margins are reread and the cache is flushed.
		/// </summary>
		void buttonProperties_Click(object sender, EventArgs e)
		{
			updating = true;
			pageSetupDialog.PrinterSettings = Document.PrinterSettings;
			pageSetupDialog.PageSettings = Document.DefaultPageSettings;

			PaperSize papersize = pageSetupDialog.PageSettings.PaperSize;
			if (pageSetupDialog.PrinterSettings.PrinterName.ToUpperInvariant().Contains("DESIGNJET T"))
				pageSetupDialog.PageSettings.PaperSize = (new PageSettings()).PaperSize;
			
			if (pageSetupDialog.ShowDialog() == DialogResult.OK)
			{
				marginsRawKind = -1;
				numericLeft.Value = (int) Math.Round(GetMargins().Left * 2.54/10, 0);
				numericTop.Value = (int) Math.Round(GetMargins().Top * 2.54/10, 0);
				numericRight.Value = (int) Math.Round(GetMargins().Right * 2.54/10, 0);
				numericBottom.Value = (int) Math.Round(GetMargins().Bottom * 2.54/10, 0);
				
				FillPrinterList();
				ClearPageCache();
				NeedsRepaint = true;
			}
			else
                Document.DefaultPageSettings.PaperSize = papersize;
			updating = false;
		}

		/// <summary>
		/// Setting PrinterName resets the cached orientation and kind. Selecting the matching entry
		/// raises comboBoxPrinter_SelectedIndexChanged.
		/// </summary>
		void FillPrinterList()
		{
			comboBoxPrinter.Items.Clear();
			PrinterName = Document.PrinterSettings.PrinterName; 
			for(int I = 0; I < PrinterSettings.InstalledPrinters.Count; I++)
			{
				string P = PrinterSettings.InstalledPrinters[I];
				comboBoxPrinter.Items.Add(P);
				if (P == PrinterName)
					comboBoxPrinter.SelectedItem = P;
			}
		}

		/// <summary>
		/// Changes the document's printer as well as the cached name, then flushes cached previews.
		/// </summary>
		void comboBoxPrinter_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxPrinter.SelectedIndex >= 0)
			{
				if (PrinterName != comboBoxPrinter.Text)
					PrinterName = Document.PrinterSettings.PrinterName = comboBoxPrinter.Text;
				ClearPageCache();
				CheckMarginsChanged();
				NeedsRepaint = true;
			}
		}

		/// <summary>
		/// Compares the margin fields with the last seen values, stores the new ones, and repaints
		/// only when at least one differs.
		/// </summary>
		void CheckMarginsChanged()
		{
			bool update = false;
			if (old_left != numericLeft.Value) update = true;
			if (old_top != numericTop.Value) update = true;
			if (old_right != numericRight.Value) update = true;
			if (old_bottom != numericBottom.Value) update = true;
			
			old_left = (int) numericLeft.Value;
			old_top = (int) numericTop.Value;
			old_right = (int) numericRight.Value;
			old_bottom = (int) numericBottom.Value;

			if (update) NeedsRepaint = true;
		}

		/// <summary>
		/// Converts mm back to hundredths of an inch: 25 mm × 10 / 2.54 = 98.4, stored as 98. Each
		/// side is written to both the cached margins and Document only when it changed.
		/// </summary>
		void numericMargin_ValueChanged(object sender, EventArgs e)
		{
			if (updating) return;
			
			ClearPageCache();
			
			int l = (int) Math.Round((double)numericLeft.Value * 10/2.54, 0);
			if (l != GetMargins().Left)
			   margins.Left = Document.DefaultPageSettings.Margins.Left = l;
			
			int t = (int) Math.Round((double)numericTop.Value * 10/2.54, 0);
			if (t != GetMargins().Top)
				margins.Top = Document.DefaultPageSettings.Margins.Top = t;
			int r = (int) Math.Round((double)numericRight.Value * 10/2.54, 0);
			if (r != GetMargins().Right)
 				margins.Right = Document.DefaultPageSettings.Margins.Right = r;
			int b = (int) Math.Round((double)numericBottom.Value * 10/2.54, 0);
			if (b != GetMargins().Bottom)
				margins.Bottom = Document.DefaultPageSettings.Margins.Bottom = b;
			
			CheckMarginsChanged();
		}

		/// <summary>
		/// KeyUp catches typed values that have not yet raised ValueChanged.
		/// </summary>
		void numericMargin_KeyUp(object sender, KeyEventArgs e)
		{
			CheckMarginsChanged();
		}
		/// <summary>
		/// Layout buttons act as a radio group: checking one unchecks the other four. The toolbar
		/// is hidden at load.
		/// </summary>
		void toolStripButton1page_Click(object sender, EventArgs e)
		{
			toolStripButton1page.Checked = true;
			Columns =  1;
			Rows = 1;
			toolStripButton2pages.Checked = toolStripButton4pages.Checked = toolStripButton6pages.Checked = toolStripButton9pages.Checked = false;
			NeedsRepaint = true;
		}
		void toolStripButton2pages_Click(object sender, EventArgs e)
		{
			toolStripButton2pages.Checked = true;
			Columns =  2;
			Rows = 1;
			toolStripButton1page.Checked = toolStripButton4pages.Checked = toolStripButton6pages.Checked = toolStripButton9pages.Checked = false;
			NeedsRepaint = true;
		}
		
		void toolStripButton4pages_Click(object sender, EventArgs e)
		{
			toolStripButton4pages.Checked = true;
			Columns =  2;
			Rows = 2;
			toolStripButton1page.Checked = toolStripButton2pages.Checked = toolStripButton6pages.Checked = toolStripButton9pages.Checked = false;
			NeedsRepaint = true;

		}
		void toolStripButton6pages_Click(object sender, EventArgs e)
		{
			toolStripButton6pages.Checked = true;
			Columns =  3;
			Rows = 2;
			toolStripButton1page.Checked = toolStripButton2pages.Checked = toolStripButton4pages.Checked = toolStripButton9pages.Checked = false;
			NeedsRepaint = true;
		}
		
		void toolStripButton9pages_Click(object sender, EventArgs e)
		{
			toolStripButton9pages.Checked = true;
			Columns =  3;
			Rows = 3;
			toolStripButton1page.Checked = toolStripButton2pages.Checked = toolStripButton4pages.Checked = toolStripButton6pages.Checked = false;
			NeedsRepaint = true;
		}
		
		void ZoomFit_Click(object sender, EventArgs e)
		{
			zoomToFit = true;
		}
		void ZoomIn_Click(object sender, EventArgs e)
		{
			zoomToFit = false;
			Zoom *= Math.Sqrt(2.0);
		}
		
		void ZoomOut_Click(object sender, EventArgs e)
		{
			zoomToFit = false;
			Zoom /= Math.Sqrt(2.0);
		}
		
		/// <summary>
		/// The gaps are zero until OnFormLoad measures them, so resizes before load are ignored.
		/// </summary>
		void OnFormResize(object sender, EventArgs e)
		{
			if (size_diff_x > 0)
			{

				pictureBox1.Width = Width - size_diff_x;
				pictureBox1.Height = Height - size_diff_y;
				checkedListBoxFiles.Height = Height - size_diff_y2;
				groupBoxFiles.Height = Height - size_diff_y3;
				
			}
		}
		void checkBoxCollate_CheckedChanged(object sender, EventArgs e)
		{
			Document.PrinterSettings.Collate = checkBoxCollate.Checked;
		}
		/// <summary>
		/// Collation is cleared and disabled for fewer than 2 copies.
		/// </summary>
		void numericCopies_ValueChanged(object sender, EventArgs e)
		{
			Document.PrinterSettings.Copies = (short) numericCopies.Value;  	
			if (Document.PrinterSettings.Copies < 2)
			{
				checkBoxCollate.Checked = false;
				checkBoxCollate.Enabled = false;
			} 
			else checkBoxCollate.Enabled = true;
		}
		void numericCopies_KeyUp(object sender, KeyEventArgs e)
		{
			numericCopies_ValueChanged(sender, e);
		}
		
		/// <summary>
		/// Switches between printing the selected project items and printing the single circuit,
		/// renaming the document to match.
		/// </summary>
		void checkBoxPrintProject_CheckedChanged(object sender, EventArgs e)
		{
			ClearPageCache();
            checkedListBoxFiles.Enabled = _ff96_.Checked;
            buttonSelectAll.Enabled = _ff96_.Checked;
			buttonInvertSelection.Enabled = _ff96_.Checked;
			NeedsRepaint = true;
			if (_ff96_.Checked)
			{
				Document.DocumentName = prj._f1bf4_.text;
				checkedListBoxFiles_SelectedIndexChanged(sender, e);
			}
			else
			{
				Document.DocumentName = circ.description;
				NeedsRepaint = true;
			}
		}
		
		/// <summary>
		/// Rebuilds the project's selection list _f1bf7_ from the checked items in list order, then
		/// requests a render.
		/// </summary>
		void checkedListBoxFiles_SelectedIndexChanged(object sender, EventArgs e)
		{
            ClearPageCache();
            NeedsRepaint = true;
            
            prj._f1bf7_.Clear();
            for (int I = 0; I < checkedListBoxFiles.Items.Count; I++)
                if (checkedListBoxFiles.GetItemChecked(I))
                    prj._f1bf7_.Add(checkedListBoxFiles.Items[I]);

			NeedsRepaint = true;
		}

		/// <summary>
		/// Acts only when some item is still unchecked.
		/// </summary>
		void buttonSelectAll_Click(object sender, EventArgs e)
		{
			ClearPageCache();
			NeedsRepaint = true;
			if (checkedListBoxFiles.CheckedItems.Count < checkedListBoxFiles.Items.Count)
			{
				for (int I = 0; I < checkedListBoxFiles.Items.Count; I++)
					checkedListBoxFiles.SetItemChecked(I, true);
				checkedListBoxFiles_SelectedIndexChanged(sender, e);
			}
		}
		
		void buttonInvertSelection_Click(object sender, EventArgs e)
		{
			ClearPageCache();
                NeedsRepaint = true;
                for (int I = 0; I < checkedListBoxFiles.Items.Count; I++)
                    checkedListBoxFiles.SetItemChecked(I, ! checkedListBoxFiles.GetItemChecked(I));
                checkedListBoxFiles_SelectedIndexChanged(sender, e);
		}

		void OnSettingChanged(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Compares the rounded percentage with the parent's scale. RenderPreview's write-back of
		/// the same value then causes no new render.
		/// </summary>
		void numericScale_ValueChanged(object sender, EventArgs e)
		{
			if (updating) return;
			if ((int) Math.Round(parentForm._fbe7_ * 100) != numericScale.Value)
			{
				ClearPageCache();
				parentForm._fbe7_ = (double)numericScale.Value / 100.0;
				NeedsRepaint = true;
		    }
			
		}
		void numericScale_KeyUp(object sender, KeyEventArgs e)
		{
			numericScale_ValueChanged(sender, e);
		}
		/// <summary>
		/// Fit-to-paper disables manual scale entry; the parent receives the flag.
		/// </summary>
		void checkBoxFitToPaper_CheckedChanged(object sender, EventArgs e)
		{
			ClearPageCache();
			parentForm._fbe8_ = checkBoxFitToPaper.Checked;
			numericScale.Enabled = !checkBoxFitToPaper.Checked;
			NeedsRepaint = true;
		}
		void OnFormClosed(object sender, FormClosedEventArgs e)
		{
			ClearPageCache();
		}

		/// <summary>
		/// Jumps to the chosen page, from the cache if present, otherwise by scheduling a render.
		/// </summary>
		void comboBoxPage_SelectedIndexChanged(object sender, EventArgs e)
		{
			int I = comboBoxPage.SelectedIndex;
			currentPage = I;
			if (pageCache.ContainsKey(currentPage))
			{
				PageCacheEntry entry = (PageCacheEntry) pageCache[currentPage];
				pictureBox1.Image = entry.Image;
				parentForm._fbe7_ = entry.Scale;
				numericScale.Value = (int) Math.Round(entry.Scale * 100);
				UpdateNavigationButtons();
			}
			else
				NeedsRepaint = true;
		}
		void checkBoxPrintToFile_CheckedChanged(object sender, EventArgs e)
		{
			Document.PrinterSettings.PrintToFile = checkBoxPrintToFile.Checked;
		}

		void buttonHelp_Click(object sender, EventArgs e)
		{
			_c81_._f14b6_(this, "dialog-print");
		}

		/// <summary>
		/// Builds and positions every control and wires all event handlers, including Load,
		/// FormClosed and Resize on the form itself.
		/// </summary>
		private
		    void InitializeComponent()
		{
			
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_c43_));
			
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			groupBoxFiles = new System.Windows.Forms.GroupBox();
			_ff96_ = new System.Windows.Forms.CheckBox();
			buttonInvertSelection = new System.Windows.Forms.Button();
			buttonSelectAll = new System.Windows.Forms.Button();
			checkedListBoxFiles = new System.Windows.Forms.CheckedListBox();
			groupBoxPrinter = new System.Windows.Forms.GroupBox();
			checkBoxPrintToFile = new System.Windows.Forms.CheckBox();
			comboBoxPrinter = new System.Windows.Forms.ComboBox();
			buttonProperties = new System.Windows.Forms.Button();
			groupBoxScale = new System.Windows.Forms.GroupBox();
			labelPercent = new System.Windows.Forms.Label();
			checkBoxFitToPaper = new System.Windows.Forms.CheckBox();
			numericScale = new System.Windows.Forms.NumericUpDown();
			groupBoxCopies = new System.Windows.Forms.GroupBox();
			checkBoxCollate = new System.Windows.Forms.CheckBox();
			labelCopies = new System.Windows.Forms.Label();
			numericCopies = new System.Windows.Forms.NumericUpDown();
			groupBoxMargins = new System.Windows.Forms.GroupBox();
			labelMm4 = new System.Windows.Forms.Label();
			labelMm3 = new System.Windows.Forms.Label();
			labelMm2 = new System.Windows.Forms.Label();
			labelMm1 = new System.Windows.Forms.Label();
			labelBottomMargin = new System.Windows.Forms.Label();
			labelRightMargin = new System.Windows.Forms.Label();
			numericBottom = new System.Windows.Forms.NumericUpDown();
			numericRight = new System.Windows.Forms.NumericUpDown();
			label3 = new System.Windows.Forms.Label();
			labelLeftMargin = new System.Windows.Forms.Label();
			numericTop = new System.Windows.Forms.NumericUpDown();
			numericLeft = new System.Windows.Forms.NumericUpDown();
			buttonFirst = new System.Windows.Forms.Button();
			buttonPrev = new System.Windows.Forms.Button();
			buttonNext = new System.Windows.Forms.Button();
			buttonLast = new System.Windows.Forms.Button();
			pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
			printDialog = new System.Windows.Forms.PrintDialog();
			toolStrip1 = new System.Windows.Forms.ToolStrip();
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			toolStripButton1page = new System.Windows.Forms.ToolStripButton();
			toolStripButton2pages = new System.Windows.Forms.ToolStripButton();
			toolStripButton4pages = new System.Windows.Forms.ToolStripButton();
			toolStripButton6pages = new System.Windows.Forms.ToolStripButton();
			toolStripButton9pages = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			toolStripButton7 = new System.Windows.Forms.ToolStripButton();
			toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			labelCurrentPage = new System.Windows.Forms.Label();
			comboBoxPage = new System.Windows.Forms.ComboBox();
			labelPageCount = new System.Windows.Forms.Label();
			_f24_ = new System.Windows.Forms.Button();
			groupBoxFiles.SuspendLayout();
			groupBoxPrinter.SuspendLayout();
			groupBoxScale.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(numericScale)).BeginInit();
			groupBoxCopies.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(numericCopies)).BeginInit();
			groupBoxMargins.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(numericBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numericRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numericTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numericLeft)).BeginInit();
			toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(588, 531);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 7;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(507, 531);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 6;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// groupBoxFiles
			// 
			groupBoxFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
			groupBoxFiles.Controls.Add(this._ff96_);
			groupBoxFiles.Controls.Add(this.buttonInvertSelection);
			groupBoxFiles.Controls.Add(this.buttonSelectAll);
			groupBoxFiles.Controls.Add(this.checkedListBoxFiles);
			groupBoxFiles.Location = new System.Drawing.Point(438, 99);
			groupBoxFiles.Name = "_ff87_";
			groupBoxFiles.Size = new System.Drawing.Size(306, 225);
			groupBoxFiles.TabIndex = 2;
			groupBoxFiles.TabStop = false;
			// 
			// _ff96_
			// 
			_ff96_.AutoSize = true;
			_ff96_.Location = new System.Drawing.Point(9, -1);
			this._ff96_.Name = "_ff96_";
			this._ff96_.Size = new System.Drawing.Size(139, 17);
			this._ff96_.TabIndex = 3;
			this._ff96_.Text = "~OptionPrintProjectFiles";
			this._ff96_.UseVisualStyleBackColor = true;
			this._ff96_.CheckedChanged += new System.EventHandler(this.checkBoxPrintProject_CheckedChanged);
			// 
			// buttonInvertSelection
			// 
			buttonInvertSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			buttonInvertSelection.Location = new System.Drawing.Point(156, 194);
			buttonInvertSelection.Name = "_f7d0_";
			buttonInvertSelection.Size = new System.Drawing.Size(144, 23);
			buttonInvertSelection.TabIndex = 2;
			buttonInvertSelection.Text = "~ButtonInvertSelection";
			buttonInvertSelection.UseVisualStyleBackColor = true;
			buttonInvertSelection.Click += new System.EventHandler(this.buttonInvertSelection_Click);
			// 
			// buttonSelectAll
			// 
			buttonSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			buttonSelectAll.Location = new System.Drawing.Point(6, 194);
			buttonSelectAll.Name = "_f7d1_";
			buttonSelectAll.Size = new System.Drawing.Size(144, 23);
			buttonSelectAll.TabIndex = 1;
			buttonSelectAll.Text = "~ButtonSelectAll";
			buttonSelectAll.UseVisualStyleBackColor = true;
			buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
			// 
			// checkedListBoxFiles
			// 
			checkedListBoxFiles.CheckOnClick = true;
			checkedListBoxFiles.FormattingEnabled = true;
			checkedListBoxFiles.Location = new System.Drawing.Point(6, 19);
			checkedListBoxFiles.Name = "_f34_";
			checkedListBoxFiles.Size = new System.Drawing.Size(294, 154);
			checkedListBoxFiles.TabIndex = 0;
			checkedListBoxFiles.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxFiles_SelectedIndexChanged);
			// 
			// groupBoxPrinter
			// 
			groupBoxPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
			groupBoxPrinter.Controls.Add(this.checkBoxPrintToFile);
			groupBoxPrinter.Controls.Add(comboBoxPrinter);
			groupBoxPrinter.Controls.Add(buttonProperties);
			groupBoxPrinter.Location = new System.Drawing.Point(438, 9);
			groupBoxPrinter.Name = "_f3cb_";
			groupBoxPrinter.Size = new System.Drawing.Size(306, 84);
			groupBoxPrinter.TabIndex = 1;
			groupBoxPrinter.TabStop = false;
			groupBoxPrinter.Text = "~LabelPrinter";
			// 
			// checkBoxPrintToFile
			// 
			this.checkBoxPrintToFile.AutoSize = true;
			this.checkBoxPrintToFile.Location = new System.Drawing.Point(9, 55);
			this.checkBoxPrintToFile.Name = "_ff8e_";
			this.checkBoxPrintToFile.Size = new System.Drawing.Size(114, 17);
			this.checkBoxPrintToFile.TabIndex = 1;
			this.checkBoxPrintToFile.Text = "~OptionPrintToFile";
			this.checkBoxPrintToFile.UseVisualStyleBackColor = true;
			this.checkBoxPrintToFile.CheckedChanged += new System.EventHandler(this.checkBoxPrintToFile_CheckedChanged);
			// 
			// comboBoxPrinter
			// 
			comboBoxPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxPrinter.FormattingEnabled = true;
			comboBoxPrinter.Location = new System.Drawing.Point(6, 19);
			comboBoxPrinter.Name = "_f843_";
			comboBoxPrinter.Size = new System.Drawing.Size(294, 21);
			comboBoxPrinter.TabIndex = 0;
			comboBoxPrinter.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrinter_SelectedIndexChanged);
			// 
			// buttonProperties
			// 
			buttonProperties.Location = new System.Drawing.Point(190, 51);
			buttonProperties.Name = "_ff88_";
			buttonProperties.Size = new System.Drawing.Size(110, 23);
			buttonProperties.TabIndex = 2;
			buttonProperties.Text = "~ButtonProperties";
			buttonProperties.UseVisualStyleBackColor = true;
			buttonProperties.Click += new System.EventHandler(this.buttonProperties_Click);
			// 
			// groupBoxScale
			// 
			groupBoxScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			groupBoxScale.Controls.Add(labelPercent);
			groupBoxScale.Controls.Add(checkBoxFitToPaper);
			groupBoxScale.Controls.Add(numericScale);
			groupBoxScale.Location = new System.Drawing.Point(438, 391);
			groupBoxScale.Name = "_f608_";
			groupBoxScale.Size = new System.Drawing.Size(306, 51);
			groupBoxScale.TabIndex = 4;
			groupBoxScale.TabStop = false;
			groupBoxScale.Text = "~LabelScale";
			// 
			// labelPercent
			// 
			labelPercent.AutoSize = true;
			labelPercent.Location = new System.Drawing.Point(99, 23);
			labelPercent.Name = "_f6a3_";
			labelPercent.Size = new System.Drawing.Size(15, 13);
			labelPercent.TabIndex = 2;
			labelPercent.Text = "%";
			// 
			// checkBoxFitToPaper
			// 
			checkBoxFitToPaper.AutoSize = true;
			checkBoxFitToPaper.Location = new System.Drawing.Point(128, 22);
			this.checkBoxFitToPaper.Name = "_ff93_";
			this.checkBoxFitToPaper.Size = new System.Drawing.Size(136, 17);
			this.checkBoxFitToPaper.TabIndex = 1;
			this.checkBoxFitToPaper.Text = "~OptionFitToPaperSize";
			this.checkBoxFitToPaper.UseVisualStyleBackColor = true;
			this.checkBoxFitToPaper.CheckedChanged += new System.EventHandler(this.checkBoxFitToPaper_CheckedChanged);
			// 
			// numericScale
			// 
			numericScale.Location = new System.Drawing.Point(22, 21);
			numericScale.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			numericScale.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			numericScale.Name = "_ff89_";
			numericScale.Size = new System.Drawing.Size(71, 20);
			numericScale.TabIndex = 0;
			numericScale.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			numericScale.ValueChanged += new System.EventHandler(this.numericScale_ValueChanged);
			numericScale.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericScale_KeyUp);
			// 
			// groupBoxCopies
			// 
			groupBoxCopies.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			groupBoxCopies.Controls.Add(checkBoxCollate);
			groupBoxCopies.Controls.Add(labelCopies);
			groupBoxCopies.Controls.Add(numericCopies);
			groupBoxCopies.Location = new System.Drawing.Point(438, 330);
			groupBoxCopies.Name = "_f604_";
			groupBoxCopies.Size = new System.Drawing.Size(306, 55);
			groupBoxCopies.TabIndex = 3;
			groupBoxCopies.TabStop = false;
			groupBoxCopies.Text = "~LabelCopies";
			// 
			// checkBoxCollate
			// 
			checkBoxCollate.AutoSize = true;
			checkBoxCollate.Location = new System.Drawing.Point(216, 22);
			this.checkBoxCollate.Name = "_ff8b_";
			this.checkBoxCollate.Size = new System.Drawing.Size(132, 17);
			this.checkBoxCollate.TabIndex = 2;
			this.checkBoxCollate.Text = "~OptionCollatePrintout";
			this.checkBoxCollate.UseVisualStyleBackColor = true;
			this.checkBoxCollate.CheckedChanged += new System.EventHandler(this.checkBoxCollate_CheckedChanged);
			// 
			// labelCopies
			// 
			labelCopies.AutoSize = true;
			labelCopies.Location = new System.Drawing.Point(14, 23);
			labelCopies.Name = "_f17_";
			labelCopies.Size = new System.Drawing.Size(120, 13);
			labelCopies.TabIndex = 0;
			labelCopies.Text = "~LabelNumberOfCopies";
			// 
			// numericCopies
			// 
			numericCopies.Location = new System.Drawing.Point(124, 21);
			numericCopies.Name = "_ff8a_";
			numericCopies.Size = new System.Drawing.Size(65, 20);
			numericCopies.TabIndex = 1;
			numericCopies.ValueChanged += new System.EventHandler(this.numericCopies_ValueChanged);
			numericCopies.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericCopies_KeyUp);
			// 
			// groupBoxMargins
			// 
			groupBoxMargins.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			groupBoxMargins.Controls.Add(labelMm4);
			groupBoxMargins.Controls.Add(labelMm3);
			groupBoxMargins.Controls.Add(labelMm2);
			groupBoxMargins.Controls.Add(labelMm1);
			groupBoxMargins.Controls.Add(labelBottomMargin);
			groupBoxMargins.Controls.Add(labelRightMargin);
			groupBoxMargins.Controls.Add(numericBottom);
			groupBoxMargins.Controls.Add(numericRight);
			groupBoxMargins.Controls.Add(label3);
			groupBoxMargins.Controls.Add(labelLeftMargin);
			groupBoxMargins.Controls.Add(numericTop);
			groupBoxMargins.Controls.Add(numericLeft);
			groupBoxMargins.Location = new System.Drawing.Point(438, 448);
			groupBoxMargins.Name = "_f631_";
			groupBoxMargins.Size = new System.Drawing.Size(306, 71);
			groupBoxMargins.TabIndex = 5;
			groupBoxMargins.TabStop = false;
			groupBoxMargins.Text = "~LabelPageMargins";
			// 
			// labelMm4
			// 
			labelMm4.AutoSize = true;
			labelMm4.Location = new System.Drawing.Point(280, 45);
			labelMm4.Name = "_f61f_";
			labelMm4.Size = new System.Drawing.Size(23, 13);
			labelMm4.TabIndex = 10;
			labelMm4.Text = "mm";
			// 
			// labelMm3
			// 
			labelMm3.AutoSize = true;
			labelMm3.Location = new System.Drawing.Point(280, 20);
			labelMm3.Name = "_f620_";
			labelMm3.Size = new System.Drawing.Size(23, 13);
			labelMm3.TabIndex = 9;
			labelMm3.Text = "mm";
			// 
			// labelMm2
			// 
			labelMm2.AutoSize = true;
			labelMm2.Location = new System.Drawing.Point(125, 45);
			labelMm2.Name = "_f6f7_";
			labelMm2.Size = new System.Drawing.Size(23, 13);
			labelMm2.TabIndex = 8;
			labelMm2.Text = "mm";
			// 
			// labelMm1
			// 
			labelMm1.AutoSize = true;
			labelMm1.Location = new System.Drawing.Point(125, 20);
			labelMm1.Name = "_f6b9_";
			labelMm1.Size = new System.Drawing.Size(23, 13);
			labelMm1.TabIndex = 3;
			labelMm1.Text = "mm";
			// 
			// labelBottomMargin
			// 
			labelBottomMargin.AutoSize = true;
			labelBottomMargin.Location = new System.Drawing.Point(165, 45);
			labelBottomMargin.Name = "_f3bc_";
			labelBottomMargin.Size = new System.Drawing.Size(105, 13);
			labelBottomMargin.TabIndex = 6;
			labelBottomMargin.Text = "~LabelBottomMargin";
			// 
			// labelRightMargin
			// 
			labelRightMargin.AutoSize = true;
			labelRightMargin.Location = new System.Drawing.Point(165, 20);
			labelRightMargin.Name = "_f3ba_";
			labelRightMargin.Size = new System.Drawing.Size(97, 13);
			labelRightMargin.TabIndex = 4;
			labelRightMargin.Text = "~LabelRightMargin";
			// 
			// numericBottom
			// 
			numericBottom.Location = new System.Drawing.Point(222, 43);
			numericBottom.Name = "_ff91_";
			numericBottom.Size = new System.Drawing.Size(52, 20);
			numericBottom.TabIndex = 7;
			numericBottom.ValueChanged += new System.EventHandler(this.numericMargin_ValueChanged);
			numericBottom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericMargin_KeyUp);
			// 
			// numericRight
			// 
			numericRight.Location = new System.Drawing.Point(222, 17);
			numericRight.Name = "_ff92_";
			numericRight.Size = new System.Drawing.Size(52, 20);
			numericRight.TabIndex = 5;
			numericRight.ValueChanged += new System.EventHandler(this.numericMargin_ValueChanged);
			numericRight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericMargin_KeyUp);
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(14, 45);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(91, 13);
			label3.TabIndex = 2;
			label3.Text = "~LabelTopMargin";
			// 
			// labelLeftMargin
			// 
			labelLeftMargin.AutoSize = true;
			labelLeftMargin.Location = new System.Drawing.Point(14, 20);
			labelLeftMargin.Name = "_f18_";
			labelLeftMargin.Size = new System.Drawing.Size(90, 13);
			labelLeftMargin.TabIndex = 0;
			labelLeftMargin.Text = "~LabelLeftMargin";
			// 
			// numericTop
			// 
			numericTop.Location = new System.Drawing.Point(67, 43);
			numericTop.Name = "_ff8c_";
			numericTop.Size = new System.Drawing.Size(52, 20);
			numericTop.TabIndex = 3;
			numericTop.ValueChanged += new System.EventHandler(this.numericMargin_ValueChanged);
			numericTop.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericMargin_KeyUp);
			// 
			// numericLeft
			// 
			numericLeft.Location = new System.Drawing.Point(67, 17);
			numericLeft.Name = "_ff8d_";
			numericLeft.Size = new System.Drawing.Size(52, 20);
			numericLeft.TabIndex = 1;
			numericLeft.ValueChanged += new System.EventHandler(this.numericMargin_ValueChanged);
			numericLeft.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericMargin_KeyUp);
			// 
			// buttonFirst
			// 
			buttonFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			buttonFirst.Location = new System.Drawing.Point(9, 512);
			buttonFirst.Name = "buttonFirst";
			buttonFirst.Size = new System.Drawing.Size(92, 23);
			buttonFirst.TabIndex = 8;
			buttonFirst.Text = "~ButtonGotoFirstPage";
			buttonFirst.UseVisualStyleBackColor = true;
			buttonFirst.Click += new System.EventHandler(this.buttonFirst_Click);
			// 
			// buttonPrev
			// 
			buttonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			buttonPrev.Location = new System.Drawing.Point(106, 512);
			buttonPrev.Name = "buttonPrev";
			buttonPrev.Size = new System.Drawing.Size(92, 23);
			buttonPrev.TabIndex = 9;
			buttonPrev.Text = "~ButtonGotoPreviousPage";
			buttonPrev.UseVisualStyleBackColor = true;
			buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
			// 
			// buttonNext
			// 
			buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			buttonNext.Location = new System.Drawing.Point(203, 512);
			buttonNext.Name = "buttonNext";
			buttonNext.Size = new System.Drawing.Size(92, 23);
			buttonNext.TabIndex = 10;
			buttonNext.Text = "~ButtonGotoNextPage";
			buttonNext.UseVisualStyleBackColor = true;
			buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// buttonLast
			// 
			buttonLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			buttonLast.Location = new System.Drawing.Point(300, 512);
			buttonLast.Name = "buttonLast";
			buttonLast.Size = new System.Drawing.Size(92, 23);
			buttonLast.TabIndex = 11;
			buttonLast.Text = "~ButtonGotoLastPage";
			buttonLast.UseVisualStyleBackColor = true;
			buttonLast.Click += new System.EventHandler(this.buttonLast_Click);
			// 
			// pageSetupDialog
			// 
			pageSetupDialog.EnableMetric = true;
			pageSetupDialog.ShowNetwork = false;
			// 
			// printDialog
			// 
			printDialog.UseEXDialog = true;
			// 
			// toolStrip1
			// 
			toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripSeparator2,
            toolStripButton1page,
            toolStripButton2pages,
            toolStripButton4pages,
            toolStripButton6pages,
            toolStripButton9pages,
            toolStripSeparator1,
            toolStripButton5,
            toolStripButton7,
            toolStripButton1,
            toolStripSeparator3});
			toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			toolStrip1.Location = new System.Drawing.Point(0, 9);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Padding = new System.Windows.Forms.Padding(0);
			toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			toolStrip1.Size = new System.Drawing.Size(308, 39);
			toolStrip1.TabIndex = 12;
			toolStrip1.Text = "toolStrip1";
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripButton1page
			// 
			toolStripButton1page.CheckOnClick = true;
			toolStripButton1page.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButton1page.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1page.Image")));
			toolStripButton1page.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButton1page.Name = "toolStripButton1page";
			toolStripButton1page.Size = new System.Drawing.Size(36, 36);
			toolStripButton1page.Text = "toolStripButton1";
			toolStripButton1page.Click += new System.EventHandler(this.toolStripButton1page_Click);
			// 
			// toolStripButton2pages
			// 
			toolStripButton2pages.CheckOnClick = true;
			toolStripButton2pages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButton2pages.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2pages.Image")));
			toolStripButton2pages.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButton2pages.Name = "toolStripButton2pages";
			toolStripButton2pages.Size = new System.Drawing.Size(36, 36);
			toolStripButton2pages.Text = "toolStripButton1";
			toolStripButton2pages.Click += new System.EventHandler(this.toolStripButton2pages_Click);
			// 
			// toolStripButton4pages
			// 
			toolStripButton4pages.CheckOnClick = true;
			toolStripButton4pages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButton4pages.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4pages.Image")));
			toolStripButton4pages.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButton4pages.Name = "toolStripButton4pages";
			toolStripButton4pages.Size = new System.Drawing.Size(36, 36);
			toolStripButton4pages.Text = "toolStripButton3";
			toolStripButton4pages.Click += new System.EventHandler(this.toolStripButton4pages_Click);
			// 
			// toolStripButton6pages
			// 
			toolStripButton6pages.CheckOnClick = true;
			toolStripButton6pages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButton6pages.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6pages.Image")));
			toolStripButton6pages.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButton6pages.Name = "toolStripButton6pages";
			toolStripButton6pages.Size = new System.Drawing.Size(36, 36);
			toolStripButton6pages.Text = "toolStripButton3";
			toolStripButton6pages.Click += new System.EventHandler(this.toolStripButton6pages_Click);
			// 
			// toolStripButton9pages
			// 
			toolStripButton9pages.CheckOnClick = true;
			toolStripButton9pages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButton9pages.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9pages.Image")));
			toolStripButton9pages.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButton9pages.Name = "toolStripButton9pages";
			toolStripButton9pages.Size = new System.Drawing.Size(36, 36);
			toolStripButton9pages.Text = "toolStripButton3";
			toolStripButton9pages.Click += new System.EventHandler(this.toolStripButton9pages_Click);
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripButton5
			// 
			toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
			toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButton5.Name = "toolStripButton5";
			toolStripButton5.Size = new System.Drawing.Size(36, 36);
			toolStripButton5.Text = "toolStripButton3";
			toolStripButton5.Click += new System.EventHandler(this.ZoomIn_Click);
			// 
			// toolStripButton7
			// 
			toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
			toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButton7.Name = "toolStripButton7";
			toolStripButton7.Size = new System.Drawing.Size(36, 36);
			toolStripButton7.Text = "toolStripButton7";
			toolStripButton7.Click += new System.EventHandler(this.ZoomOut_Click);
			// 
			// toolStripButton1
			// 
			toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButton1.Name = "toolStripButton1";
			toolStripButton1.Size = new System.Drawing.Size(36, 36);
			toolStripButton1.Text = "toolStripButton1";
			toolStripButton1.Click += new System.EventHandler(this.ZoomFit_Click);
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
			// 
			// pictureBox1
			// 
			pictureBox1.Location = new System.Drawing.Point(9, 12);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(420, 448);
			pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			pictureBox1.TabIndex = 13;
			pictureBox1.TabStop = false;
			// 
			// labelCurrentPage
			// 
			labelCurrentPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			labelCurrentPage.AutoSize = true;
			labelCurrentPage.Location = new System.Drawing.Point(12, 472);
			labelCurrentPage.Name = "_f62e_";
			labelCurrentPage.Size = new System.Drawing.Size(99, 13);
			labelCurrentPage.TabIndex = 15;
			labelCurrentPage.Text = "~LabelCurrentPage";
			// 
			// comboBoxPage
			// 
			comboBoxPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			comboBoxPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxPage.FormattingEnabled = true;
			comboBoxPage.Location = new System.Drawing.Point(73, 469);
			comboBoxPage.Name = "_ff94_";
			comboBoxPage.Size = new System.Drawing.Size(317, 21);
			comboBoxPage.TabIndex = 16;
			comboBoxPage.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage_SelectedIndexChanged);
			// 
			// labelPageCount
			// 
			labelPageCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			labelPageCount.AutoSize = true;
			labelPageCount.Location = new System.Drawing.Point(394, 472);
			labelPageCount.Name = "_ff95_";
			labelPageCount.Size = new System.Drawing.Size(21, 13);
			labelPageCount.TabIndex = 17;
			labelPageCount.Text = "/ 1";
			// 
            // _f24_
            // 
            _f24_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            _f24_.Location = new System.Drawing.Point(669, 531);
            _f24_.Name = "_f24_";
            _f24_.Size = new System.Drawing.Size(75, 23);
            _f24_.TabIndex = 31;
            _f24_.Text = "~ButtonHelp";
            _f24_.UseVisualStyleBackColor = true;
            _f24_.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
			// _c43_
			// 
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(756, 566);
			this.Controls.Add(_f24_);
			this.Controls.Add(labelPageCount);
			this.Controls.Add(comboBoxPage);
			this.Controls.Add(labelCurrentPage);
			this.Controls.Add(pictureBox1);
			this.Controls.Add(toolStrip1);
			this.Controls.Add(buttonLast);
			this.Controls.Add(buttonNext);
			this.Controls.Add(buttonPrev);
			this.Controls.Add(buttonFirst);
			this.Controls.Add(groupBoxMargins);
			this.Controls.Add(groupBoxCopies);
			this.Controls.Add(groupBoxScale);
			this.Controls.Add(groupBoxPrinter);
			this.Controls.Add(groupBoxFiles);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(750, 549);
			this.Name = "_c43_";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~TitlePrint";
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
			this.Resize += new System.EventHandler(this.OnFormResize);
			groupBoxFiles.ResumeLayout(false);
			groupBoxFiles.PerformLayout();
			groupBoxPrinter.ResumeLayout(false);
			groupBoxPrinter.PerformLayout();
			groupBoxScale.ResumeLayout(false);
			groupBoxScale.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(numericScale)).EndInit();
			groupBoxCopies.ResumeLayout(false);
			groupBoxCopies.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(numericCopies)).EndInit();
			groupBoxMargins.ResumeLayout(false);
			groupBoxMargins.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(numericBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numericRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numericTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numericLeft)).EndInit();
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		/// <summary>
		/// Disposes the designer component container when present, then the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			
			base.Dispose(disposing);
		}
		
		
		
	}
}
