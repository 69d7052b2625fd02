/*
 * Dialog for editing one connector of a circuit. Every handler looks the connector up again in
 * circ by connectorId and closes the form if it is gone. _f5c_ fills the controls from the
 * connector. Pneumatic and hydraulic connectors with no connection get a terminator choice and a
 * side. Secondary connectors get the label control instead of ID and terminator. ButtonApply_Click
 * writes the choices back between circ._f127c_ and _f127e_. The form adds itself to
 * parentWnd._f9bd_ when built and removes itself when closed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
	public class _c14_ : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Button ButtonApply;
		public System.Windows.Forms.Button ButtonCancel;
		public System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxID;
		private System.Windows.Forms.CheckBox doDisplay;
		public System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.GroupBox termination;
		public System.Windows.Forms.CheckBox cbH_demandDisplay;
		private System.Windows.Forms.RadioButton radioBottom;
		private System.Windows.Forms.RadioButton radioLeft;
		private System.Windows.Forms.RadioButton radioRight;
		private System.Windows.Forms.RadioButton radioTop;
		/// <summary>
		/// Owning window; the constructor adds this form to its _f9bd_ list and PropConnect_Closed
		/// removes it.
		/// </summary>
		private _c2d_ parentWnd;
		private LabelCtrl._c10f_ labelCtrl;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Label labelDescription;
		private SymCtrl._c10e_ terminatorSelector;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Circuit that holds the connector; handlers fetch the connector from it by connectorId
		/// instead of keeping a reference.
		/// </summary>
		private GalriVia._c5f_ circ;
		/// <summary>
		/// Set through _f590_, which Load hands to the label control as its activate callback;
		/// while true, activation does not reload the controls.
		/// </summary>
		private bool isLocked = false;
		public long _f48_
		{
			get { return this.connectorId; }
		}
		private long connectorId;
		
		/// <summary>
		/// Maps each terminator instance in terminatorSelector._f21_ to the _f1855_ kind written on
		/// Apply; keyed by those exact list instances, so it is rebuilt whenever _f5c_ runs.
		/// </summary>
		private System.Collections.Generic.Dictionary<FTComponent,GalriVia._ca3_._f1855_> TermType = new System.Collections.Generic.Dictionary<FTComponent, GalriVia._ca3_._f1855_>();
		
		public _c14_(GalriVia._c5f_ _fa9e_, long id, _c2d_ parent_wnd)
		{
			this.InitializeComponent();
			GalriVia._c81_._fdd0_(this);
			this.label2.Text = this.label2.Text.Replace("~MenuItemDisplayConnectorDescriptions", GalriVia._c81_._f14bb_("~MenuItemDisplayConnectorDescriptions"));
			this.label2.Text = this.label2.Text.Replace("~DoDisplay", GalriVia._c81_._f14bb_("~DoDisplay"));
			// Stretches label2 from OK's left edge to Help's right edge; with the designer layout,
			// 270 + 75 - 12 = 333.
			this.label2.Width = this.buttonHelp.Location.X + this.buttonHelp.Width - this.ButtonOK.Location.X;
			this.parentWnd = parent_wnd;
			this.circ = _fa9e_;
			this.parentWnd._f9bd_.Add(this);
			this.connectorId = id;
		}
		
		/// <summary>
		/// Reloads every control from the connector's current state. Activation calls it unless the
		/// form is locked.
		/// </summary>
		public  void _f5c_()
		{
			GalriVia._ca3_ conn = this.circ._f1cb_(this.connectorId);
			if (conn == null)
			{
				this.Close();
				return;
			}
			this.circ._f127c_();
			this.SuspendLayout();
			this.label2.Visible = !(this.circ._f1197_ == GalriVia._c5f_._f1196_._e45_);
			// Stays true only for pneumatic or hydraulic connectors; the non-secondary branch
			// below uses it to decide whether the terminator group is shown.
			bool branchPanelVisible = true;
			if (conn._f102f_ == _c8a_._f1578_.Pneumatic ||
			    conn._f102f_ == _c8a_._f1578_.Hydraulic)
			{
				this.termination.Location = new System.Drawing.Point((this.Width - this.termination.Width) / 2, this.termination.Location.Y);
				if (conn.connection == null)
				{
					GalriVia.FTComponent nullComp = null;
					GalriVia.FTComponent vent = null;
					GalriVia.FTComponent silencer = null;
                    // The choice list is built once and reused while it holds at least four
                    // entries. Reloads therefore keep the same instances, and the selector's
                    // current selection stays a valid TermType key. Entry 0 is the NA placeholder.
                    if (this.terminatorSelector._f21_ == null ||
					    this.terminatorSelector._f21_.Count < 4)
					{
						this.terminatorSelector._f21_ = new System.Collections.ArrayList();
						this.terminatorSelector._f21_.Add(new GalriVia.FTComponent(GalriVia._c8a_._f1577_.NA));
						vent = GalriVia._c5f_._f140f_(1, GalriVia._ca3_._f1855_._e9c_, conn._f102f_);
						nullComp = GalriVia._c5f_._f140f_(1, GalriVia._ca3_._f1855_._e9e_, conn._f102f_);
						silencer = GalriVia._c5f_._f140f_(1, GalriVia._ca3_._f1855_.Silencer, conn._f102f_);
						this.terminatorSelector._f21_.Add(vent);
						this.terminatorSelector._f21_.Add(nullComp);
						this.terminatorSelector._f21_.Add(silencer);
					}
					else
					{
						vent = (GalriVia.FTComponent)this.terminatorSelector._f21_[1];
						nullComp = (GalriVia.FTComponent)this.terminatorSelector._f21_[2];
						silencer = (GalriVia.FTComponent)this.terminatorSelector._f21_[3];
					}

					// Cleared first because Add throws on a duplicate key, and the same instances
					// come back on every reload.
					this.TermType.Clear();
					this.TermType.Add(vent, GalriVia._ca3_._f1855_._e9c_);
					this.TermType.Add(nullComp, GalriVia._ca3_._f1855_._e9e_);
					this.TermType.Add(silencer, GalriVia._ca3_._f1855_.Silencer);
					
					// Preselects the choice that _cd2_._f1b09_ matches with the connector's
					// current terminator in circ._f336_. If none matches, the previous selection
					// is kept.
					GalriVia.FTComponent t = conn._f1862_(this.circ._f336_);
					if (t != null)
					{
						if (GalriVia._cd2_._f1b09_(vent, t))
							this.terminatorSelector._f5ce_ = vent;
						else
						if (GalriVia._cd2_._f1b09_(nullComp, t))
							this.terminatorSelector._f5ce_ = nullComp;
						else if(GalriVia._cd2_._f1b09_(silencer,t))
							this.terminatorSelector._f5ce_ = silencer;
					}
					this.UpdateTerminatorRotation();
					// Derives the side from the terminator's rotation, the inverse of
					// UpdateTerminatorRotation: 90 gives Right, 180 gives Top, 270 gives Left. The
					// bounds 135 and 225 count as Top, and anything else, such as 0, 45, 315 or
					// negative values, gives Bottom.
					GalriVia._ca3_.Pos termPos = conn._f186d_();
					if (t != null)
					{
						double rot = t._f1539_.rotation;
						if (rot > 45 && rot < 135)
							termPos = GalriVia._ca3_.Pos.Right;
						else if (rot >= 135 && rot <= 225)
							termPos = GalriVia._ca3_.Pos.Top;
						else if (rot > 225 && rot < 315)
							termPos = GalriVia._ca3_.Pos.Left;
						else
							termPos = GalriVia._ca3_.Pos.Bottom;
					}
					// Each Checked change fires Termination_CheckedChanged, which rotates the
					// choices again to match.
					this.radioLeft.Checked = termPos == GalriVia._ca3_.Pos.Left;
					this.radioRight.Checked = termPos == GalriVia._ca3_.Pos.Right;
					this.radioTop.Checked = termPos == GalriVia._ca3_.Pos.Top;
					this.radioBottom.Checked = termPos == GalriVia._ca3_.Pos.Bottom;
				}
				else
				{
					// A connected connector keeps the group visible but cannot change its
					// terminator or side.
					this.terminatorSelector.Enabled = false;
					this.radioLeft.Enabled = this.radioRight.Enabled = this.radioTop.Enabled = this.radioBottom.Enabled = false;
				}
			}
			else
				this.termination.Visible = branchPanelVisible = false;
			// Setting the text fires textBoxID_TextChanged. The doDisplay assignment after it
			// overrides whatever that handler chose.
			if (!string.IsNullOrEmpty(conn.designation))
				this.textBoxID.Text = conn.designation;
			// Checked only when _f1854_ exists, has _f15b1_ set and can still be found in circ by
			// its ID.
			this.doDisplay.Checked = (
			                          conn._f1854_ != null &&
			                          conn._f1854_._f1539_._f15b1_ &&
			                          this.circ._f1bc_(conn._f1854_.ID) != null);
			this.doDisplay.Enabled = conn.designation != null && conn.designation.Length > 0;
			// Secondary means _f1853_ exists and either has a non-empty _f184b_ or has _f184c_
			// set; PropConnect_HelpButtonClicked repeats the same test.
			bool isSecondary = conn._f1853_ != null &&
			                   (!(String.IsNullOrEmpty(conn._f1853_._f184b_)) || conn._f1853_._f184c_);
			if (isSecondary)
			{
				this.cbH_demandDisplay.Visible = conn._f1853_._f184c_;
				this.textBoxDescription.Visible = this.labelDescription.Visible = conn._f1853_._f184c_;
				// The label control needs project, circuit, component id and _f9a0_ set before
				// _f20b9_ loads the connector.
				this.labelCtrl._f20ae_ = 0;
				this.labelCtrl.prj = this.parentWnd.Project;
				this.labelCtrl.circ = this.circ;
				this.labelCtrl._f46_ = conn.component.ID;
				this.labelCtrl._ffde_ = this.parentWnd._f9a0_;
				this.labelCtrl.Visible = true;
				this.labelCtrl._f20b9_(conn);
				this.label1.Visible = this.textBoxID.Visible = this.doDisplay.Visible = this.termination.Visible = false;
				this.labelCtrl.Left = (this.Width - this.labelCtrl.Width) / 2;

				// The option is editable only when the component's _f17f6_._f17ef_ is set.
				if (conn.component._f17f6_._f17ef_)
				{
					this.cbH_demandDisplay.Enabled = true;
					this.cbH_demandDisplay.Checked = conn.component._f17f6_._f13b0_;
				}
				else				
					this.cbH_demandDisplay.Enabled = false;
				this.textBoxDescription.Text = conn.component._f150d_.description;
				// Puts label2 16 px below the option checkbox.
				this.label2.Location = new System.Drawing.Point(this.ButtonOK.Location.X, this.cbH_demandDisplay.Location.Y + 16);
			}
			else
			{
				this.labelDescription.Visible = false;
				this.textBoxDescription.Visible = false;
				this.cbH_demandDisplay.Visible = false;
				this.labelCtrl.Visible = false;
				this.cbH_demandDisplay.Visible = false;
				this.label1.Visible = this.textBoxID.Visible = this.doDisplay.Visible = true;
				this.termination.Visible = branchPanelVisible;
			}
			// _f127e_ closes the pair opened by _f127c_ above.
			this.ResumeLayout();
			this.circ._f127e_();
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			this.parentWnd.Activate();
			this.Close();
		}

		/// <summary>
		/// Applies, then leaves the same way as Cancel.
		/// </summary>
		private void ButtonOK_Click(object sender, System.EventArgs e)
		{
			this.ButtonApply_Click(sender,e);
			this.parentWnd.Activate();
			this.Close();
		}

		/// <summary>
		/// Exceptions are swallowed, so a failed refresh leaves the dialog open without a message.
		/// </summary>
		private void PropConnect_Activated(object sender, System.EventArgs e)
		{
			try
			{
				GalriVia._ca3_ conn = this.circ._f1cb_(this.connectorId);
				if (conn == null)
				{
					this.Close();
					return;
				}
				if (!this.isLocked)
					this._f5c_();
				this.circ._f1cd_();
				// Calls _f153d_ on the connector when it is visible, otherwise on its component.
				if (conn._f1539_.visible)
					conn._f153d_();
				else
					conn.component._f153d_();
				this.parentWnd._ffe_(this.circ,true);
			}
			catch
			{
			}
		}

		private void PropConnect_Closed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			this.parentWnd._f9bd_.Remove(this);
		}

		private void ButtonApply_Click(object sender, System.EventArgs e)
		{
			long _id=this.connectorId+10-10;
			GalriVia._ca3_ conn = this.circ._f1cb_(_id);
			if (conn == null)
			{
				this.Close();
				return;
			}
			this.circ._f127c_();
			this.circ._f127f_();
			this.circ._f12c6_();
			// labelCtrl is visible only for secondary connectors, as set by _f5c_.
			if (this.labelCtrl.Visible)
			{
				// The flag is copied only when the option was editable, and _f20bd_ receives the
				// resulting value. If _f20bd_ throws, the description is not written.
				if(conn.component._f17f6_._f17ef_)
					conn.component._f17f6_._f13b0_ = this.cbH_demandDisplay.Checked;
				try
				{
					this.labelCtrl._f20bd_(conn.component,this.parentWnd._fa5f_._fa2b_,conn.component._f17f6_._f13b0_);
					conn.component._f150d_.description = this.textBoxDescription.Text;
				}
				catch
				{
				}
			}
			else
			{
				// The selection is cloned, and the clone goes into the circuit, so the selector's
				// own list entries are not placed there.
				GalriVia.FTComponent comp = (this.terminatorSelector._f5ce_ == null) ? null : this.terminatorSelector._f5ce_.Clone(true,true,true);
				if (comp != null)
				{
					GalriVia.FTComponent oldTerm = conn._f1862_(this.circ._f336_);
					if (comp != oldTerm)
					{
						// The old terminator leaves its _f17be_ group, and a group left with fewer
						// than two members is deleted, so 2 members become 1 and the group goes.
						// The old terminator is then deleted and its data, designation and _f150e_
						// link move to the new one.
						if (oldTerm != null)
						{
							if (conn.component._f17be_ != null)
							{
								if (conn.component._f17be_._f17bd_.Contains(oldTerm))
								{
									conn.component._f17be_._f17bd_.Remove(oldTerm);
									if (conn.component._f17be_._f17bd_.Count < 2)
									{
										this.circ.Delete(conn.component._f17be_);
										conn.component._f17be_ = null;
										conn.component._f1539_._f15a5_ = null;
									}
								}
							}
							this.circ.Delete(oldTerm);
							comp._f1838_    = oldTerm._f1838_;
							comp._f150d_    = oldTerm._f150d_;
							comp._f37c_      = oldTerm._f37c_;
							comp._f150e_    = oldTerm._f150e_;
							if (comp._f150e_ != null)
								comp._f150e_._f17e3_ = comp;
							comp._f17f6_    = oldTerm._f17f6_;
							comp.designation = oldTerm.designation;
						}
						// Choosing NA removes the old terminator without placing a new one and
						// sets the kind to None.
						if (comp._f1579_ != _c8a_._f1577_.NA)
						{
							GalriVia._c5f_._f13fb_(this.circ._f336_,null);

							// TermType is keyed by the selector's instance, not the clone; an
							// unknown selection falls back to _e9c_.
							if (this.TermType.ContainsKey(this.terminatorSelector._f5ce_))
								conn._f1856_ = TermType[this.terminatorSelector._f5ce_];
							else
								conn._f1856_ = GalriVia._ca3_._f1855_._e9c_;
							
							// Bottom when no side button is checked.
							GalriVia._ca3_.Pos termPos = GalriVia._ca3_.Pos.Bottom;
							if (this.radioLeft.Checked)
								termPos = GalriVia._ca3_.Pos.Left;
							if (this.radioTop.Checked)
								termPos = GalriVia._ca3_.Pos.Top;
							if (this.radioRight.Checked)
								termPos = GalriVia._ca3_.Pos.Right;
							
							// Turns the on-screen side into the component's frame using its
							// rotation. At 90, Bottom becomes Left and Right becomes Bottom. At
							// 180, sides swap with their opposites. At 270, Right becomes Top.
							// Other rotations, such as 0, leave the side as chosen.
							double rot = conn.component._f1539_.rotation;
							if (rot > 45 && rot < 135)
							{
								if (termPos == GalriVia._ca3_.Pos.Bottom)
									termPos = GalriVia._ca3_.Pos.Left;
								else if (termPos == GalriVia._ca3_.Pos.Top)
									termPos = GalriVia._ca3_.Pos.Right;
								else if (termPos == GalriVia._ca3_.Pos.Left)
									termPos = GalriVia._ca3_.Pos.Top;
								else
									termPos = GalriVia._ca3_.Pos.Bottom;
							}
							else if (rot >= 135 && rot <= 225)
							{
								if (termPos == GalriVia._ca3_.Pos.Right)
									termPos = GalriVia._ca3_.Pos.Left;
								else if (termPos == GalriVia._ca3_.Pos.Bottom)
									termPos = GalriVia._ca3_.Pos.Top;
								else if (termPos == GalriVia._ca3_.Pos.Left)
									termPos = GalriVia._ca3_.Pos.Right;
								else
									termPos = GalriVia._ca3_.Pos.Bottom;
							}
							else if (rot > 225 && rot < 315)
							{
								if (termPos == GalriVia._ca3_.Pos.Right)
									termPos = GalriVia._ca3_.Pos.Top;
								else if (termPos == GalriVia._ca3_.Pos.Top)
									termPos = GalriVia._ca3_.Pos.Left;
								else if (termPos == GalriVia._ca3_.Pos.Bottom)
									termPos = GalriVia._ca3_.Pos.Right;
								else
									termPos = GalriVia._ca3_.Pos.Bottom;
							}
							// _f15d1_ runs only when circ._f1190_ is not 1 by _cd2_._f1b01_.
							if (!(GalriVia._cd2_._f1b01_(this.circ._f1190_,(float)1d)))
								comp._f1539_._f15d1_(this.circ._f1190_,false,true);
							conn._f1863_(this.circ._f336_,comp,termPos);
							if (conn.component._f17be_ != null)
								conn.component._f17be_._f17d8_();
						}
						else
							conn._f1856_ = GalriVia._ca3_._f1855_.None;
					}
				}
				// The ID text and display flag are written only for non-secondary connectors.
				GalriVia.FTComponent._f177e_(this.circ,conn,this.textBoxID.Text,this.doDisplay.Checked,this.parentWnd._fa5f_._fa29_);
			}
			// The project's _f1bf4_ gets _f127f_ only when its _f1202_ accepts this circuit.
			if (this.parentWnd.Project != null &&
			    this.parentWnd.Project._f1bf4_ != null &&
			    this.parentWnd.Project._f1bf4_._f1202_(this.circ))
				this.parentWnd.Project._f1bf4_._f127f_();
			// Records the edit under the action key, then closes the _f127c_ pair before _f11a3_.
			this.circ._f12e9_("~ActionEditConnectorProperties",true);
			this.circ._f127e_();
			this.circ._f11a3_();
		}

		public void
		_f590_(
		    bool do_lock
		)
		{
			this.isLocked = do_lock;
		}

		/// <summary>
		/// Typing an ID enables doDisplay and checks it only if the connector had no designation
		/// yet. Clearing the box unchecks and disables it.
		/// </summary>
		private void textBoxID_TextChanged(object sender, System.EventArgs e)
		{
			GalriVia._ca3_ conn = this.circ._f1cb_(this.connectorId);
			if (conn == null)
			{
				this.Close();
				return;
			}
			try
			{
				if (this.textBoxID.Text.Length > 0)
				{
					this.doDisplay.Enabled = true;
					if (conn.designation == null || conn.designation.Length < 1)
					{
						this.doDisplay.Checked = true;
					}
				}
				else
				{
					this.doDisplay.Checked = false;
					this.doDisplay.Enabled = false;
				}
			}
			catch
			{
			}
		}

		private void PropConnect_HelpButtonClicked(object sender, System.EventArgs e)
		{
			try
			{
				GalriVia._ca3_ conn = this.circ._f1cb_(this.connectorId);
				if (conn == null)
				{
					this.Close();
					return;
				}
				if (conn._f1853_ != null	)
					if (!(String.IsNullOrEmpty(conn._f1853_._f184b_)) || conn._f1853_._f184c_)
					{
						GalriVia._c81_._f14b6_(this,"dialog-secondary-props");
						return;
					}
				GalriVia._c81_._f14b6_(this,"dialog-con-props");
			}
			catch
			{
			}
		}

		/// <summary>
		/// The title depends on the connector kind, and an unmatched kind keeps the designer title.
		/// Load also hands the label control its callbacks, including ButtonApply_Click so the
		/// control can trigger an apply.
		/// </summary>
		private void
		PropConnect_Load(
		    object            sender,
		    System.EventArgs  e
		)
		{
			GalriVia._ca3_ conn = this.circ._f1cb_(this.connectorId);
			if (conn == null)
			{
				this.Close();
				return;
			}
			if (conn._f102f_ == _c8a_._f1578_.Pneumatic)
				this.Text = GalriVia._c81_._f14bb_("~PneumaticConnector");
			else if (conn._f102f_ == _c8a_._f1578_.Electric)
				this.Text = GalriVia._c81_._f14bb_("~ElectricConnector");
			else if (conn.component._f1830_ != null &&
			         conn.component._f1830_._f17af_)
				this.Text = GalriVia._c81_._f14bb_("~ColumnHeaderElectricContact");

			this.labelCtrl._f2067_ = new LabelCtrl.ActivateCallBackDelegate(this._f590_);
			this.labelCtrl._f20b3_ = new LabelCtrl.OpenCompPropsDelegate(this.parentWnd._f281_);
			this.labelCtrl._f20b4_ = new LabelCtrl.SetCircuitViewCallBackDelegate(this.parentWnd._f2db_);
			this.labelCtrl._f7b_ = new LabelCtrl.ButtonApply_ClickDelegate(this.ButtonApply_Click);
			// Sizes the form so the client area ends as far right of Help as OK is from the left,
			// with the designer layout 345 + 12 = 357. Half the difference between outer and
			// client width is added on top.
			this.Width = this.buttonHelp.Right + this.ButtonOK.Left + (this.Width - this.ClientSize.Width) / 2;
			this.labelDescription.Left = this.cbH_demandDisplay.Left = this.labelCtrl.Left = this.ButtonOK.Left;
			this.textBoxDescription.Left = this.labelDescription.Right + 16;
			// Trims the height to end at the terminator group when neither the group nor the label
			// control is shown.
			if(!(this.termination.Visible || this.labelCtrl.Visible))
				this.Height = this.termination.Location.Y + this.termination.Height;
		}

		/// <summary>
		/// Rotates the choices and repaints the selector at once, so the preview follows the side
		/// button.
		/// </summary>
		private void Termination_CheckedChanged(
		    object            sender,
		    System.EventArgs  e
		)
		{
			this.UpdateTerminatorRotation();
			this.terminatorSelector.Invalidate(true);
			this.terminatorSelector.Update();
		}
		
		/// <summary>
		/// Top gives 180, Right 90, Left 270 and otherwise 0. The NA entry is never rotated.
		/// </summary>
		private void UpdateTerminatorRotation()
		{
			foreach(GalriVia.FTComponent comp in this.terminatorSelector._f21_)
				if (comp._f1579_ != _c8a_._f1577_.NA)
				{
					if (this.radioTop.Checked)
						comp._f1539_.rotation = 180;
					else if (this.radioRight.Checked)
						comp._f1539_.rotation = 90;
					else if (radioLeft.Checked)
						comp._f1539_.rotation = 270;
					else
						comp._f1539_.rotation = 0;
				}
		}

		#region Construction
		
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
		/// Designer layout: texts are ~ keys that _c81_._fdd0_ is called on after construction.
		/// Handlers for buttons, radio buttons, the ID box and the form events are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvviVan._c14_));
			this.ButtonApply = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxID = new System.Windows.Forms.TextBox();
			this.terminatorSelector = new SymCtrl._c10e_();
			this.doDisplay = new System.Windows.Forms.CheckBox();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.labelCtrl = new LabelCtrl._c10f_();
			this.termination = new System.Windows.Forms.GroupBox();
			this.radioBottom = new System.Windows.Forms.RadioButton();
			this.radioLeft = new System.Windows.Forms.RadioButton();
			this.radioRight = new System.Windows.Forms.RadioButton();
			this.radioTop = new System.Windows.Forms.RadioButton();
			this.cbH_demandDisplay = new System.Windows.Forms.CheckBox();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.termination.SuspendLayout();
			this.SuspendLayout();
			this.ButtonApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonApply.Location = new System.Drawing.Point(174, 219);
			this.ButtonApply.Name = "ButtonApply";
			this.ButtonApply.Size = new System.Drawing.Size(90, 23);
			this.ButtonApply.TabIndex = 10;
			this.ButtonApply.Text = "~ButtonApply";
			this.ButtonApply.UseVisualStyleBackColor = true;
			this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
			this.ButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(93, 219);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 9;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			this.ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(12, 219);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 8;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "~ObjectID";
			this.textBoxID.Location = new System.Drawing.Point(104, 20);
			this.textBoxID.Name = "textBoxID";
			this.textBoxID.Size = new System.Drawing.Size(79, 20);
			this.textBoxID.TabIndex = 1;
			this.textBoxID.TextChanged += new System.EventHandler(this.textBoxID_TextChanged);
			this.terminatorSelector.Location = new System.Drawing.Point(50, 37);
			this.terminatorSelector.Name = "terminatorSelector";
			this.terminatorSelector._f5ce_ = null;
			this.terminatorSelector.Size = new System.Drawing.Size(68, 38);
			this.terminatorSelector.TabIndex = 0;
			this.doDisplay.AutoSize = true;
			this.doDisplay.Location = new System.Drawing.Point(191, 22);
			this.doDisplay.Name = "doDisplay";
			this.doDisplay.Size = new System.Drawing.Size(81, 17);
			this.doDisplay.TabIndex = 2;
			this.doDisplay.Text = "~DoDisplay";
			this.doDisplay.UseVisualStyleBackColor = true;
			this.buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.buttonHelp.Location = new System.Drawing.Point(270, 219);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 11;
			this.buttonHelp.Text = "~ButtonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.PropConnect_HelpButtonClicked);
			this.labelCtrl.Location = new System.Drawing.Point(245, 39);
			this.labelCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.labelCtrl.Name = "labelCtrl";
			this.labelCtrl.Size = new System.Drawing.Size(272, 93);
			this.labelCtrl.TabIndex = 6;
			this.termination.Controls.Add(this.radioBottom);
			this.termination.Controls.Add(this.radioLeft);
			this.termination.Controls.Add(this.radioRight);
			this.termination.Controls.Add(this.radioTop);
			this.termination.Controls.Add(this.terminatorSelector);
			this.termination.Location = new System.Drawing.Point(15, 101);
			this.termination.Name = "termination";
			this.termination.Size = new System.Drawing.Size(168, 101);
			this.termination.TabIndex = 3;
			this.termination.TabStop = false;
			this.termination.Text = "~ConnectionTerminator";
			this.radioBottom.AutoSize = true;
			this.radioBottom.Location = new System.Drawing.Point(77, 81);
			this.radioBottom.Name = "radioBottom";
			this.radioBottom.Size = new System.Drawing.Size(14, 13);
			this.radioBottom.TabIndex = 3;
			this.radioBottom.TabStop = true;
			this.radioBottom.UseVisualStyleBackColor = true;
			this.radioBottom.CheckedChanged += new System.EventHandler(this.Termination_CheckedChanged);
			this.radioLeft.AutoSize = true;
			this.radioLeft.Location = new System.Drawing.Point(30, 50);
			this.radioLeft.Name = "radioLeft";
			this.radioLeft.Size = new System.Drawing.Size(14, 13);
			this.radioLeft.TabIndex = 4;
			this.radioLeft.TabStop = true;
			this.radioLeft.UseVisualStyleBackColor = true;
			this.radioLeft.CheckedChanged += new System.EventHandler(this.Termination_CheckedChanged);
			this.radioRight.AutoSize = true;
			this.radioRight.Location = new System.Drawing.Point(124, 50);
			this.radioRight.Name = "radioRight";
			this.radioRight.Size = new System.Drawing.Size(14, 13);
			this.radioRight.TabIndex = 2;
			this.radioRight.TabStop = true;
			this.radioRight.UseVisualStyleBackColor = true;
			this.radioRight.CheckedChanged += new System.EventHandler(this.Termination_CheckedChanged);
			this.radioTop.AutoSize = true;
			this.radioTop.Location = new System.Drawing.Point(77, 18);
			this.radioTop.Name = "radioTop";
			this.radioTop.Size = new System.Drawing.Size(14, 13);
			this.radioTop.TabIndex = 1;
			this.radioTop.TabStop = true;
			this.radioTop.UseVisualStyleBackColor = true;
			this.radioTop.CheckedChanged += new System.EventHandler(this.Termination_CheckedChanged);
			this.cbH_demandDisplay.AutoSize = true;
			this.cbH_demandDisplay.Location = new System.Drawing.Point(251, 135);
			this.cbH_demandDisplay.Name = "cbH_demandDisplay";
			this.cbH_demandDisplay.Size = new System.Drawing.Size(172, 17);
			this.cbH_demandDisplay.TabIndex = 7;
			this.cbH_demandDisplay.Text = "~OptionSuppressInheritedData";
			this.cbH_demandDisplay.UseVisualStyleBackColor = true;
			this.textBoxDescription.Location = new System.Drawing.Point(341, 12);
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(173, 20);
			this.textBoxDescription.TabIndex = 5;
			this.labelDescription.AutoSize = true;
			this.labelDescription.Location = new System.Drawing.Point(242, 15);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(93, 13);
			this.labelDescription.TabIndex = 4;
			this.labelDescription.Text = "~LabelDescription";
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(9, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(230, 55);
			this.label2.TabIndex = 12;
			this.label2.Text = "~NoteConnectorDescriptionsVisibility";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(526, 254);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.textBoxDescription);
			this.Controls.Add(this.cbH_demandDisplay);
			this.Controls.Add(this.labelCtrl);
			this.Controls.Add(this.termination);
			this.Controls.Add(this.textBoxID);
			this.Controls.Add(this.doDisplay);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ButtonApply);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "_c14_";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~TitleConnector";
			this.Load += new System.EventHandler(this.PropConnect_Load);
			this.Activated += new System.EventHandler(this.PropConnect_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PropConnect_Closed);
			this.termination.ResumeLayout(false);
			this.termination.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
