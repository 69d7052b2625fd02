using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;
using System.Windows.Forms.VisualStyles;

namespace EvviVan
{
	public partial class EditSymbolAttribDlg : Form 
	{
		void SetupDataViewDBAttribs(List<FTComponent.FT_Attrib> attribs,
			bool setup_custom_db_attribs_only)
		{
			if(_f4ff_ && _f5fe_.ColumnCount > 3)
				_f5fe_.Columns.RemoveAt(2);

			DataGridViewCellStyle cellStyle;
			cellStyle = new DataGridViewCellStyle();
			cellStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            String ProjectPath = circ.GetProjectPath(_f36_.Project);
					FTComponent.FT_Attrib attrib = attribs[i];
					if(setup_custom_db_attribs_only && !attrib.IsDBAttrib) {
						continue;
					}
					
					if(attrib.no_show) {
						continue;
                    }

					DataGridViewTextBoxCell cell_name = new DataGridViewTextBoxCell();
                    String disp_name = attrib.name;
                    Utilities.CheckAttribName(disp_name);
					// Names starting with "~" are shown as full file paths resolved against the
					// project path and are shown shaded and locked.
					if(disp_name.StartsWith("~")) {
						disp_name = Utilities.FullInputFilePath(disp_name, ProjectPath);
					// Visible only when a mouse-only attribute exists, is flagged visible and has
					// a string in the circuit.
					cell_visible.Value = attrib.mouse_only_attrib != null
							 && attrib.mouse_only_attrib.attribs.visible
							 && circ.GetMouseOnlyCAPString(attrib.mouse_only_attrib.ID)!=null;
					if(attrib.IsDBAttrib)

		private void bOK_Click(object sender, EventArgs e)
		{
			_f36_.Activate();
            this.Close();
		}

		private void EditSymbolAttribDlg_Load(object sender, EventArgs e)
		{
			bCancel_Click(sender, e);
			if(_f2e_) {
				_f36_.Activate();
				Close();
			}
		}

		public void Activate(Form ParentDlg)
		{
            _f45_ = true;
            if (!circ._circ.inherit)
            {
                _f36_.EditCircuitAttribs(circ, AttribDlgOptions.Mode.Symbol, null, ParentDlg);
            }
			else 
			{
                CircuitComponent inherit_comp = circ.GetInheritedComponent(_f36_.Project);
                if (inherit_comp != null)
                    _f36_.EditInheritedAttribs(inherit_comp, null, AttribDlgOptions.Mode.Symbol, ParentDlg);
                else
				    _f36_.SetupEditSymbolAttribsDlg(true, false, ParentDlg);
			}
            _f45_ = false;
		}

		public void SetReadOnlyAttribDisplay(FTComponent.EType etype) 
		{
			if(etype == FTComponent.EType.Line) 
			{//* line component: no subsymbol to display
				// Index 2 is the subsymbol entry; moving the selection off it first keeps the
				// selection valid once the entry is removed.
				if(this._f6c4_.SelectedIndex == 2)//we're displaying the subsymbol 
					this._f6c4_.SelectedIndex = 0;//switch display to the symbol

				if(this._f6c4_.Items.Count <= 2) //no subsymbol entry to remove
					return;

				this._f6c4_.Items.RemoveAt(2);//take out subsymbol from line-only case
				return;
			}

			//* symbol or net label display setup
			if(this._f6c4_.Items.Count < 3)
				this._f6c4_.Items.Add(Utilities.LocalizedString("~SubSymbol"));
		}

		private void StoreComboChangedCircAndComps(List<Circuit> changed_containers, 
			List<Circuit> changed_circs_for_orig_props, Hashtable _HashUndoStr, Circuit term_circ, String undo_str)
		{
			// The dialog's own circuit is skipped; only other circuits are recorded here.
			if(term_circ != this.circ)
			{
				if(!changed_containers.Contains(term_circ))
				{
					// Undo for all components is recorded once per circuit, the list guarding
					// against repeats.
					term_circ.RecordAllCompUndo();
					term_circ.AddAllCompsBoundBox();
					changed_containers.Add(term_circ); //we need to record all undo for this circuit
				}

				if(undo_str!=null && !changed_circs_for_orig_props.Contains(term_circ)) 
				{
					changed_circs_for_orig_props.Add(term_circ);
					// The first undo string stored for a circuit is kept; later ones do not
					// overwrite it.
					if(!_HashUndoStr.ContainsKey(term_circ))
						_HashUndoStr[term_circ] = undo_str;
					term_circ.RecordOriginalTerminalProps();
				}	
			}
		}
    }
}
