/*
 * Three WinForms user controls for editing line properties. _c108_ shows a colour swatch with a
 * "..." button that opens a ColorDialog and reports the outcome through two delegates. _c109_
 * (line caps) and _c10a_ (dash styles) are owner-drawn drop-down lists. They add their fixed items
 * in their Load handler and paint each entry as a sample line. Each keeps its value in a private
 * field behind a property, and updateSelection maps that value to a combo index only once the
 * items exist. Of the two lists, only _c10a_ passes selection changes back through a callback;
 * _c109_'s value is read from its cap property.
 */
using WellaZa;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using GalriVia;
using LineStyleCtrl = LineCtrls._c10a_;

namespace LineCtrls
{
    /// <summary>
    /// Raised with the colour picked in the colour dialog.
    /// </summary>
    public delegate void ColorCallBackDelegate(Color color);
    /// <summary>
    /// Raised with true before the colour dialog opens and with false after it closes.
    /// </summary>
    public delegate void ActivateCallBackDelegate(bool do_lock);

    // -------------------------------------------------------------------------------------

    public class _c108_ : UserControl
    {

        public _c108_()
        {
            InitializeComponent();
			}
        
        //
        // common object data
        //
        
        // Color changed here:
        public ColorCallBackDelegate colorCallBack = null;
        // true = color dialog is open, false otherwise:
        public ActivateCallBackDelegate activateCallBack = null;
        /// <summary>
        /// Both this property and the public field name the same single delegate slot, so assigning
        /// through either one replaces whatever listener was stored before.
        /// </summary>
        public ColorCallBackDelegate _f2066_ { get { return colorCallBack; } set { colorCallBack = value; } }
        public ActivateCallBackDelegate _f2067_ { get { return activateCallBack; } set { activateCallBack = value; } }
        
        /// <summary>
        /// The setter only stores the colour and refreshes the swatch; it never raises
        /// colorCallBack, which only the dialog path in button1_Click does. While the control is
        /// disabled the swatch is shown transparent, and EnabledChanged restores the real colour
        /// later.
        /// </summary>
        public Color color
        {
            get { return m_color; }
            set
            {
                m_color = value;

                if (!Enabled)
                {
                    m_preview.BackColor = Color.Transparent;
                    return;
                }

                m_preview.BackColor = m_color;
            }
        }
        private Color m_color = Color.Black;
        
        //
        // Load color ctrl
        //
        
        private void ColorLineCtrl_Load(object sender, EventArgs e)
        {
            // Applies the same enabled/transparent rule as the color setter and the EnabledChanged
            // handler, so the swatch agrees with m_color and Enabled when the control first loads.
            if (!Enabled)
            {
                m_preview.BackColor = Color.Transparent;
                return;
            }

            m_preview.BackColor = m_color;
        }
        

        //
        // user hit the line color button, so display the color dialog box
        //
        
        private void button1_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the current colour so it opens on it. activateCallBack
            // receives true before the modal dialog and false after it closes, whether the user
            // confirmed or cancelled. On cancel, m_color is unchanged and colorCallBack is not
            // raised.
            m_colorDialog.Color = m_color;            
            if (activateCallBack != null)
                activateCallBack(true);
            if (m_colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                m_color = m_colorDialog.Color;
                m_preview.BackColor = m_color;
                if (colorCallBack != null)
                    colorCallBack(m_color);
            }
            if (activateCallBack != null)
                activateCallBack(false);
        }



        //
        // control destructor
        //
        
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing from code and it is non-null; the base
            // call then disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        //
        // active/deactive control, draw color transparent or real color
        //
        
        private void ColorLineCtrl_EnabledChanged(object sender, EventArgs e)
        {
            if (!Enabled)
            {
                m_preview.BackColor = Color.Transparent;
                return;
            }

            m_preview.BackColor = m_color;
        }




        // This routine initializes the object.
        
        private IContainer components;
        private Panel m_preview;
        private Button button1;
        private ColorDialog m_colorDialog;

        /// <summary>
        /// Lays out a 128x21 control with the swatch docked left (85 px) and the "..." button
        /// docked right (37 px), and wires the Load and EnabledChanged handlers that keep the
        /// swatch in step with Enabled.
        /// </summary>
        private void InitializeComponent()
        {
            m_preview = new System.Windows.Forms.Panel();
            button1 = new System.Windows.Forms.Button();
            m_colorDialog = new System.Windows.Forms.ColorDialog();
            SuspendLayout();
            // 
            // preview
            // 
            m_preview.BorderStyle = BorderStyle.FixedSingle;
            m_preview.Dock = DockStyle.Left;
            m_preview.Location = new Point(0, 0);
            m_preview.Name = "m_preview";
            m_preview.Size = new Size(85, 21);
            m_preview.TabIndex = 0;
            // 
            // button1
            // 
            button1.Dock = DockStyle.Right;
            button1.Location = new Point(91, 0);
            button1.Name = "button1";
            button1.Size = new Size(37, 21);
            button1.TabIndex = 1;
            button1.Text = "...";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // ColorLineCtrl
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(button1);
            Controls.Add(m_preview);
            Name = "ColorLineCtrl";
            Size = new Size(128, 21);
            Load += new EventHandler(ColorLineCtrl_Load);
            EnabledChanged += new EventHandler(ColorLineCtrl_EnabledChanged);
            ResumeLayout(false);
        }


    }

    // -------------------------------------------- Arrow and cap drawing ------------------------

    public class _c109_ : UserControl
    {

        public _c109_()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chooses which end of the sample line gets the cap glyph in each drawn item: the left
        /// edge plus the border when true, otherwise the right edge minus the border. The flag is
        /// also passed on to the glyph drawing call.
        /// </summary>
        public bool reverse;

        /// <summary>
        /// The setter stores the cap and reselects it in the combo. Before Load adds the items, the
        /// combo is empty, so the value is only stored until the Load handler calls
        /// updateSelection.
        /// </summary>
        public GalriVia._f1a25_ cap
        {
            get { return m_lineCap; }
            set
            {
                m_lineCap = value;
                updateSelection();
            }
        }
        public GalriVia._f1a25_ m_lineCap = GalriVia._f1a25_.CAP_NONE;



        private void m_capCombo_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // The background is drawn first so the highlight shows for selected items; a
                // negative index means there is no item to paint. A horizontal line is drawn at
                // the item's vertical centre, 4 px in from each side, using the item's fore
                // colour, and the cap glyph is added at txtPos. Any exception leaves the item with
                // just its background.
                e.DrawBackground();
                if (e.Index < 0)
                    return;
                _f1a25_ cap = (_f1a25_)m_capCombo.Items[e.Index];
                int border = 4;
                Color clr = e.ForeColor;
                Pen p = GalriVia._c81_._f14db_(clr);
                e.Graphics.DrawLine(p, e.Bounds.X + border, e.Bounds.Y + e.Bounds.Height / 2, e.Bounds.Width - border, e.Bounds.Y + e.Bounds.Height / 2);
                Rectangle r = e.Bounds;
                int txtPos = (int)(r.Width - border);
                if (reverse)
                    txtPos = (int)(e.Bounds.X + border);

                GalriVia.FTComponent._c8e_._c90_._s20_._fcd0_(e.Graphics, p, clr, new PointD(txtPos, e.Bounds.Y + e.Bounds.Height / 2), cap, reverse, true);

            }
            catch
            {
            }
        }

        private void LineCapCtrl_Load(object sender, EventArgs e)
        {

            // The order of these adds fixes the index of each cap (CAP_NONE is 0, CAP_BLIND_PLUG2
            // is 6). updateSelection relies on this order, so the two must change together.
            m_capCombo.SuspendLayout();
            m_capCombo.Items.Add(GalriVia._f1a25_.CAP_NONE);
            m_capCombo.Items.Add(GalriVia._f1a25_.CAP_ARROW1);
            m_capCombo.Items.Add(GalriVia._f1a25_.CAP_ARROW2);
            m_capCombo.Items.Add(GalriVia._f1a25_.CAP_ARROW3);
            m_capCombo.Items.Add(GalriVia._f1a25_.CAP_BLIND_PLUG0);
            m_capCombo.Items.Add(GalriVia._f1a25_.CAP_BLIND_PLUG1);
            m_capCombo.Items.Add(GalriVia._f1a25_.CAP_BLIND_PLUG2);
            updateSelection();
            m_capCombo.ResumeLayout();

        }
        /// <summary>
        /// Maps m_lineCap to the index Load gave it; any other value, such as CAP_NO_VALUE, clears
        /// the selection to -1. Setting SelectedIndex raises SelectedIndexChanged, which writes the
        /// chosen item back into m_lineCap. Nothing happens while the combo has no items.
        /// </summary>
        private void updateSelection()
        {
            try
            {
                if (m_capCombo.Items.Count > 0)
                    if (m_lineCap == GalriVia._f1a25_.CAP_NONE)
                        m_capCombo.SelectedIndex = 0;
                    else if (m_lineCap == GalriVia._f1a25_.CAP_ARROW1)
                        m_capCombo.SelectedIndex = 1;
                    else if (m_lineCap == GalriVia._f1a25_.CAP_ARROW2)
                        m_capCombo.SelectedIndex = 2;
                    else if (m_lineCap == GalriVia._f1a25_.CAP_ARROW3)
                        m_capCombo.SelectedIndex = 3;
                    else if (m_lineCap == GalriVia._f1a25_.CAP_BLIND_PLUG0)
                        m_capCombo.SelectedIndex = 4;
                    else if (m_lineCap == GalriVia._f1a25_.CAP_BLIND_PLUG1)
                        m_capCombo.SelectedIndex = 5;
                    else if (m_lineCap == GalriVia._f1a25_.CAP_BLIND_PLUG2)
                        m_capCombo.SelectedIndex = 6;
                    else
                        m_capCombo.SelectedIndex = -1;
            }
            catch
            {
            }
        }

        private void m_capCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A cleared selection is stored as CAP_NO_VALUE. A picked item is written straight
                // into m_lineCap instead of through the cap setter, so it does not trigger
                // updateSelection again. No listener is notified here.
                if (m_capCombo.SelectedIndex < 0)
                    m_lineCap = GalriVia._f1a25_.CAP_NO_VALUE;
                else
                {
                    m_lineCap = (_f1a25_)m_capCombo.SelectedItem;
                }

            }
            catch
            {
            }
        }




        // 
        // Dispose
        // 
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        //
        // control initialization
        //
        
        private IContainer components;
        private ComboBox m_capCombo;

        private void InitializeComponent()
        {
            m_capCombo = new System.Windows.Forms.ComboBox();
            SuspendLayout();
            // 
            // m_capCombo
            // 
            m_capCombo.Dock = DockStyle.Fill;
            m_capCombo.DrawMode = DrawMode.OwnerDrawFixed;
            m_capCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            m_capCombo.FormattingEnabled = true;
            m_capCombo.Location = new Point(0, 0);
            m_capCombo.Name = "m_capCombo";
            m_capCombo.Size = new Size(128, 21);
            m_capCombo.TabIndex = 0;
            m_capCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(m_capCombo_DrawItem);
            m_capCombo.SelectedIndexChanged += new EventHandler(m_capCombo_SelectedIndexChanged);
            // 
            // LineCapCtrl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_capCombo);
            Name = "LineCapCtrl";
            Size = new Size(128, 21);
            Load += new EventHandler(LineCapCtrl_Load);
            ResumeLayout(false);
        }


    }

    // ---------------------------------------- control for changing line styles ---------------------------------------

    public class _c10a_ : UserControl
    {

        public _c10a_()
        {
            InitializeComponent();
        }

        //
        // object data
        //
        
        
        public LineStyleCtrl.StyleCallBackDelegate styleCallBack = null;
        /// <summary>
        /// Wraps the public styleCallBack field; assigning either one replaces the single stored
        /// listener.
        /// </summary>
        public StyleCallBackDelegate _f2074_ { get { return styleCallBack; } set { styleCallBack = value; } }
        /// <summary>
        /// After Load, a change that moves the selected index raises SelectedIndexChanged, which
        /// passes the style to styleCallBack. Setting style programmatically can therefore notify
        /// the listener, while before Load the value is only stored.
        /// </summary>
        public GalriVia.LineStyle style
        {
            get { return m_style; }
            set
            {
                m_style = value;
                updateSelection();
            }
        }
        private GalriVia.LineStyle m_style = GalriVia.LineStyle.STY_STDLINE;
        
        public delegate void StyleCallBackDelegate(LineStyle style);

        //
        // draw the next item for the combobox
        //
        
        private void m_styleCombo_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                e.DrawBackground();
                if (e.Index < 0)
                    return;
                LineStyle sty = (LineStyle)m_styleCombo.Items[e.Index];
                int border = 4;
                Color clr = e.ForeColor;
                Pen p = GalriVia._c81_._f14db_(1, clr, 1, sty);
                e.Graphics.DrawLine(p, e.Bounds.X + border, e.Bounds.Y + e.Bounds.Height / 2, e.Bounds.Width - border, e.Bounds.Y + e.Bounds.Height / 2);
            }
            catch
            {
            }
        }


        //
        // original initialize code
        //
        
        private IContainer components;
        private ComboBox m_styleCombo;

        private void InitializeComponent()
        {
            m_styleCombo = new System.Windows.Forms.ComboBox();
            SuspendLayout();
            // 
            // line_style_cb
            // 
            m_styleCombo.Dock = DockStyle.Fill;
            m_styleCombo.DrawMode = DrawMode.OwnerDrawFixed;
            m_styleCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            m_styleCombo.FormattingEnabled = true;
            m_styleCombo.Location = new Point(0, 0);
            m_styleCombo.Name = "m_styleCombo";
            m_styleCombo.Size = new Size(128, 21);
            m_styleCombo.TabIndex = 0;
            m_styleCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(m_styleCombo_DrawItem);
            m_styleCombo.SelectedIndexChanged += new System.EventHandler(m_styleCombo_SelectedIndexChanged);
            // 
            // LineStyleCtrl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_styleCombo);
            Name = "LineStyleCtrl";
            Size = new Size(128, 21);
            Load += new System.EventHandler(LineStyleCtrl_Load);
            ResumeLayout(false);
        }
        
        private void updateSelection()
        {
            try
            {
                // Index mapping matching the add order in LineStyleCtrl_Load: STY_STDLINE 0,
                // STY_DASH 1, STY_DOT 2, STY_DASHDOT 3. Any other style clears the selection to
                // -1.
                if (m_styleCombo.Items.Count > 0)
                    if (m_style == LineStyle.STY_STDLINE)
                        m_styleCombo.SelectedIndex = 0;
                    else if (m_style == LineStyle.STY_DASH)
                        m_styleCombo.SelectedIndex = 1;
                    else if (m_style == LineStyle.STY_DOT)
                        m_styleCombo.SelectedIndex = 2;
                    else if (m_style == LineStyle.STY_DASHDOT)
                        m_styleCombo.SelectedIndex = 3;
                    else m_styleCombo.SelectedIndex = -1;
            }
            catch
            {
            }
        }
        
        private void LineStyleCtrl_Load(object sender, EventArgs e)
        {

            m_styleCombo.SuspendLayout();
            m_styleCombo.Items.Add(LineStyle.STY_STDLINE);
            m_styleCombo.Items.Add(LineStyle.STY_DASH);
            m_styleCombo.Items.Add(LineStyle.STY_DOT);
            m_styleCombo.Items.Add(LineStyle.STY_DASHDOT);
            updateSelection();
            m_styleCombo.ResumeLayout();

        }
        
        private void m_styleCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index -1 becomes STY_NO_VALUE. The listener is called on every index change,
                // including ones caused by updateSelection, and exceptions from it are swallowed
                // here.
                if (m_styleCombo.SelectedIndex < 0)
                    m_style = LineStyle.STY_NO_VALUE;
                else
                    m_style = (LineStyle)m_styleCombo.SelectedItem;
                if (styleCallBack != null) styleCallBack(m_style);
            }
            catch
            {
            }
        }

        //
        // control destructor
        //
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
