/*
 * A per-component step of renumbering: Setup stores the current ID, the component c, the circuit,
 * the project and lkb, and the Load handler uses them to fill the controls and draw a preview. If
 * c has a sub project and c._f17ae_ is set, the _c10f_ label control takes the place of the
 * designation editor and the ID boxes. Otherwise DesignationControl edits the designation and its
 * suggestion appears in TextSuggestedObjectID. Next and Finish write that result back through
 * ValidateInput, while Skip only raises skip_component. Setup must run before the dialog is shown,
 * because Load dereferences c.
 */
using System.Drawing;
using System.Windows.Forms;

using EvviVan.Properties;

namespace EvviVan
{
  public partial class DlgRenumberDesignations : Form
  {
    string current_object_id;
    GalriVia.FTComponent c;
    GalriVia._c5f_ circ;
    GalriVia._ce9_ prj;
    /// <summary>
    /// Stays false unless Skip was clicked; the Skip button's designer-set DialogResult Ignore
    /// closes the dialog without anything being written to c.
    /// </summary>
    public bool skip_component = false;
    FTDomainTools._c118_ lkb;

    public DlgRenumberDesignations()
    {
      InitializeComponent();
      GalriVia._c81_._fdd0_(this);
    }

    public void Setup(string current_id, GalriVia.FTComponent comp, GalriVia._c5f_ circuit, GalriVia._ce9_ project,
        FTDomainTools._c118_ lkb)
    {
      current_object_id = current_id;
      c = comp;
      circ = circuit;
      prj = project;
      this.lkb = lkb;
    }

    void RenderPreview(GalriVia.FTComponent c)
    {
      Graphics g = PicturePreview.CreateGraphics();
      try
      {
        // The origin and extent adjustments below are made on this clone, not on c.
        GalriVia.FTComponent c_dup = c.Clone(true, true, true);

        GalriVia.PointD origin;
        origin = c_dup._f1539_.origin;
        if (c_dup._f1539_._f172f_ != null)
        {
          // For example, with origin.Y 10 and height 40, Bottom gives 50, Center gives 30 and any
          // other value leaves 10. The resulting point goes to _f1608_, whose Y, Height and Width
          // replace the clone's origin.Y and extent.
          if (c_dup._f1539_._f172f_._f15fd_ == GalriVia.FTComponent._c8e_._f15b9_.Bottom)
            origin.Y += c_dup._f1539_.extent.Height;
          else if (c_dup._f1539_._f172f_._f15fd_ == GalriVia.FTComponent._c8e_._f15b9_.Center)
            origin.Y += c_dup._f1539_.extent.Height / 2;

          GalriVia._s18_ r = c_dup._f1539_._f172f_._f1608_(origin);
          c_dup._f1539_.origin.Y = r.Y;
          c_dup._f1539_.extent.Height = r.Height;
          c_dup._f1539_.extent.Width = r.Width;
        }
        // The bitmap is sized to the picture box's client area; the finally block disposes g even
        // if cloning or rendering throws.
        Bitmap bitmap = c_dup._f1116_(g,
          PicturePreview.ClientSize.Width, PicturePreview.ClientSize.Height, 0);
          PicturePreview.Image = bitmap;
      }
      finally
      {
        g.Dispose();
      }
    }

    private void DlgRenumberDesignations_Load(object sender, System.EventArgs e)
    {
      TextCurrentObjectID.Text = current_object_id;
      // Stays -1 when c has no sub project; this value is passed on to DesignationControl.Setup.
      long group_id = -1;
      var sub_project = c._f184a_();
      if (sub_project != null)
        group_id = sub_project.ID;

      if (sub_project != null && c._f17ae_)
      {
        SubProjectLabelControl._f612_ = TextInfo;
        SubProjectLabelControl._f20ae_ = 0;
        SubProjectLabelControl.prj = prj;
        SubProjectLabelControl.circ = circ;
        SubProjectLabelControl._f46_ = c.ID;
        SubProjectLabelControl.Visible = false;
        SubProjectLabelControl._ffde_ = lkb;

        SubProjectLabelControl._f20b9_(sub_project);
        SubProjectLabelControl._f20be_(c);

        // Takes the spot of DesignationControl, which is hidden along with the ID labels and
        // boxes.
        SubProjectLabelControl.Location = DesignationControl.Location;
        SubProjectLabelControl._f20b0_ = false;
        DesignationControl.Visible = LabelCurrentObjectID.Visible = LabelSuggestedObjectID.Visible =
        TextCurrentObjectID.Visible = TextSuggestedObjectID.Visible = false;

        SubProjectLabelControl.Visible = true;
      }
      else
      {
        // The editor starts from c's current _f17f6_ and designation and is handed TextInfo and
        // TextSuggestedObjectID.
        DesignationControl.Setup(c._f17f6_, c.designation,
                            group_id, circ, prj, null, TextInfo, TextSuggestedObjectID, lkb, null, null);
        SubProjectLabelControl.Visible = false;
        DesignationControl.Visible = LabelCurrentObjectID.Visible = LabelSuggestedObjectID.Visible =
        TextCurrentObjectID.Visible = TextSuggestedObjectID.Visible = true;

        DesignationControl.Visible = true;
      }

      // The preview is drawn in both branches.
      RenderPreview(c);
    }

    /// <summary>
    /// Applies the designation shown in the suggested-ID box, with the edited designation parts,
    /// to the component. An empty designation keeps the dialog open (the buttons carry no
    /// DialogResult: under Mono setting one closes the dialog before the Click handler runs).
    /// </summary>
    bool ValidateInput(object sender)
    {
      // In sub-project mode the editor is hidden, so nothing is checked or written here.
      if (!DesignationControl.Visible) return true;
      if (string.IsNullOrEmpty(TextSuggestedObjectID.Text))
      {
        MessageBox.Show(GalriVia._c81_._f14bb_("~ErrorInvalidInput"), "FluidDraw Demo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return false;
      }
      c._f17f6_ = DesignationControl.Designation;
      c.designation = TextSuggestedObjectID.Text;
      // The circuit's _f1281_ flag is set only after c has been changed.
      circ._f1281_ = true;
      return true;
    }

    private void ButtonNext_Click(object sender, System.EventArgs e)
    {
      if (ValidateInput(sender)) DialogResult = DialogResult.OK;
    }

    private void ButtonFinish_Click(object sender, System.EventArgs e)
    {
      // Finish differs from Next only in closing with Abort instead of OK.
      if (ValidateInput(sender)) DialogResult = DialogResult.Abort;
    }

    private void ButtonSkip_Click(object sender, System.EventArgs e)
    {
      skip_component = true;
    }

    private void ButtonHelp_Click(object sender, System.EventArgs e)
    {
      GalriVia._c81_._f14b6_(this, "dlg-renum-designations");
    }
  }
}
