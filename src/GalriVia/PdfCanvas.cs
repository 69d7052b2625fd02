/*
 * Records 2D drawing items in memory and replays them later, either onto a GDI+ Graphics or into a
 * PDF document through native pdf.dll calls. Each Add method turns its arguments into integer
 * coordinates and captures the pen or brush colour as an ARGB int. It then appends an item struct
 * to a list that the items table creates on first use, keyed by that list's Type. Draw picks the
 * target: a nonzero Workspace.PDF handle sends every list to the PDF in a fixed order and returns,
 * while otherwise the items go to the Graphics, shifted by the difference between Draw's x,y and
 * reference_x,reference_y. Clear empties the lists and disposes queued images, and Draw and Clear
 * serialize on the Workspace._f147e_ lock.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Management;

using System.Collections;
using System.Collections.Generic;
// The drawing globals, the numeric helpers and the rectangle type under the names this file uses.
using Workspace = GalriVia._c81_;
using MathUtil = GalriVia._cd2_;
using Bounds = GalriVia._s18_;

namespace GalriVia
{
	/// <summary>
	/// Holds the queued items. Pens, brushes, fonts, formats and matrices passed in are kept by
	/// reference and are never disposed here. Bitmaps passed to AddImage become owned by this
	/// canvas and are disposed by Clear or Dispose.
	/// </summary>
	public class PdfCanvas:IDisposable
	{
		/// <summary>
		/// Origin the recorded coordinates belong to. Draw shifts items by (x - reference_x, y -
		/// reference_y), so x=100 with reference_x=40 moves a line starting at 10 to 70.
		/// </summary>
		public int reference_x;
		public int reference_y;
		public double ScaleX;
		public double l_scale_y;
		public double SkewX;
		public double FontScale;
		public double l_rot;
		public double SkewY;
		/// <summary>
		/// Divisor for custom dash lengths in ApplyDashPattern; Clear(true) sets it back to 0.
		/// </summary>
		public double LineScale;
		// COLOR.
		//------------------
		public Color color;

		/// <summary>
		/// Draw replays to a Graphics only while this is null; Clear disposes it and sets it to
		/// null.
		/// </summary>
		private Bitmap bitmap;


		//===============================================================
		//	 L I N E
		//===============================================================
		public struct LineItem
		{
			public Pen pen;
			public int color;
			public int x1;
			public int y1;
			public int x2;
			public int y2;
			/// <summary>
			/// Clone of the caller's matrix with a prepended -_f1479_ translation, or null when
			/// none was given. When it is non-null, Draw applies the offset through the matrix
			/// instead of to the coordinates.
			/// </summary>
			public System.Drawing.Drawing2D.Matrix Transform;
		}
		//===============================================================
		//	 P O L Y L I N E
		//===============================================================
		public struct PolylineItem
		{
			public Pen pen;
			public int color;
			/// <summary>
			/// Vertices in drawing order; AddPolygon repeats the first vertex at the end to close
			/// the outline.
			/// </summary>
			public Point[] points;
		}
		//===============================================================
		//	 P O L Y G O N
		//===============================================================
		public struct TriangleItem
		{
			public Brush Brush;
			/// <summary>
			/// Fill colour as ARGB, read by the PDF pass; the GDI pass fills with Brush instead.
			/// </summary>
			public int color;
			public int x1;
			public int y1;
			public int x2;
			public int y2;
			public int X3;
			public int Y3;
		}
		//===============================================================
		//	 R E C T A N G L E
		//===============================================================
		public struct RectangleItem
		{
			public Pen pen;
			public int color;
			public int x1;
			public int y1;
			public int x2;
			public int y2;
		}
		//===============================================================
		//	 F I L L   R E C T A N G L E   W I T H   T R A N S F O R M
		//===============================================================
		public struct FilledRectangleItem
		{
			public SolidBrush Brush;
			public int color;
			public int x1;
			public int y1;
			public int x2;
			public int y2;
			public System.Drawing.Drawing2D.Matrix Transform;
		}
		//===============================================================
		//	 P O L Y G O N
		//===============================================================
		public struct FilledPolygonItem
		{
			public Brush Brush;
			public int color;
			public Point[] points;
		}

		//===============================================================
		//	 E L L I P S E
		//===============================================================
		public struct EllipseItem
		{
			public Pen pen;
			public int color;
			public int x;
			public int y;
			public int w;
			public int h;
			/// <summary>
			/// Set only when Workspace._f1474_ is on: m+1 points around the ellipse with the last
			/// equal to the first; otherwise null.
			/// </summary>
			public Point[] points;
		}

		//===============================================================
		//	 F I L L  E L L I P S E
		//===============================================================
		public struct FilledEllipseItem
		{
			public SolidBrush Brush;
			public int color;
			public int x;
			public int y;
			public int w;
			public int h;
			public Point[] points;
		}
		//=====================================
		//	 T E X T 
		//=====================================
		public struct TextItem
		{
			public string str;
			public Font font;
			public Brush Brush;
			public StringFormat Format;
			public int color;
			public int x;
			public int y;
			public System.Drawing.Drawing2D.Matrix Transform;
		}

		/// <summary>
		/// Maps typeof(List&lt;T&gt;) to that List&lt;T&gt;. A list is added the first time an item
		/// of its kind is recorded, and Clear empties it but does not remove it.
		/// </summary>
		private Hashtable items=new Hashtable();

		//=====================================
		public class ImageItem:IDisposable
		{
			public int x;
			public int y;
			public int w;
			/// <summary>
			/// Zero when the image was added through the AddImage overload that takes no size.
			/// </summary>
			public int h;
			public System.Drawing.Bitmap bmp;
			/// <summary>
			/// Sets bmp to null after disposing it, so a second call does nothing.
			/// </summary>
			public void Dispose()
			{
				if(bmp!=null)bmp.Dispose();
				bmp=null;
			}
			/// <summary>
			/// Disposes the bitmap if the item is collected without Clear having run first.
			/// </summary>
			~ImageItem()
			{
				Dispose();
			}
		}
		//=====================================
		private static List<Type> types=new List<Type>(){
		typeof(List<LineItem>),
		typeof(List<PolylineItem>),
		typeof(List<TriangleItem>),
		typeof(List<RectangleItem>),
		typeof(List<FilledRectangleItem>),
		typeof(List<FilledPolygonItem>),
		typeof(List<EllipseItem>),
		typeof(List<FilledEllipseItem>),
		typeof(List<TextItem>),
		typeof(List<ImageItem>),
		};
		/// <summary>
		/// Clears with reset_params true, which disposes every queued image bitmap and the bitmap
		/// field and zeroes LineScale.
		/// </summary>
		public void Dispose()
		{
			Clear(true);
		}
		/// <summary>
		/// Runs the same Clear, which takes Workspace._f147e_ from the finalizer thread.
		/// </summary>
		~PdfCanvas()
		{
			Dispose();
		}
		//=====================================
		//	LINE
		//=====================================
		public void AddLine(Pen pen,int x1,int y1,int x2,int y2,System.Drawing.Drawing2D.Matrix transform)
		{
			// Records a line. A non-null transform is cloned, so later changes to the caller's
			// matrix do not reach the stored item.
			LineItem g=new LineItem();
			g.x1=x1;
			g.y1=y1;
			g.x2=x2;
			g.y2=y2;
			g.pen=pen;
			g.color=pen.Color.ToArgb();
			if(transform!=null)
			{
				g.Transform=transform.Clone();
				// Prepending the negative _f1479_ shifts each line point before the caller's
				// transform: with _f1479_ (5,3), point (10,10) becomes (5,7) and only then goes
				// through the matrix. A zero offset skips the step.
				if(Workspace._f1479_.X!=0 || Workspace._f1479_.Y!=0)
					g.Transform.Translate(-Workspace._f1479_.X,-Workspace._f1479_.Y,MatrixOrder.Prepend);
			}
		
			List<LineItem> li;
			// Get-or-create: the first line creates the List<LineItem> under its Type key, and
			// later calls append to it. Every Add method repeats this pattern for its own list
			// type.
			if(items.ContainsKey(typeof(List<LineItem>)))
			{
				li=(List<LineItem>)items[typeof(List<LineItem>)];
			}
			else
				items.Add(typeof(List<LineItem>),li=new List<LineItem>() {});
			
			li.Add(g);
		}
		/// <summary>
		/// Works like the transform overload without a matrix. Casting the doubles truncates toward
		/// zero, so 2.9 becomes 2 and -2.9 becomes -2.
		/// </summary>
		public void AddLine(Pen pen,double x1,double y1,double x2,double y2)
		{
			LineItem g=new LineItem();
			g.x1=(int)x1;
			g.y1=(int)y1;
			g.x2=(int)x2;
			g.y2=(int)y2;
			g.pen=pen;
			g.color=pen.Color.ToArgb();
	
			List<LineItem> li;
			if(items.ContainsKey(typeof(List<LineItem>)))
			{
				li=(List<LineItem>)items[typeof(List<LineItem>)];
			}
			else
				items.Add(typeof(List<LineItem>),li=new List<LineItem>() {});
			
			li.Add(g);
		}
		public void AddLine(Pen pen,Point p1,Point p2)
		{
			LineItem g=new LineItem();
			g.x1=p1.X;
			g.y1=p1.Y;
			g.x2=p2.X;
			g.y2=p2.Y;
			g.pen=pen;
			g.color=pen.Color.ToArgb();
	
			List<LineItem> li;
			if(items.ContainsKey(typeof(List<LineItem>)))
			{
				li=(List<LineItem>)items[typeof(List<LineItem>)];
			}
			else
				items.Add(typeof(List<LineItem>),li=new List<LineItem>() {});
			
			li.Add(g);
		}
		/// <summary>
		/// PointF coordinates are truncated the same way as in the double overload.
		/// </summary>
		public void AddLine(Pen pen,PointF p1,PointF p2)
		{
			LineItem g=new LineItem();
			g.x1=(int)p1.X;
			g.y1=(int)p1.Y;
			g.x2=(int)p2.X;
			g.y2=(int)p2.Y;
			g.pen=pen;
			g.color=pen.Color.ToArgb();
	
			List<LineItem> li;
			if(items.ContainsKey(typeof(List<LineItem>)))
			{
				li=(List<LineItem>)items[typeof(List<LineItem>)];
			}
			else
				items.Add(typeof(List<LineItem>),li=new List<LineItem>() {});
			
			li.Add(g);
		}

	

		//=====================================
		//	POLYLINE
		//=====================================
		public void AddPolyline(Pen pen,double[] x,double[] y)
		{
			// y must hold at least x.Length values. Each pair is truncated to int and copied into
			// a new array.
			PolylineItem g=new PolylineItem();
			int n=x.Length;
			g.points=new Point[n];
			for(int i=0;i<n;i++)
				g.points[i]=new Point((int)x[i],(int)y[i]);
			g.pen=pen;
			g.color=pen.Color.ToArgb();
	
			List<PolylineItem> li;
			if(items.ContainsKey(typeof(List<PolylineItem>)))
			{
				li=(List<PolylineItem>)items[typeof(List<PolylineItem>)];
			}
			else
				items.Add(typeof(List<PolylineItem>),li=new List<PolylineItem>() {});
			
			li.Add(g);
		}
		public void AddPolyline(Pen pen,PointF[] points)
		{
			PolylineItem g=new PolylineItem();
			int n=points.Length;
			g.points=new Point[n];
			for(int i=0;i<n;i++)
				g.points[i]=new Point((int)points[i].X,(int)points[i].Y);
			g.pen=pen;
			g.color=pen.Color.ToArgb();
	
			List<PolylineItem> li;
			if(items.ContainsKey(typeof(List<PolylineItem>)))
			{
				li=(List<PolylineItem>)items[typeof(List<PolylineItem>)];
			}
			else
				items.Add(typeof(List<PolylineItem>),li=new List<PolylineItem>() {});
			
			li.Add(g);
		}
		public void AddPolyline(Pen pen,Point[] points)
		{
			PolylineItem g=new PolylineItem();
			// Stores the caller's array itself, so later edits to that array change what Draw
			// renders.
			g.points=points;
			g.pen=pen;
			g.color=pen.Color.ToArgb();
	
			List<PolylineItem> li;
			if(items.ContainsKey(typeof(List<PolylineItem>)))
			{
				li=(List<PolylineItem>)items[typeof(List<PolylineItem>)];
			}
			else
				items.Add(typeof(List<PolylineItem>),li=new List<PolylineItem>() {});
			
			li.Add(g);
		}
		/// <summary>
		/// Records the outline as a polyline with the first vertex repeated at the end; an empty
		/// array throws on points[0]. The triangle (0,0),(4,0),(0,3) is stored as four points
		/// ending at (0,0).
		/// </summary>
		public void AddPolygon(Pen pen,Point[] points)
		{
			PolylineItem g=new PolylineItem();
			int n=points.Length;
			g.points=new Point[n+1];
			for(int i=0;i<n;i++)
				g.points[i]=new Point(points[i].X,points[i].Y);
			g.points[n]=new Point(points[0].X,points[0].Y);
			g.pen=pen;
			g.color=pen.Color.ToArgb();
	
			List<PolylineItem> li;
			if(items.ContainsKey(typeof(List<PolylineItem>)))
			{
				li=(List<PolylineItem>)items[typeof(List<PolylineItem>)];
			}
			else
				items.Add(typeof(List<PolylineItem>),li=new List<PolylineItem>() {});
			
			li.Add(g);
		}

		//=====================================
		//	POLYGON
		//=====================================
		public void AddFilledTriangle(System.Drawing.SolidBrush brush,int x1,int y1,int x2,int y2,int x3,int y3)
		{
			// Three explicit vertices filled with one brush; AddFilledPolygon routes three-vertex
			// input here.
			TriangleItem g=new TriangleItem();
			g.x1=x1;
			g.y1=y1;
			g.x2=x2;
			g.y2=y2;
			g.X3=x3;
			g.Y3=y3;
			g.Brush=brush;
			g.color=brush.Color.ToArgb();

			List<TriangleItem> li;
			if(items.ContainsKey(typeof(List<TriangleItem>)))
			{
				li=(List<TriangleItem>)items[typeof(List<TriangleItem>)];
			}
			else
				items.Add(typeof(List<TriangleItem>),li=new List<TriangleItem>() {});
			li.Add(g);
		}

		//=====================================
		//	RECTANGLE
		//=====================================
		public void AddRectangle(Pen pen,int x1,int y1,int x2,int y2)
		{
			// Corners are stored as given, without ordering x2,y2 against x1,y1. Draw rebuilds
			// width and height as x2-x1 and y2-y1.
			RectangleItem g=new RectangleItem();
			g.x1=x1;
			g.y1=y1;
			g.x2=x2;
			g.y2=y2;
			g.pen=pen;
			g.color=pen.Color.ToArgb();

			List<RectangleItem> li;
			if(items.ContainsKey(typeof(List<RectangleItem>)))
			{
				li=(List<RectangleItem>)items[typeof(List<RectangleItem>)];
			}
			else
				items.Add(typeof(List<RectangleItem>),li=new List<RectangleItem>() {});
			
			li.Add(g);
		}
		public void AddRectangle(Pen pen,System.Drawing.Rectangle rect)
		{
			RectangleItem g=new RectangleItem();
			g.x1=rect.X;
			g.y1=rect.Y;
			// Stores the opposite corner: Rectangle(10,20,30,40) gives x2=40 and y2=60.
			g.x2=rect.X+rect.Width;
			g.y2=rect.Y+rect.Height;
			g.pen=pen;
			g.color=pen.Color.ToArgb();

			List<RectangleItem> li;
			if(items.ContainsKey(typeof(List<RectangleItem>)))
			{
				li=(List<RectangleItem>)items[typeof(List<RectangleItem>)];
			}
			else
				items.Add(typeof(List<RectangleItem>),li=new List<RectangleItem>() {});
			
			li.Add(g);
		}
		public void AddRectangle(Pen pen,Bounds rect)
		{
			RectangleItem g=new RectangleItem();
			// The far corner is truncated after the addition, so X=1.5 and Width=2.6 give x1=1 and
			// x2=4.
			g.x1=(int)rect.X;
			g.y1=(int)rect.Y;
			g.x2=(int)(rect.X+rect.Width);
			g.y2=(int)(rect.Y+rect.Height);
			g.pen=pen;
			g.color=pen.Color.ToArgb();

			List<RectangleItem> li;
			if(items.ContainsKey(typeof(List<RectangleItem>)))
			{
				li=(List<RectangleItem>)items[typeof(List<RectangleItem>)];
			}
			else
				items.Add(typeof(List<RectangleItem>),li=new List<RectangleItem>() {});
			
			li.Add(g);
		}
		//=====================================
		//	RECTANGLE	FILLED
		//=====================================
		public void AddFilledRectangle(System.Drawing.SolidBrush brush,System.Drawing.Rectangle rect)
		{
			FilledRectangleItem g=new FilledRectangleItem();
			g.x1=rect.X;
			g.y1=rect.Y;
			g.x2=rect.X+rect.Width;
			g.y2=rect.Y+rect.Height;
			g.Brush=brush;
			g.color=brush.Color.ToArgb();
			// With a null transform, Draw adds the offset straight to the coordinates.
			g.Transform=null;

			List<FilledRectangleItem> li;
			if(items.ContainsKey(typeof(List<FilledRectangleItem>)))
			{
				li=(List<FilledRectangleItem>)items[typeof(List<FilledRectangleItem>)];
			}
			else
				items.Add(typeof(List<FilledRectangleItem>),li=new List<FilledRectangleItem>() {});
			
			li.Add(g);
		}
		//=====================================
		//	RECTANGLE	FILLED WITH TRANSFORM
		//=====================================
		public void AddFilledRectangle(System.Drawing.SolidBrush brush,int x1,int y1,int x2,int y2,System.Drawing.Drawing2D.Matrix transform)
		{
			FilledRectangleItem g=new FilledRectangleItem();
			g.x1=x1;
			g.y1=y1;
			g.x2=x2;
			g.y2=y2;
			g.Brush=brush;
			g.color=brush.Color.ToArgb();
			
			// Same cloning and -_f1479_ prepend as the transformed AddLine. With a null transform
			// the struct keeps its default null.
			if(transform!=null)
			{
				g.Transform=transform.Clone();
				if(Workspace._f1479_.X!=0 || Workspace._f1479_.Y!=0)
					g.Transform.Translate(-Workspace._f1479_.X,-Workspace._f1479_.Y,MatrixOrder.Prepend);
			}

			List<FilledRectangleItem> li;
			if(items.ContainsKey(typeof(List<FilledRectangleItem>)))
			{
				li=(List<FilledRectangleItem>)items[typeof(List<FilledRectangleItem>)];
			}
			else
				items.Add(typeof(List<FilledRectangleItem>),li=new List<FilledRectangleItem>() {});
			
			li.Add(g);
		}
		public void AddFilledRectangle(System.Drawing.SolidBrush brush,System.Drawing.Rectangle rect,System.Drawing.Drawing2D.Matrix transform)
		{
			// Right and Bottom equal X+Width and Y+Height, which matches the corner form of the
			// other overload.
			AddFilledRectangle(brush,rect.Left,rect.Top,rect.Right,rect.Bottom,transform);
		}
		
		//=====================================
		//	POLYGON FILL
		//=====================================
		public void AddFilledPolygon(System.Drawing.SolidBrush brush,double[] x,double[] y)
		{
			// Three vertices, or four whose last repeats the first, are stored as a triangle:
			// {(0,0),(4,0),(0,3),(0,0)} goes to AddFilledTriangle with the first three. Any other
			// count, including fewer than three, falls through to the general polygon.
			if(
				x.Length==3 || 
				(x.Length==4 && x[0]==x[3] && y[0]==y[3])
				)
			{
				AddFilledTriangle(brush,(int)x[0],(int)y[0],(int)x[1],(int)y[1],(int)x[2],(int)y[2]);
				return;
			}
			
			// Other counts copy every vertex, truncated to int, into a new array.
			FilledPolygonItem g=new FilledPolygonItem();
			int n=x.Length;
			g.points=new Point[n];
			for(int i=0;i<n;i++)
				g.points[i]=new Point((int)x[i],(int)y[i]);
			g.Brush=brush;
			g.color=brush.Color.ToArgb();

			List<FilledPolygonItem> li;
			if(items.ContainsKey(typeof(List<FilledPolygonItem>)))
			{
				li=(List<FilledPolygonItem>)items[typeof(List<FilledPolygonItem>)];
			}
			else
				items.Add(typeof(List<FilledPolygonItem>),li=new List<FilledPolygonItem>() {});
			
			li.Add(g);
		}
		public void AddFilledPolygon(System.Drawing.SolidBrush brush,System.Drawing.PointF[] points)
		{
			if(
				points.Length==3 || 
				(points.Length==4 && points[0].X==points[3].X && points[0].Y==points[3].Y)
				)
			{
				AddFilledTriangle(brush,(int)points[0].X,(int)points[0].Y,(int)points[1].X,(int)points[1].Y,(int)points[2].X,(int)points[2].Y);
				return;
			}

			FilledPolygonItem g=new FilledPolygonItem();
			int n=points.Length;
			g.points=new Point[n];
			for(int i=0;i<n;i++)
				g.points[i]=new Point((int)points[i].X,(int)points[i].Y);
			g.Brush=brush;
			g.color=brush.Color.ToArgb();
			
			List<FilledPolygonItem> li;
			if(items.ContainsKey(typeof(List<FilledPolygonItem>)))
			{
				li=(List<FilledPolygonItem>)items[typeof(List<FilledPolygonItem>)];
			}
			else
				items.Add(typeof(List<FilledPolygonItem>),li=new List<FilledPolygonItem>() {});
			
			li.Add(g);
		}
		public void AddFilledPolygon(System.Drawing.SolidBrush brush,Point[] points)
		{
			if(
				points.Length==3 || 
				(points.Length==4 && points[0].X==points[3].X && points[0].Y==points[3].Y)
				)
			{
				AddFilledTriangle(brush,points[0].X,points[0].Y,points[1].X,points[1].Y,points[2].X,points[2].Y);
				return;
			}

			FilledPolygonItem g=new FilledPolygonItem();
			// Keeps the caller's array rather than a copy.
			g.points=points;
			g.Brush=brush;
			g.color=brush.Color.ToArgb();

			List<FilledPolygonItem> li;
			if(items.ContainsKey(typeof(List<FilledPolygonItem>)))
			{
				li=(List<FilledPolygonItem>)items[typeof(List<FilledPolygonItem>)];
			}
			else
				items.Add(typeof(List<FilledPolygonItem>),li=new List<FilledPolygonItem>() {});
			
			li.Add(g);
		}
		//=====================================
		//	ELLIPSE
		//=====================================
		public void AddEllipse(Pen pen,int x,int y,int w,int h)
		{
			EllipseItem g=new EllipseItem();
			g.x=x;
			g.y=y;
			g.w=w;
			g.h=h;
			g.pen=pen;
			g.color=pen.Color.ToArgb();

			// When Workspace._f1474_ is set, the ellipse is also stored as a closed point list; x,
			// y, w and h are kept either way.
			if(Workspace._f1474_)
			{
				// w/2 is integer division done before widening to double, so w=201 gives a=100 and
				// xc=x+100.
				double a=w/2;
				double b=h/2;
				double xc=x+a;
				double yc=y+b;
				// The point count grows with the larger semi-axis and with _f1481_, with a floor
				// of 16. For example, a=100 and _f1481_=1 give 10, which is raised to 16, so the
				// angle step is 2π/16.
				int m=(int)((Workspace._f1481_)*Math.Max(a,b)/10);
				if(m<16)
					m=16;

				double ee=2*Math.PI/m;
				Point[] p=new Point[m+1];
				double e=0;
				for(int i=0;i<m;i++)
				{
					p[i].X=(int)(xc+a*Math.Cos(e));
					p[i].Y=(int)(yc+b*Math.Sin(e));
					e=e+ee;
				}
				// Copying p[0] into p[m] makes the ring end where it starts.
				p[m]=p[0];
				
				g.points=p;
			}

			List<EllipseItem> li;
			if(items.ContainsKey(typeof(List<EllipseItem>)))
			{
				li=(List<EllipseItem>)items[typeof(List<EllipseItem>)];
			}
			else
				items.Add(typeof(List<EllipseItem>),li=new List<EllipseItem>() {});
			
			li.Add(g);
		}

		//=====================================
		//	FILLED ELLIPSE
		//=====================================
		public void AddFilledEllipse(System.Drawing.SolidBrush brush,int x,int y,int w,int h)
		{
			FilledEllipseItem g=new FilledEllipseItem();
			g.x=x;
			g.y=y;
			g.w=w;
			g.h=h;
			g.Brush=brush;
			g.color=brush.Color.ToArgb();

			if(Workspace._f1474_)
			{
				// Same polygon approximation as AddEllipse, with the same integer halving and
				// 16-point minimum.
				double a=w/2;
				double b=h/2;
				double xc=x+a;
				double yc=y+b;
				int m=(int)((Workspace._f1481_)*Math.Max(a,b)/10);
				if(m<16)
					m=16;

				double ee=2*Math.PI/m;
				Point[] p=new Point[m+1];
				double e=0;
				for(int i=0;i<m;i++)
				{
					p[i].X=(int)(xc+a*Math.Cos(e));
					p[i].Y=(int)(yc+b*Math.Sin(e));
					e=e+ee;
				}
				p[m]=p[0];
				
				g.points=p;
			}

			List<FilledEllipseItem> li;
			if(items.ContainsKey(typeof(List<FilledEllipseItem>)))
			{
				li=(List<FilledEllipseItem>)items[typeof(List<FilledEllipseItem>)];
			}
			else
				items.Add(typeof(List<FilledEllipseItem>),li=new List<FilledEllipseItem>() {});
			
			li.Add(g);
		}
		//=====================================
		//	TEXT
		//=====================================
		public void AddText(string str,Font font,SolidBrush brush,double x,double y,StringFormat format,Matrix transform)
		{
			TextItem g=new TextItem();
			g.str=str;
			// The point is stored shifted by +_f1479_ while the transform below is shifted by
			// -_f1479_, so the two cancel wherever the stored matrix maps the stored point. With
			// x=10 and _f1479_.X=5, x is stored as 15 and mapped back to 10 before the caller's
			// transform.
			g.x=((int)x)+Workspace._f1479_.X;
			g.y=((int)y)+Workspace._f1479_.Y;
			g.font=font;
			g.Brush=brush;
			g.Format=format;
			g.color=brush.Color.ToArgb();
			
			// transform must not be null, because Clone is called on it unconditionally. Both Draw
			// passes rely on every TextItem having a matrix.
			g.Transform=transform.Clone();
			if(Workspace._f1479_.X!=0 || Workspace._f1479_.Y!=0)
				g.Transform.Translate(-Workspace._f1479_.X,-Workspace._f1479_.Y,MatrixOrder.Prepend);

			List<TextItem> li;
			if(items.ContainsKey(typeof(List<TextItem>)))
			{
				li=(List<TextItem>)items[typeof(List<TextItem>)];
			}
			else
				items.Add(typeof(List<TextItem>),li=new List<TextItem>() {});
			
			li.Add(g);
		}
		//==========================
		//	IMAGE
		//==========================
		public void AddImage(Bitmap bmp,double x,double y)
		{
			ImageItem g=new ImageItem();
			// Ownership of the bitmap passes to this canvas: Clear disposes it, so the caller must
			// not dispose or reuse it once Clear has run.
			g.bmp=bmp;
			g.x=((int)x);
			g.y=((int)y);
			// The GDI pass of Draw uses the natural-size DrawImage when MathUtil._f1b02_ holds for
			// both w and h.
			g.w=0;
			g.h=0;
			
			List<ImageItem> li;
			if(items.ContainsKey(typeof(List<ImageItem>)))
			{
				li=(List<ImageItem>)items[typeof(List<ImageItem>)];
			}
			else
				items.Add(typeof(List<ImageItem>),li=new List<ImageItem>() {});
			
			li.Add(g);
		}

		public void AddImage(Bitmap bmp,double x,double y,double w,double h)
		{
			ImageItem g=new ImageItem();
			g.bmp=bmp;
			g.x=((int)x);
			g.y=((int)y);
			g.w=((int)w);
			g.h=((int)h);

			List<ImageItem> li;
			if(items.ContainsKey(typeof(List<ImageItem>)))
			{
				li=(List<ImageItem>)items[typeof(List<ImageItem>)];
			}
			else
				items.Add(typeof(List<ImageItem>),li=new List<ImageItem>() {});
			
			li.Add(g);
		}

		//==================================
		public void Clear(bool reset_params)
		{
			// Uses the same lock as Draw, so a replay never sees its lists emptied halfway. The
			// Add methods take no lock.
			lock(Workspace._f147e_)
			{
				// Only the contents are removed; the lists and their keys stay for reuse.
				foreach(object o in items.Values)
				{
					if(o is List<LineItem>)
					{
						((List<LineItem>)o).Clear();
					}
					else if(o is List<TriangleItem>)
					{
						((List<TriangleItem>)o).Clear();
					}
					else if(o is List<ImageItem>)
					{
						// Images are disposed before the list is emptied because each ImageItem
						// owns its bitmap.
						List<ImageItem> l=(List<ImageItem>)o;
						foreach(ImageItem p in l)
							p.Dispose();
						l.Clear();
					}
					else if(o is List<PolylineItem>)
					{
						((List<PolylineItem>)o).Clear();
					}
					else if(o is List<RectangleItem>)
					{
						((List<RectangleItem>)o).Clear();
					}
					else if(o is List<FilledRectangleItem>)
					{
						((List<FilledRectangleItem>)o).Clear();
					}
					else if(o is List<FilledPolygonItem>)
					{
						((List<FilledPolygonItem>)o).Clear();
					}
					else if(o is List<EllipseItem>)
					{
						((List<EllipseItem>)o).Clear();
					}
					else if(o is List<FilledEllipseItem>)
					{
						((List<FilledEllipseItem>)o).Clear();
					}
					else if(o is List<TextItem>)
					{
						((List<TextItem>)o).Clear();
					}
				}

				if(bitmap!=null)
				{
					bitmap.Dispose();
					bitmap=null;
				}

				// reset_params only zeroes LineScale; the other scale and skew fields keep their
				// values.
				if(reset_params)
				{
					LineScale=0;
				}
			}
		}
		//============================
		//	Device	Context
		//============================
		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern void FTPDFresetGraphicsState(IntPtr pdf);

		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern int FTPDFreverseTransformationMatrix(double[,] M,out double x,out double y,out double a,out double xs,out double ys);

		/// <summary>
		/// Receives the 3x3 row-vector matrix that Draw builds from a GDI+ Matrix.
		/// </summary>
		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern int FTPDFsetTransformationMatrix(IntPtr pdf,double[,] M);

		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern int FTPDFsetLineWidth(IntPtr pdf,double width);
		/// <summary>
		/// Takes a dash string such as "[5.76 1.92] 0"; Draw passes "[] 0" after each stroked item
		/// to return to solid.
		/// </summary>
		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern int FTPDFsetLineDash(IntPtr pdf, [MarshalAs(UnmanagedType.LPStr)]string dashString);
		/// <summary>
		/// Colour channels are passed as fractions 0..1 of the 0..255 ARGB values.
		/// </summary>
		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern int FTPDFsetColorStroke(IntPtr pdf,double r,double g,double b,double a);
		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern int FTPDFsetColorFill(IntPtr pdf,double r,double g,double b,double a);
		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern int FTPDFuseFont(IntPtr pdf,[MarshalAs(UnmanagedType.LPWStr)]string tmpDir,
			[MarshalAs(UnmanagedType.LPWStr)]string fontName,double fontsize,int bold,int italic,
			int underline,int strikeout);

		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern int FTPDFplayMetaFile(IntPtr pdf,[MarshalAs(UnmanagedType.LPWStr)]string filename,double x,double y,double scaleX,double scaleY);

		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern int FTPDFplayMetaFileFromHandle(IntPtr pdf,uint metafileHandle,double x,double y,double scaleX,double scaleY);

		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern int FTPDFdrawLine(IntPtr pdf,double x1,double y1,double x2,double y2);
		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern int FTPDFdrawPolyline(IntPtr pdf,double[] points,int numOfPoints);
		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern int FTPDFdrawPolygon(IntPtr pdf,double[] points,int numOfPoints);
		/// <summary>
		/// handle is a GDI HBITMAP created by Bitmap.GetHbitmap; the caller deletes it after the
		/// call.
		/// </summary>
		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern int FTPDFdrawImage(IntPtr pdf,IntPtr handle, double x,double y,double width,double height);
		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern int FTPDFDrawEllipse(IntPtr pdf, double left, double top, double right, double bottom);

		/// <summary>
		/// valign and halign use 0 for near, 1 for center and 2 for far, as Draw maps them from
		/// StringFormat.
		/// </summary>
		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		static extern void FTPDFwriteText(IntPtr pdf, double x, double y, [MarshalAs(UnmanagedType.LPWStr)] string text, int valign, int halign);

		/// <summary>
		/// Releases the HBITMAP that GetHbitmap creates in the PDF image pass.
		/// </summary>
		[DllImport("gdi32.dll")]
		static extern bool DeleteObject(IntPtr hObject);

		// Opening and closing the document that Workspace.PDF holds while a drawing is exported:
		// the page is width x height points, one drawing unit per point; closing writes the file.
		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr FTPDFcreate([MarshalAs(UnmanagedType.LPWStr)] string filename, double width, double height);
		[DllImport("pdf.dll",CallingConvention=CallingConvention.Cdecl)]
		public static extern int FTPDFclose(IntPtr pdf);

		/// <summary>
		/// Sets a PDF dash pattern only for a pen with DashStyle.Custom and returns the native
		/// result. Any other pen, or an exception while building the string, returns 0 and leaves
		/// the dash as it was.
		/// </summary>
		int ApplyDashPattern(IntPtr pdf,Pen pen)
		{
			if(pen!=null && pen.DashStyle==System.Drawing.Drawing2D.DashStyle.Custom)
			{
				try
				{
					double w=pen.Width;

					// Dash entries scale with the pen width, so widths under 1 are raised to 1: a
					// 0.5-wide pen dashes as if it were 1 wide.
					if(w<1)w=1;

					string s="[";
					foreach(float dbl in pen.DashPattern)
					{
						float dbl1=(float)dbl;
						// Each entry is dash*width/LineScale*0.96, rounded to two places and
						// formatted with Workspace._f40_. For example, pattern {3,1}, width 2 and
						// LineScale 1 give 5.76 and 1.92.
						s=s+Math.Round(dbl1*w/LineScale*0.96,2).ToString(Workspace._f40_)+ " ";
					}
			
					s=s.TrimEnd(new char[]{' '});
					// Drops the trailing space and appends phase 0, giving "[5.76 1.92] 0".
					s=s+"] 0";
			
					return FTPDFsetLineDash(pdf,s);

				}
				catch{}
			}
			return 0;
		}
		//===============
		public static SizeF MeasureDisplayStringWidth(Graphics graphics,
			string text, Font font)
		{
			// Measures the whole string as one character range inside a 1000 by 1000 layout box.
			// It returns the bounds' right edge and height, so any offset from the box origin is
			// counted in the width.
			try{
				StringFormat format =new StringFormat();
				RectangleF rect=new RectangleF(0,0,1000,1000);
				CharacterRange[] ranges ={
											 new CharacterRange(0, text.Length)
										 };
				Region[] regions = new Region[1];

				format.SetMeasurableCharacterRanges(ranges);

				regions = graphics.MeasureCharacterRanges
					(text, font, rect, format);
				rect = regions[0].GetBounds(graphics);

				SizeF w=new SizeF(rect.Right + 0, rect.Height + 0);

				return w;
			}
			catch
			{
			}

			// Any exception during measurement yields a zero size.
			return new SizeF(0,0);
		}
		/// <summary>
		/// Replays the queued items under Workspace._f147e_, with x,y being where the reference
		/// point should land. The catch swallows any exception, so a failing item ends the pass
		/// there with no error reported.
		/// </summary>
		public void Draw(Graphics g,int x,int y)
		{
			lock(Workspace._f147e_)
			{
				try{

					// A nonzero PDF handle selects the PDF pass. That pass ignores bitmap and
					// _f1474_, uses g only for its DPI and for text measuring, and returns when
					// done.
					if(Workspace.PDF.ToInt32()!=0)
					{
						IntPtr pdf=Workspace.PDF;

						// This offset is added to every untransformed coordinate; transformed
						// items get it appended to their matrix instead.
						int xx=x-reference_x;
						int yy=y-reference_y;


						// The PDF order is fills first (polygons, rectangles, triangles,
						// ellipses), then outlines, lines, polylines, text and images, so strokes
						// and text are written after the fills.
						if(items.ContainsKey(typeof(List<FilledPolygonItem>)))
						{
							List<FilledPolygonItem> li=(List<FilledPolygonItem>)items[typeof(List<FilledPolygonItem>)];
							foreach(FilledPolygonItem ss in li)
							{
								Color e=Color.FromArgb(ss.color);

								// Stroke and fill both take the captured ARGB, each channel
								// divided by 255, so A=128 becomes about 0.502.
								FTPDFsetColorStroke(pdf,e.R/255.0,e.G/255.0,e.B/255.0,e.A/255.0);
								FTPDFsetColorFill(pdf,e.R/255.0,e.G/255.0,e.B/255.0,e.A/255.0);

								// Points are flattened to x0,y0,x1,y1,...; n counts vertices, not
								// doubles.
								int n=ss.points.Length;
								double[] points=new double[n*2];

								for(int i=0;i<n;i++)
								{
									points[2*i]=xx+ss.points[i].X;
									points[2*i+1]=yy+ss.points[i].Y;
								}
								FTPDFdrawPolygon(pdf,points,n);
								// Resetting after each item keeps its colour, width, dash and
								// matrix from reaching the next one.
								FTPDFresetGraphicsState(pdf);
							}
						}
						if(items.ContainsKey(typeof(List<FilledRectangleItem>)))
						{
							List<FilledRectangleItem> li=(List<FilledRectangleItem>)items[typeof(List<FilledRectangleItem>)];
							foreach(FilledRectangleItem r in li)
							{
								System.Drawing.Drawing2D.Matrix m=null;
								if(r.Transform!=null)
								{
									// Cloning leaves the stored matrix untouched for the next
									// Draw. The offset is appended so it applies after the item's
									// own transform.
									m=r.Transform.Clone();
									m.Translate(xx,yy,MatrixOrder.Append);


									FTPDFresetGraphicsState(pdf);
				
									// GDI+ Elements are m11,m12,m21,m22,dx,dy, and they fill a
									// row-vector 3x3 with the translation in the last row.
									// Matrix(1,0,0,1,5,7) becomes rows [1 0 0], [0 1 0], [5 7 1].
									double[,] M=new double[3,3];

									M[0,0]=m.Elements[0];
									M[0,1]=m.Elements[1];
									M[0,2]=0;
				
									M[1,0]=m.Elements[2];
									M[1,1]=m.Elements[3];
									M[1,2]=0;
				
									M[2,0]=m.Elements[4];
									M[2,1]=m.Elements[5];
									M[2,2]=1;
				
		
									FTPDFsetTransformationMatrix(pdf,M);
								}

								Color e=Color.FromArgb(r.color);

								FTPDFsetColorFill(pdf,e.R/255.0,e.G/255.0,e.B/255.0,e.A/255.0);


								// With a matrix the offset is already inside it, so the raw
								// corners are used; without one the offset is added here.
								int ox=m==null?xx:0,oy=m==null?yy:0;
								double[] points={ox+r.x1,oy+r.y1,
													ox+r.x2,oy+r.y1,
													ox+r.x2,oy+r.y2,
													ox+r.x1,oy+r.y2};
								FTPDFdrawPolygon(pdf,points,4);
								FTPDFresetGraphicsState(pdf);
							}
						}
						//-----------------------------
						if(items.ContainsKey(typeof(List<TriangleItem>)))
						{
							List<TriangleItem> li=(List<TriangleItem>)items[typeof(List<TriangleItem>)];
							foreach(TriangleItem r in li)
							{
								Color e=Color.FromArgb(r.color);

								FTPDFsetColorFill(pdf,e.R/255.0,e.G/255.0,e.B/255.0,e.A/255.0);

                                // Triangles are only filled; no stroke colour is set for them.
                                double[] points={xx+r.x1,yy+r.y1,
													xx+r.x2,yy+r.y2,
													xx+r.X3,yy+r.Y3};
								FTPDFdrawPolygon(pdf,points,3);
								FTPDFresetGraphicsState(pdf);
							}
						}
						//-----------------------------
						if(items.ContainsKey(typeof(List<FilledEllipseItem>)))
						{
							List<FilledEllipseItem> li=(List<FilledEllipseItem>)items[typeof(List<FilledEllipseItem>)];
							foreach(FilledEllipseItem r in li)
							{
								Color e=Color.FromArgb(r.color);

								FTPDFsetColorFill(pdf,e.R/255.0,e.G/255.0,e.B/255.0,e.A/255.0);

								// Bounds are passed as left, top, right, bottom: x=10, w=30 and
								// xx=5 give left 15 and right 45.
								FTPDFDrawEllipse(pdf,xx+r.x,yy+r.y,xx+r.x+r.w,yy+r.y+r.h);
								FTPDFresetGraphicsState(pdf);
							}
						}
						if(items.ContainsKey(typeof(List<RectangleItem>)))
						{
							List<RectangleItem> li=(List<RectangleItem>)items[typeof(List<RectangleItem>)];
							foreach(RectangleItem r in li)
							{
								// Stroked items read the pen's colour at draw time, not the ARGB
								// captured when they were added.
								Color e=r.pen.Color;

								FTPDFsetColorStroke(pdf,e.R/255.0,e.G/255.0,e.B/255.0,e.A/255.0);

								FTPDFsetLineWidth(pdf,r.pen.Width);
								ApplyDashPattern(pdf,r.pen);

								// Five points, the last repeating the first, draw the closed
								// outline as a polyline.
								double[] points={xx+r.x1,yy+r.y1,
													xx+r.x2,yy+r.y1,
													xx+r.x2,yy+r.y2,
													xx+r.x1,yy+r.y2,
													xx+r.x1,yy+r.y1};
								FTPDFdrawPolyline(pdf,points,5);
								// Restores a solid dash so a custom pattern set above does not
								// carry over.
								FTPDFsetLineDash(pdf,"[] 0");
								FTPDFresetGraphicsState(pdf);
							}
						}
						if(items.ContainsKey(typeof(List<EllipseItem>)))
						{
							List<EllipseItem> li=(List<EllipseItem>)items[typeof(List<EllipseItem>)];
							foreach(EllipseItem r in li)
							{
								Color e=r.pen.Color;

								FTPDFsetColorStroke(pdf,e.R/255.0,e.G/255.0,e.B/255.0,e.A/255.0);

								FTPDFsetLineWidth(pdf,r.pen.Width);
								ApplyDashPattern(pdf,r.pen);
								FTPDFDrawEllipse(pdf,xx+r.x,yy+r.y,xx+r.x+r.w,yy+r.y+r.h);
								FTPDFsetLineDash(pdf,"[] 0");
								FTPDFresetGraphicsState(pdf);
							}
						}
						//-----------------------------
						if(items.ContainsKey(typeof(List<LineItem>)))
						{
							List<LineItem> li=(List<LineItem>)items[typeof(List<LineItem>)];
							foreach(LineItem r in li)
							{
								System.Drawing.Drawing2D.Matrix m=null;
								// Same matrix conversion and offset handling as the filled
								// rectangles above.
								if(r.Transform!=null)
								{
									m=r.Transform.Clone();
									m.Translate(xx,yy,MatrixOrder.Append);


									FTPDFresetGraphicsState(pdf);
				
									double[,] M=new double[3,3];

									M[0,0]=m.Elements[0];
									M[0,1]=m.Elements[1];
									M[0,2]=0;
				
									M[1,0]=m.Elements[2];
									M[1,1]=m.Elements[3];
									M[1,2]=0;
				
									M[2,0]=m.Elements[4];
									M[2,1]=m.Elements[5];
									M[2,2]=1;
				
		
									FTPDFsetTransformationMatrix(pdf,M);
								}

								Color e=r.pen.Color;

								FTPDFsetColorStroke(pdf,e.R/255.0,e.G/255.0,e.B/255.0,e.A/255.0);

								FTPDFsetLineWidth(pdf,r.pen.Width);
								ApplyDashPattern(pdf,r.pen);

								// A transformed line is drawn from its raw endpoints because the
								// matrix already carries xx,yy.
								int ox=m==null?xx:0,oy=m==null?yy:0;
								FTPDFdrawLine(pdf,ox+r.x1,oy+r.y1,
									ox+r.x2,oy+r.y2);
								FTPDFsetLineDash(pdf,"[] 0");
								FTPDFresetGraphicsState(pdf);
							}
						}
						//-----------------------------
						if(items.ContainsKey(typeof(List<PolylineItem>)))
						{
							List<PolylineItem> li=(List<PolylineItem>)items[typeof(List<PolylineItem>)];

							foreach(PolylineItem t in li)
							{

								Color e=t.pen.Color;

								FTPDFsetColorStroke(pdf,e.R/255.0,e.G/255.0,e.B/255.0,e.A/255.0);

								FTPDFsetLineWidth(pdf,t.pen.Width);
								ApplyDashPattern(pdf,t.pen);

								// Same flattening as filled polygons; a polygon from AddPolygon
								// arrives here with its closing point included.
								int n=t.points.Length;
								double[] points=new double[n*2];

								for(int i=0;i<n;i++)
								{
									points[2*i]=xx+t.points[i].X;
									points[2*i+1]=yy+t.points[i].Y;
								}
								FTPDFdrawPolyline(pdf,points,n);

								FTPDFsetLineDash(pdf,"[] 0");
								FTPDFresetGraphicsState(pdf);
							}
						}
                        //-----------------------------
						if(items.ContainsKey(typeof(List<TextItem>)))
						{
							List<TextItem> li=(List<TextItem>)items[typeof(List<TextItem>)];

							foreach(TextItem t in li)
							{
								g.MeasureString(t.str,t.font,-1,t.Format);

								MeasureDisplayStringWidth(g,t.str,t.font);
	
								// Every TextItem has a matrix from AddText, so it is cloned
								// without a null check and the offset is appended.
								System.Drawing.Drawing2D.Matrix m=t.Transform.Clone();

								m.Translate(xx,yy,MatrixOrder.Append);

								Color e=Color.FromArgb(t.color);


                                float dx=0;
								int halign=0;

								// StringAlignment maps to the native codes Near 0, Center 1 and
								// Far 2, the same way for both directions.
								if(t.Format.Alignment == StringAlignment.Far)
								{
									halign=2;
									dx=-dx;
								}
								else if(t.Format.Alignment == StringAlignment.Center)
								{
									halign=1;
								}

								float dy=0;
								int valign=0;

								if(t.Format.LineAlignment == StringAlignment.Far)
								{
									valign=2;
									dy=-dy;
								}
								else if(t.Format.LineAlignment == StringAlignment.Center)
								{
									valign=1;
								}



								// The anchor is the stored point, which already includes the
								// +_f1479_ shift from AddText.
								PointF[] points={new PointF(t.x+dx,t.y+dy)};

								// The font size is the font's em in the units of g, the Graphics the
								// drawing was made on (one unit per PDF point), scaled by 100 and
								// divided by Workspace._f147a_. 9 points at 96 dpi and _f147a_ 100
								// give 12.
								double fontsize=(t.font.SizeInPoints*g.DpiY/72*100)/Workspace._f147a_;

								// Resetting first drops any matrix left by the previous item
								// before this item's font and matrix are set.
								FTPDFresetGraphicsState(pdf);

								// The native call receives the temp directory path, the font
								// family name, the computed size and a 1 or 0 flag for each style.
								FTPDFuseFont(pdf,Path.GetTempPath(),t.font.Name,fontsize,
									t.font.Bold==true?1:0,
									t.font.Italic==true?1:0,
									t.font.Underline==true?1:0,
									t.font.Strikeout==true?1:0);




								double[,] M=new double[3,3];

								M[0,0]=m.Elements[0];
								M[0,1]=m.Elements[1];
								M[0,2]=0;
				
								M[1,0]=m.Elements[2];
								M[1,1]=m.Elements[3];
								M[1,2]=0;
				
								M[2,0]=m.Elements[4];
								M[2,1]=m.Elements[5];
								M[2,2]=1;
				
		
								FTPDFsetTransformationMatrix(pdf,M);
								FTPDFsetColorFill(pdf,e.R/255.0,e.G/255.0,e.B/255.0,e.A/255.0);

								// The point is in the item's own coordinates; the matrix set above
								// supplies both the item transform and the offset.
								FTPDFwriteText(pdf,points[0].X,points[0].Y,t.str,valign,halign);

								FTPDFresetGraphicsState(pdf);
							}
						}

						if(items.ContainsKey(typeof(List<ImageItem>)))
						{
							List<ImageItem> li=(List<ImageItem>)items[typeof(List<ImageItem>)];

							foreach(ImageItem t in li)
							{
								// The resolution is switched to g's DPI while the handle is made
								// and restored afterwards, so the Bitmap keeps its original DPI.
								float r=t.bmp.HorizontalResolution;
								float v=t.bmp.VerticalResolution;
								t.bmp.SetResolution(g.DpiX,g.DpiY);
								IntPtr ptr=t.bmp.GetHbitmap();

								// w and h are passed as stored, including 0 from the AddImage
								// overload that takes no size.
								FTPDFdrawImage(pdf,ptr, xx+t.x,yy+t.y, t.w,t.h);
								// Mono's libgdiplus has no DeleteObject, and its handle needs none.
								try{DeleteObject(ptr);}catch(EntryPointNotFoundException){}

								t.bmp.SetResolution(r,v);
							}
						}

						return;

					}



					// Graphics pass, reached only without a PDF handle and only while bitmap is
					// null.
					if(bitmap==null)
					{
						// With _f1474_ set, only the line list is passed to the Workspace._f138_
						// callback with offsets 0,0, and only when that callback is non-null. This
						// branch draws nothing else.
						if(Workspace._f1474_)
						{
							//--------------- T Y P E S
							foreach(Type t in types)
							{
								if(items.ContainsKey(t))
								{
									if(t==typeof(List<LineItem>))
									{
										// L I N E .
										List<LineItem> li=(List<LineItem>)items[t];
										if(Workspace._f138_!=null)
											Workspace._f138_(li,0,0);
									}
								}
							}
						}
						//==================================================
						else
						{
							// When x,y differ from the reference point, every item is drawn
							// shifted by xx,yy; when they match, the stored coordinates are used
							// as they are.
							if(this.reference_x!=x ||
							this.reference_y!=y)
							{
								int xx=x-reference_x;
								int yy=y-reference_y;

								// Walking types rather than the table fixes the GDI order: lines,
								// polylines, triangles, rectangles, filled rectangles, filled
								// polygons, ellipses, filled ellipses, text, images. Unlike the
								// PDF pass, outlines come before fills here.
								foreach(Type t in types)
								{
									if(items.ContainsKey(t))
									{
										if(t==typeof(List<LineItem>))
										{
											// L I N E .
											List<LineItem> li=(List<LineItem>)items[t];
											foreach(LineItem r in li)
											{
												g.DrawLine(r.pen,xx+r.x1,yy+r.y1,xx+r.x2,yy+r.y2);
											}
										}
										else if(t==typeof(List<PolylineItem>))
										{
											// P O L Y L I N E S
											List<PolylineItem> li=(List<PolylineItem>)items[t];
											foreach(PolylineItem r in li)
											{
												// A shifted copy is built so the stored points stay
												// unchanged.
												int n=r.points.Length;
												Point[] points=new Point[n];
												for(int i=0;i<n;i++)
													points[i]=new Point(
														xx+r.points[i].X,yy+r.points[i].Y
														);
												g.DrawLines(r.pen,points);
											}
										}
										else if(t==typeof(List<TriangleItem>))
										{
											// P O L Y G O N S
											List<TriangleItem> li=(List<TriangleItem>)items[t];
											foreach(TriangleItem r in li)
											{
												g.FillPolygon(r.Brush,
													new Point[]{
																   new Point(xx+r.x1,yy+r.y1),
																   new Point(xx+r.x2,yy+r.y2),
																   new Point(xx+r.X3,yy+r.Y3)});
											}
										}
										else if(t==typeof(List<RectangleItem>))
										{
											List<RectangleItem> li=(List<RectangleItem>)items[t];
											// R E C T A N G L E.
											foreach(RectangleItem r in li)
											{
												// Width and height are rebuilt as x2-x1 and y2-y1.
												g.DrawRectangle(r.pen,
													new Rectangle(
													new Point(xx+r.x1,yy+r.y1),
													new Size(r.x2-r.x1,r.y2-r.y1)));
											}
										}
										else if(t==typeof(List<FilledRectangleItem>))
										{
											List<FilledRectangleItem> li=(List<FilledRectangleItem>)items[typeof(List<FilledRectangleItem>)];
											//==============
											// SOLIDS FIRST.
											//==============
											foreach(FilledRectangleItem r in li)
											{
												// Opaque fills are drawn first and translucent ones
												// after. A translucent rectangle therefore blends
												// over every opaque one in the list, whatever order
												// they were added in.
												if(r.Brush.Color.A==255)
													g.FillRectangle(r.Brush,
														new Rectangle(
														new Point(xx+r.x1,yy+r.y1),
														new Size(r.x2-r.x1,r.y2-r.y1)));
											}

											//===================
											// FILLED RECTANGLES.
											//===================
											foreach(FilledRectangleItem r in li)
											{
												if(r.Brush.Color.A!=255)
												{
													g.FillRectangle(r.Brush,
														new Rectangle(
														new Point(xx+r.x1,yy+r.y1),
														new Size(r.x2-r.x1,r.y2-r.y1)));
												}
											}
										}
										else if(t==typeof(List<FilledPolygonItem>))
										{
											List<FilledPolygonItem> li=(List<FilledPolygonItem>)items[typeof(List<FilledPolygonItem>)];
											// P O L Y G O N.
											
											foreach(FilledPolygonItem r in li)
											{
												int n=r.points.Length;
												Point[] points=new Point[n];
												for(int i=0;i<n;i++)
													points[i]=new Point(
														xx+r.points[i].X,yy+r.points[i].Y
														);
												g.FillPolygon(r.Brush,points);
											}
										}
										else if(t==typeof(List<EllipseItem>))
										{
											List<EllipseItem> li=(List<EllipseItem>)items[typeof(List<EllipseItem>)];
											// E L L I P S E .
											foreach(EllipseItem r in li)
											{
												// Drawn from x, y, w and h; the point list built
												// under _f1474_ is not used here.
												g.DrawEllipse(r.pen,
													xx+r.x,
													yy+r.y,
													r.w,r.h);
											}
										}
										else if(t==typeof(List<FilledEllipseItem>))
										{
											List<FilledEllipseItem> li=(List<FilledEllipseItem>)items[typeof(List<FilledEllipseItem>)];
											//=================================================
											// S O L I D   F I L L E D   E L L I P S E S   F I R S T
											//=================================================
											foreach(FilledEllipseItem r in li)
											{
												// Same opaque-then-translucent split as the filled
												// rectangles.
												if(r.Brush.Color.A==255)
												{
													g.FillEllipse(r.Brush,
														xx+r.x,yy+r.y,r.w,r.h);
												}
											}
											//=================================================
											// F I L L E D   E L L I P S E S .
											//=================================================
											foreach(FilledEllipseItem r in li)
											{
												if(r.Brush.Color.A!=255)
												{
													g.FillEllipse(r.Brush,
														xx+r.x,yy+r.y,r.w,r.h);
												}
											}
										}
										else if(t==typeof(List<TextItem>))
										{
											List<TextItem> li=(List<TextItem>)items[typeof(List<TextItem>)];
											GraphicsState gs=null;

											// The transform g already has is the base that each
											// text matrix is combined with.
											System.Drawing.Drawing2D.Matrix tm0=g.Transform;
											System.Drawing.Drawing2D.Matrix combined=tm0.Clone();

											System.Drawing.Drawing2D.Matrix prev_m=null;

											foreach(TextItem t1 in li)
											{
												System.Drawing.Drawing2D.Matrix tm=t1.Transform.Clone();

												tm.Translate(xx,yy,MatrixOrder.Append);

												if(tm!=null)
												{
													// The Graphics transform is rebuilt only when this
													// item's matrix differs element by element from the
													// previous one. A run of text sharing one matrix
													// therefore sets it up once.
													if(prev_m==null || !tm.Equals(prev_m))
													{
														prev_m=tm;

														// State is saved once, before the first change, and
														// restored after the loop, so g ends with the
														// transform it started with.
														if(gs==null)
															gs=g.Save();

														// Multiply prepends by default, so the text matrix
														// applies first and the base transform after it.
														combined=tm0.Clone();
														combined.Multiply(tm);

														g.Transform=combined;
													}
												}
												// Draws at the stored point, whose +_f1479_ shift is
												// removed by the matrix's prepended translation.
												g.DrawString(t1.str,t1.font,t1.Brush,
													t1.x,t1.y,t1.Format);
											}

											if(gs!=null)
												g.Restore(gs);
										}
										else if(t==typeof(List<ImageItem>))
										{
											List<ImageItem> li=(List<ImageItem>)items[typeof(List<ImageItem>)];

											foreach(ImageItem t1 in li)
											{
												float r=t1.bmp.HorizontalResolution;
												float v=t1.bmp.VerticalResolution;
												// Matching the image DPI to g makes the natural-size
												// DrawImage map one image pixel to one device pixel;
												// the original resolution is restored afterwards.
												t1.bmp.SetResolution(g.DpiX,g.DpiY);

												// Natural size when MathUtil._f1b02_ holds for both
												// w and h; otherwise the image is stretched to w by
												// h.
												if(MathUtil._f1b02_(t1.w) && MathUtil._f1b02_(t1.h))
													g.DrawImage(t1.bmp,xx+t1.x,yy+t1.y);
												else
													g.DrawImage(t1.bmp,xx+t1.x,yy+t1.y,t1.w,t1.h);
												
												t1.bmp.SetResolution(r,v);
											}
										}
									}
								}
							}
							else
							{
								//--------------------
								// N O N   C L I P
								//--------------------
								foreach(Type t in types)
								{
									if(items.ContainsKey(t))
									{
										if(t==typeof(List<LineItem>))
										{
											// L I N E .
											List<LineItem> li=(List<LineItem>)items[t];
											foreach(LineItem r in li)
											{
												// xx and yy are both 0 in this branch, so the stored
												// coordinates are drawn unshifted.
												g.DrawLine(r.pen,r.x1,r.y1,r.x2,r.y2);
											}
										}
										else if(t==typeof(List<PolylineItem>))
										{
											// P O L Y L I N E S
											List<PolylineItem> li=(List<PolylineItem>)items[t];
											foreach(PolylineItem r in li)
											{
												// The stored array is drawn directly; for
												// AddPolyline(Pen, Point[]) that is the caller's own
												// array.
												g.DrawLines(r.pen,r.points);
											}
										}
										else if(t==typeof(List<TriangleItem>))
										{
											// P O L Y G O N S
											List<TriangleItem> li=(List<TriangleItem>)items[t];
											foreach(TriangleItem r in li)
											{
												g.FillPolygon(r.Brush,
													new Point[]{
																   new Point(r.x1,r.y1),
																   new Point(r.x2,r.y2),
																   new Point(r.X3,r.Y3)});
											}
										}
										else if(t==typeof(List<RectangleItem>))
										{
											List<RectangleItem> li=(List<RectangleItem>)items[t];
											// R E C T A N G L E.
											foreach(RectangleItem r in li)
											{
												g.DrawRectangle(r.pen,
													new Rectangle(
													new Point(r.x1,r.y1),
													new Size(r.x2-r.x1,r.y2-r.y1)));
											}
										}
										else if(t==typeof(List<FilledRectangleItem>))
										{
											List<FilledRectangleItem> li=(List<FilledRectangleItem>)items[typeof(List<FilledRectangleItem>)];
											//==============
											// SOLIDS FIRST.
											//==============
											foreach(FilledRectangleItem r in li)
											{
												if(r.Brush.Color.A==255)
													g.FillRectangle(r.Brush,
														new Rectangle(
														new Point(r.x1,r.y1),
														new Size(r.x2-r.x1,r.y2-r.y1)));
											}

											//===================
											// FILLED RECTANGLES.
											//===================
											foreach(FilledRectangleItem r in li)
											{
												if(r.Brush.Color.A!=255)
												{
													g.FillRectangle(r.Brush,
														new Rectangle(
														new Point(r.x1,r.y1),
														new Size(r.x2-r.x1,r.y2-r.y1)));
												}
											}
										}
										else if(t==typeof(List<FilledPolygonItem>))
										{
											List<FilledPolygonItem> li=(List<FilledPolygonItem>)items[typeof(List<FilledPolygonItem>)];
											// P O L Y G O N.
											foreach(FilledPolygonItem r in li)
											{
												g.FillPolygon(r.Brush,r.points);
											}
										}
										else if(t==typeof(List<EllipseItem>))
										{
											List<EllipseItem> li=(List<EllipseItem>)items[typeof(List<EllipseItem>)];
											// E L L I P S E .
											foreach(EllipseItem r in li)
											{
												g.DrawEllipse(r.pen,
													r.x,
													r.y,
													r.w,r.h);
											}
										}
										else if(t==typeof(List<FilledEllipseItem>))
										{
											List<FilledEllipseItem> li=(List<FilledEllipseItem>)items[typeof(List<FilledEllipseItem>)];
											//==================================================
											// S O L I D   F I L L E D   E L L I P S E S   F I R S T
											//==================================================
											foreach(FilledEllipseItem r in li)
											{
												if(r.Brush.Color.A==255)
												{
													g.FillEllipse(r.Brush,
														r.x,r.y,r.w,r.h);
												}
											}
											//=================================================
											// F I L L E D   E L L I P S E S .
											//=================================================
											foreach(FilledEllipseItem r in li)
											{
												if(r.Brush.Color.A!=255)
												{
													g.FillEllipse(r.Brush,
														r.x,r.y,r.w,r.h);
												}
											}
										}
										else if(t==typeof(List<TextItem>))
										{
											List<TextItem> li=(List<TextItem>)items[typeof(List<TextItem>)];
											GraphicsState gs=null;
											Matrix tm0=g.Transform;
											Matrix combined=tm0.Clone();
											Matrix prev_m=null;

											foreach(TextItem t1 in li)
											{
												// Compares the stored matrix itself, since no offset
												// is appended in this branch.
												if(t1.Transform!=null)
												{
													if(prev_m==null || !t1.Transform.Equals(prev_m))
													{
														prev_m=t1.Transform;

														if(gs==null)
															gs=g.Save();

														combined=tm0.Clone();
														combined.Multiply(t1.Transform);

														g.Transform=combined;
													}
												}
												g.DrawString(t1.str,t1.font,t1.Brush,
													t1.x,t1.y,t1.Format);
											}

											// Restores the transform g had before the first text
											// matrix was applied.
											if(gs!=null)
												g.Restore(gs);
										}
										else if(t==typeof(List<ImageItem>))
										{
											List<ImageItem> li=(List<ImageItem>)items[typeof(List<ImageItem>)];

											foreach(ImageItem t1 in li)
											{
												float r=t1.bmp.HorizontalResolution;
												float v=t1.bmp.VerticalResolution;

												t1.bmp.SetResolution(g.DpiX,g.DpiY);
												// Same natural-size or stretched choice as the
												// shifted branch, at the stored position.
												if(MathUtil._f1b02_(t1.w) && MathUtil._f1b02_(t1.h))
													g.DrawImage(t1.bmp,t1.x,t1.y);
												else
													g.DrawImage(t1.bmp,t1.x,t1.y,t1.w,t1.h);
												
												t1.bmp.SetResolution(r,v);
											}
										}
									}
								}
							}
						}
					}
				}
				catch{}
			}
		}
	}
}
