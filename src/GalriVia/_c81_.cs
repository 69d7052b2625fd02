using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace GalriVia
{
    /// <summary>
    /// The static globals of Globals.cs under the names callers use, and the settings only those
    /// callers know (default folders, designation formats, languages, licence line).
    /// </summary>
    public static partial class _c81_
    {
        // edition code; the designer runs only when it equals 6528
        public static int _fa73_ { get { return VersionCode; } set { VersionCode = value; } }
        // first line of license.txt, at most 14 characters
        public static string _fc85_ = null;

        // program language, fallback language of the "~" keys, and the languages of the parts
        // catalogue texts (notation), Unicode mode and thousands delimiter settings
        public static string _f9d2_ { get { return Language; } set { Language = value; } }
        public static string _f149e_ { get { return FallbackLanguage; } set { FallbackLanguage = value; } }
        public static string _f14a5_ = DefaultLanguage;
        public static string _f14a6_ = null;
        public static string _f14a7_ = null;

        // designation formats: fluidic, electric, connection (user), page reference
        public static string _f9cc_ = _cd0_._f1ad8_;
        public static string _f9cd_ = _cd0_._f1ad9_;
        public static string _f9ce_ = _cd0_._f1ada_;
        public static string _f9d1_ = _cd0_._f1adf_;
        public static bool _fa38_ = _cd0_._f1adb_;
        public static bool _fa39_ = _cd0_._f1adc_;
        public static bool _fa3a_ = _cd0_._f1add_;
        public static bool _fa3b_ = _cd0_._f1ade_;

        // install folder, document folder and the default folders of circuits, libraries,
        // projects, frames, databases and exports (all start from the document folder)
        public static string _f148f_ { get { return RootPath; } set { RootPath = value; } }
        public static string _f1490_ { get { return DocumentPath; } set { DocumentPath = value; } }
        public static string _f1491_;
        public static string _f1492_ { get { return LibraryPath; } set { LibraryPath = value; } }
        public static string _f1493_;
        public static string _f1494_;
        public static string _f1495_;
        public static string _f1496_;
        public static string _f149f_ => BinPath;
        public static string _f1151_ => DatabasePath;
        public static string _f14a2_ => KnowledgeBasePath;

        public static bool _f1474_ = false;
        // drawing cache of the symbols switched on
        public static bool _f1475_ = false;
        // partner edition (registry user and bin\pdf.dll)
        public static bool _f1476_ = false;
        public static _cab_ _f1478_ { get { return Renderer; } set { Renderer = value; } }
        public static Point _f1479_ { get { return ScrollOffset; } set { ScrollOffset = value; } }
        public static Pen _f147b_ => HighlightPen;
        // Callers both lock on _f147e_ and on _f147e_(): the delegate returns itself, so both lock
        // the same object.
        public static readonly Func<object> _f147e_ = () => _f147e_;
        public static ScrollableControl _f1480_ { get { return ActiveView; } set { ActiveView = value; } }
        // segments per unit of radius and zoom when arcs and circles are drawn as polylines
        public static double _f1481_ = 1.0;
        public static double _f1487_ => StandardLineWidth;
        public static Icon _f1488_ { get { return AppIcon; } set { AppIcon = value; } }
        public static byte[] _f1489_ => EncryptedFileHeader;
        public static FTComponent _f148a_ { get { return CurrentComponent; } set { CurrentComponent = value; } }
        public static FTComponent _f148b_ { get { return SelectedComponent; } set { SelectedComponent = value; } }
        public static FTComponent _f148c_ { get { return CopiedComponent; } set { CopiedComponent = value; } }
        public static long _f148d_ { get { return LastTick; } set { LastTick = value; } }
        // identifies this program instance in clipboard data
        public static readonly int _f148e_ = System.Diagnostics.Process.GetCurrentProcess().Id;
        public static object _f6fe_;

        public static Pen _f152_ => BlackPen;
        public static Pen _f153_ => DarkGrayPen;
        public static Pen _f154_ => GreenPen;
        public static Pen _f155_ => BluePen;
        public static Pen _f156_ => DarkOrangePen;
        public static SolidBrush _f157_ => DarkGrayBrush;
        public static SolidBrush _f158_ => YellowBrush;
        public static SolidBrush _f159_ => LightGreenBrush;
        public static SolidBrush _f15b_ => RedBrush;
        public static SolidBrush _f15c_ => SelectionBrush;
        public static Pen _f15d_ => SelectionPen;
        public static SolidBrush _f15e_ => HighlightBrush;
        public static Pen _f15f_ => HighlightPen;
        public static SolidBrush _f160_ => HoverBrush;
        public static Pen _f161_ => HoverPen;
        public static SolidBrush _f4a7_ => GrayBackgroundBrush;
        public static SolidBrush _f4a8_ => WhiteBrush;
        public static SolidBrush _f4a9_ => TranslucentWhiteBrush;
        public static SolidBrush _f4aa_ => LightBlueBackgroundBrush;

        public static long _f14c5_ => NextId;
        public static System.Globalization.NumberFormatInfo _f40_ => NumberFormat;
        public static int _f147a_ => ZoomPercent;
        // hook that draws the collected lines of a PDF page itself (list, dx, dy); null = not set
        public static Action<object, int, int> _f138_ = null;

        public static Stream _f14a9_(string path) => OpenResource(path);
        public static void _f14b6_(Control wnd, int id) => ShowHelp(wnd, id);
        public static void _f14b6_(Control wnd, string topic) => ShowHelp(wnd, topic);
        public static void show_dialog_box(Control wnd, string topic) => ShowHelp(wnd, topic);
        public static PixelFormat _f14b9_(int bits) => BitsToPixelFormat(bits);
        public static int _f14ba_(PixelFormat format) => PixelFormatToBits(format);
        public static string _f14bb_(string text) => Translate(text);
        public static void _f14bb_(DataGridViewColumnCollection col_coll) => Translate(col_coll);
        public static string _f14bc_(string text, string lang) => Translate(text, lang);
        public static string _f14bd_(string text, string lang) => TranslateInto(text, lang);
        public static Font _f14d6_(Graphics g, string font_name, double height, FontStyle style) => GetFont(g, font_name, height, style);
        public static double[] _f14d8_() => LineWidths();
        public static Color[] _f14da_() => StandardColors();
        public static Pen _f14db_(double scale, Color color, double lineWidth, LineStyle style) => GetPen(scale, color, lineWidth, style);
        public static Pen _f14db_(Color color) => GetPen(color);
        public static Pen _f14db_(Color color, double width, LineStyle style) => GetPen(color, width, style);
        public static Pen _f14db_(Color color, double width) => GetPen(color, width);
        public static Pen _f14db_(Color color, LineStyle style) => GetPen(color, style);
        public static SolidBrush _f14de_(Color color) => GetBrush(color);
        public static _c83_ _f14e1_(string file_name, bool create) => GetTempFile(file_name, create);
        public static _c83_ _f14e1_(byte[] file_contents) => GetTempFile(file_contents);
        public static void _fdd0_(Form form) => Localize(form);
        public static void _fdd0_(Control parent) => Localize(parent);
        public static void _fdd0_(ToolStripItemCollection menu_items) => Localize(menu_items);
        public static void _fdd0_(DataGridViewColumnCollection col_coll) => Translate(col_coll);
        public static void set_dynamic_text(Form form) => Localize(form);

        // callbacks through which a hardware renderer replaces the GDI+ calls (none is set here)
        public delegate void RenderLineCacheDelegate(Pen pen, PointF p1, PointF p2);
        public delegate void RenderLinesCacheDelegate(Pen pen, PointF[] points);
        public delegate void RenderFillTriangleCacheDelegate(Brush brush, PointF p1, PointF p2, PointF p3);
        public delegate void RenderRectangleCacheDelegate(Pen pen, RectangleF rect);
        public delegate void RenderFillRectangleCacheDelegate(Brush brush, RectangleF rect);
        public delegate void RenderAlphaRectangleCacheDelegate(Color color, RectangleF rect);
        public delegate void RenderFillPolygonCacheDelegate(Brush brush, PointF[] points);
        public delegate void RenderEllipseCacheDelegate(Pen pen, RectangleF rect);
        public delegate void RenderFillEllipseCacheDelegate(Brush brush, RectangleF rect);
        public delegate void RenderAlphaEllipseCacheDelegate(Color color, RectangleF rect);
        public delegate void RenderTexteCacheDelegate(TextDrawItem item);
        public delegate void RenderBitmapCacheDelegate(Image image, RectangleF rect);
        public delegate void DisposeTextureDelegate(Image image);
    }
}
