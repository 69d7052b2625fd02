using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalriVia.OS;
using PanelSide = GalriVia.Controls._f1b83_;

namespace GalriVia.Controls
{
    /// <summary>
    /// Where the preview panel of _cb7_ is attached to the file dialog.
    /// </summary>
    public enum _f1b83_ { None, Right, Bottom }
}

namespace GalriVia.OS
{
    /// <summary>
    /// View mode of the file list of a common file dialog; the values are the WM_COMMAND ids of
    /// the shell view (SHELLDLL_DefView). Default leaves the view as the dialog opens it.
    /// </summary>
    public enum _f1960_ { Default = 0, Icons = 0x7029, List = 0x702B, Details = 0x702C, Thumbnails = 0x702D, Tiles = 0x702E }
}

namespace GalriVia
{
    /// <summary>
    /// Open (_f1b76_) or save (_f1b87_) file dialog with a preview panel of the selected file,
    /// drawn by the given bitmap loader and attached below or beside the dialog (_f1b77_). The view
    /// mode of the file list (_fa50_) is applied on opening and read back on closing, so callers
    /// can keep it for the next dialog. The panel needs the native common dialog (Windows); elsewhere
    /// the plain file dialog is shown.
    /// </summary>
    public class _cb7_ : Form
    {
        public OpenFileDialog _f1b76_ = new OpenFileDialog();
        public SaveFileDialog _f1b87_ = new SaveFileDialog();
        public PanelSide _f1b77_ = PanelSide.Right;
        public _f1960_ _fa50_ = _f1960_.Default;

        const int WmCommand = 0x0111;
        const int CdmGetFilePath = 0x0465;      // WM_USER + 101
        const int LvmGetView = 0x108F;
        const int PanelSize = 200;

        private readonly _cf4_.GetBitmapFromFileDelegate getBitmap;
        private readonly bool save;
        private readonly PictureBox preview = new PictureBox();
        private readonly Timer poll = new Timer();
        private IntPtr owner_handle, dialog_handle, view_handle;
        private string shown_file;

        public _cb7_(_cf4_.GetBitmapFromFileDelegate get_bitmap, bool save_dialog)
        {
            getBitmap = get_bitmap;
            save = save_dialog;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            preview.Dock = DockStyle.Fill;
            preview.BackColor = SystemColors.Window;
            preview.SizeMode = PictureBoxSizeMode.CenterImage;
            Controls.Add(preview);
            poll.Interval = 100;
            poll.Tick += new EventHandler(OnPoll);
        }

        public _cb7_(_cf4_.GetBitmapFromFileDelegate get_bitmap, bool save_dialog, string title) : this(get_bitmap, save_dialog)
        {
            _f1b76_.Title = _f1b87_.Title = title;
        }

        public new DialogResult ShowDialog(IWin32Window owner)
        {
            FileDialog dialog = save ? (FileDialog)_f1b87_ : _f1b76_;
            if (_f1b77_ == PanelSide.None || getBitmap == null || Environment.OSVersion.Platform != PlatformID.Win32NT)
                return dialog.ShowDialog(owner);

            // the old-style dialog answers the CDM_ messages and takes a child window
            dialog.AutoUpgradeEnabled = false;
            owner_handle = owner != null ? owner.Handle : IntPtr.Zero;
            dialog_handle = view_handle = IntPtr.Zero;
            shown_file = null;
            poll.Start();
            try
            {
                return dialog.ShowDialog(owner);
            }
            finally
            {
                poll.Stop();
            }
        }

        /// <summary>
        /// Finds the dialog once it is open and attaches the panel, applies the view mode once the
        /// shell view exists, reads the view mode back and refreshes the preview when the selected
        /// file changes.
        /// </summary>
        private void OnPoll(object sender, EventArgs e)
        {
            if (dialog_handle == IntPtr.Zero)
            {
                _cf0_.EnumWindows(new _cf0_.EnumWindowsCallBack(FindDialog), 0);
                if (dialog_handle == IntPtr.Zero) return;
                AttachPanel();
            }

            IntPtr defview = _cf0_.FindWindowEx(dialog_handle, IntPtr.Zero, "SHELLDLL_DefView", null);
            if (defview != IntPtr.Zero && view_handle == IntPtr.Zero)
            {
                view_handle = defview;
                if (_fa50_ != _f1960_.Default)
                    _cf0_.SendMessage(defview, WmCommand, (int)_fa50_, 0);
            }
            else if (defview != IntPtr.Zero)
            {
                IntPtr list = _cf0_.FindWindowEx(defview, IntPtr.Zero, "SysListView32", null);
                if (list != IntPtr.Zero)
                {
                    switch (_cf0_.SendMessage(list, LvmGetView, 0, 0))
                    {
                        case 0: if (_fa50_ != _f1960_.Thumbnails) _fa50_ = _f1960_.Icons; break;
                        case 1: _fa50_ = _f1960_.Details; break;
                        case 3: _fa50_ = _f1960_.List; break;
                        case 4: _fa50_ = _f1960_.Tiles; break;
                    }
                }
            }

            StringBuilder path = new StringBuilder(1024);
            _cf0_.SendMessage(dialog_handle, CdmGetFilePath, path.Capacity, path);
            string file = path.ToString();
            if (file == shown_file) return;
            shown_file = file;

            Image old = preview.Image;
            preview.Image = null;
            if (old != null) old.Dispose();
            if (file.Length > 0 && System.IO.File.Exists(file))
            {
                try { preview.Image = getBitmap(file, preview.ClientSize.Width, preview.ClientSize.Height, null); }
                catch (Exception) { }
            }
        }

        private bool FindDialog(IntPtr hWnd, int lParam)
        {
            StringBuilder cls = new StringBuilder(64);
            _cf0_.GetClassName(hWnd, cls, cls.Capacity);
            if (cls.ToString() == "#32770" && _cf0_.GetParent(hWnd) == owner_handle)
            {
                dialog_handle = hWnd;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Enlarges the dialog by the panel size on the chosen side and puts the panel there.
        /// </summary>
        private void AttachPanel()
        {
            NativeRect window = new NativeRect();
            _cf0_.GetWindowRect(dialog_handle, ref window);
            int w = (int)window.Width, h = (int)window.Height;
            if (_f1b77_ == PanelSide.Bottom) h += PanelSize; else w += PanelSize;
            _cf0_.SetWindowPos(dialog_handle, IntPtr.Zero, 0, 0, w, h, WindowPosFlags.NoMove | WindowPosFlags.NoZOrder);

            NativeRect client = new NativeRect();
            _cf0_.GetClientRect(dialog_handle, ref client);
            TopLevel = false;
            _cf0_.SetParent(Handle, dialog_handle);
            Visible = true;
            if (_f1b77_ == PanelSide.Bottom)
                _cf0_.SetWindowPos(Handle, IntPtr.Zero, 0, (int)client.Height - PanelSize, (int)client.Width, PanelSize, WindowPosFlags.NoZOrder | WindowPosFlags.ShowWindow);
            else
                _cf0_.SetWindowPos(Handle, IntPtr.Zero, (int)client.Width - PanelSize, 0, PanelSize, (int)client.Height, WindowPosFlags.NoZOrder | WindowPosFlags.ShowWindow);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                poll.Dispose();
                if (preview.Image != null) preview.Image.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
