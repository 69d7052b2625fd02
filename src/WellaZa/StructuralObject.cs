/*
 * Keeps a tree of positioned objects, each holding drawable shapes and child objects whose X and Y
 * are relative to the parent reached through Pre. Drawing, XML export and mouse, key and abort
 * dispatch all walk from a node down its Succs, adding each node's X and Y to a running offset or
 * subtracting it from the incoming point. Drag and rubber-band state is static and shared by every
 * node: _f1fd4_ records the drag start in absolute coordinates, mouse moves turn it into a drag
 * offset or a rubber rectangle, and draw applies them. Pens, brushes, fonts and string formats
 * come from one lazily created SharedResources cache that ReleaseSharedResources disposes.
 */
using System;
using System.Collections; // Hashtable
using System.Collections.Generic; // List
using System.Drawing; // Color...
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml; // XmlWriter
using StructuralObject = WellaZa._cfb_;
using Position = WellaZa._cfb_._f1fba_;

namespace WellaZa {

public class _cfb_ {

	/// <summary>
	/// _ebf_ and _ec1_ share the underlying values of RubberBand and Reserved3, so a comparison
	/// against either name matches the same mode.
	/// </summary>
	public enum Mode { Default, RubberBand, Reserved2, Reserved3, _ebf_ = RubberBand, _ec1_ = Reserved3 }
	protected static Mode s_mode;
	/// <summary>
	/// Every mode change zeroes the shared drag offsets, so a drag preview does not carry into the
	/// new mode. Any mode other than RubberBand also zeroes the rubber rectangle.
	/// </summary>
	public static Mode CurrentMode {
		get { return s_mode; }
		set {
			s_dragOffsetX = s_dragOffsetY = 0;
			s_mode = value;
			if (s_mode != Mode.RubberBand) s_rubberX = s_rubberY = s_rubberWidth = s_rubberHeight = 0;
		}
	}
	public static Mode _f1fc8_ { get { return CurrentMode; } set { CurrentMode = value; } }
	/// <summary>
	/// Parent link, set by AddSucc and InsertSucc. A null value marks the root, which ToAbsolute,
	/// GetRoot and the root-only rubber-band steps rely on to stop.
	/// </summary>
	protected StructuralObject Pre
		{ get { return m_pre; } set { m_pre = value; } }
	private StructuralObject m_pre;
	public List<StructuralObject> Succs { get { return m_succs; } }
	protected List<StructuralObject> m_succs = new List<StructuralObject>();
	public List<Shape> Shapes { get { return m_shapes; } }
	protected List<Shape> m_shapes = new List<Shape>();

	/// <summary>
	/// Position of this object's origin within its parent's coordinate frame. It is not absolute;
	/// ToAbsolute sums it up the Pre chain.
	/// </summary>
	public double X { get { return m_x; } set { m_x = value; } }
	protected double m_x;
	public double Y { get { return m_y; } set { m_y = value; } }
	protected double m_y;
	/// <summary>
	/// Local bounds measured from this object's own origin (0,0). getPositions and _f2011_ use them
	/// as the hit and selection area.
	/// </summary>
	public virtual double Width { get { return m_width; } set { m_width = value; } }
	public double m_width;
	public virtual double Height { get { return m_height; } set { m_height = value; } }
	public double m_height;

	public bool Hidden { get { return m_hidden; } set { m_hidden = value; } }
	protected bool m_hidden = false;
	public bool _f1fcb_ { get { return Hidden; } set { Hidden = value; } }
	public bool Marked { get { return m_marked; } set { m_marked = value; } }
	protected bool m_marked = false;
	public bool _f1fcc_ { get { return Marked; } set { Marked = value; } }
	protected bool RubberMarked { get { return m_rubberMarked; } set { m_rubberMarked = value; } }
	protected bool m_rubberMarked = false;
	protected static bool _f1fcd_ { get { return s_globalFlag; } set { s_globalFlag = value; } }
	protected static bool s_globalFlag = false;
	public static bool _f2009_;

	protected double m_boundingBoxTolerance = 3;

/*** file ***/

	public int WriteXml(XmlWriter writer, double offsetX, double offsetY) {
		// Adding X and Y before recursing passes each shape and child its parent's absolute
		// origin. Own shapes are written before children.
		offsetX += X; offsetY += Y;
		foreach (Shape shape in m_shapes) shape.WriteXml(writer, offsetX, offsetY);
		foreach (StructuralObject obj in Succs) obj.WriteXml(writer, offsetX, offsetY);
		return 0;
	}

/*** link ***/

	public void ToAbsolute(ref double x, ref double y) {
		StructuralObject obj = this;
		do {
			x += obj.X; y += obj.Y;
			obj = obj.Pre;
		} while (obj != null);
	}

	/// <summary>
	/// Subtracts the same chain of offsets that ToAbsolute adds, so it reverses ToAbsolute for the
	/// same object.
	/// </summary>
	public void ToRelative(ref double x, ref double y) {
		StructuralObject obj = this;
		do {
			x -= obj.X; y -= obj.Y;
			obj = obj.Pre;
		} while (obj != null);
	}

	/// <summary>
	/// Adds the difference between this object's absolute origin and obj2's. Example: this at
	/// absolute (10,5), obj2 at (4,2), x=1 gives 1+10-4 = 7.
	/// </summary>
	public void ConvertRelativeTo(ref double x, ref double y, StructuralObject obj2) {
		double x1 = x, y1 = y, x2 = x, y2 = y;
		ToAbsolute(ref x1, ref y1); obj2.ToAbsolute(ref x2, ref y2);
		x += (-x2+x1); y += (-y2+y1);
	}

	/// <summary>
	/// One drag for the whole tree. The start point is stored in absolute coordinates, together
	/// with the object and the border flags it was grabbed at.
	/// </summary>
	static protected double s_dragX, s_dragY;
	static protected StructuralObject s_draggedObject;
	static protected Position s_dragPosition;
	/// <summary>
	/// Flags combine, so corners are ORs of two sides: TopLeft=Left|Top=5 and
	/// BottomRight=Right|Bottom=10. Inside is set together with any side flag.
	/// </summary>
	[Flags] public enum _f1fba_ { Left=1, Right=2, Top=4, Bottom=8, Inside=16, TopLeft=5, TopRight=6, BottomLeft=9, BottomRight=10 }

	/// <summary>
	/// Converts the stored absolute drag start into this object's local frame by subtracting this
	/// object's absolute origin. With no active drag, x and y come back as the stored values
	/// unchanged. Example: start (30,20) with this object at absolute (10,5) gives (20,15).
	/// </summary>
	protected StructuralObject getDraggedObject(out double x, out double y, out Position pos) {
		x = s_dragX; y = s_dragY; pos = s_dragPosition;
		if (s_draggedObject != null) {
			double relX = 0.0, relY = 0.0;
			ToAbsolute(ref relX, ref relY);
			x -= relX; y -= relY;
		}
		return s_draggedObject;
	}
	/// <summary>
	/// _f1fd2_ reports whether a drag is recorded. _f1fd3_ clears the object, the start point and
	/// the position flags.
	/// </summary>
	public static bool _f1fd2_() { return s_draggedObject != null; }
	public static void _f1fd3_() {
		s_draggedObject = null; s_dragX = s_dragY = 0.0; s_dragPosition = (Position)0;
	}
	/// <summary>
	/// x and y are local to this object and are converted to absolute before being stored, so any
	/// node can later read them back in its own frame through getDraggedObject.
	/// </summary>
	public void _f1fd4_(double x, double y, Position pos) {
		s_draggedObject = this; ToAbsolute(ref x, ref y);
		s_dragX = x; s_dragY = y;
		s_dragPosition = pos;
	}

	/// <summary>
	/// Sets the child's Pre so that its coordinate and root lookups run through this object.
	/// </summary>
	public void AddSucc(StructuralObject obj) {
		m_succs.Add(obj);
		obj.Pre = this;
	}
	public void InsertSucc(int index, StructuralObject obj) {
		m_succs.Insert(index, obj);
		obj.Pre = this;
	}
	/// <summary>
	/// Only removes the entry from the list. The removed object's Pre is left as it was, so
	/// ToAbsolute and GetRoot on it still walk through this object.
	/// </summary>
	public void RemoveSuccAt(int index) {
		m_succs.RemoveAt(index);
	}
	/// <summary>
	/// Hit-tests a local point against the bounds widened by borderTol. Side flags are added only
	/// when the point is inside. Example: Width=100, tol=3, x=98 gives Inside|Right; x=-2 gives
	/// Inside|Left; x=104 gives nothing.
	/// </summary>
	protected Position getPositions(double x, double y, double borderTol) {
		Position positions = 0;
		bool inside = x >= -borderTol && x <= Width+borderTol && y >= -borderTol && y <= Height+borderTol;
		if (inside) positions |= Position.Inside;
		if (inside) {
			if (x <= borderTol) positions |= Position.Left;
			if (x >= Width-borderTol) positions |= Position.Right;
			if (y <= borderTol) positions |= Position.Top;
			if (y >= Height-borderTol) positions |= Position.Bottom;
		}
		return positions;
	}

/*** scan ***/

	public void UpdateMarking() { _f2015_(); }
	/// <summary>
	/// The base version only passes the update down to every child. Overrides can react to changed
	/// marking before or after recursing.
	/// </summary>
	public virtual void _f2015_() {
		foreach (StructuralObject obj in Succs) obj.UpdateMarking();
	}
	public void _f1fd9_() {
		m_shapes.Clear();
	}
	public void _f1fda_(double x1, double y1, double x2, double y2, double penWidth, DashStyle style, Color color, int symbolLayer) {
		m_shapes.Add(new LineShape(x1, y1, x2, y2, penWidth, style, color, symbolLayer));
	}
	public void _f1fdb_(double x, double y, double width, double height, DashStyle style, Color color, Color fillColor, int symbolLayer) {
		m_shapes.Add(new RectangleShape(x, y, width, height, style, color, fillColor, symbolLayer));
	}
	public void AddEllipse(double cx, double cy, double rx, double ry, DashStyle style, Color color, Color fillingColor, int symbolLayer) {
		m_shapes.Add(new EllipseShape(cx, cy, rx, ry, style, color, fillingColor, symbolLayer));
	}
	public void AddText(TextShape box) {
		m_shapes.Add(box);
	}
	public void _f1fdd_(double x, double y, double width, double height, string txt, string fontName, double fontHeight, FontStyle style, TextShape.Alignment alignment, bool wrap, Color fontColor, Color fillColor, int symbolLayer, bool autoSize)
		{ m_shapes.Add(new TextShape(x, y, width, height, txt, fontName, fontHeight, style, alignment, wrap, fontColor, fillColor, symbolLayer, autoSize)); }

	/// <summary>
	/// Base for drawable items. Both virtuals do nothing here, so a subclass that does not override
	/// them is neither written nor drawn. Offsets passed in are the owning object's absolute
	/// origin.
	/// </summary>
	public class Shape {
		protected int m_symbolLayer = 1;
		public int SymbolLayer { get { return m_symbolLayer; } }
		public virtual void WriteXml(XmlWriter writer, double offsetX, double offsetY) {}
		public virtual void draw(Graphics dc, double offsetX, double offsetY, double scale, int drawMode) {}
	}
	public class LineShape : Shape {
		private double m_x1, m_y1, m_x2, m_y2;
		private DashStyle m_style;
		private Color m_color = Color.Black;
		private double m_penWidth = 1;
		public LineShape(double x1, double y1, double x2, double y2, double penWidth, DashStyle style, Color color, int symbolLayer)
			{ m_x1=x1; m_y1=y1; m_x2=x2; m_y2=y2; m_style=style; m_color=color; m_penWidth=penWidth; m_symbolLayer=symbolLayer; }
		/// <summary>
		/// Attributes equal to their default (solid style, pen width 1, black) are left out. x2 or
		/// y2 is also omitted when it lies within 0.01 of x1 or y1, so a vertical line writes no
		/// x2.
		/// </summary>
		public override void WriteXml(XmlWriter writer, double offsetX, double offsetY) {
			writer.WriteStartElement("line");
			writer.WriteAttributeString("x1", Tools._f2017_(m_x1+offsetX));
			writer.WriteAttributeString("y1", Tools._f2017_(m_y1+offsetY));
			if (Math.Abs(m_x1-m_x2) > 0.01) writer.WriteAttributeString("x2", Tools._f2017_(m_x2+offsetX));
			if (Math.Abs(m_y1-m_y2) > 0.01) writer.WriteAttributeString("y2", Tools._f2017_(m_y2+offsetY));
			if (m_style != DashStyle.Solid) writer.WriteAttributeString("style", Tools._f201d_(m_style));
			if (m_penWidth != 1) writer.WriteAttributeString("pen-width", Tools._f2017_(m_penWidth));
			if (m_color != Color.Black) writer.WriteAttributeString("color", Tools._f201c_(m_color));
			writer.WriteEndElement();
		}
		public override void draw(Graphics dc, double offsetX, double offsetY, double scale, int drawMode) {
			// The pen is the shared cached instance, so its DashStyle stays at whatever the last
			// caller set. Each draw sets it before drawing.
			Pen pen = SHARED_RESOURCES.GetPen(m_color, m_penWidth);
			pen.DashStyle = m_style;
			dc.DrawLine(pen, (float)(m_x1+offsetX), (float)(m_y1+offsetY), (float)(m_x2+offsetX), (float)(m_y2+offsetY));
		}
	}
	public class EllipseShape : Shape {
		private double m_cx, m_cy, m_rx, m_ry;
		private DashStyle m_style;
		private Color m_color = Color.Black; private double m_penWidth = 1;
		private Color m_fillColor = Color.Transparent;
		public EllipseShape(double cx, double cy, double rx, double ry, DashStyle style, Color color, Color fillColor, int symbolLayer)
			{ m_cx=cx; m_cy=cy; m_rx=rx; m_ry=ry; m_color=color; m_fillColor=fillColor; m_style=style; m_symbolLayer=symbolLayer; }
		public override void WriteXml(XmlWriter writer, double offsetX, double offsetY) {
			writer.WriteStartElement("ellipse");
			writer.WriteAttributeString("cx", Tools._f2017_(m_cx+offsetX));
			writer.WriteAttributeString("cy", Tools._f2017_(m_cy+offsetY));
			writer.WriteAttributeString("rx", Tools._f2017_(m_rx));
			writer.WriteAttributeString("ry", Tools._f2017_(m_ry));
			if (m_style != DashStyle.Solid) writer.WriteAttributeString("style", Tools._f201d_(m_style));
			if (m_color != Color.Black) writer.WriteAttributeString("color", Tools._f201c_(m_color));
			if (m_fillColor != Color.Transparent) writer.WriteAttributeString("fill-color", Tools._f201c_(m_fillColor));
			writer.WriteEndElement();
		}
		/// <summary>
		/// The fill is painted before the outline so the outline stays visible. The bounding box is
		/// built from centre and radii: cx=10, rx=4 gives left edge 6 and width 8.
		/// </summary>
		public override void draw(Graphics dc, double offsetX, double offsetY, double scale, int drawMode) {
			if (m_fillColor != Color.Transparent) {
				SolidBrush brush = SHARED_RESOURCES.GetBrush(m_fillColor);
				dc.FillEllipse(brush, (float)(m_cx-m_rx+offsetX), (float)(m_cy-m_ry+offsetY), (float)(2*m_rx), (float)(2*m_ry));
			}
			Pen pen = SHARED_RESOURCES.GetPen(m_color, m_penWidth);
			pen.DashStyle = m_style;
			dc.DrawEllipse(pen, (float)(m_cx-m_rx+offsetX), (float)(m_cy-m_ry+offsetY), (float)(2*m_rx), (float)(2*m_ry));
		}
	}
	public class RectangleShape : Shape {
		private double m_x, m_y, m_width, m_height;
		private DashStyle m_style;
		private Color m_color = Color.Black; private double m_penWidth = 1;
		private Color m_fillColor = Color.Transparent;
		public RectangleShape(double x, double y, double width, double height, DashStyle style, Color color, Color fillColor, int symbolLayer)
			{ m_x=x; m_y=y; m_width=width; m_height=height; m_color=color; m_fillColor=fillColor; m_style=style; m_symbolLayer=symbolLayer; }
		public override void WriteXml(XmlWriter writer, double offsetX, double offsetY) {
			writer.WriteStartElement("rect");
			writer.WriteAttributeString("x1", Tools._f2017_(m_x+offsetX));
			writer.WriteAttributeString("y1", Tools._f2017_(m_y+offsetY));
			writer.WriteAttributeString("width", Tools._f2017_(m_width));
			writer.WriteAttributeString("height", Tools._f2017_(m_height));
			if (m_style != DashStyle.Solid) writer.WriteAttributeString("style", Tools._f201d_(m_style));
			if (m_color != Color.Black) writer.WriteAttributeString("color", Tools._f201c_(m_color));
			if (m_fillColor != Color.Transparent) writer.WriteAttributeString("fill-color", Tools._f201c_(m_fillColor));
			writer.WriteEndElement();
		}
		public override void draw(Graphics dc, double offsetX, double offsetY, double scale, int drawMode) {
			// The fill comes first so that the outline drawn afterwards lies on top of it.
			if (m_fillColor != Color.Transparent) {
				SolidBrush brush = SHARED_RESOURCES.GetBrush(m_fillColor);
				dc.FillRectangle(brush, (float)(m_x+offsetX), (float)(m_y+offsetY), (float)m_width, (float)m_height);
			}
			Pen pen = SHARED_RESOURCES.GetPen(m_color, m_penWidth);
			pen.DashStyle = m_style;
			dc.DrawRectangle(pen, (float)(m_x+offsetX), (float)(m_y+offsetY), (float)m_width, (float)m_height);
		}
	}
	public class LocusShape : Shape {
	}
	public class TextShape : Shape {
		public double X { get { return m_x; } set { m_x = value; } }
		private double m_x;
		public double Y { get { return m_y; } set { m_y = value; } }
		private double m_y;
		public double Width { get { return m_width; } set { m_width = value; } }
		private double m_width;
		public double Height { get { return m_height; } set { m_height = value; } }
		private double m_height;
		private string m_text;
		public string Text { get { return m_text; } set { m_text = value; } }
		private string m_fontName;
		public string FontName { get { return m_fontName; } set { m_fontName = value; } }
		public static string FONT_DEFAULT = "Arial";
		private double m_fontHeight;
		public double FontHeight { get { return m_fontHeight; } set { m_fontHeight = value; } }
		public static double FONT_HEIGHT_DEFAULT = 10;
		private FontStyle m_fontStyle;
		public FontStyle Style { get { return m_fontStyle; } set { m_fontStyle = value; } }
		public static FontStyle FONT_STYLE_DEFAULT = FontStyle.Regular;
		private Color m_fontColor;
		public Color FontColor { get { return m_fontColor; } set { m_fontColor = value; } }
		public static Color COLOR_DEFAULT = Color.Black;
		[Flags] public enum Alignment { Left=1, CenterH=2, Right=4, Top=8, CenterV=16, Bottom=32, Center=CenterH|CenterV }
		private Alignment m_alignment;
		public Alignment TextAlignment { get { return m_alignment; } set { m_alignment = value; } }
		public static Alignment ALIGNMENT_DEFAULT = Alignment.Left | Alignment.CenterV;
		private bool m_wrap;
		public bool Wrap { get { return m_wrap; } set { m_wrap = value; } }
		public static bool AUTOWRAP_DEFAULT = false;
		private Color m_fillColor;
		public Color FillColor { get { return m_fillColor; } set { m_fillColor = value; } }
		public static Color FILL_COLOR_DEFAULT = Color.Transparent;
		private bool m_autoSize;
		public bool AutoSize { get { return m_autoSize; } set { m_autoSize = value; } }
		public static bool AUTOSIZE_DEFAULT = false;
		public TextShape(double x, double y, double width, double height, string txt, string fontName, double fontHeight, FontStyle fontStyle, Alignment alignment, bool wrap, Color fontColor, Color fillColor, int symbolLayer, bool autoSize)
			{ m_x=x; m_y=y; m_width=width; m_height=height; m_text=txt; m_fontName=fontName; m_fontHeight=fontHeight; m_fontStyle=fontStyle; m_alignment=alignment; m_wrap=wrap; m_fontColor=fontColor; m_fillColor=fillColor; m_symbolLayer=symbolLayer; m_autoSize = autoSize; }
		/// <summary>
		/// A font height of -0.5 or below counts as unset and is not written, matching the
		/// threshold GetFont uses to substitute the default. Left and CenterV produce no attribute;
		/// only CenterH, Right, Top and Bottom write halign or valign. A text of a single "\0"
		/// character is written as one space.
		/// </summary>
		public override void WriteXml(XmlWriter writer, double offsetX, double offsetY) {
			writer.WriteStartElement("text");
			writer.WriteAttributeString("x1", Tools._f2017_(m_x+offsetX));
			writer.WriteAttributeString("y1", Tools._f2017_(m_y+offsetY));
			if (m_fontName != null) writer.WriteAttributeString("font", m_fontName);
			if (m_fontHeight > -0.5) writer.WriteAttributeString("height", Tools._f2017_(m_fontHeight));
			if (m_fontStyle != FontStyle.Regular) writer.WriteAttributeString("style", Tools._f201a_(m_fontStyle));
			if (m_fontColor != Color.Black) writer.WriteAttributeString("color", Tools._f201c_(m_fontColor));
			if ((m_alignment & Alignment.CenterH) != 0) writer.WriteAttributeString("halign", "center");
			if ((m_alignment & Alignment.Right) != 0) writer.WriteAttributeString("halign", "right");
			if ((m_alignment & Alignment.Top) != 0) writer.WriteAttributeString("valign", "top");
			if ((m_alignment & Alignment.Bottom) != 0) writer.WriteAttributeString("valign", "bottom");
			writer.WriteString(m_text == "\0" ? " " : m_text);
			writer.WriteEndElement();
		}
		public override void draw(Graphics dc, double offsetX, double offsetY, double scale, int drawMode) {
			// Font, brush and format come from the shared cache keyed by their settings. The text
			// is laid out in the box offset by the owner's origin.
			Font font = SHARED_RESOURCES.GetFont(m_fontName, m_fontHeight, m_fontStyle != FontStyle.Regular? m_fontStyle : 0);
			SolidBrush brush = SHARED_RESOURCES.GetBrush(m_fontColor);
			StringFormat allignment = SHARED_RESOURCES.GetStringFormat(m_alignment, m_wrap);
			dc.DrawString(m_text, font, brush, new RectangleF((float)(m_x+offsetX), (float)(m_y+offsetY), (float)m_width, (float)m_height), allignment);
		}
	}
	/// <summary>
	/// Caches GDI+ objects per distinct key in Hashtables, with a one-entry fast path for the most
	/// recently requested key. The key structs use default value equality, so two keys with equal
	/// fields find the same cached object.
	/// </summary>
	public class SharedResources {
		public struct PenKey { Color color; double width; public PenKey(Color c, double w) { color=c; width=w; } }
		public struct FontKey { string font; double height; FontStyle style; public FontKey(string f, double h, FontStyle s) { font=f; height=h; style=s; } }
		public struct FormatKey { TextShape.Alignment allignment; bool wrap; public FormatKey(TextShape.Alignment a, bool w) { allignment=a; wrap=w; } }
		Hashtable m_pens = new Hashtable(); Hashtable m_brushes = new Hashtable(); Hashtable m_fonts = new Hashtable(); Hashtable m_formats = new Hashtable();
		/// <summary>
		/// The starting keys do not mark a cached object: every fast path also requires the last
		/// object to be non-null, so the first request always goes to the table.
		/// </summary>
		Pen m_lastPen; PenKey m_lastPenKey = new PenKey(Color.Black, double.NaN);
		SolidBrush m_lastBrush; Color m_lastBrushColor = Color.Black;
		Font m_lastFont; FontKey m_lastFontKey = new FontKey(null, double.NaN, FontStyle.Regular);
		StringFormat m_lastFormat; FormatKey m_lastFormatKey = new FormatKey(0, false);

		public void DisposeAll() {
			foreach (DictionaryEntry entry in m_pens) ((Pen)entry.Value).Dispose();
			foreach (DictionaryEntry entry in m_brushes) ((SolidBrush)entry.Value).Dispose();
			foreach (DictionaryEntry entry in m_fonts) ((Font)entry.Value).Dispose();
			foreach (DictionaryEntry entry in m_formats) ((StringFormat)entry.Value).Dispose();
		}
		~SharedResources() { DisposeAll(); }

		/// <summary>
		/// On a table miss, a new pen is created and stored, so each colour and width pair is
		/// created once per cache. Callers receive the shared pen and must not dispose it.
		/// </summary>
		public Pen GetPen(Color color, double width) {
			PenKey key = new PenKey(color, width);
			if (m_lastPen != null && Object.Equals(key, m_lastPenKey)) return m_lastPen;
			m_lastPenKey = key;
			m_lastPen = (Pen)m_pens[key];
			if (m_lastPen == null) {
				m_lastPen = new Pen(color, (float)width);
				m_pens.Add(key, m_lastPen);
			}
			return m_lastPen;
		}
		public SolidBrush GetBrush(Color fillColor) {
			if (m_lastBrush != null && fillColor == m_lastBrushColor) return m_lastBrush;
			m_lastBrushColor = fillColor;
			m_lastBrush = (SolidBrush)m_brushes[fillColor];
			if (m_lastBrush == null) {
				m_lastBrush = new SolidBrush(fillColor);
				m_brushes.Add(fillColor, m_lastBrush);
			}
			return m_lastBrush;
		}
		/// <summary>
		/// A null font name falls back to FONT_DEFAULT, and a height of -0.5 or below falls back to
		/// FONT_HEIGHT_DEFAULT. The key is built from these substituted values, so null and "Arial"
		/// share one font.
		/// </summary>
		public Font GetFont(string font, double height, FontStyle style) {
			if (font == null) font = TextShape.FONT_DEFAULT;
			height = height > -0.5 ? height : TextShape.FONT_HEIGHT_DEFAULT;
			FontKey key = new FontKey(font, height, style);
			if (m_lastFont != null && Object.Equals(key, m_lastFontKey)) return m_lastFont;
			m_lastFontKey = key;
			m_lastFont = (Font)m_fonts[key];
			if (m_lastFont == null) {
				m_lastFont = new Font(font, (float)height, style);
				m_fonts.Add(key, m_lastFont);
			}
			return m_lastFont;
		}
		/// <summary>
		/// Later flags override earlier ones for the same axis. For example, Left|Right yields Far
		/// and Top|CenterV yields Center. Without wrap, NoWrap is set. Overflowing text is always
		/// trimmed with an ellipsis.
		/// </summary>
		public StringFormat GetStringFormat(TextShape.Alignment allignment, bool wrap) {
			FormatKey key = new FormatKey(allignment, wrap);
			if (m_lastFormat != null && Object.Equals(key, m_lastFormatKey)) return m_lastFormat;
			m_lastFormatKey = key;
			m_lastFormat = (StringFormat)m_formats[key];
			if (m_lastFormat == null) {
				m_lastFormat = new StringFormat();
				if (!wrap) m_lastFormat.FormatFlags |= StringFormatFlags.NoWrap;
				if ((allignment & TextShape.Alignment.Left) != 0) m_lastFormat.Alignment = StringAlignment.Near;
				if ((allignment & TextShape.Alignment.CenterH) != 0) m_lastFormat.Alignment = StringAlignment.Center;
				if ((allignment & TextShape.Alignment.Right) != 0) m_lastFormat.Alignment = StringAlignment.Far;
				if ((allignment & TextShape.Alignment.Top) != 0) m_lastFormat.LineAlignment = StringAlignment.Near;
				if ((allignment & TextShape.Alignment.CenterV) != 0) m_lastFormat.LineAlignment = StringAlignment.Center;
				if ((allignment & TextShape.Alignment.Bottom) != 0) m_lastFormat.LineAlignment = StringAlignment.Far;
				m_lastFormat.Trimming |= StringTrimming.EllipsisCharacter;
				m_formats.Add(key, m_lastFormat);
			}
			return m_lastFormat;
		}
	}
	private static SharedResources SHARED_RESOURCES_;
	/// <summary>
	/// Created on first access. After ReleaseSharedResources, the next access builds a fresh, empty
	/// cache.
	/// </summary>
	public static SharedResources SHARED_RESOURCES {
		get { if (SHARED_RESOURCES_ == null) SHARED_RESOURCES_ = new SharedResources(); return SHARED_RESOURCES_; }
	}
	/// <summary>
	/// Disposes every cached object and drops the cache, so objects obtained earlier must not be
	/// used afterwards.
	/// </summary>
	public void ReleaseSharedResources() {
		if (SHARED_RESOURCES_ != null) { SHARED_RESOURCES_.DisposeAll(); SHARED_RESOURCES_ = null; }
	}

	// MouseDown:
	public delegate int PostActionHandler(object args);
	/// <summary>
	/// A single static slot shared by all nodes. runPostAction invokes it at most once per
	/// SetPostAction and then clears the handler; the args remain set.
	/// </summary>
	protected static PostActionHandler POST_ACTION;
	protected static object POST_ACTION_ARGS;

	/// <summary>
	/// A hidden node returns 0 without visiting children, and hidden children are skipped. The
	/// point is shifted into each child's frame and rounded by adding 0.5 and truncating: X=10 with
	/// a child at 3.6 gives 6. The result is the last non-zero child result, and the loop stops at
	/// the first child that sets handled.
	/// </summary>
	protected int OnMouseDownSuccs(MouseEventArgs args, ref bool handled) {
		int ev = 0;
		if (Hidden) return ev;
		foreach (StructuralObject obj in Succs)
			if (!obj.Hidden) {
				MouseEventArgs args2 = new MouseEventArgs(args.Button, args.Clicks, (int)(args.X-obj.X+0.5), (int)(args.Y-obj.Y+0.5), args.Delta);
				int ev2 = obj.OnMouseDown_(args2, ref handled);
				if (ev2 != 0) ev = ev2;
				if (handled) break;
			}
		return ev;
	}
	public virtual int OnMouseDown_(MouseEventArgs args, ref bool handled) { return OnMouseDownSuccs(args, ref handled); }
	public void SetPostAction(PostActionHandler action, object args) { POST_ACTION = action; POST_ACTION_ARGS = args; }
	/// <summary>
	/// Returns 0 when nothing is pending, otherwise the handler's result.
	/// </summary>
	protected int runPostAction() {
		if (POST_ACTION == null) return 0;
		int ev = POST_ACTION(POST_ACTION_ARGS);
		POST_ACTION = null;
		return ev;
	}

	// MouseUp:
	protected int OnMouseUpSuccs(MouseEventArgs args, ref bool handled) {
		// Drag offsets are zeroed before the hidden check, so a mouse up always ends the drag
		// preview, even on a hidden node.
		s_dragOffsetX = s_dragOffsetY = 0;
		int ev = 0;
		if (Hidden) return ev;
		foreach (StructuralObject obj in Succs)
			if (!obj.Hidden) {
				MouseEventArgs args2 = new MouseEventArgs(args.Button, args.Clicks, (int)(args.X-obj.X+0.5), (int)(args.Y-obj.Y+0.5), args.Delta);
				int ev2 = obj.OnMouseUp_(args2, ref handled);
				if (ev2 != 0) ev = ev2;
				if (handled) break;
			}
		return ev;
	}
	public virtual int OnMouseUp_(MouseEventArgs args, ref bool handled) { return OnMouseUpSuccs(args, ref handled); }

	// MouseMove:
	protected static double s_dragOffsetX, s_dragOffsetY;
	/// <summary>
	/// Only the dragged object itself computes the offset: the current local point minus the drag
	/// start in the same frame. Example: start (20,15), current (26,12) gives offset (6,-3) and
	/// returns 1.
	/// </summary>
	protected int OnMoveDraggedObject(double x, double y) {
		double relX, relY;
		Position pos;
		StructuralObject obj = getDraggedObject(out relX, out relY, out pos);
		if (obj == this)
			{ s_dragOffsetX = x - relX; s_dragOffsetY = y - relY; return 1; }
		return 0;
	}
	protected int OnMouseMoveSuccs(double x, double y, ref bool handled) {
		int ev = 0;
		if (Hidden) return ev;
		// Only the root updates the rubber rectangle, once per move, from the point it receives
		// and the stored drag start.
		if (Pre == null && CurrentMode == Mode.RubberBand) { UpdateRubberBand(x, y); ev = 1; }
		foreach (StructuralObject obj in Succs)
			if (!obj.Hidden) {
				// Unlike mouse down and up, move and double-click pass double coordinates to
				// children without rounding.
				int ev2 = obj.OnMouseMove_(x-obj.X, y-obj.Y, ref handled);
				if (ev2 != 0) ev = ev2;
				if (handled) break;
			}
		return ev;
	}
	public virtual int OnMouseMove_(double x, double y, ref bool handled) { return OnMouseMoveSuccs(x, y, ref handled); }

	// MouseDoubleClick:
	protected int OnMouseDoubleClickSuccs(double x, double y, ref bool handled) {
		int ev = 0;
		if (Hidden) return ev;
		foreach (StructuralObject obj in Succs)
			if (!obj.Hidden) {
				int ev2 = obj.OnMouseDoubleClick_(x-obj.X, y-obj.Y, ref handled);
				if (ev2 != 0) ev = ev2;
				if (handled) break;
			}
		return ev;
	}
	public virtual int OnMouseDoubleClick_(double x, double y, ref bool handled) { return OnMouseDoubleClickSuccs(x, y, ref handled); }

	// KeyPress:
	protected int OnKeyPressSuccs(KeyPressEventArgs e, ref bool handled) {
		int ev = 0;
		if (Hidden) return ev;
		foreach (StructuralObject obj in Succs)
			if (!obj.Hidden) {
				int ev2 = obj._f2030_(e, ref handled);
				if (ev2 != 0) ev = ev2;
				if (handled) break;
			}
		return ev;
	}
	public virtual int _f2030_(KeyPressEventArgs e, ref bool handled) { return OnKeyPressSuccs(e, ref handled); }

	/// <summary>
	/// Sends the abort down to every visible descendant. A hidden node stops the descent for its
	/// whole subtree.
	/// </summary>
	protected void OnAbortSuccs() {
		if (Hidden) return;
		foreach (StructuralObject obj in Succs)
			if (!obj.Hidden) obj._f202d_();
	}
	public virtual void _f202d_() { OnAbortSuccs(); }

	public static ToolStripStatusLabel StatusLabel;
	void UpdateRubberBand(double x, double y) {
		// Normalises the rectangle so its corner is the smaller coordinate and its size is
		// non-negative. Example: start (50,40), point (20,60) gives X=20, Y=40, W=30, H=20.
		s_rubberX = (float)(x < s_dragX? x : s_dragX);
		s_rubberY = (float)(y < s_dragY? y : s_dragY);
		s_rubberWidth = (float)Math.Abs(x - s_dragX);
		s_rubberHeight = (float)Math.Abs(y - s_dragY);
	}
	protected static double s_rubberX, s_rubberY, s_rubberWidth, s_rubberHeight;
	/// <summary>
	/// Compares the rubber rectangle with this object's absolute bounds. RubberMarked is flipped
	/// and UpdateMarking runs only when the overlap state changes, and 1 is returned only then.
	/// </summary>
	public int _f2011_() {
		double relativeX = 0.0, relativeY = 0.0;
		ToAbsolute(ref relativeX, ref relativeY);
		System.Drawing.RectangleF isect = RectangleF.Intersect(new RectangleF((float)s_rubberX, (float)s_rubberY, (float)s_rubberWidth, (float)s_rubberHeight), new RectangleF((float)relativeX, (float)relativeY, (float)Width, (float)Height));
		if (isect.IsEmpty) {
			if (RubberMarked) { RubberMarked = false; UpdateMarking(); return 1; }
		} else
			if (!RubberMarked) { RubberMarked = true; UpdateMarking(); return 1; }
		return 0;
	}

	/// <summary>
	/// Both checks need an exact match of ModifierKeys, so Ctrl+Shift makes both return false.
	/// </summary>
	public static bool _f2013_() { if (Control.ModifierKeys != Keys.Control) return false; else return true; }
	public static bool IsShiftPressed() { if (Control.ModifierKeys != Keys.Shift) return false; else return true; }

	/// <summary>
	/// Hidden nodes draw nothing and neither do their children. Children are drawn before this
	/// node's own shapes, so the shapes paint over them.
	/// </summary>
	public int draw(Graphics dc, double offsetX, double offsetY, double scale, int drawMode) {
		if (Hidden) return 0;
		offsetX += X; offsetY += Y;
		double dX, dY;
		Position pos;
		StructuralObject obj = getDraggedObject(out dX, out dY, out pos);
		// While a drag is active in Default mode, every marked node is drawn shifted by the shared
		// drag offset. Its children inherit the shifted offset, so a marked subtree moves as a
		// whole.
		if (obj != null && CurrentMode==Mode.Default && Marked) { offsetX += s_dragOffsetX; offsetY += s_dragOffsetY; }
		foreach (StructuralObject obj2 in Succs) obj2.draw(dc, offsetX, offsetY, scale, drawMode);
		foreach (Shape shape in m_shapes) shape.draw(dc, offsetX, offsetY, scale, drawMode);
		// The root draws the rubber rectangle as a dotted outline with no fill, offset like its
		// own shapes.
		if (Pre == null && CurrentMode == Mode.RubberBand) { RectangleShape shape = new RectangleShape(s_rubberX, s_rubberY, s_rubberWidth, s_rubberHeight, DashStyle.Dot, Color.Black, Color.Transparent, 1); shape.draw(dc, offsetX, offsetY, scale, drawMode); }
		return 0;
	}

	public StructuralObject _f1fde_() { return GetRoot(); }
	public StructuralObject GetRoot() {
		StructuralObject obj = this;
		while (obj.Pre != null) obj = obj.Pre;
		return obj;
	}
	/// <summary>
	/// Clears marking across the whole tree of this node, not just its subtree.
	/// </summary>
	public int _f1fdf_() {
		return GetRoot().Unmark();
	}
	/// <summary>
	/// Visits every child even after a change is found, so all marks are cleared. Returns 1 if any
	/// node in the subtree was marked.
	/// </summary>
	public int Unmark() {
		int ev = 0;
		if (Marked) { Marked = false; ev = 1; }
		foreach (StructuralObject obj in Succs)
			if (obj.Unmark() != 0) ev = 1;
		return ev;
	}
	public _c104_ m_library;
	/// <summary>
	/// The getter reads the root's field, while the setter stores on this instance. Setting it on a
	/// non-root node therefore does not change what the getter returns.
	/// </summary>
	public _c104_ _f200c_ { get { return GetRoot().m_library; } set { m_library = value; } }

}
}
