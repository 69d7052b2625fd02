using System.Windows.Forms;
using EvviVan.Properties;

namespace EvviVan
{
  public partial class DlgRenumberDesignationsProperties : Form
  {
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

    /// <summary>
    /// These public fields are read by the caller after the dialog closes; the constructor
    /// overwrites every default.
    /// </summary>
    public bool undesignated = false;

    public bool first_primary = true;

    public bool free_input = true;

    public bool fluidics = true;

    public bool electric = true;

    public bool user_defined = true;

    /// <summary>
    /// Each name gives the first ordering axis, then the second.
    /// </summary>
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

    private void DlgRenumberDesignationsProperties_Load(object sender, System.EventArgs e)
    {
    }

    private void ButtonNext_Click(object sender, System.EventArgs e)
    {
    }

    private void ObjectType_CheckedChanged(object sender, System.EventArgs e)
    {
    }

    private void ButtonFinish_Click(object sender, System.EventArgs e)
    {
      // Finish reuses the Next handling, so any logic added to Next also runs on Finish.
      ButtonNext_Click(sender, e);
    }

    private void ButtonHelp_Click(object sender, System.EventArgs e)
    {
      GalriVia._c81_._f14b6_(this, "dlg-renum-designations-props");
    }
  }
}
