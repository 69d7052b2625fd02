// PantSetMultipleTerminals.cs
#region Using

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

#endregion

namespace EvviVan
{
	/// <summary>
	/// Description of PantSetMultipleTerminals.
	/// </summary>
	public partial class PantSetMultipleTerminals : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		public System.Windows.Forms.Button ButtonHelp;
		public System.Windows.Forms.Button ButtonCancel;
		public System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.RadioButton radioButtonIntExt;
		private System.Windows.Forms.RadioButton radioButtonExtInt;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboLayer;
		private System.Windows.Forms.Label labelStartNumber;
		private System.Windows.Forms.TextBox textBoxStartNumber;
		private System.Windows.Forms.CheckBox checkDoDisplay;
		private System.Windows.Forms.GroupBox groupBoxTerminalStrip;
		private System.Windows.Forms.Button Button_Properties;
		private System.Windows.Forms.CheckBox checkDisplayObjectID;
		private System.Windows.Forms.Button Button_Settings;
		private System.Windows.Forms.ComboBox comboTerminalStrip;
		private System.Windows.Forms.GroupBox groupBoxDescription;
		private System.Windows.Forms.GroupBox groupBoxDirection;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox checkEnumerateManually;
		private System.Windows.Forms.CheckBox checkShowDirectionArrow;

		public bool DisplayDesignation;
		public bool terminal_da_display;
		public bool DirectionExtInt;
		public string comp_designation;					// result: terminal strip designation
		public string StartNumber;
		public bool ShowDirectionArrow = true;
		public bool EnumerateManually = true;
		public int  terminal_layer = 1;
		private GalriVia._c5f_ circ;
		private _c2d_ _mainform			;


		/// <summary>
		/// Constructor of the "PantSetMultipleTerminals" class.
		/// </summary>
		public PantSetMultipleTerminals(GalriVia._c5f_ circuit, _c2d_ parent_wnd)
		{
			InitializeComponent();
			GalriVia._c81_._fdd0_(this);
			circ = circuit;
			_mainform = parent_wnd;
		}

		/// <summary>
		/// Lists layers 1 to 255, so item index is layer minus one: a current layer of 7 selects
		/// index 6, and 0 or 300 falls back to layer 1. Missing entries in circ.Layers are created
		/// here, which changes the circuit even if the dialog is cancelled.
		/// </summary>
		void FillLayers()
		{
			comboLayer.SuspendLayout();
			comboLayer.Items.Clear();
			for (int i = 1; i < 256; i++)
			{
				if (circ.Layers[i] == null)
					circ.Layers[i] = new GalriVia._c5f_._c61_();
				string description = circ.Layers[i].description != null ? circ.Layers[i].description : "";
				comboLayer.Items.Add(i.ToString() + " " + description);
			}
			int layer = circ._f11e5_;
			if (layer < 1 || layer > 255)
				layer = 1;
			comboLayer.SelectedIndex = layer - 1;
			comboLayer.ResumeLayout();
		}

		/// <summary>
		/// Replaces the combo's items with the names gathered into the list, which clears any
		/// current selection; callers that need to keep a choice must save and restore the text.
		/// </summary>
		void FillTerminalStrips()
		{
			GalriVia._ce9_ project = _mainform.Project;
			comboTerminalStrip.SuspendLayout();
			comboTerminalStrip.Items.Clear();
			List<string> names = new List<string>();
			GalriVia._c5f_._f11ca_(project, circ, "X1", names);
			foreach (string name in names)
				comboTerminalStrip.Items.Add(name);
			comboTerminalStrip.ResumeLayout();
		}

		/// <summary>
		/// The strips are filled before the count test, so a strip is created only when the list is
		/// really empty. Checking checkEnumerateManually raises its CheckedChanged handler, which
		/// enables the start-number box.
		/// </summary>
		void PantSetMultipleTerminalsLoad(object sender, EventArgs e)
		{
			// layers
			FillLayers();

			FillTerminalStrips();

			checkDoDisplay.Checked = true;
			checkShowDirectionArrow.Checked = true;
			checkEnumerateManually.Checked = true;

			// direction
			radioButtonIntExt.Checked = true;

			// Create default terminal strip, if none exists
			if (comboTerminalStrip.Items.Count < 1)
				Button_SettingsClick(sender, e);
		}

		/// <summary>
		/// A null result leaves the list and selection unchanged; otherwise the list is reloaded
		/// and the new strip is selected by its designation.
		/// </summary>
		void Button_SettingsClick(object sender, System.EventArgs e)
		{
			GalriVia.FTComponent term = _mainform._fcff_(this, circ);
			if (term != null)
			{
				FillTerminalStrips();
				comboTerminalStrip.Text = term.designation;
			}
		}

		void Button_PropertiesClick(object sender, System.EventArgs e)
		{
			// get name of selected terminal connector
			string	 sTName = comboTerminalStrip.Text;

			try
			{
				GalriVia._c5f_ c = circ;
				GalriVia.FTComponent conn = _mainform._fcb2_(sTName, ref c);
				if (conn != null && c != null)
					_mainform._f281_(c, conn);
			}
			catch { }
			
			// Update list of available terminal connectors
			FillTerminalStrips();
			// restore selection
			comboTerminalStrip.Text = sTName;
		}

		void ButtonHelpClick(object sender, EventArgs e)
		{
			 GalriVia._c81_._f14b6_(this, "dialog-set-multiple-terminals");
		}

		void ButtonOKClick(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(comboTerminalStrip.Text))
			{
				MessageBox.Show(GalriVia._c81_._f14bb_("~MessageSelectTerminalStripOrCreateNew"), "FluidDraw Demo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// The dialog stays open until a strip is chosen or created.
				this.DialogResult = DialogResult.None;
				return;
			}
			DisplayDesignation = checkDoDisplay.Checked;
			terminal_da_display = checkDisplayObjectID.Checked;
			DirectionExtInt = radioButtonExtInt.Checked;
			ShowDirectionArrow = checkShowDirectionArrow.Checked;
			comp_designation = comboTerminalStrip.Text;
			// The text is copied without parsing, so an empty or non-numeric start number passes
			// through unchanged.
			StartNumber = textBoxStartNumber.Text;
			// Maps the combo index back to a layer number, matching FillLayers (index 0 is layer
			// 1).
			terminal_layer = comboLayer.SelectedIndex + 1;
			EnumerateManually = checkEnumerateManually.Checked;
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Any selection change, including one made in code, turns manual enumeration off.
		/// </summary>
		void comboTerminalStripSelectedIndexChanged(object sender, EventArgs e)
		{
			checkEnumerateManually.Checked = false;
		}

		/// <summary>
		/// Keeps the start-number label and box enabled exactly when manual enumeration is checked.
		/// </summary>
		void checkEnumerateManuallyCheckedChanged(object sender, System.EventArgs e)
		{
			if (checkEnumerateManually.Checked) {
				textBoxStartNumber.Enabled = true;
				labelStartNumber.Enabled = true;
			}
			else {
				textBoxStartNumber.Enabled = false;
				labelStartNumber.Enabled = false;
			}
		}
	}

}
