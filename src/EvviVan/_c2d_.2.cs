/*
 * Keeps the project's views (the forms in _f99f_) in step with the _c5f_ object each one shows: it
 * repaints the views of one object, all views, or every view that depends on a changed object.
 * _fff_ compares a stored change number with a freshly computed one and refreshes only when they
 * differ, then re-runs Setup on open _c3c_ forms tied to affected components. The rest applies
 * texts to the menus and toolbars, places the toolbars by the row and column pairs held in _fa5f_,
 * and resets every setting to its default.
 */
namespace EvviVan
{
  #region öffentlicher Namensraum
  using System;
  using System.Drawing.Printing;
  using System.Windows.Forms;
  using System.Collections;
  using System.Collections.Generic;
  using Microsoft.Win32;
  using GalriVia;

  public partial class _c2d_ : System.Windows.Forms.Form
  {
    #region private Methoden
    /// <summary>
    /// alle referenzierenden Fluidemente neu Zeichnen
    /// </summary>
    public void _fa92_(_c5f_ circ)
    {
      // Clamps _f1211_ so it never exceeds the value from _f11aa_; for example, a stored 7 with
      // ans 4 becomes 4, while 3 stays 3.
      int ans = circ._f11aa_();
      if (circ._f1211_ > ans)
        circ._f1211_ = ans;
      // Only views whose _f9f_ is this same object (a reference comparison) are touched.
      foreach (_c8_ formView in this._f99f_)
        if (formView._f9f_ == circ)
          formView._f344_();
    }

    /// <summary>
    /// alle Referenzierenden, bzw. dieses Fluidelement neu Zeichnen
    /// </summary>
    public void _ffe_(_c5f_ circ, bool force_refresh)
    {
      // Each view showing circ is invalidated and gets _f345_; Update paints it at once instead of
      // waiting for the message loop.
      foreach (_c8_ formView in this._f99f_)
      {
        if (formView._f9f_ == circ)
        {
          formView.Invalidate();
          formView._f345_();
          if (force_refresh)
            formView.Update();
        }
        // Views in mode _e2d_ get _f122_ whatever object they show, so this runs even when _f9f_
        // is not circ.
        if (formView._fb3_ == _c8_._fb2_._e2d_)
          formView._f122_(force_refresh);
      }
    }

    /// <summary>
    /// alle Projektansichten komplett neu Zeichnen
    /// </summary>
    public void _fa93_()
    {
      // Every view gets _f2d0_ before its Invalidate, so the repaint uses what _f2d0_ produced.
      foreach (_c8_ formView in this._f99f_)
      {
        formView._f2d0_();
        formView.Invalidate();
      }
      // After the views, _f4fa_ is refreshed as well.
      this._f4fa_._f4b9_();
    }

    /// <summary>
    /// alle Referenzierenden, bzw. dieses Fluidement neu Zeichnen
    /// </summary>
    public void _ffe_(_c5f_ circ, _s18_ rect, bool force_refresh)
    {
      // Invalidates the whole form of each view showing circ; with force_refresh, Update paints it
      // synchronously.
      foreach (_c8_ formView in this._f99f_)
      {
        if (formView._f9f_ == circ)
        {
          formView.Invalidate();
          if (force_refresh)
            formView.Update();
        }
      }
    }

    public void _fa94_(_c5f_ circ)
    {
      // Update only paints regions already invalid, so a view with nothing invalid does not
      // repaint here.
      foreach (_c8_ formView in this._f99f_)
      {
        if (formView._f9f_ == circ)
          formView.Update();
      }
    }

    /// <summary>
    /// Returns true when it refreshed, false when the stored change number already matched.
    /// Example: stored 5 and computed 5 gives false; computed 6 refreshes and stores 6. After a
    /// forced call the stored value is -1, so the next unforced call refreshes unless _f1227_
    /// returns -1.
    /// </summary>
    public bool _fff_(_c5f_ circ, bool force_refresh)
    {
      // Passing true skips the change number and uses -1, and every dependent view is refreshed.
      long siNr = force_refresh ? -1 : circ._f1244_._f1227_(circ, this.Project);
      if (force_refresh || circ._f1244_._f1219_ != siNr)
      {				//modifiziert?
        foreach (_c8_ formView in this._f99f_)
        {
          // A view is refreshed if it shows circ, if its own object's _f11fd_ is _e4e_, or if
          // _f1202_ reports it depends on circ.
          if (formView._f9f_ == circ || formView._f9f_._f1244_._f11fd_ == _c5f_._c6e_._f11fc_._e4e_ ||
                formView._f9f_._f1244_._f1202_(circ, this.Project))
          {
            formView._f100_();
            if (force_refresh)
              formView.Update();
          }
          // Components of the view with a non-null _f172f_ that has _f1601_ set and a non-null
          // _f1244_ get the same three-way test.
          foreach (FTComponent c in formView._f9f_._f336_)
            if (c._f1539_._f172f_ != null && c._f1539_._f172f_._f1601_ && c._f1539_._f172f_._f1244_ != null)
              if (formView._f9f_ == circ || c._f1539_._f172f_._f1244_._f11fd_ == _c5f_._c6e_._f11fc_._e4e_ ||
                    c._f1539_._f172f_._f1244_._f1202_(circ, this.Project))
              {
                List<_cf4_._cf8_> globalimportterms = null;
                formView._f9f_._f1282_();
                // Each open _c3c_ form whose _f48_ equals this component's ID is set up again,
                // with null import terms and null connection keys.
                foreach (System.Windows.Forms.Form frm in this._f9bd_)
                  if ((frm is _c3c_) && ((_c3c_)frm)._f48_ == c.ID)
                  {
                    Dictionary<string, string> connectionkeysdummy = null;
                    ((_c3c_)frm)._fe3_.Setup(
                      c._f1539_._f172f_._f1244_, circ, this.Project, globalimportterms, connectionkeysdummy);
                  }
              }
        }
        // The new number is stored only after every view was handled, so a later call with the
        // same number returns false.
        circ._f1244_._f1219_ = siNr;
        return true;
      }
      return false;
    }

    private void _fa96_(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Runs _fb4e_(0, …) on a panel when neither of its two tabs is checked, and hides the strip
    /// once that panel has no children.
    /// </summary>
    public void _fac3_()
    {
      // First pair: CompLibTab1 and ProjectFilesTab1 control _f4eb_ and _fd3d_.
      if (!CompLibTab1.Checked && !ProjectFilesTab1.Checked)
      {
        this._fb4e_(0, this._f4eb_);
        if (!this._f4eb_.HasChildren)
          _fd3d_.Hide();
      }
      // Second pair: CompLibTab2 and ProjectFilesTab2 control _fd68_ and _fd6a_.
      if (!CompLibTab2.Checked && !ProjectFilesTab2.Checked)
      {
        this._fb4e_(0, this._fd68_);
        if (!this._fd68_.HasChildren)
          this._fd6a_.Hide();
      }
    }

    /// <summary>
    /// Runs _fdd0_ on each strip's items and the status strip, then sets button texts built from
    /// keys looked up by _f14bb_ and updates the titles of the windows that exist.
    /// </summary>
    private void _fac4_()
    {
      _c81_._fdd0_(this.menuStrip1.Items);
      _c81_._fdd0_(this._fd35_.Items);
      _c81_._fdd0_(this._fd74_.Items);
      _c81_._fdd0_(this._fd5f_.Items);
      _c81_._fdd0_(this._fd60_.Items);
      _c81_._fdd0_(this._fd61_.Items);
      _c81_._fdd0_(this._fd76_.Items);
      _c81_._fdd0_(this._fd3d_.Items);
      _c81_._fdd0_(this._fd6a_.Items);
      _faf4_();
      _c81_._fdd0_(this.statusStrip1);
      // Each text joins a group key and an action key with ": ", or the rotate key with ": 90°".
      this.ToolStripButtonAlignLeft.Text = _c81_._f14bb_("~MenuItemAlignObjects") + ": " + _c81_._f14bb_("~MenuItemAlignLeft");
      this.ToolStripButtonAlignHCenter.Text = _c81_._f14bb_("~MenuItemAlignObjects") + ": " + _c81_._f14bb_("~MenuItemAlignHCenter");
      this.ToolStripButtonAlignRight.Text = _c81_._f14bb_("~MenuItemAlignObjects") + ": " + _c81_._f14bb_("~MenuItemAlignRight");
      this.ToolStripButtonAlignTop.Text = _c81_._f14bb_("~MenuItemAlignObjects") + ": " + _c81_._f14bb_("~MenuItemAlignTop");
      this.ToolStripButtonAlignVCenter.Text = _c81_._f14bb_("~MenuItemAlignObjects") + ": " + _c81_._f14bb_("~MenuItemAlignVCenter");
      this.ToolStripButtonAlignBottom.Text = _c81_._f14bb_("~MenuItemAlignObjects") + ": " + _c81_._f14bb_("~MenuItemAlignBottom");
      this.ToolStripButtonRotate.Text = _c81_._f14bb_("~MenuItemRotate") + ": 90°";
      this.ToolStripButtonHMirror.Text = _c81_._f14bb_("~MenuItemMirror") + ": " + _c81_._f14bb_("~MenuItemMirrorHorizontally");
      this.ToolStripButtonVMirror.Text = _c81_._f14bb_("~MenuItemMirror") + ": " + _c81_._f14bb_("~MenuItemMirrorVertically");
      if (prj_wnd != null)
        this.prj_wnd.Text = _c81_._f14bb_("~TitleProject");
      if (_f4fa_ != null)
        _f4fa_.Text = _c81_._f14bb_("~TitleComponentLibrary");
      if (_f9ad_ != null)
        _f9ad_.Text = _c81_._f14bb_("~TitleNavigationPane");
      // Every view gets _f117_, then _fb83_ runs once at the end.
      foreach (_c8_ c in this._f99f_)
        c._f117_();
      _fb83_();
    }

    /// <summary>
    /// True only if this exact ToolStrip instance is in _f9c1_; the search is linear.
    /// </summary>
    private bool _fac5_(ToolStrip toolStrip)
    {
      foreach (ToolStrip ts in this._f9c1_)
        if (ts == toolStrip)
          return (true);
      return (false);
    }

    /// <summary>
    /// The texts are applied before placement because each strip's width, read through
    /// Bounds.Right, decides where the next strip in its row starts.
    /// </summary>
    private void _fac6_()
    {
      this._fac4_();
      _fc1e_();
      // Strips missing from _f9c1_ are hidden, and the placement loops below skip _fda1_ and
      // _fda4_ in that case.
      if (!_fac5_(this._fd5e_))
        this._fd5e_.Visible = false;
      if (!_fac5_(this._fda1_))
        this._fda1_.Visible = false;
      if (!_fac5_(this._fda4_))
        this._fda4_.Visible = false;

      // Rows and columns both run from 1 to twice the length of _f9c1_; for example, 4 strips
      // allow positions 1..8. A strip whose stored pair lies outside that range is not moved.
      int rows = _f9c1_.Length * 2;
      int h = 0;
      // Strips in _f9c1_ are first stacked at 60-pixel steps at Left 0; the loops below then place
      // the strips that have a position pair in _fa5f_.
      foreach (ToolStrip toolStrip in this._f9c1_)
      {
        toolStrip.Top = h;
        toolStrip.Left = 0;
        h += 60;
      }
      // i is the row and j the column. Strips in the same row are packed from left to right in
      // column order, each starting at the previous strip's right edge.
      for (int i = 1; i <= rows; i++)
      {
        Int32 x;
        int yPos = (i - 1) * 30;
        x = 0;
        // This first pass sets only Left.
        for (int j = 1; j <= rows; j++)
        {
          if (_fa5f_._fa41_ == i && _fa5f_._fa40_ == j)
          {
            this._fd35_.Left = x;
            x = this._fd35_.Bounds.Right;
          }
          if (_fa5f_._fa43_ == i && _fa5f_._fa42_ == j)
          {
            this._fd5f_.Left = x;
            x = this._fd5f_.Bounds.Right;
          }
          if (_fa5f_._fa45_ == i && _fa5f_._fa44_ == j)
          {
            this._fd60_.Left = x;
            x = this._fd60_.Bounds.Right;
          }
          if (_fa5f_._fa47_ == i && _fa5f_._fa46_ == j)
          {
            this._fd61_.Left = x;
            x = this._fd61_.Bounds.Right;
          }
          if (_fa5f_._fa49_ == i && _fa5f_._fa48_ == j)
          {
            this._fd74_.Left = x;
            x = this._fd74_.Bounds.Right;
          }
          if (_fac5_(this._fda1_) && _fa5f_._fa4b_ == i && _fa5f_._fa4a_ == j)
          {
            this._fda1_.Left = x;
            x = this._fda1_.Bounds.Right;
          }
          if (_fac5_(this._fda4_) && _fa5f_._fa4d_ == i && _fa5f_._fa4c_ == j)
          {
            this._fda4_.Left = x;
            x = this._fda4_.Bounds.Right;
          }
          if (_fa5f_._fa4f_ == i && _fa5f_._fa4e_ == j)
          {
            this._fd76_.Left = x;
            x = this._fd76_.Bounds.Right;
          }
        }
        // The second pass sets Top to (i-1)*30 as well as Left; for example, row 3 gives Top 60.
        x = 0;
        for (int j = 1; j <= rows; j++)
        {
          if (_fa5f_._fa41_ == i && _fa5f_._fa40_ == j)
          {
            this._fd35_.Top = yPos;
            this._fd35_.Left = x;
            x = this._fd35_.Bounds.Right;
          }
          if (_fa5f_._fa43_ == i && _fa5f_._fa42_ == j)
          {
            this._fd5f_.Top = yPos;
            this._fd5f_.Left = x;
            x = this._fd5f_.Bounds.Right;
          }
          if (_fa5f_._fa45_ == i && _fa5f_._fa44_ == j)
          {
            this._fd60_.Top = yPos;
            this._fd60_.Left = x;
            x = this._fd60_.Bounds.Right;
          }
          if (_fa5f_._fa47_ == i && _fa5f_._fa46_ == j)
          {
            this._fd61_.Top = yPos;
            this._fd61_.Left = x;
            x = this._fd61_.Bounds.Right;
          }
          if (_fa5f_._fa49_ == i && _fa5f_._fa48_ == j)
          {
            this._fd74_.Top = yPos;
            this._fd74_.Left = x;
            x = this._fd74_.Bounds.Right;
          }
          if (_fac5_(this._fda4_) && _fa5f_._fa4d_ == i && _fa5f_._fa4c_ == j)
          {
            this._fda4_.Top = yPos;
            this._fda4_.Left = x;
            x = this._fda4_.Bounds.Right;
          }
          if (_fac5_(this._fda1_) && _fa5f_._fa4b_ == i && _fa5f_._fa4a_ == j)
          {
            this._fda1_.Top = yPos;
            this._fda1_.Left = x;
            x = this._fda1_.Bounds.Right;
          }
          if (_fa5f_._fa4f_ == i && _fa5f_._fa4e_ == j)
          {
            this._fd76_.Top = yPos;
            this._fd76_.Left = x;
            x = this._fd76_.Bounds.Right;
          }
        }
      }
      // The container is sized to _fd35_'s height and then allowed to grow with AutoSize.
      this.toolStripContainer1.Height = this._fd35_.Bounds.Height;
      this.toolStripContainer1.AutoSize = true;

      // These menu items and buttons are hidden whenever this setup runs.
      this._fd33_.Visible = false;
      this._fda2_.Visible = false;
      this._fda3_.Visible = false;
      this._fda6_.Visible = false;
      this.MenuItemTranslationTable.Visible = false;
      this._fdab_.Visible = false;
      this.MenuItemDrawTerm.Visible = false;
      this.MenuItemDrawTerms.Visible = false;
      this._fdaa_.Visible = false;
      this.ToolStripButtonDrawSingleTerminal.Visible = false;
      this.ToolStripButtonDrawMultipleTerminals.Visible = false;
      this._fdac_.Visible = false;
      this.MenuItemManageCables.Visible = false;
      this.MenuItemManageCrossReferences.Visible = false;
      this._fd9b_.Visible = false;
      this._fdad_.Visible = false;
      this._fdcb_.Visible = false;
      this._fdae_.Visible = false;
      this.ToolStripButtonDrawListOrTable.Visible = false;
      this.MenuItemDrawTerminalAssignmentDiagram.Visible = false;
      this.MenuItemDrawCableMap.Visible = false;
      this.MenuItemDrawCableList.Visible = false;
      this.MenuItemDrawCable.Visible = false;
      this.ToolStripButtonDrawCable.Visible = false;
      this.MenuItemEditPolyline.Visible = false;
      this.ToolStripButtonEditPolyLine.Visible = false;
      this.MenuItemConnectAutomatically.Visible = false;
      this.ToolStripButtonConnectAutomatically.Visible = false;
      this.MenuItemDisplaySwitchingElementsTable.Visible = false;
      this._fd94_.Visible = false;
      this.MenuItemDisplayTerminalDirections.Visible = false;
      this._f9b6_.Clear();
      // The Margins constructor takes left, right, top, bottom, so _fa52_ is the top margin and
      // _fa53_ the right one.
      this._fd4f_.DefaultPageSettings.Margins = new Margins(this._fa5f_._fa51_, this._fa5f_._fa53_,
        this._fa5f_._fa52_, this._fa5f_._fa54_);
    }

    /// <summary>
    /// Runs only after the user answers Yes. It deletes the stored registry settings, rebuilds all
    /// settings objects and the window layout, and then reloads.
    /// </summary>
    private void _facb_(object sender, EventArgs e)
    {
      if (MessageBox.Show(_c81_._f14bb_("~QuestionRestoreDefaults"), _f8ec_, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        return;
      try
      {
        // Any exception is swallowed, so a missing key does not stop the reset.
        Registry.CurrentUser.DeleteSubKeyTree(_f986_);
      }
      catch { }
      _fba1_(sender, e);
      this.Hide();
      this.SuspendLayout();
      foreach (_c8_ c in this._f99f_)
        c._fe7_();
      _f9ae_ = 0;
      // These four values must be read before _fa5f_ is replaced, because they are copied into the
      // new object and into _c81_.
      string tmpLanguage = this._fa5f_._f9d2_;
      string tmpUtf16Mode = this._fa5f_._f9d4_;
      string tmptmpUnicodeMode = this._fa5f_._f9d5_;
      string tmpThousandsDelimiter = this._fa5f_._f9d6_;
      // _fac6_ below reads its toolbar positions and print margins from this new object.
      this._fa5f_ = new _c2e_(null, null);
      this._fa5f_._f9d2_ = _c81_._f9d2_ = tmpLanguage;
      this._fa5f_._f9d4_ = _c81_._f14a5_ = tmpUtf16Mode;
      this._fa5f_._f9d5_ = _c81_._f14a6_ = tmptmpUnicodeMode;
      this._fa5f_._f9d6_ = _c81_._f14a7_ = tmpThousandsDelimiter;
      this._fa64_ = new _c2f_(null);
      this._fa68_ = new _c31_(null);
      this._f9b5_ = new Hashtable();
      // Layout and texts are rebuilt only after the three settings objects and _f9b5_ have been
      // replaced.
      this._fac6_();
      this._faf3_();
      // The progress dialog shows 0 before _fae9_ and _fb9f_ run and 100 after them, then closes.
      this._f3ea_ = new _ce5_(_c81_._f14bb_("~TitleWaitWhileLoading"));
      this._f3ea_.Show(this);
      this._f3ea_.SetValue(0);
      _fae9_();
      _fb9f_();
      this._f3ea_.SetValue(100);
      _f3ea_.Close();
      _fc04_();
      _fac3_();
      // The three _fa5e_ calls run only after the loading steps above, and _fa64_'s call also gets
      // whether _f4fa_._f3db_ is null.
      this._fa5f_._fa5e_(_f98a_, _f98b_);
      this._fa64_._fa5e_(_f98c_, this._f4fa_._f430_(), this._f4fa_._f3db_ == null);
      this._fa68_._fa5e_(_f98d_);
      this.ResumeLayout();
      this.Show();
      this.BringToFront(); 
      
			// A full collection runs before the final _fa81_ call.
			GC.Collect();
      _fa81_();
    }
    #endregion
  }
  #endregion
}
