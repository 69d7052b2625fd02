/*
 * Shows an export-settings form where the user picks a file format, color depth, resolution and
 * output size, and hands the accepted choices back through its public fields. The size is entered
 * in one of three linked modes: percent scale, millimeters or pixels. Each text box handler
 * recomputes the other units from the reference drawing size and the resolution. The constructor
 * reads saved values from the current user's registry, and a successful OK writes them back. The
 * Load handler copies the fields into the controls and sets the loaded flag only at the end, so
 * GetValues, and every size handler with it, does nothing until the form is fully populated.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using GalriVia;

namespace EvviVan
{
	/// <summary>
	/// Summary description for ExportDialog.
	/// </summary>
	public class ExportDialog : Form
	{
		/// <summary>
		/// Percent of the reference size. The size formulas treat the reference size as hundredths
		/// of an inch, so at 100 % a width of 500 gives 127 mm.
		/// </summary>
		public int scale = 100;
		public bool aspect = true;
		public int absPixelWidth;
		public int absPixelHeight;
		public int absMillimeterWidth;
		public int absMillimeterHeight;
		/// <summary>
		/// Size-mode flags copied from the three radio buttons by GetValues. CalculateSizes checks
		/// millimeters first, then pixels, then falls back to percent.
		/// </summary>
		public bool setScalePercent = true;
		public bool setAbsPixel;
		public bool setAbsMillimeter;
		/// <summary>
		/// Resolution in dots per inch. It converts between pixels and millimeters through 25.4 mm
		/// per inch.
		/// </summary>
		public int res = 300;
		/// <summary>
		/// Upper-case format code. OnFormatChanged lower-cases it to build the file extension.
		/// </summary>
		public string format = "TIF";
		public string filename;
		public string defaultPath;
		/// <summary>
		/// While this is null, LoadSettings and AdjustSettings touch no registry values.
		/// </summary>
		string regKey = null;				// register key
		int refWidth;
		int refHeight;
		/// <summary>
		/// Stays false until ExportDialog_Load has filled every control, which keeps GetValues from
		/// parsing half-filled text boxes.
		/// </summary>
		bool loaded;
		bool allowPdfExport = false;
		public int colorDepth = 24;

		public ExportDialog(string file_name, string reg_key, int ref_w, int ref_h, bool allow_pdf_export)
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();

			_c81_._fdd0_(this);

			radioAbsMillimeter.Text += " (mm)";
			radioAbsPixel.Text += " (" + _c81_._f14bb_("~ImagePixel") + ")";

			regKey = reg_key;

			// Runs before the reference size and file name are assigned. It needs only regKey, and
			// it sets defaultPath for the check below.
			LoadSettings();

			refWidth = ref_w;
			refHeight = ref_h;
			filename = file_name;
			allowPdfExport = allow_pdf_export;

			// Keeps only the file name and moves it into the last saved directory. For example,
			// "C:\a\x.tif" with a saved "D:\out" becomes "D:\out\x.tif".
			if(defaultPath != null && Directory.Exists(defaultPath))
				filename = Path.Combine(defaultPath, Path.GetFileName(filename));
		}


		string GetSelectedFormat()
		{
			// PNG is the result when no visible radio is checked. PDF counts only when PDF export
			// is allowed.
			string selected = "PNG";

			if(radioBmp.Checked) selected = "BMP";
			else if(radioGif.Checked) selected = "GIF";
			else if(radioPng.Checked) selected = "PNG";
			else if(radioTif.Checked) selected = "TIF";
			else if(radioJpg.Checked) selected = "JPG";
			else if(radioWmf.Checked) selected = "WMF";
			else if(radioDxf.Checked) selected = "DXF";
			else if(allowPdfExport && radioPdf.Checked) selected = "PDF";

			return selected;
		}


		/// <summary>
		/// Stores the accepted values under the registry key, in the form LoadSettings reads them.
		/// </summary>
		void AdjustSettings()
		{
			if(regKey != null)
			{
				try
				{
					// CreateSubKey opens the key or creates it if missing. Any registry failure is
					// swallowed, so OK still closes the dialog.
					Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regKey);
					key.SetValue("Scale", scale);
					key.SetValue("AbsPixelWidth", absPixelWidth);
					key.SetValue("AbsPixelHeight", absPixelHeight);
					key.SetValue("AbsMillimeterWidth", absMillimeterWidth);
					key.SetValue("AbsMillimeterHeight", absMillimeterHeight);
					// Booleans are written as strings because LoadSettings reads them back with
					// bool.Parse.
					key.SetValue("SetScalePercent", setScalePercent.ToString());
					key.SetValue("SetAbsPixel", setAbsPixel.ToString());
					key.SetValue("SetAbsMillimiter", setAbsMillimeter.ToString());
					key.SetValue("MaintainAspectRatio", aspect.ToString());
					key.SetValue("Resolution", res);
					key.SetValue("FileFormat", format);
					// Saves the directory of the full path. The constructor uses it next time to
					// relocate the suggested file name.
					if(filename != null) key.SetValue("DefaultPath", Path.GetDirectoryName(Path.GetFullPath(filename)));
					key.SetValue("ColorDepth", colorDepth);
					key.Close();
				}
				catch {}
			}
		}

		void LoadSettings()
		{
			if(regKey != null)
			{
                // A null key means nothing was saved yet, and every field keeps its initializer
                // value.
                Microsoft.Win32.RegistryKey key = _cd8_.OpenSubKey(regKey);
				if(key != null)
				{
					// A missing value returns the current field as the default. A value of the
					// wrong type throws on the cast, so fields read before it keep their loaded
					// values and the rest keep their defaults.
					try
					{
						scale = (int)key.GetValue("Scale", scale);
						absPixelWidth = (int)key.GetValue("AbsPixelWidth", absPixelWidth);
						absPixelHeight = (int)key.GetValue("AbsPixelHeight", absPixelHeight);
						absMillimeterWidth = (int)key.GetValue("AbsMillimeterWidth", absMillimeterWidth);
						absMillimeterHeight = (int)key.GetValue("AbsMillimeterHeight", absMillimeterHeight);
						setScalePercent = bool.Parse((string)key.GetValue("SetScalePercent", setScalePercent.ToString()));
						setAbsPixel = bool.Parse((string)key.GetValue("SetAbsPixel", setAbsPixel.ToString()));
						setAbsMillimeter = bool.Parse((string)key.GetValue("SetAbsMillimiter", setAbsMillimeter.ToString()));
						aspect = bool.Parse((string)key.GetValue("MaintainAspectRatio", aspect.ToString()));
						res = (int)key.GetValue("Resolution", res);
						format = (string)key.GetValue("FileFormat", format);
						defaultPath = (string)key.GetValue("DefaultPath", defaultPath);
						colorDepth = (int)key.GetValue("ColorDepth", colorDepth);
					}
					catch {}

					key.Close();
				}
			}
		}


		/// <summary>
		/// Parses all six text boxes, so one empty, non-numeric or overflowing entry makes it
		/// return false and blocks every dependent update. It returns false before Load has
		/// finished. The mode flags follow the radios; aspect is forced to true.
		/// </summary>
		bool GetValues()
		{
			if(loaded)
			{
				try
				{
					scale = int.Parse(textScale.Text);
					absPixelWidth = int.Parse(textPixelWidth.Text);
					absPixelHeight = int.Parse(textPixelHeight.Text);
					absMillimeterWidth = int.Parse(textMillimeterWidth.Text);
					absMillimeterHeight = int.Parse(textMillimeterHeight.Text);
					res = int.Parse(textResolution.Text);
					aspect = true;
					setScalePercent = radioPercentScale.Checked;
					setAbsPixel = radioAbsPixel.Checked;
					setAbsMillimeter = radioAbsMillimeter.Checked;
					return true;
				}
				catch {}
			}
			return false;
		}


		/// <summary>
		/// There are three outcomes. Unparsable input or a value out of range leaves DialogResult
		/// at None and shows the warning. Valid input saves the settings and closes with OK.
		/// </summary>
		private void OnOK(object sender, System.EventArgs e)
		{
			if(GetValues())
			{
				try
				{
					format = GetSelectedFormat();

					// Allowed ranges: scale 1..1000 %, mm 1..10000, px 10..50000, res 10..1200
					// dpi. Abs lets negative entries through when their magnitude is in range.
					// A value out of range keeps the dialog open after the warning.
					if(Math.Abs(scale) > 1000 || Math.Abs(scale) < 1 ||
						Math.Abs(absMillimeterWidth) > 10000 || Math.Abs(absMillimeterWidth) < 1 ||
						Math.Abs(absMillimeterHeight) > 10000 || Math.Abs(absMillimeterHeight) < 1 ||
						Math.Abs(absPixelWidth) > 50000 || Math.Abs(absPixelWidth) < 10 ||
						Math.Abs(absPixelHeight) > 50000 || Math.Abs(absPixelHeight) < 10 ||
						res < 10 || res > 1200)
						DialogResult = DialogResult.None;
					else
					{
						AdjustSettings();

						// This comes after AdjustSettings, so the registry keeps the resolution
						// the user typed while the caller receives 100.
						if(radioDxf.Checked) res = 100;		// dxf: fixed resolution

						// Success closes the dialog (ButtonOK carries no DialogResult: under Mono it
						// would close the dialog before this check) and skips the warning below.
						DialogResult = DialogResult.OK;
						return;
					}
				}
				catch
				{
					DialogResult = DialogResult.None;
				}
			}
			else DialogResult = DialogResult.None;

			MessageBox.Show(_c81_._f14bb_("~ErrorInvalidInput"), "FluidDraw Demo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Setting a format radio raises OnFormatChanged, which renames the file and adjusts the
		/// color combo. The combo is then overwritten from the stored colorDepth below.
		/// </summary>
		private void ExportDialog_Load(object sender, System.EventArgs e)
		{
			radioBmp.Checked = format == "BMP";
			radioGif.Checked = format == "GIF";
			radioPng.Checked = format == "PNG";
			radioTif.Checked = format == "TIF";
			radioJpg.Checked = format == "JPG";
			radioWmf.Checked = format == "WMF";
			radioDxf.Checked = format == "DXF";

			if(allowPdfExport)
				radioPdf.Checked = format == "PDF";
			else
				radioPdf.Visible = false;

			// Derives the other units from the active mode before the text boxes are filled, so
			// all boxes start out consistent.
			CalculateSizes();

			radioPercentScale.Checked = setScalePercent;
			radioAbsPixel.Checked = setAbsPixel;
			radioAbsMillimeter.Checked = setAbsMillimeter;
			textScale.Text = scale.ToString();
			textPixelWidth.Text = absPixelWidth.ToString();
			textPixelHeight.Text = absPixelHeight.ToString();
			textMillimeterWidth.Text = absMillimeterWidth.ToString();
			textMillimeterHeight.Text = absMillimeterHeight.ToString();
			textResolution.Text = res.ToString();

			// Picks the combo entry for the stored depth, e.g. 12 gives index 1. Setting the index
			// raises OnColorDepthChanged, which stores the combo's depth, here 16.
			if(colorDepth > 16) comboColorDepth.SelectedIndex = 0;
			else if(colorDepth > 8) comboColorDepth.SelectedIndex = 1;
			else if(colorDepth > 4) comboColorDepth.SelectedIndex = 2;
			else if(colorDepth > 1) comboColorDepth.SelectedIndex = 3;
			else comboColorDepth.SelectedIndex = 4;

			loaded = true;
		}

		/// <summary>
		/// Makes all sizes agree with the active mode. For example, in percent mode with scale 100,
		/// res 300 and a reference width of 500, it gives 1500 px and 127 mm.
		/// </summary>
		public void CalculateSizes()
		{
			if(setAbsMillimeter)
			{
				// All-integer arithmetic, so the quotient is already truncated before 0.5 is
				// added.
				if(aspect) absMillimeterHeight = (int)(absMillimeterWidth * refHeight / refWidth + 0.5);
				scale = (int)(absMillimeterWidth * 10000 / 25.4 / refWidth + 0.5);
				absPixelWidth = (int)(absMillimeterWidth * res / 25.4 + 0.5);
				absPixelHeight = (int)(absMillimeterHeight * res / 25.4 + 0.5);
			}
			else if(setAbsPixel)
			{
				if(aspect) absPixelHeight = (int)(absPixelWidth * refHeight / refWidth + 0.5);
				scale = (int)(absPixelWidth * 10000 / res / refWidth + 0.5);
				absMillimeterWidth = (int)(absPixelWidth * 25.4 / res + 0.5);
				absMillimeterHeight = (int)(absPixelHeight * 25.4 / res + 0.5);
			}
			else
			{
				// Marks percent as the active mode when neither absolute mode is set, so the
				// percent radio is checked on Load.
				setScalePercent = true;
				absPixelWidth = (int)(scale * res * refWidth / 10000 + 0.5);
				absPixelHeight = (int)(scale * res * refHeight / 10000 + 0.5);
				absMillimeterWidth = (int)(scale * 25.4 * refWidth / 10000.0 + 0.5);
				absMillimeterHeight = (int)(scale * 25.4 * refHeight / 10000.0 + 0.5);
			}
		}

		/// <summary>
		/// Raised for both the unchecked and the newly checked radio, and it always reads the
		/// current selection.
		/// </summary>
		private void OnFormatChanged(object sender, System.EventArgs e)
		{
			format = GetSelectedFormat();

			try
			{
				string ext = Path.GetExtension(filename);

				// Replaces whatever extension the name had, e.g. "plan.tif" becomes "plan.png"
				// when PNG is chosen. Exceptions from the path calls leave filename unchanged.
				ext = "." + format.ToLower();
				filename = Path.ChangeExtension(filename, ext);
			}
			catch {}

			// The color depth is selectable only for BMP, PNG and TIF. For the other formats it is
			// fixed: GIF takes index 2 (8 bit) and the rest take index 0 (24 bit), and
			// OnColorDepthChanged picks the value up.
			if(!radioWmf.Checked && !radioJpg.Checked &&
				!radioDxf.Checked && !radioGif.Checked &&
				!radioPdf.Checked)
			{
				comboColorDepth.Enabled = true;
			}
			else
			{
				comboColorDepth.Enabled = false;

				if(radioGif.Checked)	// gif
					comboColorDepth.SelectedIndex = 2;	// is 8
				else
					comboColorDepth.SelectedIndex = 0;	// is 24
			}

			// DXF ignores the typed resolution because OnOK sets it to 100.
			textResolution.Enabled = !radioDxf.Checked;
		}

		/// <summary>
		/// Recomputes both heights from the widths with the reference ratio. For example, 1500 px
		/// with a 500 × 300 reference gives 900 px.
		/// </summary>
		private void OnAspectChanged(object sender, System.EventArgs e)
		{
			if(GetValues())
			{
				absPixelHeight = (int)(absPixelWidth * refHeight / refWidth + 0.5);
				textPixelHeight.Text = absPixelHeight.ToString();
				absMillimeterHeight = (int)(absMillimeterWidth * refHeight / refWidth + 0.5);
				textMillimeterHeight.Text = absMillimeterHeight.ToString();
			}
		}

		/// <summary>
		/// Works only in percent mode. Writing the other boxes raises their handlers, but those
		/// return at once because their own mode radio is not checked.
		/// </summary>
		private void OnScaleChanged(object sender, System.EventArgs e)
		{
			if(radioPercentScale.Checked && GetValues())
			{
				absPixelWidth = (int)(scale * res * refWidth / 10000 + 0.5);
				textPixelWidth.Text = absPixelWidth.ToString();
				absMillimeterWidth = (int)(scale * 25.4 * refWidth / 10000.0 + 0.5);
				textMillimeterWidth.Text = absMillimeterWidth.ToString();
				absPixelHeight = (int)(scale * res * refHeight / 10000 + 0.5);
				textPixelHeight.Text = absPixelHeight.ToString();
				absMillimeterHeight = (int)(scale * 25.4 * refHeight / 10000.0 + 0.5);
				textMillimeterHeight.Text = absMillimeterHeight.ToString();
			}
		}

		private void OnPixelWidthChanged(object sender, System.EventArgs e)
		{
			if(radioAbsPixel.Checked && GetValues())
			{
				// The Focused test lets only typing in this box drive the height. The height box,
				// written here without focus, then does not push a value back.
				if(aspect && textPixelWidth.Focused)
				{
					absPixelHeight = (int)(absPixelWidth * refHeight / refWidth + 0.5);
					textPixelHeight.Text = absPixelHeight.ToString();
				}

				// Only the width updates scale and mm; the height handler updates only the mm
				// height. A resolution of 0 leaves them as they are.
				if(res == 0) return;
				// For example, 1500 px at 300 dpi on a 500 reference gives 15000000 / 300 / 500 =
				// scale 100 and 127 mm.
				scale = (int)(absPixelWidth * 10000 / res / refWidth + 0.5);
				textScale.Text = scale.ToString();
				absMillimeterWidth = (int)(absPixelWidth * 25.4 / res + 0.5);
				textMillimeterWidth.Text = absMillimeterWidth.ToString();
			}
		}

		private void OnPixelHeightChanged(object sender, System.EventArgs e)
		{
			if(radioAbsPixel.Checked && GetValues())
			{
				if(aspect && textPixelHeight.Focused)
				{
					// Mirror of the width handler: the width follows the height by the inverse
					// reference ratio, and only the millimeter height is updated below.
					absPixelWidth = (int)(absPixelHeight * refWidth / refHeight + 0.5);
					textPixelWidth.Text = absPixelWidth.ToString();
				}

				if(res == 0) return;
				absMillimeterHeight = (int)(absPixelHeight * 25.4 / res + 0.5);
				textMillimeterHeight.Text = absMillimeterHeight.ToString();
			}
		}

		private void OnMillimeterWidthChanged(object sender, System.EventArgs e)
		{
			if(radioAbsMillimeter.Checked && GetValues())
			{
				if(aspect && textMillimeterWidth.Focused)
				{
					absMillimeterHeight = (int)(absMillimeterWidth * refHeight / refWidth + 0.5);
					textMillimeterHeight.Text = absMillimeterHeight.ToString();
				}

				// For example, 127 mm on a 500 reference gives scale 100, and at 300 dpi 127 × 300
				// / 25.4 = 1500 px.
				scale = (int)(absMillimeterWidth * 10000 / 25.4 / refWidth + 0.5);
				textScale.Text = scale.ToString();
				absPixelWidth = (int)(absMillimeterWidth * res / 25.4 + 0.5);
				textPixelWidth.Text = absPixelWidth.ToString();
			}
		}

		private void OnMillimeterHeightChanged(object sender, System.EventArgs e)
		{
			if(radioAbsMillimeter.Checked && GetValues())
			{
				if(aspect && textMillimeterHeight.Focused)
				{
					// Only a user edit in this box adjusts the width. Only the pixel height
					// follows from it.
					absMillimeterWidth = (int)(absMillimeterHeight * refWidth / refHeight + 0.5);
					textMillimeterWidth.Text = absMillimeterWidth.ToString();
				}

				absPixelHeight = (int)(absMillimeterHeight * res / 25.4 + 0.5);
				textPixelHeight.Text = absPixelHeight.ToString();
			}
		}


		/// <summary>
		/// Reacts only while the user types in the box, not to the assignment in Load. GetValues
		/// refreshes the mode flags first, so the branch matches the current radio.
		/// </summary>
		private void OnResolutionChanged(object sender, System.EventArgs e)
		{
			if(textResolution.Focused && GetValues() && res != 0)
			{
				if(setAbsPixel)
				{
					scale = (int)(absPixelWidth * 10000 / res / refWidth + 0.5);
					textScale.Text = scale.ToString();
					absMillimeterWidth = (int)(absPixelWidth * 25.4 / res + 0.5);
					textMillimeterWidth.Text = absMillimeterWidth.ToString();
					absMillimeterHeight = (int)(absPixelHeight * 25.4 / res + 0.5);
					textMillimeterHeight.Text = absMillimeterHeight.ToString();
				}
				else if(setScalePercent)
				{
					// In percent mode the millimeters do not depend on resolution, so only the
					// pixels change.
					absPixelWidth = (int)(scale * res * refWidth / 10000 + 0.5);
					textPixelWidth.Text = absPixelWidth.ToString();
					absPixelHeight = (int)(scale * res * refHeight / 10000 + 0.5);
					textPixelHeight.Text = absPixelHeight.ToString();
				}
				else
				{
					// Millimeter mode keeps the physical size and rescales the pixels. For
					// example, 127 mm at 600 dpi gives 3000 px.
					absPixelWidth = (int)(absMillimeterWidth * res / 25.4 + 0.5);
					textPixelWidth.Text = absPixelWidth.ToString();
					absPixelHeight = (int)(absMillimeterHeight * res / 25.4 + 0.5);
					textPixelHeight.Text = absPixelHeight.ToString();
				}
			}
		}

		private void OnColorDepthChanged(object sender, System.EventArgs e)
		{
			// Index order matches the combo items and the mapping in ExportDialog_Load. Other
			// indices, such as -1 for no selection, leave colorDepth unchanged.
			if(comboColorDepth.SelectedIndex == 0)		// 24 bit
				colorDepth = 24;
			else if(comboColorDepth.SelectedIndex == 1)	// 16 bit
				colorDepth = 16;
			else if(comboColorDepth.SelectedIndex == 2)	// 8 bit
				colorDepth = 8;
			else if(comboColorDepth.SelectedIndex == 3)	// 4 bit
				colorDepth = 4;
			else if(comboColorDepth.SelectedIndex == 4)	// 1 bit
				colorDepth = 1;
		}

		/// <summary>
		/// Wired to all three size radios. Only the boxes of the checked mode stay editable, so
		/// only their handlers can receive typed input.
		/// </summary>
		private void OnSizeModeChanged(object sender, System.EventArgs e)
		{
			if(radioPercentScale.Checked)
			{
				textPixelHeight.Enabled = textPixelWidth.Enabled = textMillimeterWidth.Enabled = textMillimeterHeight.Enabled = false;
				textScale.Enabled = true;
			}
			else if(radioAbsPixel.Checked)
			{
				textScale.Enabled = textMillimeterWidth.Enabled = textMillimeterHeight.Enabled = false;
				textPixelHeight.Enabled = textPixelWidth.Enabled = true;
			}
			else if(radioAbsMillimeter.Checked)
			{
				textScale.Enabled = textPixelHeight.Enabled = textPixelWidth.Enabled = false;
				textMillimeterWidth.Enabled = textMillimeterHeight.Enabled = true;
			}
		}

		private void OnHelp(object sender, System.EventArgs e)
		{
			_c81_._f14b6_(this, "dialog-export-circ");
		}


		/// <summary>
		/// Releases the designer container when one was created, then lets the base form dispose
		/// its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Builds the three group boxes and the buttons and wires each text box, radio and combo to
		/// the handlers above. Escape maps to Cancel, whose DialogResult closes the form without
		/// OnOK.
		/// </summary>
		void InitializeComponent()
		{
			this.groupTargetSize = new System.Windows.Forms.GroupBox();
			this.labelPixelHeight = new System.Windows.Forms.Label();
			this.textPixelHeight = new System.Windows.Forms.TextBox();
			this.labelPixelHeightUnit = new System.Windows.Forms.Label();
			this.labelPixelWidth = new System.Windows.Forms.Label();
			this.textPixelWidth = new System.Windows.Forms.TextBox();
			this.labelPixelWidthUnit = new System.Windows.Forms.Label();
			this.radioAbsPixel = new System.Windows.Forms.RadioButton();
			this.labelMillimeterHeight = new System.Windows.Forms.Label();
			this.textMillimeterHeight = new System.Windows.Forms.TextBox();
			this.labelMillimeterHeightUnit = new System.Windows.Forms.Label();
			this.labelMillimeterWidth = new System.Windows.Forms.Label();
			this.textMillimeterWidth = new System.Windows.Forms.TextBox();
			this.labelMillimeterWidthUnit = new System.Windows.Forms.Label();
			this.radioAbsMillimeter = new System.Windows.Forms.RadioButton();
			this.radioPercentScale = new System.Windows.Forms.RadioButton();
			this.labelScale = new System.Windows.Forms.Label();
			this.textScale = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.groupImageProperties = new System.Windows.Forms.GroupBox();
			this.comboColorDepth = new System.Windows.Forms.ComboBox();
			this.labelResolution = new System.Windows.Forms.Label();
			this.labelColorDepth = new System.Windows.Forms.Label();
			this.textResolution = new System.Windows.Forms.TextBox();
			this.labelDpi = new System.Windows.Forms.Label();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.groupFileFormat = new System.Windows.Forms.GroupBox();
			this.radioDxf = new System.Windows.Forms.RadioButton();
			this.radioWmf = new System.Windows.Forms.RadioButton();
			this.radioJpg = new System.Windows.Forms.RadioButton();
			this.radioTif = new System.Windows.Forms.RadioButton();
			this.radioPng = new System.Windows.Forms.RadioButton();
			this.radioGif = new System.Windows.Forms.RadioButton();
			this.radioBmp = new System.Windows.Forms.RadioButton();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.radioPdf = new System.Windows.Forms.RadioButton();
			this.groupTargetSize.SuspendLayout();
			this.groupImageProperties.SuspendLayout();
			this.groupFileFormat.SuspendLayout();
			this.SuspendLayout();
			//
			// groupTargetSize
			//
			this.groupTargetSize.Controls.Add(this.labelPixelHeight);
			this.groupTargetSize.Controls.Add(this.textPixelHeight);
			this.groupTargetSize.Controls.Add(this.labelPixelHeightUnit);
			this.groupTargetSize.Controls.Add(this.labelPixelWidth);
			this.groupTargetSize.Controls.Add(this.textPixelWidth);
			this.groupTargetSize.Controls.Add(this.labelPixelWidthUnit);
			this.groupTargetSize.Controls.Add(this.radioAbsPixel);
			this.groupTargetSize.Controls.Add(this.labelMillimeterHeight);
			this.groupTargetSize.Controls.Add(this.textMillimeterHeight);
			this.groupTargetSize.Controls.Add(this.labelMillimeterHeightUnit);
			this.groupTargetSize.Controls.Add(this.labelMillimeterWidth);
			this.groupTargetSize.Controls.Add(this.textMillimeterWidth);
			this.groupTargetSize.Controls.Add(this.labelMillimeterWidthUnit);
			this.groupTargetSize.Controls.Add(this.radioAbsMillimeter);
			this.groupTargetSize.Controls.Add(this.radioPercentScale);
			this.groupTargetSize.Controls.Add(this.labelScale);
			this.groupTargetSize.Controls.Add(this.textScale);
			this.groupTargetSize.Controls.Add(this.label3);
			this.groupTargetSize.Location = new System.Drawing.Point(198, 12);
			this.groupTargetSize.Name = "groupTargetSize";
			this.groupTargetSize.Size = new System.Drawing.Size(252, 239);
			this.groupTargetSize.TabIndex = 1;
			this.groupTargetSize.TabStop = false;
			this.groupTargetSize.Text = "~TitleTargetSize";
			//
			// labelPixelHeight
			//
			this.labelPixelHeight.AutoSize = true;
			this.labelPixelHeight.Location = new System.Drawing.Point(44, 206);
			this.labelPixelHeight.Name = "labelPixelHeight";
			this.labelPixelHeight.Size = new System.Drawing.Size(110, 13);
			this.labelPixelHeight.TabIndex = 15;
			this.labelPixelHeight.Text = "~LabelDrawingHeight";
			//
			// textPixelHeight
			//
			this.textPixelHeight.Location = new System.Drawing.Point(116, 203);
			this.textPixelHeight.Name = "textPixelHeight";
			this.textPixelHeight.Size = new System.Drawing.Size(51, 20);
			this.textPixelHeight.TabIndex = 16;
			this.textPixelHeight.TextChanged += new System.EventHandler(this.OnPixelHeightChanged);
			//
			// labelPixelHeightUnit
			//
			this.labelPixelHeightUnit.AutoSize = true;
			this.labelPixelHeightUnit.Location = new System.Drawing.Point(173, 206);
			this.labelPixelHeightUnit.Name = "labelPixelHeightUnit";
			this.labelPixelHeightUnit.Size = new System.Drawing.Size(65, 13);
			this.labelPixelHeightUnit.TabIndex = 17;
			this.labelPixelHeightUnit.Text = "~ImagePixel";
			//
			// labelPixelWidth
			//
			this.labelPixelWidth.AutoSize = true;
			this.labelPixelWidth.Location = new System.Drawing.Point(44, 181);
			this.labelPixelWidth.Name = "labelPixelWidth";
			this.labelPixelWidth.Size = new System.Drawing.Size(107, 13);
			this.labelPixelWidth.TabIndex = 12;
			this.labelPixelWidth.Text = "~LabelDrawingWidth";
			//
			// textPixelWidth
			//
			this.textPixelWidth.Location = new System.Drawing.Point(116, 178);
			this.textPixelWidth.Name = "textPixelWidth";
			this.textPixelWidth.Size = new System.Drawing.Size(51, 20);
			this.textPixelWidth.TabIndex = 13;
			this.textPixelWidth.TextChanged += new System.EventHandler(this.OnPixelWidthChanged);
			//
			// labelPixelWidthUnit
			//
			this.labelPixelWidthUnit.AutoSize = true;
			this.labelPixelWidthUnit.Location = new System.Drawing.Point(173, 181);
			this.labelPixelWidthUnit.Name = "labelPixelWidthUnit";
			this.labelPixelWidthUnit.Size = new System.Drawing.Size(65, 13);
			this.labelPixelWidthUnit.TabIndex = 14;
			this.labelPixelWidthUnit.Text = "~ImagePixel";
			//
			// radioAbsPixel
			//
			this.radioAbsPixel.AutoSize = true;
			this.radioAbsPixel.Location = new System.Drawing.Point(28, 155);
			this.radioAbsPixel.Name = "radioAbsPixel";
			this.radioAbsPixel.Size = new System.Drawing.Size(93, 17);
			this.radioAbsPixel.TabIndex = 11;
			this.radioAbsPixel.TabStop = true;
			this.radioAbsPixel.Text = "~AbsoluteSize";
			this.radioAbsPixel.UseVisualStyleBackColor = true;
			this.radioAbsPixel.CheckedChanged += new System.EventHandler(this.OnSizeModeChanged);
			//
			// labelMillimeterHeight
			//
			this.labelMillimeterHeight.AutoSize = true;
			this.labelMillimeterHeight.Location = new System.Drawing.Point(42, 129);
			this.labelMillimeterHeight.Name = "labelMillimeterHeight";
			this.labelMillimeterHeight.Size = new System.Drawing.Size(110, 13);
			this.labelMillimeterHeight.TabIndex = 8;
			this.labelMillimeterHeight.Text = "~LabelDrawingHeight";
			//
			// textMillimeterHeight
			//
			this.textMillimeterHeight.Location = new System.Drawing.Point(114, 126);
			this.textMillimeterHeight.Name = "textMillimeterHeight";
			this.textMillimeterHeight.Size = new System.Drawing.Size(51, 20);
			this.textMillimeterHeight.TabIndex = 9;
			this.textMillimeterHeight.TextChanged += new System.EventHandler(this.OnMillimeterHeightChanged);
			//
			// labelMillimeterHeightUnit
			//
			this.labelMillimeterHeightUnit.AutoSize = true;
			this.labelMillimeterHeightUnit.Location = new System.Drawing.Point(171, 129);
			this.labelMillimeterHeightUnit.Name = "labelMillimeterHeightUnit";
			this.labelMillimeterHeightUnit.Size = new System.Drawing.Size(23, 13);
			this.labelMillimeterHeightUnit.TabIndex = 10;
			this.labelMillimeterHeightUnit.Text = "mm";
			//
			// labelMillimeterWidth
			//
			this.labelMillimeterWidth.AutoSize = true;
			this.labelMillimeterWidth.Location = new System.Drawing.Point(42, 104);
			this.labelMillimeterWidth.Name = "labelMillimeterWidth";
			this.labelMillimeterWidth.Size = new System.Drawing.Size(107, 13);
			this.labelMillimeterWidth.TabIndex = 5;
			this.labelMillimeterWidth.Text = "~LabelDrawingWidth";
			//
			// textMillimeterWidth
			//
			this.textMillimeterWidth.Location = new System.Drawing.Point(114, 101);
			this.textMillimeterWidth.Name = "textMillimeterWidth";
			this.textMillimeterWidth.Size = new System.Drawing.Size(51, 20);
			this.textMillimeterWidth.TabIndex = 6;
			this.textMillimeterWidth.TextChanged += new System.EventHandler(this.OnMillimeterWidthChanged);
			//
			// labelMillimeterWidthUnit
			//
			this.labelMillimeterWidthUnit.AutoSize = true;
			this.labelMillimeterWidthUnit.Location = new System.Drawing.Point(171, 104);
			this.labelMillimeterWidthUnit.Name = "labelMillimeterWidthUnit";
			this.labelMillimeterWidthUnit.Size = new System.Drawing.Size(23, 13);
			this.labelMillimeterWidthUnit.TabIndex = 7;
			this.labelMillimeterWidthUnit.Text = "mm";
			//
			// radioAbsMillimeter
			//
			this.radioAbsMillimeter.AutoSize = true;
			this.radioAbsMillimeter.Location = new System.Drawing.Point(26, 78);
			this.radioAbsMillimeter.Name = "radioAbsMillimeter";
			this.radioAbsMillimeter.Size = new System.Drawing.Size(93, 17);
			this.radioAbsMillimeter.TabIndex = 4;
			this.radioAbsMillimeter.TabStop = true;
			this.radioAbsMillimeter.Text = "~AbsoluteSize";
			this.radioAbsMillimeter.UseVisualStyleBackColor = true;
			this.radioAbsMillimeter.CheckedChanged += new System.EventHandler(this.OnSizeModeChanged);
			//
			// radioPercentScale
			//
			this.radioPercentScale.AutoSize = true;
			this.radioPercentScale.Location = new System.Drawing.Point(26, 27);
			this.radioPercentScale.Name = "radioPercentScale";
			this.radioPercentScale.Size = new System.Drawing.Size(96, 17);
			this.radioPercentScale.TabIndex = 0;
			this.radioPercentScale.TabStop = true;
			this.radioPercentScale.Text = "~PercentScale";
			this.radioPercentScale.UseVisualStyleBackColor = true;
			this.radioPercentScale.CheckedChanged += new System.EventHandler(this.OnSizeModeChanged);
			//
			// labelScale
			//
			this.labelScale.AutoSize = true;
			this.labelScale.Location = new System.Drawing.Point(42, 53);
			this.labelScale.Name = "labelScale";
			this.labelScale.Size = new System.Drawing.Size(67, 13);
			this.labelScale.TabIndex = 1;
			this.labelScale.Text = "~LabelScale";
			//
			// textScale
			//
			this.textScale.Location = new System.Drawing.Point(114, 50);
			this.textScale.Name = "textScale";
			this.textScale.Size = new System.Drawing.Size(51, 20);
			this.textScale.TabIndex = 2;
			this.textScale.TextChanged += new System.EventHandler(this.OnScaleChanged);
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(171, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(15, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "%";
			//
			// groupImageProperties
			//
			this.groupImageProperties.Controls.Add(this.comboColorDepth);
			this.groupImageProperties.Controls.Add(this.labelResolution);
			this.groupImageProperties.Controls.Add(this.labelColorDepth);
			this.groupImageProperties.Controls.Add(this.textResolution);
			this.groupImageProperties.Controls.Add(this.labelDpi);
			this.groupImageProperties.Location = new System.Drawing.Point(12, 164);
			this.groupImageProperties.Name = "groupImageProperties";
			this.groupImageProperties.Size = new System.Drawing.Size(171, 87);
			this.groupImageProperties.TabIndex = 2;
			this.groupImageProperties.TabStop = false;
			this.groupImageProperties.Text = "~LabelImageProperties";
			//
			// comboColorDepth
			//
			this.comboColorDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboColorDepth.FormattingEnabled = true;
			this.comboColorDepth.Items.AddRange(new object[] {
														"24 bit",
														"16 bit",
														"8 bit",
														"4 bit",
														"1 bit"});
			this.comboColorDepth.Location = new System.Drawing.Point(85, 54);
			this.comboColorDepth.Name = "comboColorDepth";
			this.comboColorDepth.Size = new System.Drawing.Size(72, 21);
			this.comboColorDepth.TabIndex = 4;
			this.comboColorDepth.SelectedIndexChanged += new System.EventHandler(this.OnColorDepthChanged);
			//
			// labelResolution
			//
			this.labelResolution.AutoSize = true;
			this.labelResolution.Location = new System.Drawing.Point(10, 23);
			this.labelResolution.Name = "labelResolution";
			this.labelResolution.Size = new System.Drawing.Size(135, 13);
			this.labelResolution.TabIndex = 0;
			this.labelResolution.Text = "~LabelImageResolutionDpi";
			//
			// labelColorDepth
			//
			this.labelColorDepth.AutoSize = true;
			this.labelColorDepth.Location = new System.Drawing.Point(10, 57);
			this.labelColorDepth.Name = "labelColorDepth";
			this.labelColorDepth.Size = new System.Drawing.Size(93, 13);
			this.labelColorDepth.TabIndex = 3;
			this.labelColorDepth.Text = "~LabelColorDepth";
			//
			// textResolution
			//
			this.textResolution.Location = new System.Drawing.Point(85, 20);
			this.textResolution.Name = "textResolution";
			this.textResolution.Size = new System.Drawing.Size(51, 20);
			this.textResolution.TabIndex = 1;
			this.textResolution.TextChanged += new System.EventHandler(this.OnResolutionChanged);
			//
			// labelDpi
			//
			this.labelDpi.AutoSize = true;
			this.labelDpi.Location = new System.Drawing.Point(142, 23);
			this.labelDpi.Name = "labelDpi";
			this.labelDpi.Size = new System.Drawing.Size(21, 13);
			this.labelDpi.TabIndex = 2;
			this.labelDpi.Text = "dpi";
			//
			// saveFileDialog
			//
			this.saveFileDialog.DefaultExt = "*.*";
			this.saveFileDialog.FileName = "*.*";
			this.saveFileDialog.Filter = "All Files|*.*";
			//
			// groupFileFormat
			//
			this.groupFileFormat.Controls.Add(this.radioPdf);
			this.groupFileFormat.Controls.Add(this.radioDxf);
			this.groupFileFormat.Controls.Add(this.radioWmf);
			this.groupFileFormat.Controls.Add(this.radioJpg);
			this.groupFileFormat.Controls.Add(this.radioTif);
			this.groupFileFormat.Controls.Add(this.radioPng);
			this.groupFileFormat.Controls.Add(this.radioGif);
			this.groupFileFormat.Controls.Add(this.radioBmp);
			this.groupFileFormat.Location = new System.Drawing.Point(12, 12);
			this.groupFileFormat.Name = "groupFileFormat";
			this.groupFileFormat.Size = new System.Drawing.Size(171, 146);
			this.groupFileFormat.TabIndex = 0;
			this.groupFileFormat.TabStop = false;
			this.groupFileFormat.Text = "~TileExportFileFormat";
			//
			// radioDxf
			//
			this.radioDxf.AutoSize = true;
			this.radioDxf.Location = new System.Drawing.Point(84, 87);
			this.radioDxf.Name = "radioDxf";
			this.radioDxf.Size = new System.Drawing.Size(46, 17);
			this.radioDxf.TabIndex = 5;
			this.radioDxf.TabStop = true;
			this.radioDxf.Text = "DXF";
			this.radioDxf.UseVisualStyleBackColor = true;
			this.radioDxf.CheckedChanged += new System.EventHandler(this.OnFormatChanged);
			//
			// radioWmf
			//
			this.radioWmf.AutoSize = true;
			this.radioWmf.Location = new System.Drawing.Point(84, 53);
			this.radioWmf.Name = "radioWmf";
			this.radioWmf.Size = new System.Drawing.Size(51, 17);
			this.radioWmf.TabIndex = 3;
			this.radioWmf.TabStop = true;
			this.radioWmf.Text = "WMF";
			this.radioWmf.UseVisualStyleBackColor = true;
			this.radioWmf.CheckedChanged += new System.EventHandler(this.OnFormatChanged);
			//
			// radioJpg
			//
			this.radioJpg.AutoSize = true;
			this.radioJpg.Location = new System.Drawing.Point(84, 19);
			this.radioJpg.Name = "radioJpg";
			this.radioJpg.Size = new System.Drawing.Size(45, 17);
			this.radioJpg.TabIndex = 1;
			this.radioJpg.TabStop = true;
			this.radioJpg.Text = "JPG";
			this.radioJpg.UseVisualStyleBackColor = true;
			this.radioJpg.CheckedChanged += new System.EventHandler(this.OnFormatChanged);
			//
			// radioTif
			//
			this.radioTif.AutoSize = true;
			this.radioTif.Location = new System.Drawing.Point(19, 121);
			this.radioTif.Name = "radioTif";
			this.radioTif.Size = new System.Drawing.Size(41, 17);
			this.radioTif.TabIndex = 6;
			this.radioTif.TabStop = true;
			this.radioTif.Text = "TIF";
			this.radioTif.UseVisualStyleBackColor = true;
			this.radioTif.CheckedChanged += new System.EventHandler(this.OnFormatChanged);
			//
			// radioPng
			//
			this.radioPng.AutoSize = true;
			this.radioPng.Location = new System.Drawing.Point(21, 87);
			this.radioPng.Name = "radioPng";
			this.radioPng.Size = new System.Drawing.Size(48, 17);
			this.radioPng.TabIndex = 4;
			this.radioPng.TabStop = true;
			this.radioPng.Text = "PNG";
			this.radioPng.UseVisualStyleBackColor = true;
			this.radioPng.CheckedChanged += new System.EventHandler(this.OnFormatChanged);
			//
			// radioGif
			//
			this.radioGif.AutoSize = true;
			this.radioGif.Location = new System.Drawing.Point(21, 53);
			this.radioGif.Name = "radioGif";
			this.radioGif.Size = new System.Drawing.Size(42, 17);
			this.radioGif.TabIndex = 2;
			this.radioGif.TabStop = true;
			this.radioGif.Text = "GIF";
			this.radioGif.UseVisualStyleBackColor = true;
			this.radioGif.CheckedChanged += new System.EventHandler(this.OnFormatChanged);
			//
			// radioBmp
			//
			this.radioBmp.AutoSize = true;
			this.radioBmp.Location = new System.Drawing.Point(21, 19);
			this.radioBmp.Name = "radioBmp";
			this.radioBmp.Size = new System.Drawing.Size(48, 17);
			this.radioBmp.TabIndex = 0;
			this.radioBmp.TabStop = true;
			this.radioBmp.Text = "BMP";
			this.radioBmp.UseVisualStyleBackColor = true;
			this.radioBmp.CheckedChanged += new System.EventHandler(this.OnFormatChanged);
			//
			// ButtonOK
			//
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonOK.Location = new System.Drawing.Point(214, 270);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 4;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.OnOK);
			//
			// ButtonCancel
			//
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(295, 270);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 5;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			//
			// buttonHelp
			//
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.Location = new System.Drawing.Point(376, 270);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 14;
			this.buttonHelp.Text = "~ButtonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.OnHelp);
			//
			// radioPdf
			//
			this.radioPdf.AutoSize = true;
			this.radioPdf.Location = new System.Drawing.Point(84, 121);
			this.radioPdf.Name = "radioPdf";
			this.radioPdf.Size = new System.Drawing.Size(46, 17);
			this.radioPdf.TabIndex = 7;
			this.radioPdf.TabStop = true;
			this.radioPdf.Text = "PDF";
			this.radioPdf.UseVisualStyleBackColor = true;
			this.radioPdf.CheckedChanged += new System.EventHandler(this.OnFormatChanged);
			//
			// ExportDialog
			//
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(463, 305);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.groupTargetSize);
			this.Controls.Add(this.groupImageProperties);
			this.Controls.Add(this.groupFileFormat);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.ButtonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~TitleExportCircuit";
			this.Load += new System.EventHandler(this.ExportDialog_Load);
			this.groupTargetSize.ResumeLayout(false);
			this.groupTargetSize.PerformLayout();
			this.groupImageProperties.ResumeLayout(false);
			this.groupImageProperties.PerformLayout();
			this.groupFileFormat.ResumeLayout(false);
			this.groupFileFormat.PerformLayout();
			this.ResumeLayout(false);

		}


		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupTargetSize;
		private System.Windows.Forms.Label labelPixelHeight;
		private System.Windows.Forms.TextBox textPixelHeight;
		private System.Windows.Forms.Label labelPixelHeightUnit;
		private System.Windows.Forms.Label labelPixelWidth;
		private System.Windows.Forms.TextBox textPixelWidth;
		private System.Windows.Forms.Label labelPixelWidthUnit;
		private System.Windows.Forms.RadioButton radioAbsPixel;
		private System.Windows.Forms.Label labelMillimeterHeight;
		private System.Windows.Forms.TextBox textMillimeterHeight;
		private System.Windows.Forms.Label labelMillimeterHeightUnit;
		private System.Windows.Forms.Label labelMillimeterWidth;
		private System.Windows.Forms.TextBox textMillimeterWidth;
		private System.Windows.Forms.Label labelMillimeterWidthUnit;
		private System.Windows.Forms.RadioButton radioAbsMillimeter;
		private System.Windows.Forms.RadioButton radioPercentScale;
		private System.Windows.Forms.Label labelScale;
		private System.Windows.Forms.TextBox textScale;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.GroupBox groupImageProperties;
		private System.Windows.Forms.ComboBox comboColorDepth;
		private System.Windows.Forms.Label labelResolution;
		private System.Windows.Forms.Label labelColorDepth;
		private System.Windows.Forms.TextBox textResolution;
		private System.Windows.Forms.Label labelDpi;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.GroupBox groupFileFormat;
		private System.Windows.Forms.RadioButton radioDxf;
		private System.Windows.Forms.RadioButton radioWmf;
		private System.Windows.Forms.RadioButton radioJpg;
		private System.Windows.Forms.RadioButton radioTif;
		private System.Windows.Forms.RadioButton radioPng;
		private System.Windows.Forms.RadioButton radioGif;
		private System.Windows.Forms.RadioButton radioBmp;
		private System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.Button ButtonCancel;
		public System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.RadioButton radioPdf;
	}
}
