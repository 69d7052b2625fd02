/*
 * Implements a modal properties dialog that edits the attributes several selected circuit objects
 * have in common. The Load handler walks the selection once and shows each property from the first
 * object that has it. A later object with a different value turns that control into a "mixed"
 * state: empty text, an indeterminate checkbox, a NO_VALUE or -1 sentinel, or no selection.
 * Controls that no selected object supplies are hidden. The OK handler reads the controls back and
 * leaves every mixed value untouched. It then applies the changes in two passes over the
 * selection, working on the live objects found by ID in the circuit rather than on the passed
 * objects. Text-change validation disables OK while any numeric box holds an out-of-range or
 * unparsable value.
 */
namespace EvviVan
{
  using System;
  using GalriVia;
  using System.Drawing;
  using System.Xml.Serialization;
  using System.Collections;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Globalization;

  /// <summary>
  /// Form holding both the selection snapshot and the controls; all data loading happens in the
  /// Load event, not in the constructor.
  /// </summary>
  public class _ce_ : System.Windows.Forms.Form
  {
    /// <summary>
    /// Owning window; supplies the project, label callbacks, the status-text callback and the
    /// settings read through _fa5f_ when showing object IDs.
    /// </summary>
    private _c2d_ parentWnd;
    /// <summary>
    /// Circuit that owns the edited objects; the OK handler looks objects up in it by ID and wraps
    /// all edits between its _f127c_ call and the four calls at the end.
    /// </summary>
    private GalriVia._c5f_ circ;
    /// <summary>
    /// Objects chosen by the caller; only their type and ID are trusted when applying, since the
    /// live instance is fetched from circ.
    /// </summary>
    private GalriVia._c8a_[] selectedObjects;
    /// <summary>
    /// Common text font of the selection; null when the fonts differ or no text object was seen,
    /// and the OK handler changes fonts only while it is non-null.
    /// </summary>
    private Font font;
    /// <summary>
    /// Set by dlg_ValueChanged when any numeric box is invalid; recomputed from false on every text
    /// change.
    /// </summary>
    private bool error = false;
    /// <summary>
    /// Tab-preselection request read by the Activated handler; contact has priority, then
    /// representation, then terminal.
    /// </summary>
    private bool showRepresentationTab = false;
    private bool showTerminalTab = false;
    private bool showContactTab = false;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button buttonReset;
    private System.Windows.Forms.Label labelDegrees;
    private LineCtrls.ColorComboBox comboBoxColor;
    private LineCtrls.LineWidthComboBox comboBoxLineWidth;
    private System.Windows.Forms.Label labelLineWidth;
    private System.Windows.Forms.TextBox textBoxArcEnd;
    private LineCtrls.LineCapComboBox comboBoxStartCap;
    private System.Windows.Forms.TextBox textBoxArcStart;
    private System.Windows.Forms.Label labelArcEnd;
    private System.Windows.Forms.GroupBox groupBoxArc;
    private System.Windows.Forms.Label labelArcStart;
    private LineCtrls.LineStyleComboBox comboBoxLineStyle;
    private LineCtrls.LineCapComboBox comboBoxEndCap;
    public System.Windows.Forms.Button ButtonCancel;
    private System.Windows.Forms.Label labelEndCap;
    private System.Windows.Forms.Label labelStartCap;
    public System.Windows.Forms.Button ButtonOK;
    private System.Windows.Forms.GroupBox groupBoxImageLocation;
    private System.Windows.Forms.RadioButton radioButtonForeground;
    private System.Windows.Forms.RadioButton radioButtonBackground;
    private System.Windows.Forms.CheckBox checkBoxFill;
    private System.Windows.Forms.Label labelLineStyle;
    private System.Windows.Forms.TextBox textBoxRotation;
    private System.Windows.Forms.Label labelScaleY;
    private System.Windows.Forms.GroupBox groupBoxScale;
    private System.Windows.Forms.Label labelScaleX;
    private System.Windows.Forms.TextBox textBoxScaleX;
    private System.Windows.Forms.TextBox textBoxScaleY;
    private System.Windows.Forms.CheckBox checkBoxOverrideColor;
    private System.Windows.Forms.Label labelRotation;
    private System.Windows.Forms.Button buttonFont;
    private System.Windows.Forms.CheckBox checkBoxInPartsList;
    public System.Windows.Forms.FontDialog fontDialog;
    private System.Windows.Forms.CheckBox checkBoxFrameText;
    public System.Windows.Forms.Button buttonHelp;
    private System.Windows.Forms.ComboBox comboBoxLayer;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage tabPageDrawing;
    private System.Windows.Forms.TabPage tabPageRepresentation;
    private _c59_ representationControl;
    private System.Windows.Forms.TabPage tabPageContact;
    private LabelCtrl.TerminalLabelControl terminalLabelControl;
    private System.Windows.Forms.TabPage tabPageTerminal;
    private System.Windows.Forms.GroupBox groupBoxDirection;
    private System.Windows.Forms.CheckBox checkBoxShowDirectionArrow;
    private System.Windows.Forms.RadioButton radioButtonIntExt;
    private System.Windows.Forms.RadioButton radioButtonExtInt;
    private System.Windows.Forms.RadioButton radioButtonReverse;
    private System.Windows.Forms.GroupBox groupBoxTerminalStrip;
    private System.Windows.Forms.CheckBox checkBoxStripDisplayId;
    private System.Windows.Forms.ComboBox comboBoxTerminalStrip;
    private System.Windows.Forms.CheckBox checkBoxDisplayTargetDescription;
    private System.Windows.Forms.Button buttonStripProperties;
    private System.Windows.Forms.Button buttonCreateStrip;
    private System.Windows.Forms.CheckBox checkBoxDisplayId;
    private long selectedObjectId = -1;

    /// <summary>
    /// en-US format so '.' is the decimal separator both when values are shown with {0:G} and when
    /// parsed; input has ',' replaced by '.' first, so "1,5" and "1.5" both parse as 1.5.
    /// </summary>
    public static System.Globalization.NumberFormatInfo numberFormat = new CultureInfo("en-US", false).NumberFormat;
    #region Форма

    /// <summary>
    /// Only stores references; the controls are filled later by the Load handler.
    /// </summary>
    public _ce_(_c2d_ parent_wnd, GalriVia._c5f_ circuit, GalriVia._c8a_[] objects)
    {
      //
      // Требуется для поддержки конструктора Windows Forms
      //

      InitializeComponent();
      // Must follow InitializeComponent, because the form's controls exist only after it has run.
      GalriVia._c81_._fdd0_(this);
      // The width list has to be set on the width combobox before Load assigns a thickness to it.
      comboBoxLineWidth.widths = GalriVia._c81_._f14d8_();
      parentWnd = parent_wnd;
      circ = circuit;
      selectedObjects = objects;
    }

    protected override void Dispose(bool disposing)
    {
      // Frees the designer container's components only on an explicit dispose, not from a
      // finalizer.
      if (disposing && components != null)
        components.Dispose();

      base.Dispose(disposing);
    }

    #endregion

    /// <summary>
    /// Заполнить комбобокс со списком имен слоев.
    /// </summary>
    private void FillLayerComboBox()
    {
      // Fills items for layers 1 to 255, so item index = layer - 1; layer 0 is never listed, and
      // Load and OK rely on this offset.
      comboBoxLayer.SuspendLayout();
      try
      {
        comboBoxLayer.Items.Clear();
        // Example: layer 3 with description "Walls" becomes item "3 Walls" at index 2; a null
        // description yields "3 ".
        for (int layer_idx = 1; layer_idx < 256; ++layer_idx)
        {
          // Empty layer slots are filled with new layer objects, so opening the dialog can add
          // entries to the circuit's layer table.
          if (circ.Layers[layer_idx] == null)
            circ.Layers[layer_idx] = new GalriVia._c5f_._c61_();
          string desc =  circ.Layers[layer_idx].description != null ? circ.Layers[layer_idx].description : "";
          comboBoxLayer.Items.Add(layer_idx.ToString() + " " + desc);
        }
      }
      catch
      {
      }
      comboBoxLayer.ResumeLayout();
    }

    /// <summary>
    /// The connector of a terminal component that carries its label definition, or null.
    /// </summary>
    private static GalriVia._ca3_ GetTerminal(GalriVia.FTComponent comp)
    {
      // Enumerating the component yields its connectors; the first one whose _f1853_ is set wins,
      // so later label-carrying connectors are ignored.
      foreach (GalriVia._ca3_ con in comp)
        if (con._f1853_ != null)
          return con;
      return null;
    }

    /// <summary>
    /// Prepares the terminal label control for the selection and returns true only when at least
    /// one terminal-type component (_e68_) with a labelled connector was found; any exception
    /// yields false.
    /// </summary>
    private bool InitTerminalControl()
    {
      try
      {
        // Callbacks let the label control open component properties, move the circuit view and
        // apply the dialog through the OK handler.
        terminalLabelControl.openCompProps = new LabelCtrl.OpenCompPropsDelegate(parentWnd._f281_);
        terminalLabelControl.setCircuitViewCallBack = new LabelCtrl.SetCircuitViewCallBackDelegate(parentWnd._f2db_);
        terminalLabelControl.buttonApplyClick = new LabelCtrl.ButtonApply_ClickDelegate(ButtonOK_Click);
        terminalLabelControl._f20b0_ = false;
        GalriVia.FTComponent first_comp = null;
        GalriVia._ca3_ first_term = null;
        bool desigs_are_equal = true;
        // Pass one: the first matching component is cloned, so changes to its terminal do not
        // touch the circuit. Each later one is only compared by designation.
        foreach (GalriVia._c8a_ obj in selectedObjects)   // Первый этап: проверить соответствие обозначений 
        {
          if (obj is GalriVia.FTComponent)
          {
            GalriVia.FTComponent comp = (GalriVia.FTComponent)obj;
            if (comp._f1579_ == GalriVia._c8a_._f1577_._e68_)
            {
              GalriVia._ca3_ term = GetTerminal(comp);
              if (term != null && term._f1853_ != null)
              {
                if (first_comp == null)
                {
                  first_comp = comp.Clone(false, false, false);
                  GalriVia._ca3_ first_term_test = GetTerminal(first_comp);
                  if (first_term_test != null && first_term_test._f1853_ != null)
                    first_term = first_term_test;
                }
                else
                {
                  // One differing designation is enough to mark the designations as mixed.
                  if (term.designation != first_term.designation)
                    desigs_are_equal = false;
                }
              }
            }
          }
        }
        if (first_comp != null && first_term != null) // Второй этап: заполнить параметры
        {
          // With mixed designations the clone's designation is nulled, so the control shows no
          // common value.
          if (!desigs_are_equal)
            first_term.designation = null;
          // The control is bound to the first terminal's component ID, not to an object ID.
          terminalLabelControl.objectId = 0;
          terminalLabelControl.prj = parentWnd.Project;
          terminalLabelControl.circ = circ;
          terminalLabelControl.componentId = first_term.component.ID;
          terminalLabelControl._ffde_ = parentWnd._f9a0_;
          terminalLabelControl.Visible = true;
          terminalLabelControl.SetTerminal(first_term);
          return true;
        }
      }
      catch
      {
      }

      return false;
    }

    /// <summary>
    /// Each property uses a pair: a value plus a flag meaning "a value has been seen", not "all
    /// values agree". The first sighting fills the control and sets the flag. A later mismatch puts
    /// the control into its mixed state, which later matches never undo. Flags still false at the
    /// end hide their controls.
    /// </summary>
    private void dlg_object_properties_Load(object sender, System.EventArgs e)
    {
      double common_scale_x = 1.0;
      bool common_scale_x_valid = false;
      double common_scale_y = 1.0;
      bool common_scale_y_valid = false;
      double common_rotation_angle = 0;
      bool common_rotation_angle_valid = false;

      bool common_in_parts_list = true;
      bool first_comp_in_parts_list = false;

      bool common_display_id = true;
      bool first_comp_display_id = false;

      bool common_frame_text = false;
      bool first_frame_text = false;

      double common_arc_start = 0;
      bool first_arc_start = false;
      double common_arc_end = 0;
      bool first_arc_end = false;

      GalriVia.LineStyle common_line_style = GalriVia.LineStyle.STY_STDLINE;
      bool line_style_is_same = false;
      GalriVia._f1a25_ common_line_start_cap = GalriVia._f1a25_.CAP_NONE;
      bool line_start_cap_is_same = false;
      GalriVia._f1a25_ common_line_end_cap = GalriVia._f1a25_.CAP_NONE;
      bool line_end_cap_is_same = false;
      Color common_color = Color.Black;
      bool color_is_same = false;
      double common_line_width = GalriVia._c81_._f1487_;
      bool line_width_is_same = false;
      bool common_has_bg_color = false;
      bool bg_color_is_same = false;

      // -1 until an object with a layer is seen; after a conflict the combobox stays at -1 even if
      // later objects match the first layer again.
      int layer = -1;
      bool first_layer_is_same = false;
      GalriVia.FTComponent._c8e_._f15ba_ common_img_location = GalriVia.FTComponent._c8e_._f15ba_.Symbols;
      bool image_location_is_same = false;
      font = null;
      bool first_font_is_same = false;
      // Counts only components; connections alone leave it at 0, which triggers the compact layout
      // below.
      int comps_count = 0;
      this.FillLayerComboBox();
      foreach (GalriVia._c8a_ obj in selectedObjects)
      {
        if (obj is GalriVia.FTComponent)
        {
          comps_count++;
          GalriVia.FTComponent comp = (GalriVia.FTComponent)obj;
          if (!first_layer_is_same)
          {
            layer = comp._f1539_.layer;
            // Layer n maps to item n - 1, matching FillLayerComboBox.
            comboBoxLayer.SelectedIndex = layer - 1;
            first_layer_is_same = true;
          }
          else if (layer != comp._f1539_.layer)
            comboBoxLayer.SelectedIndex = -1;

          if (!common_scale_x_valid)
          {
            // Example: scales 1 and 2 first show "1", then the box is cleared to "" because
            // _f1b01_ reports them unequal.
            textBoxScaleX.Text = string.Format(numberFormat, "{0:G}", common_scale_x = comp._f1539_._f17b_);
            common_scale_x_valid = true;
          }
          else if (!GalriVia._cd2_._f1b01_(common_scale_x, comp._f1539_._f17b_))
            textBoxScaleX.Text = "";

          if (!common_scale_y_valid)
          {
            textBoxScaleY.Text = string.Format(numberFormat, "{0:G}", common_scale_y = comp._f1539_._f17c_);
            common_scale_y_valid = true;
          }
          else if (!GalriVia._cd2_._f1b01_(common_scale_y, comp._f1539_._f17c_))
            textBoxScaleY.Text = "";

          if (!common_rotation_angle_valid)
          {
            textBoxRotation.Text = string.Format(numberFormat, "{0:G}", common_rotation_angle = comp._f1539_.rotation);
            common_rotation_angle_valid = true;
          }
          else if (!GalriVia._cd2_._f1b01_(common_rotation_angle, comp._f1539_.rotation))
            textBoxRotation.Text = "";

          // Parts-list membership is shown only for components whose kind is not Text, Node,
          // Frame, _e68_ or _e6f_.
          if (comp._f1579_ != GalriVia._c8a_._f1577_.Text &&
              comp._f1579_ != GalriVia._c8a_._f1577_.Node &&
              comp._f1579_ != GalriVia._c8a_._f1577_.Frame &&
              comp._f1579_ != GalriVia._c8a_._f1577_._e68_ &&
            !(comp._f1579_ == GalriVia._c8a_._f1577_._e6f_))
          {
            if (!first_comp_in_parts_list)
            {
              checkBoxInPartsList.Checked = common_in_parts_list = comp._f37c_;
              first_comp_in_parts_list = true;
            }
            else if (common_in_parts_list != comp._f37c_)
              checkBoxInPartsList.CheckState = CheckState.Indeterminate;
          }

          // The ID display option further requires no _f172f_ data and a designation that does not
          // start with "?".
          if (comp._f1579_ != GalriVia._c8a_._f1577_.Text &&
              comp._f1579_ != GalriVia._c8a_._f1577_.Node &&
              comp._f1579_ != GalriVia._c8a_._f1577_.Frame &&
              comp._f1579_ != GalriVia._c8a_._f1577_._e68_ &&
            !(comp._f1579_ == GalriVia._c8a_._f1577_._e6f_) && comp._f1539_._f172f_ == null && !comp.designation.StartsWith("?"))
          {
            GalriVia.FTComponent fr_comp = comp._f150e_;
            // The ID counts as displayed when the component has a _f150e_ component that is
            // visible and still present in the circuit.
            bool cur_display_type = fr_comp != null && fr_comp._f1539_.visible && circ._f1bc_(fr_comp.ID) != null;
            if (!cur_display_type && comp._f17e3_ == null && comp._f1539_._f172f_ != null && comp._f1539_._f172f_._f1600_ &&
                comp._f1539_._f172f_._f15f6_ != null && comp._f1539_._f172f_._f15f6_.Length == 1 && 
                comp._f1539_._f172f_._f15f6_[0].Equals(comp.designation + GalriVia._cd0_._f1ac8_))
              cur_display_type = true;

            if (!first_comp_display_id)
            {
              checkBoxDisplayId.Checked = common_display_id = cur_display_type;
              first_comp_display_id = true;
            }
            else if (common_display_id != cur_display_type)
              checkBoxDisplayId.CheckState = CheckState.Indeterminate;
          }

          // Transparent means "no color override", so the override box is checked exactly when the
          // stored color is not transparent.
          if (!color_is_same)
          {
            comboBoxColor.color = common_color = comp._f1539_.color;
            checkBoxOverrideColor.Checked = !GalriVia._cd2_._f1b04_(common_color, Color.Transparent);
            color_is_same = true;
          }
          else if (!GalriVia._cd2_._f1b04_(comp._f1539_.color, common_color))
          {
            // Mixed colors show black in the combobox and an indeterminate override box; the OK
            // handler then leaves colors unchanged.
            comboBoxColor.color = Color.Black;
            checkBoxOverrideColor.CheckState = CheckState.Indeterminate;
          }

          // Bitmap and the graphic kinds _e6e_, _e6b_, _e6d_, Line and _e6c_ take the drawing
          // branch; every other component with _f172f_ data takes the text branch below.
          if (comp._f1579_ == GalriVia._c8a_._f1577_.Bitmap ||
              comp._f1579_ == GalriVia._c8a_._f1577_._e6e_ ||
              comp._f1579_ == GalriVia._c8a_._f1577_._e6b_ ||
              comp._f1579_ == GalriVia._c8a_._f1577_._e6d_ ||
              comp._f1579_ == GalriVia._c8a_._f1577_.Line ||
              comp._f1579_ == GalriVia._c8a_._f1577_._e6c_)
          {
            // Image location applies to all of these kinds except _e6c_.
            if (comp._f1579_ != GalriVia._c8a_._f1577_._e6c_)
            {
              if (!image_location_is_same)
              {
                common_img_location = comp._f1539_._f15bb_;
                if (common_img_location == GalriVia.FTComponent._c8e_._f15ba_.Background)
                  radioButtonBackground.Checked = true;
                else
                  radioButtonForeground.Checked = true;
                image_location_is_same = true;
              }
              else if (comp._f1539_._f15bb_ != common_img_location)
                radioButtonBackground.Checked = radioButtonForeground.Checked = false;
            }

            if (comp._f1579_ == GalriVia._c8a_._f1577_._e6e_ ||
                comp._f1579_ == GalriVia._c8a_._f1577_._e6b_ ||
                comp._f1579_ == GalriVia._c8a_._f1577_._e6d_ ||
                comp._f1579_ == GalriVia._c8a_._f1577_.Line ||
                comp._f1579_ == GalriVia._c8a_._f1577_._e6c_)
            {
              // Only the first primitive of layer 0 is read, so it stands for the whole object;
              // the array must hold at least one element.
              GalriVia.FTComponent._c8e_._c90_._s20_[] primitives = comp._f1539_.Layers[0]._f16f1_;
              GalriVia.FTComponent._c8e_._c90_._s20_ item_first = primitives[0];

              // Start and end angles come only from _e6d_ objects whose first primitive is an arc,
              // elliptical arc, circle or ellipse.
              if (comp._f1579_ == GalriVia._c8a_._f1577_._e6d_)  // ДУГА
              {
                if (item_first._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Arc ||
                    item_first._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.ArcEllipse ||
                    item_first._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Circle ||
                    item_first._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Ellipse)
                {
                  if (!first_arc_start)
                  {
                    textBoxArcStart.Text = string.Format(numberFormat, "{0:G}", common_arc_start = item_first._f12b0_);
                    first_arc_start = true;
                  }
                  else if (!GalriVia._cd2_._f1b01_(item_first._f12b0_, common_arc_start))
                    textBoxArcStart.Text = "";

                  if (!first_arc_end)
                  {
                    textBoxArcEnd.Text = string.Format(numberFormat, "{0:G}", common_arc_end = item_first.end);
                    first_arc_end = true;
                  }
                  else if (!GalriVia._cd2_._f1b01_(item_first.end, common_arc_end))
                    textBoxArcEnd.Text = "";
                }
              }

              // Line caps are read only for _e6e_, _e6d_ and Line objects whose first primitive is
              // an open shape: arc, elliptical arc, line or polyline.
              if (comp._f1579_ == GalriVia._c8a_._f1577_._e6e_ ||
                  comp._f1579_ == GalriVia._c8a_._f1577_._e6d_ ||
                  comp._f1579_ == GalriVia._c8a_._f1577_.Line)
              {
                if (item_first._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Arc ||
                    item_first._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.ArcEllipse ||
                    item_first._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Line ||
                    item_first._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Polyline)
                {
                  if (!line_start_cap_is_same)
                  {
                    comboBoxStartCap.cap = common_line_start_cap = item_first._f161d_;
                    line_start_cap_is_same = true;
                  }
                  else if (item_first._f161d_ != common_line_start_cap)
                    comboBoxStartCap.cap = GalriVia._f1a25_.CAP_NO_VALUE;

                  if (!line_end_cap_is_same)
                  {
                    comboBoxEndCap.cap = common_line_end_cap = item_first._f25a9_;
                    line_end_cap_is_same = true;
                  }
                  else if (item_first._f25a9_ != common_line_end_cap)
                    comboBoxEndCap.cap = GalriVia._f1a25_.CAP_NO_VALUE;
                }
              }

              if (!line_style_is_same)
              {
                comboBoxLineStyle.style = common_line_style = item_first.style;
                line_style_is_same = true;
              }
              else if (item_first.style != common_line_style)
                comboBoxLineStyle.style = GalriVia.LineStyle.STY_NO_VALUE;

              if (!line_width_is_same)
              {
                comboBoxLineWidth.thickness = common_line_width = item_first.thickness;
                line_width_is_same = true;
              }
              else if (item_first.thickness != common_line_width)
                comboBoxLineWidth.thickness = -1;

              // Fill applies to _e6b_, _e6d_ and Line; an object counts as filled when its first
              // primitive's bg_color is not transparent.
              if (comp._f1579_ == GalriVia._c8a_._f1577_._e6b_ ||
                  comp._f1579_ == GalriVia._c8a_._f1577_._e6d_ ||
                  comp._f1579_ == GalriVia._c8a_._f1577_.Line)
              {
                if (!bg_color_is_same)
                {
                  checkBoxFill.Checked = common_has_bg_color = !GalriVia._cd2_._f1b04_(item_first.bg_color, Color.Transparent);
                  bg_color_is_same = true;
                }
                else if (!GalriVia._cd2_._f1b04_(item_first.bg_color, Color.Transparent) != common_has_bg_color)
                  checkBoxFill.CheckState = CheckState.Indeterminate;
              }
            }
          }
          else if (comp._f1539_._f172f_ != null)
          {
            // The font is rebuilt through _c81_._f14d6_ from the stored name, height and style.
            // Any later text object differing in one of these sets it to null, and later text
            // objects never bring it back.
            if (!first_font_is_same)
            {
              font = GalriVia._c81_._f14d6_(null, comp._f1539_._f172f_.font_name, comp._f1539_._f172f_.height, comp._f1539_._f172f_._f6e4_);
              first_font_is_same = true;
            }
            else if (font != null)
            {
              if (font.Name != comp._f1539_._f172f_.font_name || font.Size != comp._f1539_._f172f_.height || font.Style != comp._f1539_._f172f_._f6e4_)
                font = null;
            }

            // The frame flag uses the same first-value-then-indeterminate rule as the other
            // checkboxes.
            if (!first_frame_text)
            {
              checkBoxFrameText.Checked = common_frame_text = comp._f1539_._f172f_._f37e_;
              first_frame_text = true;
            }
            else if (common_frame_text != comp._f1539_._f172f_._f37e_)
              checkBoxFrameText.CheckState = CheckState.Indeterminate;
          }
        }
        // Connections share layer, color, line style and width with components; they do not count
        // toward comps_count and add no scale, rotation or arc values.
        if (obj is GalriVia._c86_)
        {
          GalriVia._c86_ conn = (GalriVia._c86_)obj;
          if (!first_layer_is_same)
          {
            layer = conn._f1539_.layer;
            comboBoxLayer.SelectedIndex = layer - 1;
            first_layer_is_same = true;
          }
          else if (layer != conn._f1539_.layer)
            comboBoxLayer.SelectedIndex = -1;

          if (!color_is_same)
          {
            comboBoxColor.color = common_color = conn._f1539_.color;
            checkBoxOverrideColor.Checked = !GalriVia._cd2_._f1b04_(common_color, Color.Transparent);
            color_is_same = true;
          }
          else if (!GalriVia._cd2_._f1b04_(conn._f1539_.color, common_color))
          {
            comboBoxColor.color = Color.Black;
            checkBoxOverrideColor.CheckState = CheckState.Indeterminate;
          }

          if (!line_style_is_same)
          {
            comboBoxLineStyle.style = common_line_style = conn._f1539_.style;
            line_style_is_same = true;
          }
          else if (conn._f1539_.style != common_line_style)
            comboBoxLineStyle.style = GalriVia.LineStyle.STY_NO_VALUE;

          if (!line_width_is_same)
          {
            comboBoxLineWidth.thickness = common_line_width = conn._f1539_.thickness;
            line_width_is_same = true;
          }
          else if (conn._f1539_.thickness != common_line_width)
            comboBoxLineWidth.thickness = -1;
        }
      }
      // Scale and rotation boxes are hidden when no component was seen; the scale group disappears
      // only when both boxes are unused.
      if (!common_scale_x_valid)
        textBoxScaleX.Visible = false;

      if (!common_scale_y_valid)
        textBoxScaleY.Visible = false;

      if (!common_scale_x_valid && !common_scale_y_valid)
        groupBoxScale.Visible = false;

      if (!common_rotation_angle_valid)
      {
        textBoxRotation.Visible = false;
        labelRotation.Visible = false;
        labelDegrees.Visible = false;
      }

      if (!first_comp_in_parts_list)
        checkBoxInPartsList.Visible = false;

      if (!first_comp_display_id)
        checkBoxDisplayId.Visible = false;

      if (!first_layer_is_same)
        comboBoxLayer.Visible = false;

      if (!first_font_is_same)
        buttonFont.Visible = false;
      else
        fontDialog.Font = font;

      if (!first_frame_text)
        checkBoxFrameText.Visible = false;

      if (!bg_color_is_same)
        checkBoxFill.Visible = false;

      // The arc group needs both a start and an end angle.
      if (!first_arc_start || !first_arc_end)
        groupBoxArc.Visible = false;

      if (!image_location_is_same)
        groupBoxImageLocation.Visible = false;

      if (!line_style_is_same)
      {
        labelLineStyle.Visible = false;
        comboBoxLineStyle.Visible = false;
      }
      if (!line_width_is_same)
      {
        labelLineWidth.Visible = false;
        comboBoxLineWidth.Visible = false;
      }

      if (!line_start_cap_is_same)
      {
        labelStartCap.Visible = false;
        comboBoxStartCap.Visible = false;
      }

      if (!line_end_cap_is_same)
      {
        labelEndCap.Visible = false;
        comboBoxEndCap.Visible = false;
      }

      // The color picker is usable only for a fully checked override, so an indeterminate override
      // keeps it disabled.
      if (checkBoxOverrideColor.CheckState == CheckState.Checked)
        comboBoxColor.Enabled = true;
      else
        comboBoxColor.Enabled = false;

      // With connections only, the scale, rotation and parts-list rows carry no data. The color
      // and line rows move up to the scale group's position, the reset button moves left under the
      // fill box, and the form shrinks. Example: override box at 131 and scale group at 51 shifts
      // every row up by 80.
      if (comps_count < 1)
      {
        int vert_correct = tabPageDrawing.Top - checkBoxInPartsList.Top;
        int vert_correct_2 = checkBoxOverrideColor.Top - groupBoxScale.Top;
        checkBoxOverrideColor.Top = groupBoxScale.Top;
        comboBoxColor.Top      -= vert_correct_2;
        labelLineStyle.Top     -= vert_correct_2;
        labelLineWidth.Top     -= vert_correct_2;
        comboBoxLineStyle.Top  -= vert_correct_2;
        comboBoxLineWidth.Top  -= vert_correct_2;
        buttonReset.Top        -= vert_correct_2;
        int horiz_correct = buttonReset.Left - checkBoxFill.Left;
        buttonReset.Left = checkBoxFill.Left;
        this.Height -= vert_correct + vert_correct_2;
        this.Width -= horiz_correct;
      }
      // These three tabs are removed on every load, so the dialog shows only the drawing tab.
      tabControl.TabPages.Remove(tabPageRepresentation);
      tabControl.TabPages.Remove(tabPageContact);
      tabControl.TabPages.Remove(tabPageTerminal);
    }

    /// <summary>
    /// Reads every control into a value plus a validity flag, where a false flag means "leave as
    /// is". It then runs two passes over the selection: pass one sets color, parts-list membership,
    /// ID display and transforms; pass two sets layer, image location, line attributes, arc shape,
    /// fill, font and frame. Also reached from the terminal label control's apply callback.
    /// </summary>
    private void ButtonOK_Click(object sender, System.EventArgs e)
    {
      circ._f127c_();
      double rot_dif = 0;
      bool is_rotation_valid = false;
      double scl_x = 1.0;
      bool is_scl_x_valid = false;
      double scl_y = 1.0;
      bool is_scl_y_valid = false;
      Color set_color = Color.Transparent;
      bool is_color_valid = false;
      bool in_parts_list = true;
      bool is_in_parts_list_valid = false;
      bool display_id = true;
      bool is_display_id_valid = false;
      bool frame_text = false;
      bool is_frame_text_valid = false;

      try
      {
        // Empty text means mixed values, so the property stays unchanged; an unparsable value is
        // swallowed by the catch and likewise leaves the flag false.
        if (textBoxScaleX.Text.Length > 0)
        {
          scl_x = double.Parse(textBoxScaleX.Text.Replace(',', '.'), numberFormat);
          is_scl_x_valid = true;
        }
      }
      catch{}

      try
      {
        if (textBoxScaleY.Text.Length > 0)
        {
          scl_y = double.Parse(textBoxScaleY.Text.Replace(',', '.'), numberFormat);
          is_scl_y_valid = true;
        }
      }
      catch{}

      try
      {
        if (textBoxRotation.Text.Length > 0)
        {
          rot_dif = double.Parse(textBoxRotation.Text.Replace(',', '.'), numberFormat);
          is_rotation_valid = true;
        }
      }
      catch{}

      try
      {
        // An indeterminate checkbox leaves that property unchanged on every object.
        if (checkBoxInPartsList.CheckState != CheckState.Indeterminate)
        {
          in_parts_list = checkBoxInPartsList.Checked;
          is_in_parts_list_valid = true;
        }
      }
      catch{}

      try
      {
        if (checkBoxDisplayId.CheckState != CheckState.Indeterminate)
        {
          display_id = checkBoxDisplayId.Checked;
          is_display_id_valid = true;
        }
      }
      catch{}

      try
      {
        if (checkBoxFrameText.CheckState != CheckState.Indeterminate)
        {
          frame_text = checkBoxFrameText.Checked;
          is_frame_text_valid = true;
        }
      }
      catch{}

      try
      {
        if (checkBoxOverrideColor.CheckState != CheckState.Indeterminate)
        {
          // An unchecked override writes Transparent, which removes the override; for connections
          // it becomes black later on.
          set_color = checkBoxOverrideColor.Checked ? comboBoxColor.color : Color.Transparent;
          is_color_valid = true;
        }
      }
      catch{}

      // Collects each component whose transform changed, for the per-component _f1250_ call after
      // pass one.
      ArrayList objectsWithFTComponent = new ArrayList(selectedObjects.Length);

      try
      {
        circ._f12c6_();
        // Keyed by the object _f17c9_ returns, so a shared root is transformed once even when
        // several selected members resolve to it.
        Hashtable all_mod_roots = new Hashtable(selectedObjects.Length);
        bool frame_with_border = parentWnd._fa5f_._fa3b_;
        foreach (GalriVia._c8a_ obj in selectedObjects)
        {
          if (obj is GalriVia.FTComponent)
          {
            // The live object is fetched by ID; selected objects no longer in the circuit are
            // skipped.
            GalriVia.FTComponent comp = circ._f1bc_(obj.ID);
            if (comp != null)
            {
              if (is_color_valid)
                comp._f1539_.color = set_color;
              // Unlike the Load check, Table components are also excluded here.
              if (is_in_parts_list_valid && comp._f1579_ != GalriVia._c8a_._f1577_.Text && comp._f1579_ != GalriVia._c8a_._f1577_.Node && comp._f1579_ != GalriVia._c8a_._f1577_.Frame && comp._f1579_ != GalriVia._c8a_._f1577_._e68_ && comp._f1579_ != GalriVia._c8a_._f1577_.Table && !(comp._f1579_ == GalriVia._c8a_._f1577_._e6f_))
                comp._f37c_ = in_parts_list;

              if (is_display_id_valid && comp._f1579_ != GalriVia._c8a_._f1577_.Text && comp._f1579_ != GalriVia._c8a_._f1577_.Node && comp._f1579_ != GalriVia._c8a_._f1577_.Frame && comp._f1579_ != GalriVia._c8a_._f1577_._e68_ && comp._f1579_ != GalriVia._c8a_._f1577_.Table && !(comp._f1579_ == GalriVia._c8a_._f1577_._e6f_))
              {
                try
                {
                  // A present _f150e_ component simply gets its visibility switched. Otherwise,
                  // when display is requested and the component has no _f172f_ data and no "?"
                  // designation, _f1782_ is called with the owner's frame setting.
                  GalriVia.FTComponent fr_comp = comp._f150e_;
                  if (fr_comp != null && circ._f1bc_(fr_comp.ID) != null)
                  {
                    GalriVia.FTComponent fr_comp_id = circ._f1bc_(fr_comp.ID);
                    fr_comp_id._f1539_.visible = display_id;
                  }
                  else if (display_id && comp._f1539_._f172f_ == null && !comp.designation.StartsWith("?"))
                    comp._f1782_(circ, frame_with_border, parentWnd._fa5f_._fa27_);
                }
                catch{}
              }

              // The boxes hold absolute values, so the change is relative to the current one.
              // Example: rotation 30 and entry 90 gives a difference of 60; scale 2 and entry 3
              // gives a factor of 1.5.
              double final_rot_dif = is_rotation_valid ? rot_dif - comp._f1539_.rotation : 0;
              double final_scl_x = is_scl_x_valid ? scl_x / comp._f1539_._f17b_ : 1;
              double final_scl_y = is_scl_y_valid ? scl_y / comp._f1539_._f17c_ : 1;
              bool comp_next_transformed = false;
              // Objects whose difference and both factors all compare equal to identity under
              // _f1b01_ are not touched.
              if (!GalriVia._cd2_._f1b01_(final_rot_dif, 0f) || !GalriVia._cd2_._f1b01_(final_scl_x, 1f) || !GalriVia._cd2_._f1b01_(final_scl_y, 1f))
              {
                comp_next_transformed = true;
                GalriVia.FTComponent ftcomp = comp._f17c9_();
                if (!all_mod_roots.ContainsKey(ftcomp))
                {
                  all_mod_roots.Add(ftcomp, true);
                  // Rotation is added only when the root's _f17e3_ is null, while both scale
                  // factors are always multiplied in.
                  if (ftcomp._f17e3_ == null)
                    ftcomp._f1539_.rotation += final_rot_dif;
                  ftcomp._f1539_._f17b_ *= final_scl_x;
                  ftcomp._f1539_._f17c_ *= final_scl_y;

                  // Roots with a non-empty _f17bd_ collection go through _f17cf_. All others are
                  // transformed by _f17db_ about the center of their extent. Example: origin
                  // (10,20) and extent 40x10 give center (30,25).
                  if (ftcomp._f17bd_ != null && ftcomp._f17bd_.Count > 0)
                    ftcomp._f17cf_(final_scl_x, final_scl_y, final_rot_dif, circ._f336_);
                  else
                  {
                    double cent_x = ftcomp._f1539_.origin.X + ftcomp._f1539_.extent.Width / 2;
                    double cent_y = ftcomp._f1539_.origin.Y + ftcomp._f1539_.extent.Height / 2;
                    ftcomp._f17db_(final_scl_x, final_scl_y, final_rot_dif, cent_x, cent_y, circ._f336_);
                  }
                }
              }
              // The selected component is recorded, not its root.
              if (comp_next_transformed)
                objectsWithFTComponent.Add(comp);
            }
          }
        }
      }
      catch{}

      foreach (GalriVia.FTComponent comp in objectsWithFTComponent)
        circ._f1250_(null, new GalriVia.SetStatusTextDelegate(parentWnd._fb24_), comp);

      try
      {
        foreach (GalriVia._c8a_ obj in selectedObjects)
        {
          if (obj is GalriVia.FTComponent)
          {
            GalriVia.FTComponent comp = circ._f1bc_(obj.ID);
            if (comp != null)
            {
              // A mixed layer (index -1) leaves the layer as is; otherwise index + 1 restores the
              // layer number.
              if (comboBoxLayer.SelectedIndex >= 0)
                comp._f1539_.layer = comboBoxLayer.SelectedIndex + 1;
              if (comp._f1579_ == GalriVia._c8a_._f1577_.Bitmap ||
                  comp._f1579_ == GalriVia._c8a_._f1577_._e6e_ ||
                  comp._f1579_ == GalriVia._c8a_._f1577_._e6b_ ||
                  comp._f1579_ == GalriVia._c8a_._f1577_._e6d_ ||
                  comp._f1579_ == GalriVia._c8a_._f1577_.Line ||
                  comp._f1579_ == GalriVia._c8a_._f1577_._e6c_)
              {
                // With both radio buttons unchecked (mixed), the image location is kept.
                if (radioButtonBackground.Checked)
                  comp._f1539_._f15bb_ = GalriVia.FTComponent._c8e_._f15ba_.Background;
                if (radioButtonForeground.Checked)
                  comp._f1539_._f15bb_ = GalriVia.FTComponent._c8e_._f15ba_.Foreground;

                if (comp._f1579_ == GalriVia._c8a_._f1577_._e6e_ ||
                    comp._f1579_ == GalriVia._c8a_._f1577_._e6b_ ||
                    comp._f1579_ == GalriVia._c8a_._f1577_._e6d_ ||
                    comp._f1579_ == GalriVia._c8a_._f1577_.Line ||
                    comp._f1579_ == GalriVia._c8a_._f1577_._e6c_)
                {
                  GalriVia.FTComponent._c8e_._c90_._s20_[] primitives = comp._f1539_.Layers[0]._f16f1_;

                  // Style and width go to every primitive, while caps, arc angles and fill below
                  // affect only the first one.
                  for (int i = 0; i < primitives.Length; i++)
                  {
                    if (comboBoxLineStyle.style != GalriVia.LineStyle.STY_NO_VALUE)
                      primitives[i].style = comboBoxLineStyle.style;

                    if (comboBoxLineWidth.thickness >= 0)
                      primitives[i].thickness = comboBoxLineWidth.thickness;
                  }

                  if (primitives[0]._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Line ||
                      primitives[0]._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Arc ||
                      primitives[0]._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.ArcEllipse ||
                      primitives[0]._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Polyline)
                  {
                    if (comboBoxStartCap.cap != GalriVia._f1a25_.CAP_NO_VALUE)
                      primitives[0]._f161d_ = comboBoxStartCap.cap;
                    if (comboBoxEndCap.cap != GalriVia._f1a25_.CAP_NO_VALUE)
                      primitives[0]._f25a9_ = comboBoxEndCap.cap;
                  }

                  if (primitives[0]._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Arc ||
                      primitives[0]._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.ArcEllipse ||
                      primitives[0]._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Circle ||
                      primitives[0]._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Ellipse)
                  {
                    // The current angles are defaults, so an empty or unparsable box keeps that
                    // angle.
                    double arc_start = primitives[0]._f12b0_;
                    double arc_end = primitives[0].end;
                    try
                    {
                      if (textBoxArcStart.Text.Length > 0)
                        arc_start = double.Parse(textBoxArcStart.Text.Replace(',', '.'), numberFormat);
                    }
                    catch{}
                    try
                    {
                      if (textBoxArcEnd.Text.Length > 0)
                        arc_end = double.Parse(textBoxArcEnd.Text.Replace(',', '.'), numberFormat);
                    }
                    catch{}

                    // A non-empty range whose ends differ keeps or makes an arc. A circle is
                    // replaced by an arc built with _f162d_ and an ellipse by one built with
                    // _f162e_. In both cases the old primitive is removed with _f172c_ and the new
                    // one inserted at index 0 with _f16f6_.
                    if ((arc_start != 0 || arc_end != 0) && arc_start != arc_end)
                    {
                      if (primitives[0]._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Circle)
                      {
                        GalriVia.FTComponent._c8e_._c90_._s20_ arc = new GalriVia.FTComponent._c8e_._c90_._s20_();
                        arc._f162d_(new GalriVia.PointD(primitives[0].x1, primitives[0].y1), primitives[0].r1, arc_start, arc_end, primitives[0].thickness, primitives[0].color, primitives[0].bg_color, primitives[0].style, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                        comp._f1539_.Layers[0]._f172c_(primitives[0]);
                        comp._f1539_._f16f6_(new GalriVia.FTComponent._c8e_._c90_._s20_[] { arc }, 0);
                      }
                      if (primitives[0]._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Ellipse)
                      {
                        GalriVia.FTComponent._c8e_._c90_._s20_ chord = new GalriVia.FTComponent._c8e_._c90_._s20_();
                        chord._f162e_(new GalriVia.PointD(primitives[0].x1, primitives[0].y1), primitives[0].r1, primitives[0]._f1621_, arc_start, arc_end, primitives[0]._f1622_, primitives[0].thickness, primitives[0].color, primitives[0].bg_color, primitives[0].style, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                        comp._f1539_.Layers[0]._f172c_(primitives[0]);
                        comp._f1539_._f16f6_(new GalriVia.FTComponent._c8e_._c90_._s20_[] { chord }, 0);
                      }
                      primitives[0]._f12b0_ = arc_start;
                      primitives[0].end = arc_end;
                    }
                    else
                    {
                      if (primitives[0]._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Arc)
                      {
                        GalriVia.FTComponent._c8e_._c90_._s20_ circle = new GalriVia.FTComponent._c8e_._c90_._s20_();
                        circle._f162b_(new GalriVia.PointD(primitives[0].x1, primitives[0].y1), primitives[0].r1, primitives[0].thickness, primitives[0].color, primitives[0].bg_color, primitives[0].style);
                        comp._f1539_.Layers[0]._f172c_(primitives[0]);
                        comp._f1539_._f16f6_(new GalriVia.FTComponent._c8e_._c90_._s20_[] { circle }, 0);
                      }
                      if (primitives[0]._f1620_ == GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.ArcEllipse)
                      {
                        GalriVia.FTComponent._c8e_._c90_._s20_ ellipse = new GalriVia.FTComponent._c8e_._c90_._s20_();
                        ellipse._f162c_(new GalriVia.PointD(primitives[0].x1, primitives[0].y1), primitives[0].r1, primitives[0]._f1621_, primitives[0]._f1622_, primitives[0].thickness, primitives[0].color, primitives[0].bg_color, primitives[0].style);
                        comp._f1539_.Layers[0]._f172c_(primitives[0]);
                        comp._f1539_._f16f6_(new GalriVia.FTComponent._c8e_._c90_._s20_[] { ellipse }, 0);
                      }
                    }
                    // Re-read after a possible replacement, so the fill step below works on the
                    // current first primitive.
                    primitives = comp._f1539_.Layers[0]._f16f1_;
                  }

                  if (comp._f1579_ == GalriVia._c8a_._f1577_._e6b_ ||
                      comp._f1579_ == GalriVia._c8a_._f1577_._e6d_ ||
                      comp._f1579_ == GalriVia._c8a_._f1577_.Line)
                  {
                    if (checkBoxFill.CheckState != CheckState.Indeterminate)
                    {
                      // Fill takes the component's override color when one is set; otherwise it
                      // takes the primitive's own line color.
                      if (checkBoxFill.Checked)
                      {
                        if (!GalriVia._cd2_._f1b04_(comp._f1539_.color, Color.Transparent))
                          primitives[0].bg_color = comp._f1539_.color;
                        else
                          primitives[0].bg_color = primitives[0].color;
                      }
                      else
                        primitives[0].bg_color = Color.Transparent;
                    }
                  }

                  // Recomputes the bounds of an _e6d_ object without its transforms. Rotation and
                  // scale are set to identity and the extent to the full ellipse size (2·r1 by
                  // 2·_f1621_). The primitive is centered at 0,0 and the nominal rectangle from
                  // _f1290_ is taken. The primitive is then shifted so that rectangle's center
                  // matches the center of the extent used here.
                  if (comp._f1579_ == GalriVia._c8a_._f1577_._e6d_)  // ДУГА
                  {
                    double old_rot = comp._f1539_.rotation, old_scl_x = comp._f1539_._f17b_, old_scl_y = comp._f1539_._f17c_;

                    comp._f1539_.rotation = 0;
                    comp._f1539_._f17b_ = comp._f1539_._f17c_ = 1;
                    comp._f1539_.extent = new GalriVia._s17_(2 * primitives[0].r1, 2 * primitives[0]._f1621_);
                    primitives[0].x1 = 0;
                    primitives[0].y1 = 0;
                    comp._f1539_.Layers[0]._f15f1_();
                    GalriVia._s18_ nom_rect = comp._f1539_._f1290_();
                    // Example: origin (0,0), extent 20x20 and a nominal rectangle left/top 5 size
                    // 10x10 give dx = 10 - 5 - 5 = 0.
                    double dx = comp._f1539_.origin.X + comp._f1539_.extent.Width / 2 - nom_rect.Left - nom_rect.Width / 2;
                    double dy = comp._f1539_.origin.Y + comp._f1539_.extent.Height / 2 - nom_rect.Top - nom_rect.Height / 2;
                    primitives[0].x1 = dx;
                    primitives[0].y1 = dy;

                    // The transforms are restored only after measuring, so the extent stores the
                    // untransformed rectangle size.
                    comp._f1539_.rotation = old_rot;
                    comp._f1539_._f17b_ = old_scl_x;
                    comp._f1539_._f17c_ = old_scl_y;
                    comp._f1539_.extent = new GalriVia._s17_(nom_rect.Width, nom_rect.Height);

                    // Components with a _f17be_ value also have _f17d8_ called on their _f17c9_
                    // result.
                    if (comp._f17be_ != null)
                      comp._f17c9_()._f17d8_();
                  }
                }
              }
              else
              {
                // The new font comes from the font dialog, while the field only gates the step;
                // after a mixed selection the step runs only once the user has picked a font.
                if (comp._f1539_._f172f_ != null && font != null)
                {
                  try
                  {
                    comp._f1539_._f172f_.font_name = fontDialog.Font.Name;
                    comp._f1539_._f172f_.height = fontDialog.Font.Size;
                    comp._f1539_._f172f_._f6e4_ = fontDialog.Font.Style;

                    // The anchor point follows the vertical alignment: top keeps the origin,
                    // Center uses the middle, Bottom uses the lower edge, so _f1608_ keeps that
                    // edge in place.
                    GalriVia.PointD pt = comp._f1539_.origin;
                    if (comp._f1539_._f172f_._f15fd_ == GalriVia.FTComponent._c8e_._f15b9_.Bottom)
                      pt.Y += comp._f1539_.extent.Height;
                    else if (comp._f1539_._f172f_._f15fd_ == GalriVia.FTComponent._c8e_._f15b9_.Center)
                      pt.Y += comp._f1539_.extent.Height / 2;
                    GalriVia._s18_ fr_rect = comp._f1539_._f172f_._f1608_(pt);
                    comp._f1539_.origin.Y = fr_rect.Y;
                    comp._f1539_.extent.Height = fr_rect.Height;

                    // Horizontally, Center keeps the old center and Right keeps the right edge.
                    // Example: width 100 shrinking to 60 with Center moves origin.X by 50 - 30 =
                    // 20.
                    if (comp._f1539_._f172f_._f15fc_ == GalriVia.FTComponent._c8e_._f15b8_.Center)
                      comp._f1539_.origin.X += comp._f1539_.extent.Width / 2 - fr_rect.Width / 2;
                    else if (comp._f1539_._f172f_._f15fc_ == GalriVia.FTComponent._c8e_._f15b8_.Right)
                      comp._f1539_.origin.X += comp._f1539_.extent.Width - fr_rect.Width;
                    comp._f1539_.extent.Width = fr_rect.Width;
                  }
                  catch{}
                }
                try
                {
                  if (comp._f1539_._f172f_ != null)
                  {
                    // The frame flag is written only for objects with text data and only when the
                    // checkbox was not indeterminate.
                    if (is_frame_text_valid)
                      comp._f1539_._f172f_._f37e_ = frame_text;
                  }
                }
                catch{}
              }
            }
          }

          if (obj is GalriVia._c86_)
          {
            GalriVia._c86_ circ_conn = circ._f1c6_(obj.ID); // Ищем объект по ID, т.к. этому методу передаётся только копия оригинального объекта (кроме ID)
            if (circ_conn != null)
            {
              if (comboBoxLayer.SelectedIndex >= 0)
                circ_conn._f1539_.layer = comboBoxLayer.SelectedIndex + 1;

              if (is_color_valid)
              {
                // Connections get black instead of transparent, so clearing the override gives
                // them black.
                if (GalriVia._cd2_._f1b04_(set_color, Color.Transparent))
                  circ_conn._f1539_.color = Color.Black;
                else
                  circ_conn._f1539_.color = set_color;
              }

              if (comboBoxLineStyle.style != GalriVia.LineStyle.STY_NO_VALUE)
                circ_conn._f1539_.style = comboBoxLineStyle.style;

              if (comboBoxLineWidth.thickness >= 0)
                circ_conn._f1539_.thickness = comboBoxLineWidth.thickness;
            }
          }
        }
      }
      catch{}
      // The closing calls run after both passes even when a pass was cut short by a swallowed
      // exception.
      circ._f127e_();
      circ._f1282_();
      circ._f142c_();
      circ._f127f_();
    }

    /// <summary>
    /// Mirrors the Load rule: only a fully checked override enables the color picker, and
    /// indeterminate disables it.
    /// </summary>
    private void checkBoxOverrideColor_CheckedChanged(object sender, System.EventArgs e)
    {
      if (checkBoxOverrideColor.CheckState == CheckState.Checked)
      {
        comboBoxColor.Enabled = true;
        return;
      }

      comboBoxColor.Enabled = false;
    }

    /// <summary>
    /// Puts the drawing controls back to defaults: scale 1, angles 0, no override, standard line
    /// style, default width and no caps. The layer is left alone. The text assignments trigger
    /// TextChanged, so validation reruns.
    /// </summary>
    private void buttonReset_Click(object sender, System.EventArgs e)
    {
      textBoxScaleX.Text = textBoxScaleY.Text = "1";
      textBoxArcStart.Text = textBoxArcEnd.Text = "0";
      textBoxRotation.Text = "0";
      checkBoxInPartsList.CheckState = CheckState.Checked;
      checkBoxDisplayId.CheckState = CheckState.Checked;
      checkBoxFrameText.CheckState = CheckState.Unchecked;
      checkBoxFill.CheckState = CheckState.Unchecked;
      radioButtonForeground.Checked = true;
      comboBoxColor.color = Color.Transparent;
      checkBoxOverrideColor.CheckState = CheckState.Unchecked;
      comboBoxLineStyle.style = GalriVia.LineStyle.STY_STDLINE;
      comboBoxLineWidth.thickness = GalriVia._c81_._f1487_;
      comboBoxStartCap.cap = GalriVia._f1a25_.CAP_NONE;
      comboBoxEndCap.cap = GalriVia._f1a25_.CAP_NONE;
    }

    // Проверка введенного значения
    private void dlg_ValueChanged(object sender)
    {
      // Ranges: scale boxes accept an absolute value from 0.1 to 100, angle boxes up to 360.
      // Example: "0.05" or "-720" turns red and sets error.
      TextBox tmp_txt = (TextBox)sender;
      try
      {
        if (tmp_txt.Text == "") return;
        double value = tmp_txt.Text.Length < 1 ? 0 : double.Parse(tmp_txt.Text.Replace(',', '.'), numberFormat);
        if (tmp_txt == textBoxScaleX || tmp_txt == textBoxScaleY)
        {
          // A zero scale also fails here, so the divisions in the OK handler never see a zero
          // entry.
          if (Math.Abs(value) < 0.1 || Math.Abs(value) > 100.0)
          {
            tmp_txt.ForeColor = System.Drawing.Color.Red;
            error = true;
            return;
          }
        }
        else if (tmp_txt == textBoxRotation || tmp_txt == textBoxArcStart || tmp_txt == textBoxArcEnd)
          if (Math.Abs(value) > 360.0)
          {
            tmp_txt.ForeColor = System.Drawing.Color.Red;
            error = true;
            return;
          }
        tmp_txt.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
      }
      catch
      {
        tmp_txt.ForeColor = System.Drawing.Color.Red;
        error = true;
      }
    }

    /// <summary>
    /// Every change revalidates all five boxes, so error reflects all of them and not only the
    /// edited one; OK stays disabled while any box is invalid.
    /// </summary>
    private void textBoxValue_TextChanged(object sender, System.EventArgs e)
    {
      error = false;
      dlg_ValueChanged(textBoxScaleX);
      dlg_ValueChanged(textBoxScaleY);
      dlg_ValueChanged(textBoxRotation);
      dlg_ValueChanged(textBoxArcStart);
      dlg_ValueChanged(textBoxArcEnd);
      ButtonOK.Enabled = !error;
    }

    private void buttonFont_Click(object sender, System.EventArgs e)
    {
      try
      {
        DialogResult tmp = fontDialog.ShowDialog(this);
        // Only an OK result rebuilds the font; a non-null font then lets the OK handler apply it
        // to text objects.
        if (tmp == DialogResult.OK)        // пересоздать шрифт
          font = GalriVia._c81_._f14d6_(null, fontDialog.Font.Name, fontDialog.Font.Size, fontDialog.Font.Style);
      }
      catch{}
    }

    private void buttonHelp_Click(object sender, System.EventArgs e)
    {
      // Opens help with this dialog's topic key.
      GalriVia._c81_._f14b6_(this, "dialog-common-obj-props");
    }

    private void dlg_object_properties_Activated(object sender, System.EventArgs e)
    {
      // Checked in priority order: contact, then representation, then terminal.
      if (showContactTab)
        tabControl.SelectedTab = tabPageContact;
      else if (showRepresentationTab)
        tabControl.SelectedTab = tabPageRepresentation;
      else if (showTerminalTab)
        tabControl.SelectedTab = tabPageTerminal;
      showContactTab = false;
      showRepresentationTab = false;
      showContactTab = false;
    }

    private void buttonStripProperties_Click(object sender, System.EventArgs e)
    {
    }

    private void buttonCreateStrip_Click(object sender, System.EventArgs e)
    {
    }

    private void comboBoxTerminalStrip_SelectedIndexChanged(object sender, System.EventArgs e)
    {
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>

    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ce_));
            this.buttonReset = new System.Windows.Forms.Button();
            this.labelDegrees = new System.Windows.Forms.Label();
            this.labelLineWidth = new System.Windows.Forms.Label();
            this.textBoxArcEnd = new System.Windows.Forms.TextBox();
            this.textBoxArcStart = new System.Windows.Forms.TextBox();
            this.labelArcEnd = new System.Windows.Forms.Label();
            this.groupBoxArc = new System.Windows.Forms.GroupBox();
            this.labelArcStart = new System.Windows.Forms.Label();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.labelEndCap = new System.Windows.Forms.Label();
            this.labelStartCap = new System.Windows.Forms.Label();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.groupBoxImageLocation = new System.Windows.Forms.GroupBox();
            this.radioButtonForeground = new System.Windows.Forms.RadioButton();
            this.radioButtonBackground = new System.Windows.Forms.RadioButton();
            this.checkBoxFill = new System.Windows.Forms.CheckBox();
            this.labelLineStyle = new System.Windows.Forms.Label();
            this.textBoxRotation = new System.Windows.Forms.TextBox();
            this.labelScaleY = new System.Windows.Forms.Label();
            this.groupBoxScale = new System.Windows.Forms.GroupBox();
            this.labelScaleX = new System.Windows.Forms.Label();
            this.textBoxScaleX = new System.Windows.Forms.TextBox();
            this.textBoxScaleY = new System.Windows.Forms.TextBox();
            this.checkBoxOverrideColor = new System.Windows.Forms.CheckBox();
            this.labelRotation = new System.Windows.Forms.Label();
            this.buttonFont = new System.Windows.Forms.Button();
            this.checkBoxInPartsList = new System.Windows.Forms.CheckBox();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.checkBoxFrameText = new System.Windows.Forms.CheckBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.comboBoxLayer = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageDrawing = new System.Windows.Forms.TabPage();
            this.comboBoxEndCap = new LineCtrls.LineCapComboBox();
            this.comboBoxLineStyle = new LineCtrls.LineStyleComboBox();
            this.comboBoxColor = new LineCtrls.ColorComboBox();
            this.comboBoxLineWidth = new LineCtrls.LineWidthComboBox();
            this.comboBoxStartCap = new LineCtrls.LineCapComboBox();
            this.tabPageRepresentation = new System.Windows.Forms.TabPage();
            this.representationControl = new EvviVan._c59_();
            this.tabPageContact = new System.Windows.Forms.TabPage();
            this.terminalLabelControl = new LabelCtrl.TerminalLabelControl();
            this.tabPageTerminal = new System.Windows.Forms.TabPage();
            this.checkBoxDisplayTargetDescription = new System.Windows.Forms.CheckBox();
            this.groupBoxTerminalStrip = new System.Windows.Forms.GroupBox();
            this.buttonStripProperties = new System.Windows.Forms.Button();
            this.checkBoxStripDisplayId = new System.Windows.Forms.CheckBox();
            this.buttonCreateStrip = new System.Windows.Forms.Button();
            this.comboBoxTerminalStrip = new System.Windows.Forms.ComboBox();
            this.groupBoxDirection = new System.Windows.Forms.GroupBox();
            this.radioButtonReverse = new System.Windows.Forms.RadioButton();
            this.checkBoxShowDirectionArrow = new System.Windows.Forms.CheckBox();
            this.radioButtonIntExt = new System.Windows.Forms.RadioButton();
            this.radioButtonExtInt = new System.Windows.Forms.RadioButton();
            this.checkBoxDisplayId = new System.Windows.Forms.CheckBox();
            this.groupBoxArc.SuspendLayout();
            this.groupBoxImageLocation.SuspendLayout();
            this.groupBoxScale.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageDrawing.SuspendLayout();
            this.tabPageRepresentation.SuspendLayout();
            this.tabPageContact.SuspendLayout();
            this.tabPageTerminal.SuspendLayout();
            this.groupBoxTerminalStrip.SuspendLayout();
            this.groupBoxDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(439, 225);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(118, 23);
            this.buttonReset.TabIndex = 17;
            this.buttonReset.Text = "~ButtonReset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // labelDegrees
            // 
            this.labelDegrees.AutoSize = true;
            this.labelDegrees.Location = new System.Drawing.Point(249, 106);
            this.labelDegrees.Name = "labelDegrees";
            this.labelDegrees.Size = new System.Drawing.Size(90, 13);
            this.labelDegrees.TabIndex = 4;
            this.labelDegrees.Text = "~AngularDegrees";
            // 
            // labelLineWidth
            // 
            this.labelLineWidth.AutoSize = true;
            this.labelLineWidth.Location = new System.Drawing.Point(32, 187);
            this.labelLineWidth.Name = "labelLineWidth";
            this.labelLineWidth.Size = new System.Drawing.Size(88, 13);
            this.labelLineWidth.TabIndex = 12;
            this.labelLineWidth.Text = "~LabelLineWidth";
            // 
            // textBoxArcEnd
            // 
            this.textBoxArcEnd.Location = new System.Drawing.Point(123, 41);
            this.textBoxArcEnd.Name = "textBoxArcEnd";
            this.textBoxArcEnd.Size = new System.Drawing.Size(77, 20);
            this.textBoxArcEnd.TabIndex = 3;
            this.textBoxArcEnd.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            // 
            // textBoxArcStart
            // 
            this.textBoxArcStart.Location = new System.Drawing.Point(123, 15);
            this.textBoxArcStart.Name = "textBoxArcStart";
            this.textBoxArcStart.Size = new System.Drawing.Size(77, 20);
            this.textBoxArcStart.TabIndex = 1;
            this.textBoxArcStart.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            // 
            // labelArcEnd
            // 
            this.labelArcEnd.AutoSize = true;
            this.labelArcEnd.Location = new System.Drawing.Point(6, 44);
            this.labelArcEnd.Name = "labelArcEnd";
            this.labelArcEnd.Size = new System.Drawing.Size(90, 13);
            this.labelArcEnd.TabIndex = 2;
            this.labelArcEnd.Text = "~ArcEndingAngle";
            // 
            // groupBoxArc
            // 
            this.groupBoxArc.Controls.Add(this.textBoxArcEnd);
            this.groupBoxArc.Controls.Add(this.textBoxArcStart);
            this.groupBoxArc.Controls.Add(this.labelArcEnd);
            this.groupBoxArc.Controls.Add(this.labelArcStart);
            this.groupBoxArc.Location = new System.Drawing.Point(351, 51);
            this.groupBoxArc.Name = "groupBoxArc";
            this.groupBoxArc.Size = new System.Drawing.Size(206, 68);
            this.groupBoxArc.TabIndex = 1;
            this.groupBoxArc.TabStop = false;
            this.groupBoxArc.Text = "~MathArc";
            // 
            // labelArcStart
            // 
            this.labelArcStart.AutoSize = true;
            this.labelArcStart.Location = new System.Drawing.Point(6, 18);
            this.labelArcStart.Name = "labelArcStart";
            this.labelArcStart.Size = new System.Drawing.Size(93, 13);
            this.labelArcStart.TabIndex = 0;
            this.labelArcStart.Text = "~ArcStartingAngle";
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(434, 391);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 8;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // labelEndCap
            // 
            this.labelEndCap.AutoSize = true;
            this.labelEndCap.Location = new System.Drawing.Point(313, 187);
            this.labelEndCap.Name = "labelEndCap";
            this.labelEndCap.Size = new System.Drawing.Size(98, 13);
            this.labelEndCap.TabIndex = 14;
            this.labelEndCap.Text = "~LabelLineEndCap";
            // 
            // labelStartCap
            // 
            this.labelStartCap.AutoSize = true;
            this.labelStartCap.Location = new System.Drawing.Point(313, 159);
            this.labelStartCap.Name = "labelStartCap";
            this.labelStartCap.Size = new System.Drawing.Size(101, 13);
            this.labelStartCap.TabIndex = 10;
            this.labelStartCap.Text = "~LabelLineStartCap";
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(353, 391);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 7;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // groupBoxImageLocation
            // 
            this.groupBoxImageLocation.Controls.Add(this.radioButtonForeground);
            this.groupBoxImageLocation.Controls.Add(this.radioButtonBackground);
            this.groupBoxImageLocation.Location = new System.Drawing.Point(6, 214);
            this.groupBoxImageLocation.Name = "groupBoxImageLocation";
            this.groupBoxImageLocation.Size = new System.Drawing.Size(427, 38);
            this.groupBoxImageLocation.TabIndex = 16;
            this.groupBoxImageLocation.TabStop = false;
            // 
            // radioButtonForeground
            // 
            this.radioButtonForeground.AutoSize = true;
            this.radioButtonForeground.Location = new System.Drawing.Point(206, 14);
            this.radioButtonForeground.Name = "radioButtonForeground";
            this.radioButtonForeground.Size = new System.Drawing.Size(187, 17);
            this.radioButtonForeground.TabIndex = 0;
            this.radioButtonForeground.TabStop = true;
            this.radioButtonForeground.Text = "~OptionImageLocationForeground";
            this.radioButtonForeground.UseVisualStyleBackColor = true;
            // 
            // radioButtonBackground
            // 
            this.radioButtonBackground.AutoSize = true;
            this.radioButtonBackground.Location = new System.Drawing.Point(9, 14);
            this.radioButtonBackground.Name = "radioButtonBackground";
            this.radioButtonBackground.Size = new System.Drawing.Size(191, 17);
            this.radioButtonBackground.TabIndex = 1;
            this.radioButtonBackground.TabStop = true;
            this.radioButtonBackground.Text = "~OptionImageLocationBackground";
            this.radioButtonBackground.UseVisualStyleBackColor = true;
            // 
            // checkBoxFill
            // 
            this.checkBoxFill.AutoSize = true;
            this.checkBoxFill.Location = new System.Drawing.Point(298, 131);
            this.checkBoxFill.Name = "checkBoxFill";
            this.checkBoxFill.Size = new System.Drawing.Size(113, 17);
            this.checkBoxFill.TabIndex = 7;
            this.checkBoxFill.Text = "~FillAreaWithColor";
            this.checkBoxFill.UseVisualStyleBackColor = true;
            // 
            // labelLineStyle
            // 
            this.labelLineStyle.AutoSize = true;
            this.labelLineStyle.Location = new System.Drawing.Point(32, 159);
            this.labelLineStyle.Name = "labelLineStyle";
            this.labelLineStyle.Size = new System.Drawing.Size(83, 13);
            this.labelLineStyle.TabIndex = 8;
            this.labelLineStyle.Text = "~LabelLineStyle";
            // 
            // textBoxRotation
            // 
            this.textBoxRotation.Location = new System.Drawing.Point(156, 103);
            this.textBoxRotation.Name = "textBoxRotation";
            this.textBoxRotation.Size = new System.Drawing.Size(87, 20);
            this.textBoxRotation.TabIndex = 3;
            this.textBoxRotation.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            // 
            // labelScaleY
            // 
            this.labelScaleY.AutoSize = true;
            this.labelScaleY.Location = new System.Drawing.Point(228, 15);
            this.labelScaleY.Name = "labelScaleY";
            this.labelScaleY.Size = new System.Drawing.Size(12, 13);
            this.labelScaleY.TabIndex = 2;
            this.labelScaleY.Text = "y";
            // 
            // groupBoxScale
            // 
            this.groupBoxScale.Controls.Add(this.labelScaleY);
            this.groupBoxScale.Controls.Add(this.labelScaleX);
            this.groupBoxScale.Controls.Add(this.textBoxScaleX);
            this.groupBoxScale.Controls.Add(this.textBoxScaleY);
            this.groupBoxScale.Location = new System.Drawing.Point(6, 51);
            this.groupBoxScale.Name = "groupBoxScale";
            this.groupBoxScale.Size = new System.Drawing.Size(339, 38);
            this.groupBoxScale.TabIndex = 0;
            this.groupBoxScale.TabStop = false;
            this.groupBoxScale.Text = "~LabelScale";
            // 
            // labelScaleX
            // 
            this.labelScaleX.AutoSize = true;
            this.labelScaleX.Location = new System.Drawing.Point(72, 15);
            this.labelScaleX.Name = "labelScaleX";
            this.labelScaleX.Size = new System.Drawing.Size(12, 13);
            this.labelScaleX.TabIndex = 0;
            this.labelScaleX.Text = "x";
            // 
            // textBoxScaleX
            // 
            this.textBoxScaleX.Location = new System.Drawing.Point(90, 12);
            this.textBoxScaleX.Name = "textBoxScaleX";
            this.textBoxScaleX.Size = new System.Drawing.Size(87, 20);
            this.textBoxScaleX.TabIndex = 1;
            this.textBoxScaleX.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            // 
            // textBoxScaleY
            // 
            this.textBoxScaleY.Location = new System.Drawing.Point(246, 12);
            this.textBoxScaleY.Name = "textBoxScaleY";
            this.textBoxScaleY.Size = new System.Drawing.Size(87, 20);
            this.textBoxScaleY.TabIndex = 3;
            this.textBoxScaleY.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            // 
            // checkBoxOverrideColor
            // 
            this.checkBoxOverrideColor.AutoSize = true;
            this.checkBoxOverrideColor.Location = new System.Drawing.Point(15, 131);
            this.checkBoxOverrideColor.Name = "checkBoxOverrideColor";
            this.checkBoxOverrideColor.Size = new System.Drawing.Size(111, 17);
            this.checkBoxOverrideColor.TabIndex = 5;
            this.checkBoxOverrideColor.Text = "~DoOverrideColor";
            this.checkBoxOverrideColor.UseVisualStyleBackColor = true;
            this.checkBoxOverrideColor.CheckedChanged += new System.EventHandler(this.checkBoxOverrideColor_CheckedChanged);
            // 
            // labelRotation
            // 
            this.labelRotation.AutoSize = true;
            this.labelRotation.Location = new System.Drawing.Point(32, 106);
            this.labelRotation.Name = "labelRotation";
            this.labelRotation.Size = new System.Drawing.Size(80, 13);
            this.labelRotation.TabIndex = 2;
            this.labelRotation.Text = "~LabelRotation";
            // 
            // buttonFont
            // 
            this.buttonFont.Location = new System.Drawing.Point(6, 16);
            this.buttonFont.Name = "buttonFont";
            this.buttonFont.Size = new System.Drawing.Size(128, 23);
            this.buttonFont.TabIndex = 3;
            this.buttonFont.Text = "~ButtonFont";
            this.buttonFont.UseVisualStyleBackColor = true;
            this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
            // 
            // checkBoxInPartsList
            // 
            this.checkBoxInPartsList.AutoSize = true;
            this.checkBoxInPartsList.Location = new System.Drawing.Point(93, 39);
            this.checkBoxInPartsList.Name = "checkBoxInPartsList";
            this.checkBoxInPartsList.Size = new System.Drawing.Size(166, 17);
            this.checkBoxInPartsList.TabIndex = 0;
            this.checkBoxInPartsList.Text = "~OptionDoDisplayInPartsLists";
            this.checkBoxInPartsList.UseVisualStyleBackColor = true;
            // 
            // fontDialog
            // 
            this.fontDialog.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // checkBoxFrameText
            // 
            this.checkBoxFrameText.AutoSize = true;
            this.checkBoxFrameText.Location = new System.Drawing.Point(140, 20);
            this.checkBoxFrameText.Name = "checkBoxFrameText";
            this.checkBoxFrameText.Size = new System.Drawing.Size(114, 17);
            this.checkBoxFrameText.TabIndex = 4;
            this.checkBoxFrameText.Text = "~OptionFrameText";
            this.checkBoxFrameText.UseVisualStyleBackColor = true;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Location = new System.Drawing.Point(515, 391);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 0;
            this.buttonHelp.Text = "~ButtonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // comboBoxLayer
            // 
            this.comboBoxLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLayer.FormattingEnabled = true;
            this.comboBoxLayer.Location = new System.Drawing.Point(93, 12);
            this.comboBoxLayer.Name = "comboBoxLayer";
            this.comboBoxLayer.Size = new System.Drawing.Size(249, 21);
            this.comboBoxLayer.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "~LabelLayer";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageDrawing);
            this.tabControl.Controls.Add(this.tabPageRepresentation);
            this.tabControl.Controls.Add(this.tabPageContact);
            this.tabControl.Controls.Add(this.tabPageTerminal);
            this.tabControl.Location = new System.Drawing.Point(12, 62);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(578, 315);
            this.tabControl.TabIndex = 9;
            // 
            // tabPageDrawing
            // 
            this.tabPageDrawing.Controls.Add(this.groupBoxScale);
            this.tabPageDrawing.Controls.Add(this.buttonReset);
            this.tabPageDrawing.Controls.Add(this.comboBoxEndCap);
            this.tabPageDrawing.Controls.Add(this.labelRotation);
            this.tabPageDrawing.Controls.Add(this.checkBoxFrameText);
            this.tabPageDrawing.Controls.Add(this.labelEndCap);
            this.tabPageDrawing.Controls.Add(this.buttonFont);
            this.tabPageDrawing.Controls.Add(this.labelDegrees);
            this.tabPageDrawing.Controls.Add(this.comboBoxLineStyle);
            this.tabPageDrawing.Controls.Add(this.checkBoxOverrideColor);
            this.tabPageDrawing.Controls.Add(this.labelStartCap);
            this.tabPageDrawing.Controls.Add(this.comboBoxColor);
            this.tabPageDrawing.Controls.Add(this.groupBoxArc);
            this.tabPageDrawing.Controls.Add(this.textBoxRotation);
            this.tabPageDrawing.Controls.Add(this.groupBoxImageLocation);
            this.tabPageDrawing.Controls.Add(this.comboBoxLineWidth);
            this.tabPageDrawing.Controls.Add(this.comboBoxStartCap);
            this.tabPageDrawing.Controls.Add(this.labelLineStyle);
            this.tabPageDrawing.Controls.Add(this.checkBoxFill);
            this.tabPageDrawing.Controls.Add(this.labelLineWidth);
            this.tabPageDrawing.Location = new System.Drawing.Point(4, 22);
            this.tabPageDrawing.Name = "tabPageDrawing";
            this.tabPageDrawing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDrawing.Size = new System.Drawing.Size(570, 289);
            this.tabPageDrawing.TabIndex = 0;
            this.tabPageDrawing.Text = "~TabDrawingProperties";
            this.tabPageDrawing.UseVisualStyleBackColor = true;
            // 
            // comboBoxEndCap
            // 
            this.comboBoxEndCap.cap = GalriVia._f1a25_.CAP_NONE;
            this.comboBoxEndCap.Location = new System.Drawing.Point(423, 183);
            this.comboBoxEndCap.Name = "comboBoxEndCap";
            this.comboBoxEndCap.Size = new System.Drawing.Size(128, 21);
            this.comboBoxEndCap.TabIndex = 15;
            // 
            // comboBoxLineStyle
            // 
            this.comboBoxLineStyle.Location = new System.Drawing.Point(156, 156);
            this.comboBoxLineStyle.Name = "comboBoxLineStyle";
            this.comboBoxLineStyle.Size = new System.Drawing.Size(128, 21);
            this.comboBoxLineStyle.style = GalriVia.LineStyle.STY_STDLINE;
            this.comboBoxLineStyle.TabIndex = 9;
            // 
            // comboBoxColor
            // 
            this.comboBoxColor.color = System.Drawing.Color.Black;
            this.comboBoxColor.Location = new System.Drawing.Point(156, 129);
            this.comboBoxColor.Name = "comboBoxColor";
            this.comboBoxColor.Size = new System.Drawing.Size(128, 21);
            this.comboBoxColor.TabIndex = 6;
            // 
            // comboBoxLineWidth
            // 
            this.comboBoxLineWidth.Location = new System.Drawing.Point(156, 183);
            this.comboBoxLineWidth.Name = "comboBoxLineWidth";
            this.comboBoxLineWidth.Size = new System.Drawing.Size(128, 21);
            this.comboBoxLineWidth.TabIndex = 13;
            this.comboBoxLineWidth.thickness = 0D;
            // 
            // comboBoxStartCap
            // 
            this.comboBoxStartCap.cap = GalriVia._f1a25_.CAP_NONE;
            this.comboBoxStartCap.Location = new System.Drawing.Point(423, 156);
            this.comboBoxStartCap.Name = "comboBoxStartCap";
            this.comboBoxStartCap.Size = new System.Drawing.Size(128, 21);
            this.comboBoxStartCap.TabIndex = 11;
            // 
            // tabPageRepresentation
            // 
            this.tabPageRepresentation.Controls.Add(this.representationControl);
            this.tabPageRepresentation.Location = new System.Drawing.Point(4, 22);
            this.tabPageRepresentation.Name = "tabPageRepresentation";
            this.tabPageRepresentation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRepresentation.Size = new System.Drawing.Size(570, 289);
            this.tabPageRepresentation.TabIndex = 1;
            this.tabPageRepresentation.Text = "~LabelRepresentation";
            this.tabPageRepresentation.UseVisualStyleBackColor = true;
            // 
            // representationControl
            // 
            this.representationControl.Location = new System.Drawing.Point(6, 6);
            this.representationControl.Margin = new System.Windows.Forms.Padding(0);
            this.representationControl.Name = "representationControl";
            this.representationControl.Size = new System.Drawing.Size(561, 280);
            this.representationControl.TabIndex = 0;
            // 
            // tabPageContact
            // 
            this.tabPageContact.Controls.Add(this.terminalLabelControl);
            this.tabPageContact.Location = new System.Drawing.Point(4, 22);
            this.tabPageContact.Name = "tabPageContact";
            this.tabPageContact.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageContact.Size = new System.Drawing.Size(570, 289);
            this.tabPageContact.TabIndex = 2;
            this.tabPageContact.Text = "~ElectricContact";
            this.tabPageContact.UseVisualStyleBackColor = true;
            // 
            // terminalLabelControl
            // 
            this.terminalLabelControl.Location = new System.Drawing.Point(16, 23);
            this.terminalLabelControl.Margin = new System.Windows.Forms.Padding(0);
            this.terminalLabelControl.Name = "terminalLabelControl";
            this.terminalLabelControl.Size = new System.Drawing.Size(272, 92);
            this.terminalLabelControl.TabIndex = 0;
            // 
            // tabPageTerminal
            // 
            this.tabPageTerminal.Controls.Add(this.checkBoxDisplayTargetDescription);
            this.tabPageTerminal.Controls.Add(this.groupBoxTerminalStrip);
            this.tabPageTerminal.Controls.Add(this.groupBoxDirection);
            this.tabPageTerminal.Location = new System.Drawing.Point(4, 22);
            this.tabPageTerminal.Name = "tabPageTerminal";
            this.tabPageTerminal.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTerminal.Size = new System.Drawing.Size(570, 289);
            this.tabPageTerminal.TabIndex = 3;
            this.tabPageTerminal.Text = "~TitleElectricalTerminal";
            this.tabPageTerminal.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayTargetDescription
            // 
            this.checkBoxDisplayTargetDescription.AutoSize = true;
            this.checkBoxDisplayTargetDescription.Location = new System.Drawing.Point(12, 16);
            this.checkBoxDisplayTargetDescription.Name = "checkBoxDisplayTargetDescription";
            this.checkBoxDisplayTargetDescription.Size = new System.Drawing.Size(182, 17);
            this.checkBoxDisplayTargetDescription.TabIndex = 0;
            this.checkBoxDisplayTargetDescription.Text = "~OptionDisplayTargetDescription";
            this.checkBoxDisplayTargetDescription.UseVisualStyleBackColor = true;
            // 
            // groupBoxTerminalStrip
            // 
            this.groupBoxTerminalStrip.Controls.Add(this.buttonStripProperties);
            this.groupBoxTerminalStrip.Controls.Add(this.checkBoxStripDisplayId);
            this.groupBoxTerminalStrip.Controls.Add(this.buttonCreateStrip);
            this.groupBoxTerminalStrip.Controls.Add(this.comboBoxTerminalStrip);
            this.groupBoxTerminalStrip.Location = new System.Drawing.Point(6, 167);
            this.groupBoxTerminalStrip.Name = "groupBoxTerminalStrip";
            this.groupBoxTerminalStrip.Size = new System.Drawing.Size(370, 77);
            this.groupBoxTerminalStrip.TabIndex = 2;
            this.groupBoxTerminalStrip.TabStop = false;
            this.groupBoxTerminalStrip.Text = "~TitleTerminalStrip";
            // 
            // buttonStripProperties
            // 
            this.buttonStripProperties.Location = new System.Drawing.Point(132, 17);
            this.buttonStripProperties.Name = "buttonStripProperties";
            this.buttonStripProperties.Size = new System.Drawing.Size(113, 23);
            this.buttonStripProperties.TabIndex = 1;
            this.buttonStripProperties.Text = "~ButtonProperties";
            this.buttonStripProperties.UseVisualStyleBackColor = true;
            this.buttonStripProperties.Click += new System.EventHandler(this.buttonStripProperties_Click);
            // 
            // checkBoxStripDisplayId
            // 
            this.checkBoxStripDisplayId.AutoSize = true;
            this.checkBoxStripDisplayId.Location = new System.Drawing.Point(6, 48);
            this.checkBoxStripDisplayId.Name = "checkBoxStripDisplayId";
            this.checkBoxStripDisplayId.Size = new System.Drawing.Size(140, 17);
            this.checkBoxStripDisplayId.TabIndex = 3;
            this.checkBoxStripDisplayId.Text = "~OptionDisplayObjectID";
            this.checkBoxStripDisplayId.UseVisualStyleBackColor = true;
            // 
            // buttonCreateStrip
            // 
            this.buttonCreateStrip.Location = new System.Drawing.Point(251, 17);
            this.buttonCreateStrip.Name = "buttonCreateStrip";
            this.buttonCreateStrip.Size = new System.Drawing.Size(113, 23);
            this.buttonCreateStrip.TabIndex = 2;
            this.buttonCreateStrip.Text = "~ButtonCreateNewTerminalStrip";
            this.buttonCreateStrip.UseVisualStyleBackColor = true;
            this.buttonCreateStrip.Click += new System.EventHandler(this.buttonCreateStrip_Click);
            // 
            // comboBoxTerminalStrip
            // 
            this.comboBoxTerminalStrip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTerminalStrip.FormattingEnabled = true;
            this.comboBoxTerminalStrip.Location = new System.Drawing.Point(6, 19);
            this.comboBoxTerminalStrip.Name = "comboBoxTerminalStrip";
            this.comboBoxTerminalStrip.Size = new System.Drawing.Size(120, 21);
            this.comboBoxTerminalStrip.TabIndex = 0;
            this.comboBoxTerminalStrip.SelectedIndexChanged += new System.EventHandler(this.comboBoxTerminalStrip_SelectedIndexChanged);
            // 
            // groupBoxDirection
            // 
            this.groupBoxDirection.Controls.Add(this.radioButtonReverse);
            this.groupBoxDirection.Controls.Add(this.checkBoxShowDirectionArrow);
            this.groupBoxDirection.Controls.Add(this.radioButtonIntExt);
            this.groupBoxDirection.Controls.Add(this.radioButtonExtInt);
            this.groupBoxDirection.Location = new System.Drawing.Point(6, 39);
            this.groupBoxDirection.Name = "groupBoxDirection";
            this.groupBoxDirection.Size = new System.Drawing.Size(372, 122);
            this.groupBoxDirection.TabIndex = 1;
            this.groupBoxDirection.TabStop = false;
            this.groupBoxDirection.Text = "~LabelDirection";
            // 
            // radioButtonReverse
            // 
            this.radioButtonReverse.AutoSize = true;
            this.radioButtonReverse.Location = new System.Drawing.Point(126, 38);
            this.radioButtonReverse.Name = "radioButtonReverse";
            this.radioButtonReverse.Size = new System.Drawing.Size(176, 17);
            this.radioButtonReverse.TabIndex = 2;
            this.radioButtonReverse.TabStop = true;
            this.radioButtonReverse.Text = "~ButtonReverseInternalExternal";
            this.radioButtonReverse.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowDirectionArrow
            // 
            this.checkBoxShowDirectionArrow.AutoSize = true;
            this.checkBoxShowDirectionArrow.Location = new System.Drawing.Point(6, 89);
            this.checkBoxShowDirectionArrow.Name = "checkBoxShowDirectionArrow";
            this.checkBoxShowDirectionArrow.Size = new System.Drawing.Size(160, 17);
            this.checkBoxShowDirectionArrow.TabIndex = 3;
            this.checkBoxShowDirectionArrow.Text = "~OptionShowDirectionArrow";
            this.checkBoxShowDirectionArrow.UseVisualStyleBackColor = true;
            // 
            // radioButtonIntExt
            // 
            this.radioButtonIntExt.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonIntExt.AutoSize = true;
            this.radioButtonIntExt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.radioButtonIntExt.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonIntExt.Image")));
            this.radioButtonIntExt.Location = new System.Drawing.Point(6, 19);
            this.radioButtonIntExt.Name = "radioButtonIntExt";
            this.radioButtonIntExt.Size = new System.Drawing.Size(54, 54);
            this.radioButtonIntExt.TabIndex = 0;
            this.radioButtonIntExt.TabStop = true;
            this.radioButtonIntExt.UseVisualStyleBackColor = true;
            // 
            // radioButtonExtInt
            // 
            this.radioButtonExtInt.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonExtInt.AutoSize = true;
            this.radioButtonExtInt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.radioButtonExtInt.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonExtInt.Image")));
            this.radioButtonExtInt.Location = new System.Drawing.Point(66, 19);
            this.radioButtonExtInt.Name = "radioButtonExtInt";
            this.radioButtonExtInt.Size = new System.Drawing.Size(54, 54);
            this.radioButtonExtInt.TabIndex = 1;
            this.radioButtonExtInt.TabStop = true;
            this.radioButtonExtInt.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayId
            // 
            this.checkBoxDisplayId.AutoSize = true;
            this.checkBoxDisplayId.Location = new System.Drawing.Point(347, 39);
            this.checkBoxDisplayId.Name = "checkBoxDisplayId";
            this.checkBoxDisplayId.Size = new System.Drawing.Size(140, 17);
            this.checkBoxDisplayId.TabIndex = 10;
            this.checkBoxDisplayId.Text = "~OptionDisplayObjectID";
            this.checkBoxDisplayId.UseVisualStyleBackColor = true;
            // 
            // dlg_object_properties
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(602, 426);
            this.Controls.Add(this.checkBoxDisplayId);
            this.Controls.Add(this.checkBoxInPartsList);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.comboBoxLayer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlg_object_properties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleObjectProperties";
            this.Load += new System.EventHandler(this.dlg_object_properties_Load);
            this.Activated += new System.EventHandler(this.dlg_object_properties_Activated);
            this.groupBoxArc.ResumeLayout(false);
            this.groupBoxArc.PerformLayout();
            this.groupBoxImageLocation.ResumeLayout(false);
            this.groupBoxImageLocation.PerformLayout();
            this.groupBoxScale.ResumeLayout(false);
            this.groupBoxScale.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageDrawing.ResumeLayout(false);
            this.tabPageDrawing.PerformLayout();
            this.tabPageRepresentation.ResumeLayout(false);
            this.tabPageContact.ResumeLayout(false);
            this.tabPageTerminal.ResumeLayout(false);
            this.tabPageTerminal.PerformLayout();
            this.groupBoxTerminalStrip.ResumeLayout(false);
            this.groupBoxTerminalStrip.PerformLayout();
            this.groupBoxDirection.ResumeLayout(false);
            this.groupBoxDirection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion
  }
}
