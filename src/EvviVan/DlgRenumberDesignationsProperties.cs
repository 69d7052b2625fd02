/*
 * A renumbering settings dialog. The constructor takes six option flags and a sort direction, Load
 * copies them into the check boxes and radio buttons, and Next or Finish copy the controls back
 * into the public fields. If the dialog is cancelled, the fields keep their constructor values.
 * SelectComponents then uses those fields to filter a circuit's components and order them. Next
 * and Finish stay enabled only while at least one object type box is checked.
 */
using System.Windows.Forms;
using EvviVan.Properties;

namespace EvviVan
{
  public partial class DlgRenumberDesignationsProperties : Form
  {
    /// <summary>
    /// The member order must match the SortRadios array, because Load and ButtonNext_Click convert
    /// by index. SelectComponents also parses the member names, so renaming a member changes the
    /// sort.
    /// </summary>
    public enum SortDirection
    {
      LeftRightTopBottom,
      TopBottomLeftRight,
      RightLeftTopBottom,
      BottomTopLeftRight,
      LeftRightBottomTop,
      RightLeftBottomTop,
      TopBottomRightLeft,
      BottomTopRightLeft
    }

    public bool undesignated = false;

    public bool first_primary = true;

    public bool free_input = true;

    public bool fluidics = true;

    public bool electric = true;

    public bool user_defined = true;

    public DlgRenumberDesignationsProperties.SortDirection sort_direction;

    public DlgRenumberDesignationsProperties(bool undesignated, bool first_primary, bool free_input, bool fluidics, bool electric,
        bool user_defined, DlgRenumberDesignationsProperties.SortDirection direction)
    {
      InitializeComponent();
      GalriVia._c81_._fdd0_(this);

      this.undesignated = undesignated;
      this.first_primary = first_primary;
      this.free_input = free_input;
      this.fluidics = fluidics;
      this.electric = electric;
      this.user_defined = user_defined;
      this.sort_direction = direction;
    }

    /// <summary>
    /// Builds a new array on each access; entry i is the radio button for SortDirection value i.
    /// </summary>
    RadioButton[] SortRadios => new RadioButton[] { RadioLeftRightTopBottom, RadioTopBottomLeftRight, RadioRightLeftTopBottom,
      RadioBottomTopLeftRight, RadioLeftRightBottomTop, RadioRightLeftBottomTop, RadioTopBottomRightLeft, RadioBottomTopRightLeft };

    private void DlgRenumberDesignationsProperties_Load(object sender, System.EventArgs e)
    {
      CheckOnlyUndesignated.Checked = undesignated;
      CheckFirstPrimary.Checked = first_primary;
      CheckFree.Checked = free_input;
      CheckFluidics.Checked = fluidics;
      CheckElectric.Checked = electric;
      CheckUserDefined.Checked = user_defined;
      // A sort_direction outside the eight defined values throws here.
      SortRadios[(int)sort_direction].Checked = true;
      // The handlers are attached only after the initial states are set, and the single call below
      // then sets the starting enabled state. This overrides the designer's disabled Finish
      // button.
      foreach (CheckBox check in new CheckBox[] { CheckFree, CheckFluidics, CheckElectric, CheckUserDefined })
        check.CheckedChanged += ObjectType_CheckedChanged;
      ObjectType_CheckedChanged(sender, e);
    }

    private void ButtonNext_Click(object sender, System.EventArgs e)
    {
      undesignated = CheckOnlyUndesignated.Checked;
      first_primary = CheckFirstPrimary.Checked;
      free_input = CheckFree.Checked;
      fluidics = CheckFluidics.Checked;
      electric = CheckElectric.Checked;
      user_defined = CheckUserDefined.Checked;
      RadioButton[] radios = SortRadios;
      // The radio buttons share one group box, so at most one is checked. If none is checked,
      // sort_direction keeps its previous value.
      for (int i = 0; i < radios.Length; i++)
        if (radios[i].Checked) sort_direction = (SortDirection)i;
    }

    /// <summary>
    /// Renumbering needs at least one object type.
    /// </summary>
    private void ObjectType_CheckedChanged(object sender, System.EventArgs e)
    {
      ButtonNext.Enabled = ButtonFinish.Enabled = CheckFree.Checked || CheckFluidics.Checked || CheckElectric.Checked || CheckUserDefined.Checked;
    }

    /// <summary>
    /// The components of circuit to renumber, in the chosen order: only the chosen designation
    /// systems (free input for components without one), only undesignated ones if so chosen,
    /// primary elements before secondary ones if so chosen, then sorted by position along the first
    /// axis of sort_direction, ties by the second.
    /// </summary>
    public System.Collections.Generic.List<GalriVia.FTComponent> SelectComponents(GalriVia._c5f_ circuit)
    {
      var list = new System.Collections.Generic.List<GalriVia.FTComponent>();
      foreach (GalriVia.FTComponent comp in circuit._f336_)
      {
        // A component with no _f17f6_, or whose _f17ef_ is false, counts as FreeInput. Fluidics
        // covers _e94_, electric covers Electric, user_defined covers _e95_, and free_input covers
        // every other system.
        GalriVia.FTComponent._f17e5_ system = comp._f17f6_ != null && comp._f17f6_._f17ef_ ? comp._f17f6_._f17ee_ : GalriVia.FTComponent._f17e5_.FreeInput;
        bool type_ok = system == GalriVia.FTComponent._f17e5_._e94_ ? fluidics : system == GalriVia.FTComponent._f17e5_.Electric ? electric
          : system == GalriVia.FTComponent._f17e5_._e95_ ? user_defined : free_input;
        // With undesignated set, any component that already has a non-empty designation is
        // dropped.
        if (!type_ok || (undesignated && !string.IsNullOrEmpty(comp.designation))) continue;
        list.Add(comp);
      }
      string name = sort_direction.ToString();
      // e.g. "LeftRightTopBottom": x ascending first, then y ascending
      bool x_first = name.StartsWith("Left") || name.StartsWith("Right");
      // For example, "BottomTopRightLeft" gives x_first false, x_sign -1 and y_sign -1: descending
      // Y first, then descending X for ties.
      int x_sign = name.IndexOf("LeftRight") >= 0 ? 1 : -1;
      int y_sign = name.IndexOf("TopBottom") >= 0 ? 1 : -1;
      list.Sort((a, b) =>
      {
        // When first_primary is set and the two components differ in _f17ae_, the one with _f17ae_
        // true sorts after the other, whatever their positions.
        if (first_primary && a._f17ae_ != b._f17ae_) return a._f17ae_ ? 1 : -1;
        // Multiplying CompareTo by -1 reverses the axis. List.Sort is not stable, so components
        // with equal origins may come out in any order.
        int cx = x_sign * a._f1539_.origin.X.CompareTo(b._f1539_.origin.X);
        int cy = y_sign * a._f1539_.origin.Y.CompareTo(b._f1539_.origin.Y);
        return x_first ? (cx != 0 ? cx : cy) : (cy != 0 ? cy : cx);
      });
      return list;
    }

    private void ButtonFinish_Click(object sender, System.EventArgs e)
    {
      // Finish stores the settings exactly as Next does; both buttons close with OK through their
      // designer-set DialogResult.
      ButtonNext_Click(sender, e);
    }

    private void ButtonHelp_Click(object sender, System.EventArgs e)
    {
      GalriVia._c81_._f14b6_(this, "dlg-renum-designations-props");
    }
  }
}
