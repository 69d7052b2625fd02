/*
 * Shows a drop-down of line-mode styles as picture-only items. On Load, a generator renders a
 * preview bitmap for each allowed mode and one item is added per mode. Choosing an item stores its
 * mode in _eStyle, and the style setter selects the item with a matching mode. Items exist only
 * after Load, so the setter can select one only after that.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;
using GalriVia;
using _ENUM_FT_LINE_MODE = GalriVia.FTComponent._c8e_._f15bc_;

namespace EvviVan
{
  public partial class _c5a_ : UserControl
  {
    /// <summary>
    /// Read only while the list is filled on Load, so changing it later does not change the items.
    /// </summary>
    public bool _bShowNone;
    public bool ShowNone
    {
        get { return _bShowNone; }
        set { _bShowNone = value; }
    }
    public bool _f113a_
    {
        get { return ShowNone; }
        set { ShowNone = value; }
    }
    public _ENUM_FT_LINE_MODE style
    {
        get { return _eStyle; }
        set
        {
            this._eStyle = value;
            // If no item matches, _eStyle still changes but the current selection stays as it was.
            foreach (_FluidStyle_ fs in CB.Items)
            {
                if (fs.style == this._eStyle)
                {
                    this.CB.SelectedItem = fs;
                    break;
                }
            }
        }
    }
    
    private _ENUM_FT_LINE_MODE _eStyle = _ENUM_FT_LINE_MODE.None;
    public _c5a_()
    {
      InitializeComponent();
    }

    private void CB_DrawItem(object sender, DrawItemEventArgs e)
    {
      // Any exception here is swallowed, so a failed draw leaves just the background.
      try
      {
        // The index is -1 when the combo asks to draw with no item, such as when nothing is
        // selected.
        if (e.Index < 0) return;
        e.DrawBackground();

        _FluidStyle_ fs = (_FluidStyle_)this.CB.Items[e.Index];

        Color c = Color.FromKnownColor(KnownColor.MenuText);
        FTColorLib.SetControlScheme(c);
        Bitmap bmp = fs.bmp;
        // The bitmap returned here is disposed after each draw, while the stored fs.bmp is kept
        // for reuse.
        using (Bitmap img = FTImageLib.SwapColor(bmp,Color.Black,e.ForeColor))
        {
            e.Graphics.DrawImage(img, e.Bounds.Left, e.Bounds.Top);
        }
      }
      catch { }
      return;
    }

    private void CB_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        Object o = this.CB.SelectedItem;
        if (o != null && o is _FluidStyle_)
          this._eStyle = ((_FluidStyle_)o).style;
      }
      catch { }
    }

    private void FTFluidStylePicker_Load(object sender, EventArgs e)
    {
      Initialize_Style_Combo();
    }

    private void Initialize_Style_Combo()
    {
        //Initialize the style combo
        _French_Fluid_Generator style_generator = new _French_Fluid_Generator();
        // Only seven modes pass the first switch. With ShowNone false, INTT and INTB are also
        // dropped, leaving Normal, Small, None, INTL and INTR in enum order.
        foreach (_ENUM_FT_LINE_MODE line_mode in Enum.GetValues(typeof(_ENUM_FT_LINE_MODE)))
        {
            switch (line_mode)
            {
                case _ENUM_FT_LINE_MODE.Normal:
                case _ENUM_FT_LINE_MODE.Small:
                case _ENUM_FT_LINE_MODE.None:
                case _ENUM_FT_LINE_MODE.INTL:
                case _ENUM_FT_LINE_MODE.INTR:
                case _ENUM_FT_LINE_MODE.INTT:
                case _ENUM_FT_LINE_MODE.INTB:
                    break;
                default: continue;
            }
            if(!ShowNone)
                switch (line_mode)
                {
                    case _ENUM_FT_LINE_MODE.INTT:
                    case _ENUM_FT_LINE_MODE.INTB:
                        continue;
                }
            _FluidStyle_ fs = new _FluidStyle_();
            Bitmap image = style_generator.Get_Image(line_mode);
            // A mode with no image gets no item.
            if (image != null)
            {
                // The preview is copied onto a cleared, transparent 32-bit ARGB bitmap before it
                // is stored.
                Bitmap b = new Bitmap(image.Width, image.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    g.Clear(Color.Transparent);
                    g.DrawImage(image, 0, 0);
                }

                fs.style = line_mode;
                fs.bmp = b;
                CB.Items.Add(fs);
            }
        }
    }

    private class _FluidStyle_
    {
        public _ENUM_FT_LINE_MODE style;
        public Bitmap bmp;
    }
  }
}
