/*
 * Lays out a drawing form's rulers, divider panels, corner panel, page strip and drawing panel,
 * and handles paging through lists and tables. SetViewMode hides the extras unless _fb3_ equals
 * _fb2_._e2c_; otherwise it stacks rulers, then divider panels, then the drawing panel, keeping
 * room at the bottom for the page strip when there is more than one page. The four page handlers
 * go through ShowPage, which clamps the index, refreshes the strip and redraws through _ffe_.
 * _f14b_ batches invalidation while either of two queues holds items.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GalriVia;

namespace EvviVan
{
	public partial class _c8_ : Form
    {		
        public enum _eViewMode { _SinglePage, _SideBySide, _OverUnder };

        public void SetViewMode()
        {
            // In any other mode only the extras are hidden; DrawPanel keeps its earlier location
            // and size.
            if(_fb3_ != _fb2_._e2c_)
            {
                RulerH.Visible = false;
                RulerV.Visible = false;
                SplitterPanelH.Visible = false;
                SplitterPanelV.Visible = false;
                panelCorner.Visible = false;
                panelPageList.Visible = false;
                return;
            }
            // _fdd_ switches both rulers, and _fde_ switches both divider panels and the corner
            // together.
            RulerH.Visible = RulerV.Visible = _fdd_;
            SplitterPanelH.Visible = SplitterPanelV.Visible = panelCorner.Visible = _fde_;
            toolStripButtonDividerProps.ToolTipText = Fluid._TranslateString("~TabPageDividerProps");
            pageSplitterH._f2036_ = DividerStopsChanged;
            // The horizontal splitter takes _f14e6_ and _f14e7_ and the vertical one _f14e4_ and
            // _f14e5_, while both share DividerStopsChanged.
            pageSplitterH._f2031_ = _f9f_._f1248_._f14e6_;
            pageSplitterH._f2032_ = _f9f_._f1248_._f14e7_;
            pageSplitterH._f2033_ = pageSplitterV.Font.Name;
            pageSplitterH._f2034_ = pageSplitterV.Font.Size;
            pageSplitterV._f2036_ = DividerStopsChanged;
            pageSplitterV._f2031_ = _f9f_._f1248_._f14e4_;
            pageSplitterV._f2032_ = _f9f_._f1248_._f14e5_;
            pageSplitterV._f2033_ = pageSplitterV.Font.Name;
            pageSplitterV._f2034_ = pageSplitterV.Font.Size;
            // xL and yT are running offsets: first the ruler thickness, then plus the divider
            // panel thickness, e.g. RulerV width 20 and SplitterPanelV width 28 give xL 20, then
            // 48.
            int xL = RulerV.Visible ? RulerV.Width : 0;
            int yT = RulerH.Visible ? RulerH.Height : 0;
            SplitterPanelH.Top = yT;
            SplitterPanelV.Left = xL;
            panelCorner.Location = new Point(xL, yT);
            // A hidden divider panel still leaves the corner 28 pixels on that side.
            panelCorner.Size = new Size(SplitterPanelV.Visible ? SplitterPanelV.Width : 28, SplitterPanelH.Visible ? SplitterPanelH.Height : 28);
            toolStripButtonDividerProps.Width = toolStripDividerCorner.Width;
            toolStripButtonDividerProps.Height = toolStripDividerCorner.Height;
            yT += SplitterPanelH.Visible ? SplitterPanelH.Height : 0;
            xL += SplitterPanelV.Visible ? SplitterPanelV.Width : 0;
            SplitterPanelH.Left = xL;
            SplitterPanelH.Width = this.ClientRectangle.Width - xL;
            SplitterPanelV.Top = yT;
            SplitterPanelV.Height = this.ClientRectangle.Height - yT;
            DrawPanel.Location = new Point(xL, yT);
            // Page indexes run from 0 to pages inclusive, so pages > 0 means at least two pages.
            int pages = _f9f_._f11aa_();
            int panelPageListHeight = 0;
            if (pages > 0)
            {
                panelPageListHeight = panelPageList.Height;
                panelPageList.Location = new Point(xL, this.ClientRectangle.Height - panelPageList.Height);
                // The strip stops short of the right edge by one vertical scrollbar width.
                panelPageList.Width = this.ClientRectangle.Width - xL - SystemInformation.VerticalScrollBarWidth;
                Fluid._SetFont(panelPageList);
                panelPageList.Visible = true;
                UpdatePageSelectionButtons();
            } else  panelPageList.Visible = false;
            // The strip's height is taken off DrawPanel only when the strip is shown.
            DrawPanel.Size = new Size(this.ClientRectangle.Width - xL, this.ClientRectangle.Height - yT - panelPageListHeight);
        }

        void UpdatePageSelectionButtons()
        {
            // Does nothing while the strip is hidden, so SetViewMode sets Visible before this
            // call.
            if (panelPageList.Visible)
            {
                int pages = _f9f_._f11aa_();
                buttonFirst.Enabled = _f9f_._f1211_ > 0;
                buttonPrev.Enabled = _f9f_._f1211_ > 0;
                buttonLast.Enabled = _f9f_._f1211_ < pages;
                buttonNext.Enabled = _f9f_._f1211_ < pages;

                // With pages 2 and index 0 this shows "1 / 3"; First and Prev are disabled, Next
                // and Last enabled.
                string text = Fluid._TranslateString("~LabelListsAndTables") + "  " + string.Format("{0} / {1}", _f9f_._f1211_ + 1, pages + 1);
                if (labelTablePages.Text != text) labelTablePages.Text = text;
            }
        }

        void _f12f_(object sender, EventArgs e)
        {
            ShowPage(0);
        }

        void _f12c_(object sender, EventArgs e)
        {
            ShowPage(_f9f_._f1211_ - 1);
        }

        void _f12d_(object sender, EventArgs e)
        {
            ShowPage(_f9f_._f1211_ + 1);
        }

        void _f130_(object sender, EventArgs e)
        {
            // The page count is itself the last valid index because the range is inclusive.
            ShowPage(_f9f_._f11aa_());
        }

        /// <summary>
        /// Shows the given page of lists and tables, kept within 0 and the page count, and
        /// redraws the window.
        /// </summary>
        void ShowPage(int page)
        {
            // Page -1 becomes 0, and page 5 with a count of 3 becomes 3.
            _f9f_._f1211_ = Math.Max(0, Math.Min(page, _f9f_._f11aa_()));
            UpdatePageSelectionButtons();
            _ffe_(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // When the flag is set, the draw panel's paint handler paints the form with a null
            // sender.
            if (!Fluid.utf_drawengine_mono) { base.OnPaint(e); return; }
            DrawPanel_Paint(null, e);
        }

        public void _f14b_(bool delay)
        {
            // A non-delayed call primes the counter above 10 so queued notifications are cleared
            // and the form invalidated at once; a delayed call does so after more than ten calls
            // with items queued.
            if (!delay) _f14a_ = 1000;
            if (_fa9_.Count > 0 || _faa_.Count > 0)
            {
                // The counter is compared before it is incremented: from 0, calls one to eleven
                // return and the twelfth clears.
                if (_f14a_++ <= 10) return;
                _fa9_.Clear();
                _faa_.Clear();
                this.Invalidate();
                _f14a_ = 0;
                return;
            }
            // Empty queues reset the counter, so a non-delayed call with nothing queued does not
            // invalidate.
            _f14a_ = 0;
        }
    }
}
