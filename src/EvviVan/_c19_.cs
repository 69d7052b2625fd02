/*
 * A non-modal dialog that edits the dimension settings of one component in circ: its layer, color
 * override, line style and width, value (automatic or typed), unit, decimals, scale factor and
 * unit display. The constructor adds the form to the owner's _f9bd_ list, and Form_FormClosed
 * removes it. Form_Activated reloads the controls through _f5c_. ButtonApply_Click writes the
 * controls back, then calls _f5c_ again. Every handler looks the component up again by componentId
 * and closes the dialog if it is gone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing.Imaging;

namespace EvviVan
{
	public partial class _c19_ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set by ValidateNumber and cleared on each text change; while true, Apply and OK are
		/// disabled.
		/// </summary>
		private bool error = false;
		private bool updating = false;

		public long _f48_
		{
			get
			{
				return (componentId);
			}
		}

		/// <summary>
		/// Fixed en-US format so a dot is always the decimal separator; ValidateNumber first turns
		/// commas into dots, so "1,5" parses as 1.5.
		/// </summary>
		public static NumberFormatInfo _f40_ = new CultureInfo("en-US", false).NumberFormat;
		/// <summary>
		/// Only the id is kept; each use fetches the component from circ afresh.
		/// </summary>
		private long componentId;
		private _c2d_ mainForm;
		private GalriVia._c5f_ circ;
		private bool applied = true;

		public _c19_(GalriVia._c5f_ circuit, long id, _c2d_ owner, string dimensionType)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			GalriVia._c81_._fdd0_(this);

			lineWidthCombo._f207b_ = GalriVia._c81_._f14d8_();
			circ = circuit;
			mainForm = owner;
			mainForm._f9bd_.Add(this);
			componentId = id;

			// The dimension type decides both the value label and which unit list fills
			// comboBoxUnit.
			if ( GalriVia._cd4_._f1b29_( dimensionType ) )
			{
				this.labelValue.Text = GalriVia._c81_._f14bb_("~LabelLength");
				this.comboBoxUnit.Items.AddRange(GalriVia._cd4_._f1b26_());
			}
			else
			{
				this.labelValue.Text = GalriVia._c81_._f14bb_("~LabelAngle");
				this.comboBoxUnit.Items.AddRange(GalriVia._cd4_._f1b1f_());
			}

		}

		/// <summary>
		/// Lists layers 1 to 255 and creates any missing layer entry in circ, so combo index i is
		/// layer i+1. A stored layer outside 0..255 falls back to 1; a stored 0 gives index -1, so
		/// no item is selected.
		/// </summary>
		private void FillLayers(GalriVia.FTComponent c)
		{
			comboBoxLayer.SuspendLayout();
			comboBoxLayer.Items.Clear();
			int a;
			string b;
			for (a = 1; a < 256; a++)
			{
				if (circ.Layers[a] == null)
					circ.Layers[a] = new GalriVia._c5f_._c61_();

				b = circ.Layers[a].description != null ? circ.Layers[a].description : "";
				comboBoxLayer.Items.Add("" + a + " " + b);
			}
			int layer = c._f1539_.layer;
			if (layer < 0 || layer > 255)
				layer = 1;
			comboBoxLayer.SelectedIndex = layer - 1;
			comboBoxLayer.ResumeLayout();
		}

		public
			void _f5c_()
		{
			GalriVia.FTComponent c = circ._f1bc_(componentId);
			if (c == null)
			{
				Close();
				return;
			}

            // The reload runs between circ._f127c_ and circ._f127e_, the same pair
            // ButtonApply_Click uses around its writes.
            circ._f127c_();
			SuspendLayout();

			FillLayers(c);

			try
			{
                this.colorCombo.color = c._f1539_.color;

                // check if we have 'Transparent' as color, then make Widget in color "Black"
                if (GalriVia._cd2_._f1b04_(c._f1539_.color, Color.Transparent))
                {
                    this.colorCombo.color = Color.Black;
                    this.colorCombo.Enabled = false;
                    this.checkBoxOverrideColor.Checked = false;
                }
                else
                    this.checkBoxOverrideColor.Checked = true;

				// Only the first entry is shown, but Apply writes the chosen style and thickness
				// to every entry.
				GalriVia.FTComponent._c8e_._c90_._s20_[] H = c._f1539_.Layers[0]._f16f1_;
				if (H != null && H.Length > 0)
				{
					GalriVia.FTComponent._c8e_._c90_._s20_ J = H[0];
					this.lineStyleCombo.style = J.style;
					this.lineWidthCombo.thickness = J.thickness;
				}
			}
			catch
			{
			}
		
			try
			{
				// The unit is matched ignoring case; with no match the current selection stays.
				string A = c._f12ef_("~DimensionUnit");
				foreach (string B in comboBoxUnit.Items)
					if (string.Compare(B, A, true) == 0)
						comboBoxUnit.SelectedItem = B;

				string D = c._f12ef_("~DimensionValue");
				textBoxValue.Text = c._f1825_(false, A).ToString();
				// No stored ~DimensionValue means automatic mode, and the value box is then
				// read-only.
				checkBoxAuto.Checked = D == null;
				textBoxValue.Enabled = !checkBoxAuto.Checked;

				string E = c._f12ef_("~DimensionDecimals");
				uint F;
				// A missing or non-numeric value falls to 0, as does "12": it parses, but Maximum
				// is 10, so setting Value throws.
				try
				{
					F = uint.Parse(E);
					numericDecimals.Value = F;
				}
				catch
				{
					numericDecimals.Value = 0;
				}

				string G = c._f12ef_("~DimensionScale");
				if (G != null)
					textBoxFactor.Text = G;

				checkBoxShowUnit.Checked = c._f12ef_("~ShowUnit") != null;

			}
			catch
			{
			}
			ResumeLayout(false);
			PerformLayout();

			circ._f127e_();
		}


		private void comboBoxUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// In manual mode the typed value is kept when the unit changes.
				if (checkBoxAuto.Checked)
				{
					GalriVia.FTComponent c = circ._f1bc_(componentId);
					if (c == null)
					{
						Close();
						return;
					}
					string A = (string)comboBoxUnit.SelectedItem;
					textBoxValue.Text = c._f1825_(checkBoxAuto.Checked, A).ToString();
				}
			}
			catch
			{
			}
		}

		private void ButtonOK_Click(object sender, System.EventArgs e)
		{
			ButtonApply_Click(sender, e);
			mainForm.Activate();
			Close();
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			mainForm.Activate();
			Close();
		}

		private void ButtonApply_Click(object sender, System.EventArgs e)
		{
			applied = true;
			GalriVia.FTComponent c = circ._f1bc_(componentId);
			if (c == null)
			{
				Close();
				return;
			}
			circ._f127c_();
			circ._f127f_();
			circ._f12c6_(false);

			// Removing the stored value makes the next load see null and tick the automatic box
			// again.
			if (checkBoxAuto.Checked)
				c._f1522_("~DimensionValue");
			else
				c._f1521_("~DimensionValue", textBoxValue.Text, "");

			c._f1521_("~DimensionUnit", (string)comboBoxUnit.SelectedItem, "");
			c._f1521_("~DimensionDecimals", numericDecimals.Value.ToString(), "");
			c._f1521_("~DimensionScale", textBoxFactor.Text, "");

			if (!checkBoxShowUnit.Checked)
				c._f1522_("~ShowUnit");
			else
				c._f1521_("~ShowUnit", "true", "");

			if (mainForm.Project != null && mainForm.Project._f1bf4_ != null && mainForm.Project._f1bf4_._f1202_(circ))
				mainForm.Project._f1bf4_._f127f_();

			// Index back to layer number: index 0 becomes layer 1.
			int a = comboBoxLayer.SelectedIndex + 1;
			c._f1539_.layer = a;

			try
			{
                if (this.checkBoxOverrideColor.Checked)
                    c._f1539_.color = this.colorCombo.color;
                else
                    c._f1539_.color = Color.Transparent;

				GalriVia.FTComponent._c8e_._c90_._s20_[] A = c._f1539_.Layers[0]._f16f1_;
				if (A != null && A.Length > 0)
				{
					for (int n = 0; n < A.Length; n++)
					{
						A[n].style = this.lineStyleCombo.style;
						A[n].thickness = this.lineWidthCombo.thickness;
					}
				}
			}
			catch
			{
			}

			// The existing value drawing is reused only if circ still holds it; otherwise a new
			// one is built and added to circ._f336_.
			GalriVia.FTComponent drawing = c._f1526_("~DimensionValueString");
			if (drawing != null && circ._f1bc_(drawing.ID) == null)
				drawing = null;

			if (drawing == null)
			{
				drawing = c._f183c_(mainForm._fa5f_._fa2d_);

				if (drawing != null)
				{
					circ._f336_.Add(drawing);
				}
			}

			c._f1828_(true);
			circ._f12e9_("~ActionEditDimensionProperties", true);

			circ._f12cd_();
			circ._f127e_();

			circ._f11ef_();

			// Reloading shows what was actually stored, such as a newly computed automatic value.
			if (!updating)
				_f5c_();
		}

		private void ButtonHelp_Click(object sender, System.EventArgs e)
		{
			GalriVia._c81_._f14b6_(this, "dialog-dimension-props");
		}

		private void Form_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			mainForm._f9bd_.Remove(this);
		}

		private void Form_Activated(object sender, System.EventArgs e)
		{
			try
			{
				GalriVia.FTComponent component = circ._f1bc_(componentId);

				// A component that is missing or not visible closes the dialog.
				if (component == null || !component._f1539_.visible)
				{
					Close();
					return;
				}

				if (!updating)
					_f5c_();

				circ._f1cd_();
				component._f153d_();
				mainForm._ffe_(circ, true);
			}
			catch
			{
			}
		}


		/// <summary>
		/// Empty text counts as valid. This method only sets error, never clears it;
		/// textBox_TextChanged resets it first.
		/// </summary>
		private void ValidateNumber(object sender)
		{
			TextBox tb = (TextBox)sender;

			try
			{
				if (tb.Text.Length >= 1)
					double.Parse(tb.Text.Replace(',', '.'), _f40_);
				tb.ForeColor = TextBox.DefaultForeColor;
			}
			catch
			{
				tb.ForeColor = Color.Red;
				error = true;
			}
		}


		private void textBox_TextChanged(object sender, System.EventArgs e)
		{
			error = false;
			ValidateNumber(textBoxValue);
			ValidateNumber(textBoxFactor);

			// Both boxes are checked on every change, so a valid box cannot re-enable the buttons
			// while the other is still invalid.
			ButtonApply.Enabled = ButtonOK.Enabled = !error;
		}


		private void checkBoxAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			GalriVia.FTComponent component = circ._f1bc_(componentId);

			if (component == null || !component._f1539_.visible)
			{
				Close();
				return;
			}

			textBoxValue.Enabled = !checkBoxAuto.Checked;

			string tmp = (string)comboBoxUnit.SelectedItem;

			textBoxValue.Text = component._f1825_(checkBoxAuto.Checked, tmp).ToString();

		}

		private void checkBoxOverrideColor_CheckedChanged(object sender, System.EventArgs e)
		{
			// The color picker is enabled only in the fully checked state.
			if (checkBoxOverrideColor.CheckState == CheckState.Checked)
			{
				this.colorCombo.Enabled = true;
				return;
			}

			this.colorCombo.Enabled = false;
		}

	} // End of Class _c19_
}
