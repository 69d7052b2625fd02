/*
 * Tool window that shows a scaled thumbnail of the main window's current drawing view and lets the
 * user drag a rectangle on it to change that view's zoom and position. DrawPane renders the
 * drawing once into a cached bitmap, fixing the scale and offsets, and on each paint it overlays
 * the main view's visible area. MouseMove draws the rubber band over a fresh pane. MouseUp scales
 * the dragged rectangle back by the same scale and offsets and sets the view's zoom and position.
 * Resizing the pane, or setting _fe22_, forces the bitmap to be rebuilt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvviVan
{
	public class _c37_ : Form
	{
		private _c2d_ mainWindow;
		public bool refreshThumbnail = true;
		public bool _fe22_ { get { return refreshThumbnail; } set { refreshThumbnail = value; } }
		private Bitmap thumbnail;
		private double offsetX;
		private double offsetY;
		/// <summary>
		/// The overlay places drawing coordinate d at pane pixel (d - offsetX) * scale; scale is 0
		/// when the drawing has no positive bounds, and the mouse handlers then return early.
		/// </summary>
		private double scale;
		/// <summary>
		/// Main view's visible area in pane pixels, recomputed on each paint; MouseUp uses it for
		/// the click size and the aspect ratio.
		/// </summary>
		private Rectangle viewRect;
		private Point dragStart;
		private Point dragEnd;
		private bool dragging;
		private System.ComponentModel.IContainer components;

		public _c37_(_c2d_ wnd)
		{
			InitializeComponent();
			GalriVia._c81_._fdd0_(this);
			mainWindow = wnd;
		}

		private void NavigationPane_MouseDown(object sender, MouseEventArgs e)
		{
			if (mainWindow._fa75_ == null || scale == 0.0) return;
			if (e.Button != MouseButtons.Left) return;
			dragging = true;
			dragStart = e.Location;
		}

		private void NavigationPane_MouseMove(object sender, MouseEventArgs e)
		{
			if (mainWindow._fa75_ == null || scale == 0.0) return;
			dragEnd = e.Location;
			// dragging is set only by a left-button press, so a plain move just records dragEnd.
			if (dragging && dragging)
			{
				Graphics graphics = this.CreateGraphics();
				try
				{
					DrawPane(graphics);
					Point start = dragStart;
					Point end = dragEnd;
					double width = (double)(end.X - start.X);
					double height = (double)(end.Y - start.Y);
					if (width < 0.0)
					{
						width = -width;
					}
					if (height < 0.0)
					{
						height = -height;
					}
					// Uses the smaller corner and absolute sizes, so dragging up or to the left
					// still draws a valid rectangle.
					graphics.DrawRectangle(GalriVia._c81_._f15d_, (float)Math.Min(start.X, end.X), (float)Math.Min(start.Y, end.Y), (float)width, (float)height);
				}
				catch
				{
				}
				graphics.Dispose();
			}
		}

		private void NavigationPane_MouseUp(object sender, MouseEventArgs e)
		{
			if (mainWindow._fa75_ == null || scale == 0.0) return;
			if (e.Button != MouseButtons.Left) return;
			_c8_ fluidDrawingView = mainWindow._fa75_;
			if (fluidDrawingView != null)
			{
				try
				{
					// The pane is repainted first to erase the rubber band left by MouseMove.
					dragging = false;
					using (Graphics g = CreateGraphics())
					{
						DrawPane(g);
					}
					GalriVia.PointD topLeft = new GalriVia.PointD((double)Math.Min(dragStart.X, dragEnd.X), (double)Math.Min(dragStart.Y, dragEnd.Y));
					// Corners are clamped to non-negative pixels, so a drag past the left or top
					// edge starts at 0.
					topLeft.X = Math.Max(0.0, topLeft.X);
					topLeft.Y = Math.Max(0.0, topLeft.Y);
					GalriVia.PointD bottomRight = new GalriVia.PointD((double)Math.Max(dragStart.X, dragEnd.X), (double)Math.Max(dragStart.Y, dragEnd.Y));
					bottomRight.X = Math.Max(0.0, bottomRight.X);
					bottomRight.Y = Math.Max(0.0, bottomRight.Y);
					GalriVia._s18_ selection = new GalriVia._s18_(topLeft, new GalriVia._s17_(bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y));
					GalriVia.FTComponent._c8e_._c90_._c91_ exportOptions = new GalriVia.FTComponent._c8e_._c90_._c91_(true, true, true, true, true, true, true);
					exportOptions._f16e6_ = false;
					exportOptions._f16e5_ = false;
					exportOptions._f16e4_ = false;
					// A drag under 2 pixels in both directions counts as a click: a view-sized
					// rectangle is centred on the point, e.g. a 60x40 viewRect around (100,80)
					// gives (70,60,60,40).
					if (selection.Width < 2.0 && selection.Height < 2.0)
					{
						selection.X -= (double)(viewRect.Width / 2);
						selection.Y -= (double)(viewRect.Height / 2);
						selection.Width = (double)viewRect.Width;
						selection.Height = (double)viewRect.Height;
					}
					// Pads the selection evenly on both sides to the viewRect aspect ratio; e.g.
					// 20x40 against a 60x40 viewRect gains 40 width and becomes 60x40.
					double extraWidth = selection.Height / (double)viewRect.Height * (double)viewRect.Width - selection.Width;
					double extraHeight = selection.Width / (double)viewRect.Width * (double)viewRect.Height - selection.Height;
					if (extraWidth > 0.0)
					{
						selection.X -= extraWidth / 2.0;
						selection.Width += extraWidth;
					}
					if (extraHeight > 0.0)
					{
						selection.Y -= extraHeight / 2.0;
						selection.Height += extraHeight;
					}
					// Divides pane pixels by scale and shifts by the offsets to get drawing units.
					GalriVia._s18_ drawingRect = new GalriVia._s18_(selection.X / scale - offsetX, selection.Y / scale - offsetY, selection.Width / scale, selection.Height / scale);
					double currentZoom = fluidDrawingView._fa3_();
					// Each axis fits the view's client size to the target; the smaller zoom keeps
					// the whole area visible, and a target under 2 units keeps the current zoom on
					// that axis.
					double zoomX = (drawingRect.Width < 2.0) ? currentZoom : ((double)fluidDrawingView.ClientRectangle.Width / drawingRect.Width);
					double zoomY = (drawingRect.Height < 2.0) ? currentZoom : ((double)fluidDrawingView.ClientRectangle.Height / drawingRect.Height);
					double zoom = Math.Min(zoomX, zoomY);
					// Zoom is clamped to the range 0.01 to 100.
					if (zoom < 0.01)
					{
						zoom = 0.01;
					}
					if (zoom > 100.0)
					{
						zoom = 100.0;
					}
					fluidDrawingView._f10e_(zoom, new GalriVia.PointD((offsetX + selection.X / scale) * zoom, (offsetY + selection.Y / scale) * zoom));
					// Repaints so the overlay follows the new zoom and scroll position.
					Invalidate();
				}
				catch
				{
				}
			}
		}

		private void NavigationPane_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			DrawPane(g);
		}

		private void DrawPane(Graphics g)
		{
			_c8_ fluidDrawingView = mainWindow._fa75_;
			if (fluidDrawingView != null)
			{
				try
				{
					BufferedGraphicsContext context = BufferedGraphicsManager.Current;
					BufferedGraphics bufferedGraphics = context.Allocate(g, this.ClientRectangle);
					bufferedGraphics.Graphics.Clear(Color.FromKnownColor(KnownColor.Control));
					// The bitmap is rebuilt only on first paint or when refreshThumbnail is set;
					// other paints reuse it along with its scale and offsets.
					if (thumbnail == null || refreshThumbnail)
					{
						GalriVia.FTComponent._c8e_._c90_._c91_ exportOptions = new GalriVia.FTComponent._c8e_._c90_._c91_(true, true, true, true, true, true, true);
						if (thumbnail != null)
						{
							thumbnail.Dispose();
						}
						refreshThumbnail = false;
						thumbnail = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height, bufferedGraphics.Graphics);
						using (Graphics graphics = Graphics.FromImage(thumbnail))
						{
							GalriVia._s18_ bounds = fluidDrawingView._f9f_._f1290_();
							if (bounds.Width > 0.0 && bounds.Height > 0.0)
							{
								Rectangle clientRectangle = this.ClientRectangle;
								// Leaves a 2-pixel margin on each side.
								clientRectangle.Inflate(-2, -2);
								scale = 1.0;
								if (bounds.Height < 1.0 || bounds.Width < 1.0)
								{
									scale = 1.0;
								}
								else
								{
									double scaleX = (double)clientRectangle.Width / bounds.Width;
									double scaleY = (double)clientRectangle.Height / bounds.Height;
									// The smaller axis scale wins so the whole drawing fits; e.g.
									// bounds of 400x200 in a 200x200 area give scale 0.5.
									if (scaleX < scaleY)
									{
										scale = scaleX;
									}
									else
									{
										scale = scaleY;
									}
								}
								// Centres the drawing in the pane after the 2-pixel margin, with
								// all terms in drawing units.
								offsetX = bounds.Left - 2.0 / scale - ((double)clientRectangle.Width - bounds.Width * scale) / 2.0 / scale;
								offsetY = bounds.Top - 2.0 / scale - ((double)clientRectangle.Height - bounds.Height * scale) / 2.0 / scale;
								graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
								fluidDrawingView._f9f_._f12df_(graphics, new GalriVia._s17_(offsetX, offsetY), scale, true, true, null);
							}
							else
							{
								// Empty bounds set scale to 0, which skips the overlay and
								// disables the mouse handlers.
								scale = 0.0;
							}
						}
					}
					if (scale > 0.0)
					{
						double zoom = fluidDrawingView._fa3_();
						Point scrollPosition = fluidDrawingView._ff3_;
						// The negated scroll position divided by zoom gives the view's top-left in
						// drawing units; the view's client size divided by zoom gives its extent.
						double viewX = (double)(-(double)scrollPosition.X) / zoom - offsetX;
						scrollPosition = fluidDrawingView._ff3_;
						double viewY = (double)(-(double)scrollPosition.Y) / zoom - offsetY;
						viewRect = new Rectangle((int)(viewX * scale), (int)(viewY * scale), (int)((double)fluidDrawingView.ClientRectangle.Width / zoom * scale), (int)((double)fluidDrawingView.ClientRectangle.Height / zoom * scale));
						bufferedGraphics.Graphics.FillRectangle(GalriVia._c81_._f4a9_, viewRect);
						bufferedGraphics.Graphics.DrawRectangle(GalriVia._c81_._f15d_, viewRect);
					}
					bufferedGraphics.Graphics.DrawImage(thumbnail, 0, 0);
					// Copies the buffered frame to g in one step.
					bufferedGraphics.Render();
					bufferedGraphics.Dispose();
				}
				catch
				{
				}
			}
			else g.FillRectangle(GalriVia._c81_._f14de_(Color.FromKnownColor(KnownColor.Control)), this.ClientRectangle);
		}

		private void NavigationPane_Resize(object sender, EventArgs e)
		{
			if (mainWindow == null || mainWindow._fa75_ == null) return;
			// The cached bitmap was built for the old client size, so it must be regenerated.
			refreshThumbnail = true;
			Invalidate();
		}

		private void NavigationPane_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (thumbnail != null)
			{
				thumbnail.Dispose();
			}
			// Releases the cached bitmap, then notifies the main window through _fbc5_.
			mainWindow._fbc5_();
		}

		private void NavigationPane_MouseLeave(object sender, EventArgs e)
		{
			// Hands focus back to the main window when the pointer leaves the pane while the pane
			// is focused.
			if (this.Focused) mainWindow.Activate();
		}

		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // FTNavigationPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(247, 229);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(512, 512);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(32, 32);
            this.Name = "_c37_";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "~TitleNavigationPane";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NavigationPane_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.NavigationPane_Paint);
            this.Resize += new System.EventHandler(this.NavigationPane_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NavigationPane_MouseUp);
            this.MouseLeave += new System.EventHandler(this.NavigationPane_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NavigationPane_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NavigationPane_MouseDown);
            this.ResumeLayout(false);

		}
	}
}
