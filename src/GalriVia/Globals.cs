/*
 * Keeps application-wide state as static members of one partial class: drawing constants, shared
 * pens and brushes, application paths and settings, render delegates, and the current language
 * with its translation tables. Resources are looked up on disk first and otherwise in
 * gzip-compressed embedded resources, and template text read from resources is cached by
 * lower-cased path. Localization walks menus, toolbars, grids, forms and controls, keeping source
 * text in Tag so an item can be translated again later, and Lookup falls back to FallbackLanguage
 * for keys that start with "~". GetFont, GetPen and GetBrush hand out shared GDI+ objects from
 * list caches that live until ClearCaches disposes them. RootPath must be set before any path
 * property is read, and text stays untranslated until language_list is filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SymbolSpec = GalriVia._ccd_;
using Defaults = GalriVia._cd0_;
using Helpers = GalriVia._cd2_;
using Messages = GalriVia._cd5_;
using CacheRenderer = GalriVia._cab_;
using Translation = GalriVia._c81_._c82_;
using TempFile = GalriVia._c81_._c83_;

namespace GalriVia {

public static partial class _c81_ {
  public const double UnitScale = 1.0;
  public const double TextHeightFactor = 1.64;
  public const double TextWidthFactor = 1.31;
  public const double OffsetX = 0.0;
  public const double OffsetY = 0.0;
  public const double AnchorX = 0.5;
  public const double AnchorY = 0.5;
  public const double ArrowSize = 3.0;
  /// <summary>
  /// Also an entry of LineWidths and ExtendedLineWidths, where scaling by 6 turns it into 1.5.
  /// </summary>
  public const double MediumLineWidth = 0.25;
  public const double TextOffset = -2.0;
  public const string PdfLibraryName = "pdf.dll";

  /// <summary>
  /// The low byte holds red and the third byte holds blue, so 0x0000ff is light red and 0xff0000 is
  /// light blue. CO_TRANSPARENT and CO_BACKGROUND sit above bit 24, so they can never equal a
  /// 24-bit RGB value.
  /// </summary>
  private enum ColorCode { CO_BLACK = 0x000000, CO_WHITE = 0xffffff,
    CO_DARKGRAY = 0x808080, CO_LIGHTGRAY = 0xc0c0c0,
    CO_DARKRED = 0x000080, CO_LIGHTRED = 0x0000ff,
		CO_DARKORANGE = 0x000080,CO_LIGHTORANGE= 0x008080,
    CO_DARKYELLOW = 0x008080,CO_LIGHTYELLOW = 0x00ffff,
		CO_DARKGREEN= 0x008000,CO_LIGHTGREEN= 0x00ff00,
    CO_DARKBLUE = 0x800000,CO_LIGHTBLUE = 0xff0000,
    CO_DARKVIOLET = 0x800080,CO_LIGHTVIOLET = 0xa000a0,
    CO_MINT = 0xffff00,CO_PINK = 0xff00ff,CO_BLUEGREEN = 0x808000,
		CO_TRANSPARENT = 0x1000000,CO_BACKGROUND = 0x2000000 };

  public static int VersionCode = 6528;
  public static bool IsPrinting = false;
  public static bool IsExporting = false;
  public static IntPtr PDF = new IntPtr(0);
  public static bool PdfActive = false;
  /// <summary>
  /// Each render entry point starts as null and stays null until assigned, so invoking one before
  /// then throws NullReferenceException.
  /// </summary>
  public static RenderLineCacheDelegate RenderLine = null;
  public static RenderLinesCacheDelegate RenderLines = null;
  public static RenderFillTriangleCacheDelegate RenderFillTriangle = null;
  public static RenderRectangleCacheDelegate RenderRectangle = null;
  public static RenderFillRectangleCacheDelegate RenderFillRectangle = null;
  public static RenderAlphaRectangleCacheDelegate RenderAlphaRectangle = null;
  public static RenderFillPolygonCacheDelegate RenderFillPolygon = null;
  public static RenderEllipseCacheDelegate RenderEllipse = null;
  public static RenderFillEllipseCacheDelegate RenderFillEllipse = null;
  public static RenderAlphaEllipseCacheDelegate RenderAlphaEllipse = null;
  public static RenderTexteCacheDelegate RenderText = null;
  public static RenderBitmapCacheDelegate RenderBitmap = null;
  public static DisposeTextureDelegate DisposeTexture = null;
  public static CacheRenderer Renderer = null;
  public static Point ScrollOffset = new Point();
  public static int ZoomPercent = 100;
  /// <summary>
  /// These pens and brushes are created once per process and are not cache entries, so ClearCaches
  /// never disposes them.
  /// </summary>
  public static Pen BlackPen = new Pen(Color.Black, 1f);
  public static Pen RedPen = new Pen(Color.Red, 1f);
  public static Pen GreenPen = new Pen(Color.Green, 1f);
  public static Pen DarkGrayPen = new Pen(Color.DarkGray, 1f);
  public static Pen DarkOrangePen = new Pen(Color.DarkOrange, 1f);
  public static Pen LightGreenPen = new Pen(Color.LightGreen, 1f);
  public static Pen BluePen = new Pen(Color.Blue, 1f);
  public static Pen SelectionPen = new Pen(Color.FromArgb(50, 105, 200), 1f);
  public static SolidBrush WhiteBrush = new SolidBrush(Color.White);
  public static SolidBrush BlackBrush = new SolidBrush(Color.Black);
  public static SolidBrush RedBrush = new SolidBrush(Color.Red);
  public static SolidBrush LightGreenBrush = new SolidBrush(Color.LightGreen);
  public static SolidBrush DarkGrayBrush = new SolidBrush(Color.DarkGray);
  /// <summary>
  /// Uses the same RGB as SelectionPen but with alpha 70 of 255, so the fill stays mostly
  /// see-through. HighlightBrush and HoverBrush use alpha 50 in the same way.
  /// </summary>
  public static SolidBrush SelectionBrush = new SolidBrush(Color.FromArgb(70, 50, 105, 200));
  public static SolidBrush DarkOrangeBrush = new SolidBrush(Color.DarkOrange);
  public static SolidBrush YellowBrush = new SolidBrush(Color.Yellow);
  public static SolidBrush GrayBackgroundBrush = new SolidBrush(Color.FromArgb(216, 220, 225));
  public static SolidBrush LightBlueBackgroundBrush = new SolidBrush(Color.FromArgb(220, 235, 246));
  public static Pen HighlightPen = new Pen(Color.FromArgb(219, 102, 13), 1f);
  public static SolidBrush HighlightBrush = new SolidBrush(Color.FromArgb(50, 249, 96, 11));
  public static Pen HoverPen = new Pen(Color.FromArgb(0, 145, 220), 1f);
  public static SolidBrush HoverBrush = new SolidBrush(Color.FromArgb(50, 180, 235, 246));
  public static SolidBrush TranslucentWhiteBrush = new SolidBrush(Color.FromArgb(220, 255, 255, 255));
  public static object DrawLock = new object();
  public static object CacheLock = new object();
  public static ScrollableControl ActiveView = null;
  public static int SnapDistance = 4;
  // ignore local language to get -1.23 instead of -1,23 !!!
  public static NumberFormatInfo NumberFormat = new CultureInfo("en-US", false).NumberFormat;
  public static bool IsPrintPreview = false;
  public static double PrintScale = 1.0;
  public static bool RoundLineJoins = true;
  public static double StandardLineWidth = 0.6;
  public static double min_pen_width = 0.24;
  public static string LastFileName = "";
  public static Icon AppIcon = null;
  public static byte[] EncryptedFileHeader = new byte[] { 70, 84, 69, 78, 67, 0, 0, 0 };
  public static FTComponent CurrentComponent = null;
  public static FTComponent SelectedComponent = null;
  public static FTComponent CopiedComponent = null;
  public static long LastTick = 0;
  public static int OpenDocumentCount = 0;
  public static string RootPath;
  public static string ApplicationName;
  public static string ApplicationVersion;
  public static string UserDataPath;
  public static string TempDirectory;
  public static string SettingsFile;
  public static string LibraryPath;
  public static string DocumentPath;
  /// <summary>
  /// Each value is copied from Defaults during static initialization, so later changes to these
  /// fields leave Defaults unchanged.
  /// </summary>
  public static string StandardFont = Defaults.StandardFont;
  public static string SymbolFont = Defaults.SymbolFont;
  public static string UnitName = Defaults.UnitName;
  public static string PaperFormat = Defaults.PaperFormat;
  public static bool ShowGrid = Defaults.ShowGrid;
  public static bool SnapToGrid = Defaults.SnapToGrid;
  public static bool ShowRulers = Defaults.ShowRulers;
  public static bool ShowPageFrame = Defaults.ShowPageFrame;
  /// <summary>
  /// Language selects the table used by the parameterless Translate and Localize calls.
  /// FallbackLanguage is consulted only for keys that start with "~".
  /// </summary>
  public static string FallbackLanguage = "ENUS";
  public static string Language = "DE";
  public static string DefaultLanguage = "DE";
  public static string StartFile = "";
  public static string StartArguments = "";
  public static Dictionary<string, bool> MissingText = new Dictionary<string, bool>();
  /// <summary>
  /// Cache for LoadTemplateLines, keyed by lower-cased path. Only lines read from embedded
  /// resources are added here.
  /// </summary>
  public static Dictionary<string, string[]> TemplateFiles = new Dictionary<string, string[]>();
  public static Dictionary<string, SymbolSpec> SymbolSpecification = null;
  public static Dictionary<string, Translation> language_list = null;
  /// <summary>
  /// Maps a topic string to a boxed int help id for ShowHelp(Control,string). A value that is not
  /// an int makes the cast there throw.
  /// </summary>
  public static Hashtable HelpTopics = null;

  /// <summary>
  /// Each property combines RootPath on every read. Path.Combine throws ArgumentNullException while
  /// RootPath is still null.
  /// </summary>
  public static string BinPath { get { return Path.Combine(RootPath, "bin"); } }
  public static string ImagePath { get { return Path.Combine(RootPath, "img"); } }
  public static string DatabasePath { get { return Path.Combine(RootPath, "db"); } }
  public static string TemplatePath { get { return Path.Combine(RootPath, "tpl"); } }
  public static string KnowledgeBasePath { get { return Path.Combine(RootPath, "kb"); } }
  public static string SoundPath { get { return Path.Combine(RootPath, "snd"); } }

  /// <summary>
  /// Returns a read-only stream, preferring a file on disk over an embedded resource, and returns
  /// null when neither can be opened. The caller owns the stream and must dispose it.
  /// </summary>
  public static System.IO.Stream OpenResource(string path) {
    if(File.Exists(path))
      return new System.IO.FileStream(path, FileMode.Open, FileAccess.Read);
    try {
      // Assumes path starts with RootPath; the remainder plus ".db" is turned into a resource name
      // by replacing directory separators with dots. For example, RootPath + "\tpl\a.txt" becomes
      // "GalriVia.tpl.a.txt.db".
      string dfn = path.Substring(RootPath.Length) + ".db";
      Assembly curAssembly = Assembly.GetExecutingAssembly();
      // GetManifestResourceStream returns null when no resource matches. The GZipStream
      // constructor then throws ArgumentNullException, and the catch turns that into a null
      // result.
      System.IO.Stream ssdd = curAssembly.GetManifestResourceStream("GalriVia" + dfn.Replace(
        Path.DirectorySeparatorChar,'.'));
      // Resource content is stored gzip-compressed, so the caller reads the decompressed bytes.
      // Disposing the GZipStream also disposes the inner resource stream.
      System.IO.Compression.GZipStream stream = new System.IO.Compression.GZipStream(ssdd,
        System.IO.Compression.CompressionMode.Decompress);
      return stream;
    }
    catch {}
    return null;
  }

  /// <summary>
  /// Returns the lines of a template, or null for an empty path, for a missing file or resource, or
  /// for any read error.
  /// </summary>
  public static string[] LoadTemplateLines(string path) {
    if(string.IsNullOrEmpty(path)) return null;
    // Lower-casing happens before the resource name is built, so resource names must be lower
    // case. For example, RootPath "C:\App" and path "C:\App\tpl\A.txt" give the key
    // "c:\app\tpl\a.txt" and the resource name "GalriVia.tpl.a.txt.db".
    path = path.ToLower();
    if(TemplateFiles.ContainsKey(path)) return TemplateFiles[path];
    // Files on disk are read on every call and never cached, so edits to them take effect on the
    // next load.
    if(File.Exists(path)) return File.ReadAllLines(path);
    try {
      using(System.IO.Stream stream = OpenResource(path)) {
        if(stream != null) {
          using(StreamReader reader = new StreamReader(stream)) {
            if(reader != null) {
              System.Collections.Generic.List<string> lines=new System.Collections.Generic.List<string>();
              while (true) {
                string line = reader.ReadLine();
                if(line==null) break;
                lines.Add(line);
              }
              reader.Close();
              stream.Close();
              string[] asd=lines.ToArray();
              // Resource lines are stored so the next call returns the same array from the cache
              // without decompressing again.
              TemplateFiles.Add(path,asd);
              return asd;
            }
          }
        }
      }
    }
    catch {}
    return null;
  }

  /// <summary>
  /// Opens the help file of the current language, or the fixed English file when that is absent.
  /// Any failure shows an error message instead of throwing.
  /// </summary>
  public static void ShowHelp(Control wnd,int id) {
    try {
      string chm=HelpFileName();
      string path=Path.Combine(BinPath,chm);
      if (!File.Exists(path)) path=Path.Combine(BinPath,"FluidDrawENGB.chm");
      bool remote=false;
      try {
        // A BinPath that starts with a separator may be a UNC share such as \\server\share.
        // Uri.IsUnc confirms it.
        if (BinPath.StartsWith(Path.DirectorySeparatorChar.ToString())) {
          Uri uri=new Uri(BinPath);
          if (uri.IsUnc) remote=true;
        }
        if (!remote) {
          // A mapped network drive also counts as remote. Any exception during detection is
          // treated as remote too.
          DriveInfo info=new DriveInfo(Directory.GetDirectoryRoot(BinPath));
          if (info.DriveType==DriveType.Network) remote=true;
        }
      }
      catch {remote=true;}
      // A remote help file is first copied into the local temp directory and opened from there.
      // Copy errors are ignored, and the temp path is used either way.
      if (remote) {
        string temppath=Path.Combine(Path.GetTempPath(),chm);
        try {
          File.Copy(path,temppath,true);
        }
        catch {}
        path=temppath;
      }

      // The id selects the view: 0 opens the table of contents, -1 the index and -2 the search
      // page. Any other id opens a topic page, for example 42 opens "fd_42.htm".
      if (id==0)
        Help.ShowHelp(wnd,path,HelpNavigator.TableOfContents);
      else if (id==-1)
        Help.ShowHelp(wnd,path,HelpNavigator.Index);
      else if (id==-2)
        Help.ShowHelp(wnd,path,HelpNavigator.Find,string.Empty);
      else
        Help.ShowHelp(wnd,path,"fd_"+id.ToString()+".htm");
    }
    catch {
      Messages.Error("Helpfile not found");
    }
  }

  /// <summary>
  /// An unknown topic, or a null HelpTopics, leaves the index at 0, so the table of contents opens.
  /// </summary>
  public static void ShowHelp(Control wnd,string topic) {
    int index=0;
    if (HelpTopics!=null && HelpTopics.ContainsKey(topic)) index=(int)HelpTopics[topic];
    ShowHelp(wnd,index);
  }

	/// <summary>
	/// The inverse of PixelFormatToBits for 1, 4, 8, 16, 24 and 32 bits. Any other count gives
	/// PixelFormat.Undefined.
	/// </summary>
	public static PixelFormat BitsToPixelFormat(int bits) {
    if (bits==1) return PixelFormat.Format1bppIndexed;
		else if (bits==4) return PixelFormat.Format4bppIndexed;
		else if (bits==8) return PixelFormat.Format8bppIndexed;
		else if (bits==16) return PixelFormat.Format16bppRgb565;
		else if (bits==24) return PixelFormat.Format24bppRgb;
		else if (bits==32) return PixelFormat.Format32bppArgb;
		else return PixelFormat.Undefined;
  }

	/// <summary>
	/// Only the six formats that BitsToPixelFormat produces are recognized. Others, such as
	/// Format32bppRgb or Format16bppArgb1555, give 0.
	/// </summary>
	public static int PixelFormatToBits(PixelFormat format) {
    if (format==PixelFormat.Format1bppIndexed) return 1;
		else if (format==PixelFormat.Format4bppIndexed) return 4;
		else if (format==PixelFormat.Format8bppIndexed) return 8;
    else if (format==PixelFormat.Format16bppRgb565) return 16;
    else if (format==PixelFormat.Format24bppRgb) return 24;
		else if (format==PixelFormat.Format32bppArgb) return 32;
		else return 0;
  }

  /// <summary>
  /// Every private Localize overload follows the same pattern: with no table for lang, or a null
  /// one, nothing changes, and all exceptions are swallowed.
  /// </summary>
  static private void Localize(DataGridViewColumn col,string lang) {
    try {
    if (language_list==null || !language_list.ContainsKey(lang)) return;
    Translation data=language_list[lang];
    if (data==null) return;
    // The header text is replaced directly, without saving the source text in Tag.
    if (data.HasText(col.HeaderText)) col.HeaderText=data.Translate(col.HeaderText);
    }
    catch {}
  }

  static private void Localize(DataGridViewColumnCollection col_coll,string lang) {
    try {
    if (language_list==null || !language_list.ContainsKey(lang)) return;
    Translation data=language_list[lang];
    if (data==null) return;
    foreach (DataGridViewColumn col in col_coll)
      Localize(col,lang);
    }
    catch {}
  }

  /// <summary>
  /// Translates the item's text and then the text of every menu item nested below it, to any depth.
  /// </summary>
  static private void Localize(ToolStripMenuItem item,string lang) {
    try {
      if (language_list==null || !language_list.ContainsKey(lang)) return;
      Translation data=language_list[lang];
      if (data==null) return;
      // A string Tag holds the source text from an earlier call, so it is tried first.
      // Retranslating therefore starts from the source text instead of the text already
      // translated.
      if (item.Tag!=null && item.Tag is string && 
        data.HasText((string)item.Tag)) item.Text=data.Translate((string)item.Tag);
      else if (data.HasText(item.Text)) {
        // On the first translation the source text is saved in Tag, but only when Tag is free, so
        // another use of Tag is never overwritten. For example, a "File" item translated to
        // "Datei" keeps "File" in Tag.
        if (item.Tag==null) item.Tag=item.Text;
        item.Text=data.Translate(item.Text);
      }
      // Only ToolStripMenuItem children are visited. Separators and other item types in the
      // drop-down are skipped.
      foreach (ToolStripItem smenu in item.DropDownItems)
        if (smenu is ToolStripMenuItem) Localize((ToolStripMenuItem)smenu,Language);
    }
    catch {}
  }

  static private void Localize(ToolStripButton item,string lang) {
    try {
    if (language_list==null || !language_list.ContainsKey(lang)) return;
    Translation data=language_list[lang];
    if (data==null) return;
    if (item.Tag!=null && item.Tag is string && 
        data.HasText((string)item.Tag)) item.Text=data.Translate((string)item.Tag);
    else if (data.HasText(item.Text)) {
        if (item.Tag==null) item.Tag=item.Text;
        item.Text=data.Translate(item.Text);
      }
    }
    catch {}
  }

  static private void Localize(ToolStripSplitButton item,string lang) {
    try {
    if (language_list==null || !language_list.ContainsKey(lang)) return;
    Translation data=language_list[lang];
    if (data==null) return;
    if (item.Tag!=null && item.Tag is string && 
      data.HasText((string)item.Tag)) item.Text=data.Translate((string)item.Tag);
    else if (data.HasText(item.Text)) {
      if (item.Tag==null) item.Tag=item.Text;
      item.Text=data.Translate(item.Text);
    }
    }
    catch {}
  }

  static private void Localize(ToolStripDropDownButton item,string lang) {
    try {
    if (language_list==null || !language_list.ContainsKey(lang)) return;
    Translation data=language_list[lang];
    if (data==null) return;
    if (item.Tag!=null && item.Tag is string && 
      data.HasText((string)item.Tag)) item.Text=data.Translate((string)item.Tag);
    else if (data.HasText(item.Text)) {
      if (item.Tag==null) item.Tag=item.Text;
      item.Text=data.Translate(item.Text);
    }
    }
    catch {}
  }

  /// <summary>
  /// Dispatches each item to the overload for its type, using Language. Item types other than the
  /// four checked ones, such as labels or separators, stay unchanged.
  /// </summary>
  static public void Localize(ToolStripItemCollection menu_items) {
    try {
    if (language_list==null || !language_list.ContainsKey(Language)) return;
    Translation data=language_list[Language];
    if (data==null) return;
    foreach (ToolStripItem item in menu_items) {
      if (item is ToolStripMenuItem)
        Localize((ToolStripMenuItem)item,Language);
      if (item is ToolStripButton)
        Localize((ToolStripButton)item,Language);
      if (item is ToolStripSplitButton)
        Localize((ToolStripSplitButton)item,Language);
      if (item is ToolStripDropDownButton)
        Localize((ToolStripDropDownButton)item,Language);
    }
    }
    catch {}
  }

  /// <summary>
  /// The three DataGridView entry points differ only in whether Language or an explicit lang is
  /// used.
  /// </summary>
  static public void Translate(DataGridViewColumnCollection col_coll) { Localize(col_coll,Language); }

  static public void Translate(DataGridViewColumnCollection col_coll,string lang) { Localize(col_coll,lang); }

	static public void TranslateInto(DataGridViewColumnCollection col_coll, string lang) { Localize(col_coll, lang); }

  /// <summary>
  /// Translates a control and then recurses through every child control, to any depth.
  /// </summary>
  static private void Localize(Control parent,string lang) {
    try {
    if (language_list==null || !language_list.ContainsKey(lang)) return;
    Translation data=language_list[lang];
    if (data==null) return;
    // A ComboBox keeps its own Text, but its child controls are still visited.
    if (!(parent is ComboBox)) {
      // Unlike the tool strip overloads, the current Text is tried before Tag. The Tag holds the
      // source text once Text has been translated.
      if (data.HasText(parent.Text)) {
        if (parent.Tag==null) parent.Tag=parent.Text;
        parent.Text=data.Translate(parent.Text);
      }
      else if (parent.Tag!=null && parent.Tag is string && 
        data.HasText((string)parent.Tag)) parent.Text=data.Translate((string)parent.Tag);
    }
    foreach (Control child in parent.Controls)
      Localize(child,lang);
    }
    catch {}
  }

  static public void Localize(Control parent) { Localize(parent,Language); }

  static private void Localize(Form form,string lang) {
    try {
    if (language_list==null || !language_list.ContainsKey(lang)) return;
    Translation data=language_list[lang];
    if (data==null) return;
    // A form title is replaced directly and never saved in Tag, so a second call starts from the
    // text already translated.
    if (data.HasText(form.Text)) form.Text=data.Translate(form.Text);
    foreach (Control child in form.Controls)
      Localize(child,lang);
    }
    catch {}
  }

  /// <summary>
  /// Applies AppIcon, when one is set, before translating the form and all its controls into
  /// Language.
  /// </summary>
  static public void Localize(Form form) {
      try { if (AppIcon!=null) form.Icon=AppIcon; }
      catch {}
      Localize(form,Language);
  }

  /// <summary>
  /// Returns the translation of text in lang, or text unchanged when there is no table, no entry,
  /// or an error occurs.
  /// </summary>
  static private string Lookup(string text,string lang) {
    try {
    if (language_list==null || !language_list.ContainsKey(lang)) return text;
    Translation data=language_list[lang];
    if (data==null) return text;
    if (data.HasText(text)) return data[text];
    try {
      // A key starting with "~" that is missing in lang is looked up once more in
      // FallbackLanguage. The recursion ends because the inner call has lang equal to
      // FallbackLanguage. For example, "~PageNumber" missing in "DE" is tried in "ENUS", and if it
      // is missing there too it is returned unchanged.
      if (text.StartsWith("~") && FallbackLanguage!=null && lang!=FallbackLanguage) {
        text=Lookup(text,FallbackLanguage);
      }
    }
    catch {
    }
    }
    catch {}
    return text;
  }

  /// <summary>
  /// Translate, TranslateText and TranslateInto are aliases of Lookup, using either Language or an
  /// explicit lang.
  /// </summary>
  static public string Translate(string text) { return Lookup(text,Language); }

  static public string TranslateText(string text) { return Lookup(text,Language); }

  /// <summary>
  /// The name is a fixed prefix, then Language, then ".chm", so Language "DE" gives a name ending
  /// in "DE.chm".
  /// </summary>
  static public string HelpFileName() { return "FluidDraw"+Language+".chm"; }

  static public string Translate(string text,string lang) { return Lookup(text,lang); }

  static public string TranslateInto(string text,string lang) { return Lookup(text,lang); }

  static private readonly object idLock=new object();
  /// <summary>
  /// Starts at 1. It is only changed inside NextId while idLock is held.
  /// </summary>
  static private long nextId=1;

  /// <summary>
  /// Each read returns a new id and increments the counter under a lock, so concurrent readers
  /// never get the same value. The first id is 1: a connector registers under its id and its
  /// negated id, which for 0 would be one key.
  /// </summary>
  static public long NextId {
    get {
      long num;
      lock(idLock) {
        num=nextId;
        nextId++;
      }
      return num;
    }
  }

  public static List<string> RecentFiles=new List<string>();
  public static List<string> RecentDirectories=new List<string>();
  public static List<string> RecentSearches=new List<string>();

  public static void DebugWrite(string str) {
  }

  public static void DebugWriteLine(string str) {
  }

  public static void DebugError(string str) {
  }

  /// <summary>
  /// Pairs each placeholder variable from Defaults with a description key. The "~" prefix lets
  /// Lookup fall back to FallbackLanguage when the current language lacks the description.
  /// </summary>
  static public List<PlaceholderInfo> Placeholders=new List<PlaceholderInfo>() {
    new PlaceholderInfo(Defaults.PageNumberVar,"~PageNumber"),
    new PlaceholderInfo(Defaults.QuaterexDescriptionVar,"~QUATEREXDescription"),
    new PlaceholderInfo(Defaults.TitleInstallationVar,"~TitleInstallation"),
    new PlaceholderInfo(Defaults.TitleCircuitVar,"~TitleCircuit"),
    new PlaceholderInfo(Defaults.TitleLocationVar,"~TitleLocation"),
    new PlaceholderInfo(Defaults.LabelFileNameVar,"~LabelFileName"),
    new PlaceholderInfo(Defaults.FullFilePathVar,"~FullFilePath"),
    new PlaceholderInfo(Defaults.FileDateAndTimeVar,"~FileDateAndTime"),
    new PlaceholderInfo(Defaults.FileDateVar,"~FileDate"),
    new PlaceholderInfo(Defaults.FileTimeVar,"~FileTime"),
  };

  /// <summary>
  /// The caches are plain lists searched one entry at a time. Entries stay until ClearCaches
  /// disposes them, so the shared objects they hold must not be disposed by callers.
  /// </summary>
  static List<FontCacheEntry> fontCache=new List<FontCacheEntry> ();

  static List<PenCacheEntry> penCache=new List<PenCacheEntry> ();

  static List<BrushCacheEntry> brushCache=new List<BrushCacheEntry> ();

  static List<TempFile> tempFiles=new List<TempFile>();

  /// <summary>
  /// Returns a shared cached Font, or null if the font cannot be created. A failed creation is not
  /// cached, so the next call tries again.
  /// </summary>
  static public Font GetFont(Graphics g,string font_name,double height,FontStyle style) {
    lock (fontCache) {
      // With a Graphics, the height is scaled by 100/DPI, using DpiX when DpiY is not positive.
      // For example, height 12 at 96 dpi gives 12.5. Without a Graphics the height is used as is.
      double hh=g==null?height:height*100.0/(g.DpiY>0?g.DpiY:g.DpiX);
      foreach (FontCacheEntry data in fontCache)
        if (data.name==font_name && data.style==style && Helpers.AlmostEqual(data.height,hh)) return data.font;
      try {
        Font font;
        font=new Font(font_name,(float)hh,style);
        FontCacheEntry newdata;
        newdata= new FontCacheEntry();
        newdata.font=font;
        newdata.style=style;
        newdata.name=font_name;
        newdata.height=hh;
        fontCache.Add(newdata);
        return font;
      }
      catch {}
      return null;
    }
  }

  /// <summary>
  /// Color equality compares the name and known-color state as well as the ARGB value, so
  /// Color.FromArgb(0,0,0) does not equal Color.Black. Mapping matching values to the named colors
  /// lets the == checks in GetPen and GetBrush succeed.
  /// </summary>
  static public Color NormalizeColor(Color color) {
    if (color.ToArgb()==Color.Black.ToArgb()) return Color.Black;
    if (color.ToArgb()==Color.White.ToArgb()) return Color.White;
    if (color.ToArgb()==Color.Red.ToArgb()) return Color.Red;
    if (color.ToArgb()==Color.Transparent.ToArgb()) return Color.Transparent;
    return color;
  }

  /// <summary>
  /// Each call returns a new array scaled by 6, for example 0.25 becomes 1.5, so callers may change
  /// it freely.
  /// </summary>
  public static double[] LineWidths() {
    double[] rslt=new double[]{0,0.04,0.05,0.1,0.15,0.2,MediumLineWidth,0.3,0.4};
    for (int i=0; i<rslt.Length; i++) rslt[i]=rslt[i]*6;
    return rslt;
  }

  /// <summary>
  /// Same as LineWidths, with an extra 0.08 entry that scales to 0.48.
  /// </summary>
  public static double[] ExtendedLineWidths() {
    double[] rslt=new double[]{0,0.04,0.05,0.08,0.1,0.15,0.2,MediumLineWidth,0.3,0.4};
    for (int i=0; i<rslt.Length; i++) rslt[i]=rslt[i]*6;
    return rslt;
  }

  /// <summary>
  /// Returns a new array of 16 colors on each call.
  /// </summary>
  public static Color[] StandardColors() {
    return new Color[] { Color.FromArgb(128,0,0),Color.FromArgb(0,128,0),Color.FromArgb(0,0,128),
      Color.FromArgb(128,128,0),Color.FromArgb(128,0,128),Color.FromArgb(0,128,128),Color.FromArgb(128,128,128),
      Color.FromArgb(192,192,192),Color.FromArgb(255,0,0),Color.FromArgb(0,255,0),Color.FromArgb(0,0,255),
      Color.FromArgb(255,255,0),Color.FromArgb(255,0,255),Color.FromArgb(0,255,255),Color.FromArgb(255,255,255),
      Color.FromArgb(0,0,0)};
  }

  /// <summary>
  /// Returns a shared pen that callers must not dispose: a system pen from Pens, or a pen from
  /// penCache.
  /// </summary>
  static public Pen GetPen(double scale,Color color,double lineWidth,LineStyle style) {
      float width=(float)lineWidth;
      // Widths below 1, including 0 from the overloads, are raised to 1.
      if (width<1) width=1;
      // Thin solid pens in these colors come from the system Pens class. Those pens are immutable
      // and never enter penCache.
      if (width<=1 && style==LineStyle.STY_STDLINE) {
        if (color==Color.Black) return Pens.Black;
        else if (color==Color.White) return Pens.White;
		    else if (color==Color.DarkGray) return Pens.DarkGray;
		    else if (color==Color.DarkRed) return Pens.DarkRed;
		    else if (color==Color.Red) return Pens.Red;
		    else if (color==Color.Orange) return Pens.Orange;
		    else if (color==Color.Black) return Pens.Black;
      }
      // The width part of the cache key is width*100 truncated to int, so 1.5 becomes 150. Widths
      // that differ by less than 0.01 can share one pen.
      foreach (PenCacheEntry data in penCache)
        if (data.color==color && data.width==(int)(width*100) && data.style==style) return data.pen;
      Pen pen=new Pen(color,width);
      // Pens wider than 1 get either mitered joins with short flat custom caps or round joins and
      // caps, depending on RoundLineJoins. Pens of width 1 keep the GDI+ defaults.
      if (width>1 && !RoundLineJoins)	{
				pen.LineJoin=LineJoin.MiterClipped;
        pen.MiterLimit=1.5f;
        pen.EndCap=LineCap.Custom;
        pen.StartCap=LineCap.Custom;
				GraphicsPath path=new GraphicsPath();
        path.AddLine(new PointF(0,0),new PointF(0,0.33f));
        pen.CustomEndCap=new CustomLineCap(null,path);
        pen.CustomStartCap=new CustomLineCap(null,path);
      }
      else if (width>1) {
				pen.LineJoin=LineJoin.Round;
        pen.StartCap=LineCap.Round;
        pen.EndCap=LineCap.Round;
      }
      // GDI+ dash lengths are multiples of the pen width. For example, STY_DASH at width 2 draws
      // 24 on and 6 off.
      if (style!=LineStyle.STY_STDLINE) {
        switch (style) {
          case LineStyle.STY_DOT: {
            pen.DashStyle=DashStyle.Custom;
            float[] dash=new float[] {3,3};
            pen.DashPattern=dash;
          } break;
          case LineStyle.STY_DASH: {
            pen.DashStyle=DashStyle.Custom;
            float[] dash=new float[] {12,3};
            pen.DashPattern=dash;
          } break;
          case LineStyle.STY_DASHDOT: {
            pen.DashStyle=DashStyle.Custom;
            float[] dash=new float[] {24,3,3,3};
            pen.DashPattern=dash;
          } break;
        }
      }
      // Every pen that is not a system pen is added to penCache and kept until ClearCaches.
      PenCacheEntry data1= new PenCacheEntry();
      data1.pen=pen;
      data1.color=color;
      data1.width=(int)(width*100);
      data1.style=style;
      penCache.Add(data1);
      return pen;
  }

  /// <summary>
  /// These overloads pass scale 1.0 and a width of 0 or the given width. A width of 0 becomes 1
  /// inside GetPen.
  /// </summary>
  static public Pen GetPen(Color color) {
    return GetPen(1.0,color,0,LineStyle.STY_STDLINE);
  }

  static public Pen GetPen(Color color,double width,LineStyle style) {
    return GetPen(1.0,color,width,style);
  }

  static public Pen GetPen(Color color,double width) {
    return GetPen(1.0,color,width,LineStyle.STY_STDLINE);
  }

  static public Pen GetPen(Color color,LineStyle style) {
    return GetPen(1.0,color,0,style);
  }

  /// <summary>
  /// Black and white come from the system Brushes. Any other color gets a cached SolidBrush.
  /// Neither kind may be disposed by the caller.
  /// </summary>
  static public SolidBrush GetBrush(Color color) {
    if (color==Color.Black) return (SolidBrush)Brushes.Black;
    else if (color==Color.White) return (SolidBrush)Brushes.White;
    foreach (BrushCacheEntry data in brushCache)
      if (data.color==color) return data.brush;
    SolidBrush brush=new SolidBrush(color);
    BrushCacheEntry data1= new BrushCacheEntry();
    data1.brush=brush;
    data1.color=color;
    brushCache.Add(data1);
    return brush;
  }

  /// <summary>
  /// Disposes every cached pen, brush and font, so any reference still held to them becomes
  /// unusable.
  /// </summary>
  static public void ClearCaches() {
    foreach (PenCacheEntry data in penCache)
      data.pen.Dispose();
    penCache.Clear();
    foreach (BrushCacheEntry data in brushCache)
      data.brush.Dispose();
    brushCache.Clear();
    foreach (FontCacheEntry data in fontCache)
      data.font.Dispose();
    fontCache.Clear();
    // Clearing the list drops the references to the temp file objects, so their finalizers can run
    // and delete the files.
    tempFiles.Clear();
    // This starts a collection but does not wait for finalizers, so temp files may be deleted a
    // little later.
    GC.Collect();
  }

  /// <summary>
  /// Exact name matches are checked before the Helpers.FilesIdentical pass. When create is false
  /// and nothing matches, null is returned and the list is unchanged.
  /// </summary>
  static public TempFile GetTempFile(string file_name,bool create) {
    foreach (TempFile data in tempFiles){
      if(file_name==data.file_name) return data;}
    foreach (TempFile data in tempFiles){
      if(Helpers.FilesIdentical(file_name,data.file_name)) return data;
    }
    if (!create) return null;
    TempFile rdata=new TempFile(file_name);
    tempFiles.Add(rdata);
    return rdata;
  }

  /// <summary>
  /// Only searches by content and never adds an entry, returning null when nothing matches.
  /// </summary>
  static public TempFile GetTempFile(byte[] file_contents) {
    foreach (TempFile data in tempFiles){
      if(Helpers.FileContentIdentical(file_contents,data.file_name)) return data;
    }
    return null;
  }

  /// <summary>
  /// A translation table that maps source text to translated text.
  /// </summary>
  public class _c82_ : Dictionary<string, string> {
    public bool HasText(string key) {
      // A null or empty value counts as missing, so Translate keeps the source text. For example,
      // with "Open" mapped to "", Translate("Open") returns "Open".
      return ContainsKey(key) && base[key]!=null && base[key].Length>0;
    }

    public string Translate(string text) {
      if (HasText(text)) text=base[text];
      return text;
    }
  }

  /// <summary>
  /// Pairs a placeholder variable name with its translatable description key.
  /// </summary>
  public struct PlaceholderInfo {
    public string var;
    public string descr;

    public PlaceholderInfo(string v,string d) {
      var=v;
      descr=d;
    }
  }

  /// <summary>
  /// Tracks one temporary file by name. While tempFiles lists the object it stays reachable, so its
  /// finalizer cannot run.
  /// </summary>
  public class _c83_ {
    public string file_name;

    public _c83_(string file) { file_name=file; }

    /// <summary>
    /// Runs on the finalizer thread after the object is no longer referenced. Exceptions are
    /// swallowed because none may escape a finalizer.
    /// </summary>
    ~_c83_() {
      try {
        tempFiles.Remove(this);
        if (File.Exists(file_name)) {
          // Only files under the system temp path are deleted. Any other path shows an error and
          // the file is kept.
          if (file_name.StartsWith(Path.GetTempPath())) File.Delete(file_name);
          else Messages.Error("!file_name.StartsWith(Path.GetTempPath())");
        }
      }
      catch {}
    }
  }

  /// <summary>
  /// Carries the font, text, position, color and alignment for one piece of text to draw.
  /// </summary>
  public struct TextDrawItem {
    public Font font;
    public string text;
    public int x;
    public int y;
    public Color color;
    public FTComponent._c8e_._f15b8_ hAlign;
    public FTComponent._c8e_._f15b9_ vAlign;
  }

  private struct FontCacheEntry {
    public Font font;
    public string name;
    public double height;
    public FontStyle style;
  }

  private struct PenCacheEntry {
    public Pen pen;
    public Color color;
    /// <summary>
    /// Pen width times 100, truncated to int, matching the key that GetPen compares.
    /// </summary>
    public int width;
    public LineStyle style;
  }

  private struct BrushCacheEntry {
    public SolidBrush brush;
    public Color color;
  }
}
}
