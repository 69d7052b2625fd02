/*
 * Converts between GDI+ bitmaps and raw byte buffers, recolours 24-bit images (indexed, gray,
 * colour replacement), and traces non-white horizontal pixel runs into point arrays. Each pixel
 * method locks the source, copies its bits into a managed array with Marshal.Copy, unlocks, works
 * on the array, then copies the result into a freshly locked destination bitmap. Vectorize
 * collects runs per row, chains their endpoints into polylines through FindNextPoint and a DoneMap
 * of visited points, patches junctions with RemoveFourWayLine, merges touching polylines and
 * simplifies them. ToIndexed shares static state with its helpers: colorIndexCache lives for one
 * call, and SetPixel keeps a partial byte in static fields between calls, so pixels must arrive in
 * row order and calls share these fields.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Collections;

namespace GalriVia
{
	public static partial class _cb8_
	{
		/// <summary>
		/// Convert a clipboard 24bit bitmap into a simple byte array
		/// </summary>
		/// <returns>Null if it cannot read the bitmap; otherwise return the raw bitmap data</returns>
		public static byte[] BitmapToBytes(Bitmap srcImage)
		{
			// The returned array keeps each row's stride padding, so its length is Stride *
			// Height; a 24bpp image 5 pixels wide has 15 data bytes per row padded to 16. Any
			// exception while locking or copying is caught and yields null.
			try
			{
				int width = srcImage.Width;
				int height = srcImage.Height;

				BitmapData srcData = srcImage.LockBits(new Rectangle(0, 0, width, height),
					ImageLockMode.ReadOnly, srcImage.PixelFormat);
				IntPtr srcPtr = srcData.Scan0;
				int stride = srcData.Stride; // note that Stride>Width if the picture's width is the not 32-bit integral multiple (32/3)
				int srcLen = stride * height; // note that 4 bytes is alignment unit
				byte[] srcValue = new byte[srcLen];
				Marshal.Copy(srcPtr, srcValue, 0, srcLen);
				// The pixels are already in the managed array, so the bitmap can be unlocked
				// before returning.
				srcImage.UnlockBits(srcData);
				return srcValue;
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Convert a simple bitmap byte array into C# bitmap type
		/// </summary>
		/// <returns>Null if it cannot convert to the specified bit depth; otherwise return the converted bitmap data</returns>
		public static Bitmap BytesToBitmap(byte[] data, int width, int height, PixelFormat pixel_format)
		{
			// Two buffer layouts are accepted: rows packed to whole bytes, or rows padded to a
			// multiple of 4 bytes. If the format call returns 24 for a 5-pixel width, rowLen is
			// (120 + 7) / 8 = 15 and the padded length is 16, so a 5x2 buffer must hold 30 or 32
			// bytes; any other length returns null.
			try
			{
				// validate buffer length: rows either packed or padded to 4 bytes
				int rowLen = (width * _c81_._f14ba_(pixel_format) + 7) / 8;
				if (data.Length == rowLen * height || data.Length == (rowLen + 3) / 4 * 4 * height)
				{
					// A pixel_format the Bitmap constructor rejects throws, and the catch turns
					// that into a null result.
					Bitmap srcImage = new Bitmap(width, height, pixel_format);
					BitmapData srcData = srcImage.LockBits(new Rectangle(0, 0, width, height),
						ImageLockMode.ReadWrite, srcImage.PixelFormat);
					IntPtr srcPtr = srcData.Scan0;
					// The buffer's own row length follows from whichever layout matched, so it is
					// either rowLen or rowLen rounded up to 4.
					int dataStride = data.Length / height;
					for (int y = 0; y < height; y++)
						Marshal.Copy(data, y * dataStride, IntPtr.Add(srcPtr, y * srcData.Stride), rowLen);
					srcImage.UnlockBits(srcData);
					return srcImage;
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Convert bitmap image to vectors
		/// </summary>
		/// <returns>Point arrays</returns>
		public static Point[][] Vectorize(Bitmap srcImage)
		{
			if (srcImage == null)
				return null;
			ArrayList hatch_line_list = new ArrayList();
			ArrayList poly_list = new ArrayList();
			int width = srcImage.Width;
			int height = srcImage.Height;
			BitmapData data = srcImage.LockBits(new Rectangle(0, 0, width, height),
				ImageLockMode.ReadOnly, srcImage.PixelFormat);
			IntPtr ptr = data.Scan0;
			int stride = data.Stride;
			int scrLen = data.Stride * height;
			byte[] value = new byte[scrLen];
			Marshal.Copy(ptr, value, 0, scrLen);
			srcImage.UnlockBits(data);
			// Counts the runs found on each row so the per-row arrays below can be sized exactly.
			int[] line_count = new int[height];
			// Search horizontal line segment. Only B&W picture is available
			for (int y = 0; y < height; y++)
			{
				Point point = new Point(0, y);
				// Starting with white means a non-white pixel at x = 0 opens a run.
				Color prev1 = Color.White;
				for (int x = 0; x < width; x++)
				{
					// The offsets read each pixel as 3 bytes stored blue, green, red.
					int index = y * stride + x * 3;
					byte r = value[index + 2];
					byte g = value[index + 1];
					byte b = value[index];
					Color color = Color.FromArgb(r, g, b);
					// Any colour that is not exactly white counts as ink.
					if (color.ToArgb() != Color.White.ToArgb())
					{
						if (prev1.ToArgb() == Color.White.ToArgb())
							point = new Point(x, y);
					}
					else if (prev1.ToArgb() != Color.White.ToArgb()) // color==white
					{
						// A run closes at the first white pixel, so p2 lies one past the last ink
						// pixel: ink at x = 3..5 gives a line from (3,y) to (6,y). A run that
						// reaches the right edge is never closed and is not recorded.
						Line line = new Line(point, new Point(x, y));
						hatch_line_list.Add(line);
						line_count[y]++;
					}
					prev1 = color;
				}
			}
			// validate data number
			int i_max = hatch_line_list.Count;
			// Fewer than two runs returns null instead of an empty result.
			if (hatch_line_list.Count < 2)
				return null;

			// sort by y so faster
			Line[][] hatch_line_list_sorted = new Line[height][];
			for (int y = 0; y < height; y++)
			{
				hatch_line_list_sorted[y] = new Line[line_count[y]];
				int j = 0;
				foreach (Line line in hatch_line_list)
				{
					if (line._f189_.Y == y)
					{
						ref Line elephant = ref hatch_line_list_sorted[y][j++];
						elephant = line;
					}
				}
			}
			// Marks each endpoint once it joins a polyline, so every endpoint is taken by at most
			// one polyline.
			DoneMap done = new DoneMap(height, width);
			ArrayList poly = new ArrayList();
			bool left = true;
			int i = 0;
			// Tracing starts at the first run's _f189_ end, with its p2 placed before it so the
			// first polyline begins with that run.
			Line cur_line = (Line)hatch_line_list[0];
			Point cur_point = cur_line._f189_; // point's type := pair of 32bit-ints
			done.Add(cur_point);
			poly.Add(((Line)hatch_line_list[0]).p2);
			poly.Add(cur_point);
			while (true)
			{
				// A negative i means the last polyline was closed; the scan looks in list order
				// for the first run with an unvisited endpoint, preferring _f189_, and restarts
				// tracing from it in the matching direction.
				if (i < 0) // backup starting point
				{
					for (int j = 0; j < i_max; j++)
					{
						if (!done.ContainsKey(((Line)hatch_line_list[j])._f189_))
						{
							i = j;
							cur_line = (Line)hatch_line_list[j];
							cur_point = cur_line._f189_;
							left = true;
							poly.Add(cur_line._f189_);
							done.Add(cur_point);
							break;
						}
						else if (!done.ContainsKey(((Line)hatch_line_list[j]).p2))
						{
							i = j;
							cur_line = (Line)hatch_line_list[j];
							cur_point = cur_line.p2;
							left = false;
							poly.Add(cur_line.p2);
							done.Add(cur_point);
							break;
						}
					}
					// With no unvisited endpoint left, the pending polyline is kept if it has at
					// least two points and tracing ends.
					if (i < 0)
					{
						if (poly.Count > 1)
						{
							poly_list.Add(poly);
						}
						break;
					}
				}
				// The search first continues on the current side with snap 8; if that fails it
				// flips which run end is sought and retries with snap 4. When both fail the
				// polyline is closed and i = -1 forces a fresh start on the next pass.
				if (!FindNextPoint(hatch_line_list_sorted, 8, i_max, done, poly, left, ref i, ref cur_line, ref cur_point)) // 8*2bit
				{
					left = !left;
					if (!FindNextPoint(hatch_line_list_sorted, 4, i_max, done, poly, left, ref i, ref cur_line, ref cur_point)) // 4*2bit
					{
						i = -1;
						if (poly.Count > 1)
							poly_list.Add(poly);
						poly = new ArrayList();
					}
				}
			}

			// remove 4-way line
			for (int line_num = 0; line_num < i_max; line_num++)
			{
				Line line = (Line)hatch_line_list[line_num];
				RemoveFourWayLine(hatch_line_list, i_max, -1, line, poly_list);
				RemoveFourWayLine(hatch_line_list, i_max, 1, line, poly_list);
			}

			// combine polylines
			while (CombinePolylines(poly_list)) ;

			ArrayList contours = new ArrayList();
			foreach (ArrayList line in poly_list)
			{
				// Polylines that simplify to a single point are dropped.
				ArrayList pts = SimplifyPolyline(line);
				if (pts.Count > 1)
					contours.Add(pts.ToArray(typeof(Point)));
			}
			// convert remaining lines
			foreach (Line hatch in hatch_line_list)
				if (hatch._f189_.Y % 8 == 0)
				{
					contours.Add(new Point[] { hatch._f189_, hatch.p2 });
				}
			return (Point[][])contours.ToArray(typeof(Point[]));
		}
		/// <summary>
		/// The first loop walks the points in triples and drops a middle point that is exactly the
		/// integer midpoint of its neighbours, or that lies on a vertical triple, and skips repeats
		/// of the last kept point; it repeats until a pass keeps every point. For (0,0),(2,2),(4,4)
		/// the midpoint (2,2) equals b, so b is dropped.
		/// </summary>
		private static ArrayList SimplifyPolyline(ArrayList points)
		{
			ArrayList results = points;

			while (true)
			{
				// compact collinear points roughly
				int num = points.Count;
				results = new ArrayList();
				// Records the last index consumed by a full triple so the leftover tail of fewer
				// than three points is copied unchanged.
				int last = -1;

				// Traced coordinates are never negative, so the first a always differs from this
				// start value and is added.
				Point prev0 = new Point(-1, -1);

				// split three points by each step
				for (int i = 0; i < num - 2; i += 3)
				{
					Point a = (Point)points[i];
					Point b = (Point)points[i + 1];
					Point c = (Point)points[i + 2];
					if (prev0 != a)
					{
						results.Add(prev0 = a);
					}
					if (prev0 != b && !(a.X == b.X && b.X == c.X) && !(a.Y == b.Y && b.X == c.Y))
					{
						Point pt = new Point((a.X + c.X) / 2, (a.Y + c.Y) / 2);
						if (pt.X != b.X || pt.Y != b.Y)
						{
							results.Add(prev0 = b);
						}
					}
					if (prev0 != c)
					{
						results.Add(prev0 = c);
					}
					last = i + 2;
				}
				for (int j = last + 1; j < num; j++)
				{ // add remaining entries
					results.Add((Point)points[j]);
				}

				if (results.Count == points.Count)
				{
					// convergence
					break;
				}
				points = results;
			}

			// collinear successive points
			while (true)
			{
				int num = results.Count;
				bool removed = false;
				for (int i = 0; i < num - 2; i++)
				{
					Point a = (Point)results[i];
					Point b = (Point)results[i + 1];
					Point c = (Point)results[i + 2];

					// remove vertical collinear points 
					if (a.X == b.X && b.X == c.X &&
						(a.Y >= b.Y && b.Y >= c.Y || a.Y <= b.Y && b.Y <= c.Y))
					{
						results.RemoveAt(i + 1);
						removed = true;
						break;
					}

					// remove horizontal collinear points 
					if (a.Y == b.Y && b.Y == c.Y &&
						(a.X >= b.X && b.X >= c.X || a.X <= b.X && b.X <= c.X))
					{
						results.RemoveAt(i + 1);
						removed = true;
						break;
					}
				}
				if (!removed)
					break;
			}
			return results;
		}
		/// <summary>
		/// Returns as soon as one merge is done, because removing from polylines inside the foreach
		/// would break its enumerator. Start near another's end appends from to it; start near
		/// another's start reverses that one first; end near another's end reverses that one and
		/// appends it to from; end near another's start appends it. Every stored polyline has at
		/// least two points, so from[0] exists.
		/// </summary>
		private static bool CombinePolylines(ArrayList polylines)
		{
			foreach (ArrayList from in polylines)
			{
				Point start = (Point)from[0];
				// attach start to other arraylist's end
				ArrayList to = FindByEnd(start, polylines, from);
				if (to != null)
				{
					to.AddRange(from);
					polylines.Remove(from);
					return true;
				}
				// attach start to other arraylist's start
				to = FindByStart(start, polylines, from);
				if (to != null)
				{
					to.Reverse();
					to.AddRange(from);
					polylines.Remove(from);
					return true;
				}

				Point end = (Point)from[from.Count - 1];
				// attach end to other arraylist's end
				to = FindByEnd(end, polylines, from);
				if (to != null)
				{
					to.Reverse();
					from.AddRange(to);
					polylines.Remove(to);
					return true;
				}
				// attach end to other arraylist's start
				to = FindByStart(end, polylines, from);
				if (to != null)
				{
					from.AddRange(to);
					polylines.Remove(to);
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Returns the first polyline other than skip whose first point differs from p by at most 1
		/// in both X and Y; a null skip tests all. For p = (5,5), a start at (6,4) matches but
		/// (7,5) does not.
		/// </summary>
		private static ArrayList FindByStart(Point p, ArrayList polylines, ArrayList skip)
		{
			foreach (ArrayList end in polylines)
				if (end != skip)
				{
					Point point = (Point)end[0];
					if (Math.Abs(point.X - p.X) < 2 && Math.Abs(point.Y - p.Y) < 2)
						return end;
				}
			return null;
		}
		/// <summary>
		/// Same test as FindByStart, applied to each polyline's last point.
		/// </summary>
		private static ArrayList FindByEnd(Point p, ArrayList polylines, ArrayList skip)
		{
			foreach (ArrayList start in polylines)
				if (start != skip)
				{
					Point point = (Point)start[start.Count - 1];
					if (Math.Abs(point.X - p.X) < 2 && Math.Abs(point.Y - p.Y) < 2)
						return start;
				}
			return null;
		}
		/// <summary>
		/// Clips the run [x0, x1] against runs on row y + dy: full cover stops with nothing added,
		/// partial overlap trims the end, and a run lying inside it splits it into two pieces that
		/// are handled recursively. For a run at x 2..10 with x 5..7 on the adjacent row, the
		/// pieces are 2..4 and 8..10.
		/// </summary>
		private static bool RemoveFourWayLine(ArrayList hatch_line_list, int i_max, int dy, Line line, ArrayList polylines)
		{
			int x0 = line._f189_.X, x1 = line.p2.X;
			// Check 'flat-topped T' lines, e.g. start____line_____p2
			for (int i = 0; i < i_max; i++)
			{
				Line next_line = (Line)hatch_line_list[i];
				if (line._f189_.Y + dy == next_line._f189_.Y)
				{
					// Fully covered line
					if (x0 >= next_line._f189_.X && x1 <= next_line.p2.X)
					{
						return false;
					}
					// Cut off right
					if (x0 < next_line._f189_.X && x1 > next_line._f189_.X && x1 <= next_line.p2.X)
					{
						// Trim example: x0..x1 = 2..10 against a run at 6..12 leaves 2..5.
						x1 = next_line._f189_.X - 1;
					}
					// Cut off left
					if (x1 > next_line.p2.X && x0 < next_line.p2.X && x0 >= next_line._f189_.X)
					{
						x0 = next_line.p2.X + 1;
					}
					// Split in 2
					if (x0 < next_line._f189_.X && x1 > next_line.p2.X)
					{
						Line line1 = new Line(new Point(x0, line._f189_.Y), new Point(next_line._f189_.X - 1, line.p2.Y));
						RemoveFourWayLine(hatch_line_list, i_max, dy, line1, polylines);
						Line line2 = new Line(new Point(next_line.p2.X + 1, line._f189_.Y), new Point(x1, line.p2.Y));
						RemoveFourWayLine(hatch_line_list, i_max, dy, line2, polylines);

						return true;
					}
				}
			}

			// Only a remaining piece wider than one pixel is attached, to any polyline whose end
			// or start lies within one pixel of p0 or p1.
			if (x1 - x0 > 1)
			{
				Point p0 = new Point(x0, line._f189_.Y), p1 = new Point(x1, line.p2.Y);
				// check forests of fallen trees	can have 4 way lines joined at ends
				ArrayList plist = FindByEnd(p0, polylines, null);
				// The pair is added only when _cd2_._f1b0a_ from the polyline's neighbouring point
				// gives a larger value for the far end than for the near end; the neighbour index
				// needs at least two points, which every stored polyline has.
				if (plist != null && _cd2_._f1b0a_((Point)plist[plist.Count - 2], p1) >
					_cd2_._f1b0a_((Point)plist[plist.Count - 2], p0))
				{
					plist.Add(p0); plist.Add(p1);
				}
				plist = FindByStart(p0, polylines, null);
				if (plist != null && _cd2_._f1b0a_((Point)plist[1], p1) >
					_cd2_._f1b0a_((Point)plist[1], p0))
				{
					plist.Insert(0, p0); plist.Insert(0, p1);
				}

				plist = FindByEnd(p1, polylines, null);
				if (plist != null && _cd2_._f1b0a_((Point)plist[plist.Count - 2], p0) >
					_cd2_._f1b0a_((Point)plist[plist.Count - 2], p1))
				{
					plist.Add(p1); plist.Add(p0);
				}

				plist = FindByStart(p1, polylines, null);
				if (plist != null && _cd2_._f1b0a_((Point)plist[1], p0) >
					_cd2_._f1b0a_((Point)plist[1], p1))
				{
					plist.Insert(0, p1); plist.Insert(0, p0);
				}
			}
			return false;
		}
		/// <summary>
		/// Searches rows cur_point.Y - 1 to cur_point.Y + 1 for a run whose chosen end (_f189_ when
		/// left, p2 otherwise) is unvisited and not cur_point, keeping the smallest horizontal
		/// distance; rows are not weighted. From (10,5), ends at x = 13 and x = 16 give 3, accepted
		/// under snap 8 and snap 4.
		/// </summary>
		private static bool FindNextPoint(
			Line[][] hatch_line_list, int snap, int i_max, DoneMap done, ArrayList poly,
			bool left, ref int i, ref Line cur_line, ref Point cur_point)
		{
			// Starting above any snap value means a candidate must beat it to be picked at all.
			int min = 100; // Min horizontal separation
			int k = 0, best_line = 0;

			// Check 3X3 neighbourhood
			int first_row = Math.Max(0, cur_point.Y - 1);
			// Clamps the window to the image's rows.
			int last_row = Math.Min(hatch_line_list.Length - 1, cur_point.Y + 1);
			for (int line_list_num = first_row; line_list_num <= last_row; line_list_num++)
			{
				for (int j = 0; j < hatch_line_list[line_list_num].Length; j++)
				{
					Line new_line = hatch_line_list[line_list_num][j];

					// If the end is not done, then it is free to take
					if (left && !done.ContainsKey(new_line._f189_) ||
					   !left && !done.ContainsKey(new_line.p2))
					{
						Point new_point = left ? new_line._f189_ : new_line.p2;
						if (new_point != cur_point)
						{
							int sep = Math.Abs(new_point.X - cur_point.X);
							if (sep < min)
							{
								min = sep;
								best_line = j;
								k = line_list_num;
								// A distance of 0 or 1 ends the scan of this row only; the other
								// rows are still checked.
								if (sep < 2)
									break;
							}
						}
					}
				}
			}
			if (min < snap)
			{
				Line new_line = hatch_line_list[k][best_line];
				Point new_point = left ? new_line._f189_ : new_line.p2;
				poly.Add(cur_point = new_point);
				cur_line = new_line;
				done.Add(new_point);
				// A non-negative i tells Vectorize that tracing continues.
				i = best_line;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Convert true color image to indexed (monochrome or palette) image
		/// </summary>
		/// <param name="srcImage"></param>
		/// <param name="destDepth">Destination bitmap depth (1/4/8)</param>
		/// <returns>Null if the source is null; a copy of the source if it cannot convert to the specified bit depth; otherwise the converted bitmap</returns>
		public static Bitmap ToIndexed(Bitmap srcImage, int destDepth)
		{
			// Only 24bpp sources with destDepth up to 8 are converted. Depths above 4 map to 8bpp,
			// 2 to 4 to 4bpp, and 1 or less to 1bpp, so destDepth 3 yields a 4bpp image.
			if (srcImage == null)
				return null;
			if (destDepth > 8 || srcImage.PixelFormat != PixelFormat.Format24bppRgb)
				return (Bitmap)srcImage.Clone();

			// A fresh cache per call keeps indices from one palette out of another conversion.
			colorIndexCache = new Hashtable();

			PixelFormat format = PixelFormat.Format1bppIndexed;
			if (destDepth > 4)
				format = PixelFormat.Format8bppIndexed;
			else if (destDepth > 1)
				format = PixelFormat.Format4bppIndexed;
			int width = srcImage.Width;
			int height = srcImage.Height;
			Bitmap dstImage = new Bitmap(width, height, format);
			BitmapData dstData = dstImage.LockBits(new Rectangle(0, 0, width, height),
				ImageLockMode.ReadWrite, dstImage.PixelFormat);
			IntPtr dstPtr = dstData.Scan0;
			// Index used for dark pixels in a 1 bit/pixel image
			ColorPalette palette = dstImage.Palette;
			// c1 is 0 when palette entry 0 is black, otherwise 1.
			byte c1 = (byte)(palette.Entries[0].ToArgb() == Color.Black.ToArgb() ? 0 : 1);

			int stride = dstData.Stride;
			int dstLen = stride * height;
			byte[] dstValue = new byte[dstLen];
			BitmapData srcData = srcImage.LockBits(new Rectangle(0, 0, width, height),
				ImageLockMode.ReadOnly, srcImage.PixelFormat);
			IntPtr srcPtr = srcData.Scan0;
			int srcStride = srcData.Stride;
			int srcLen = srcData.Stride * height;
			byte[] srcValue = new byte[srcLen];
			Marshal.Copy(srcPtr, srcValue, 0, srcLen);
			srcImage.UnlockBits(srcData);

			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					int index = y * srcStride + x * 3;
					byte r = srcValue[index + 2];
					byte g = srcValue[index + 1];
					byte b = srcValue[index];
					Color color = Color.FromArgb(r, g, b);
					// SetPixel shifts by the chosen format's bit count.
					byte cindex = destDepth > 1 ? GetPaletteIndex(palette, color) : GetMonochromeIndex(c1, color);
					// The bit size comes from the chosen format (1, 4 or 8), and pixels are sent
					// in row order as SetPixel's packing needs.
					SetPixel(x, y, cindex, dstValue, stride, width, Image.GetPixelFormatSize(format));
				}
			}
			// The packed buffer goes into the locked destination in a single copy.
			Marshal.Copy(dstValue, 0, dstPtr, dstValue.Length);
			dstImage.UnlockBits(dstData);
			colorIndexCache.Clear();
			colorIndexCache = null;
			return dstImage;
		}

		/// <summary>
		/// Convert true color bitmaps to 24-bit GRAY image
		/// </summary>
		/// <param name="srcImage">Source bitmap image (24-bit RGB)</param>
		/// <returns>Null if the source is null; a copy of the source if it is not 24-bit RGB; otherwise return the converted result image</returns>
		public static Bitmap ToGray(Bitmap srcImage)
		{
			// Each pixel becomes the integer mean of its channels: (200,100,50) gives 116 in all
			// three.
			if (srcImage == null)
				return null;
			if (srcImage.PixelFormat != PixelFormat.Format24bppRgb)
				return (Bitmap)srcImage.Clone();

			PixelFormat format = PixelFormat.Format24bppRgb;
			int width = srcImage.Width;
			int height = srcImage.Height;
			Bitmap dstImage = new Bitmap(width, height, format);
			BitmapData dstData = dstImage.LockBits(new Rectangle(0, 0, width, height),
				ImageLockMode.ReadWrite, dstImage.PixelFormat);
			IntPtr dstPtr = dstData.Scan0;

			int stride = dstData.Stride;
			int dstLen = stride * height;
			byte[] dstValue = new byte[dstLen];

			BitmapData srcData = srcImage.LockBits(new Rectangle(0, 0, width, height),
				ImageLockMode.ReadOnly, srcImage.PixelFormat);
			IntPtr srcPtr = srcData.Scan0;
			int srcStride = srcData.Stride;
			int srcLen = srcData.Stride * height;
			byte[] srcValue = new byte[srcLen];
			Marshal.Copy(srcPtr, srcValue, 0, srcLen);
			srcImage.UnlockBits(srcData);

			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					// The source offset is reused for the destination, relying on both bitmaps
					// being 24bpp with the same width and thus the same stride.
					int index = y * srcStride + x * 3;
					byte r = srcValue[index + 2];
					byte g = srcValue[index + 1];
					byte b = srcValue[index];
					dstValue[index + 2] = dstValue[index + 1] = dstValue[index]
						= (byte)((r + g + b) / 3);
				}
			}
			Marshal.Copy(dstValue, 0, dstPtr, dstValue.Length);
			dstImage.UnlockBits(dstData);
			return dstImage;
		}

		/// <summary>
		/// Convert true color image to double-color image
		/// </summary>
		/// <param name="srcImage">source bitmap (24-bit RGB or 32-bit ARGB)</param>
		/// <param name="col1">a target color to convert</param>
		/// <param name="col2">the new color of the target color</param>
		/// <returns>Null if the source is null; a copy of the source if nothing is to be converted; otherwise return the converted result image</returns>
		public static Bitmap ReplaceColor(Bitmap srcImage, Color col1, Color col2)
		{
			// When _cd2_._f1b04_ returns true for the two colours, or the format is neither 24bpp
			// nor 32bpp ARGB, an unchanged clone is returned.
			if (srcImage == null)
				return null;
			if (_cd2_._f1b04_(col1, col2))
				return (Bitmap)srcImage.Clone();
			if (srcImage.PixelFormat != PixelFormat.Format24bppRgb
				&& srcImage.PixelFormat != PixelFormat.Format32bppArgb)
				return (Bitmap)srcImage.Clone();

			PixelFormat format = srcImage.PixelFormat;
			int width = srcImage.Width;
			int height = srcImage.Height;

			// if necessary, preserve alpha data of col1 and col2 variables here
			byte ca1 = col1.A, cr1 = col1.R, cg1 = col1.G, cb1 = col1.B;
			byte ca2 = col2.A, cr2 = col2.R, cg2 = col2.G, cb2 = col2.B;

			Bitmap dstImage = new Bitmap(width, height, format);
			BitmapData dstData = dstImage.LockBits(new Rectangle(0, 0, width, height),
				ImageLockMode.ReadWrite, dstImage.PixelFormat);
			IntPtr dstPtr = dstData.Scan0;

			int stride = dstData.Stride;
			int dstLen = stride * height;
			byte[] dstValue = new byte[dstLen];

			BitmapData srcData = srcImage.LockBits(new Rectangle(0, 0, width, height),
				ImageLockMode.ReadOnly, srcImage.PixelFormat);
			IntPtr srcPtr = srcData.Scan0;
			int srcStride = srcData.Stride;
			int srcLen = srcData.Stride * height;
			byte[] srcValue = new byte[srcLen];
			Marshal.Copy(srcPtr, srcValue, 0, srcLen);
			srcImage.UnlockBits(srcData);

			if (format == PixelFormat.Format32bppArgb)
			{
				for (int y = 0; y < height; y++)
				{
					for (int x = 0; x < width; x++)
					{
						int index = y * srcStride + x * 4;
						byte a = srcValue[index + 3];
						byte r = srcValue[index + 2];
						byte g = srcValue[index + 1];
						byte b = srcValue[index];
						// A pixel matches when all four channels equal col1, or when both it and
						// col1 have alpha 0 whatever their RGB, so a fully transparent col1
						// replaces every transparent pixel.
						if (a == 0 && ca1 == 0 || r == cr1 && g == cg1 && b == cb1 && a == ca1)
						{
							dstValue[index + 3] = ca2;
							dstValue[index + 2] = cr2;
							dstValue[index + 1] = cg2;
							dstValue[index] = cb2;
						}
						else
						{
							dstValue[index + 3] = a;
							dstValue[index + 2] = r;
							dstValue[index + 1] = g;
							dstValue[index] = b;
						}
					}
				}
			}
			else
			{
				for (int y = 0; y < height; y++)
				{
					for (int x = 0; x < width; x++)
					{
						int index = y * srcStride + x * 3;
						byte r = srcValue[index + 2];
						byte g = srcValue[index + 1];
						byte b = srcValue[index];
						// In 24bpp only RGB is compared and written; the alpha of col1 and col2 is
						// ignored.
						if (r == cr1 && g == cg1 && b == cb1)
						{
							dstValue[index + 2] = cr2;
							dstValue[index + 1] = cg2;
							dstValue[index] = cb2;
						}
						else
						{
							dstValue[index + 2] = r;
							dstValue[index + 1] = g;
							dstValue[index] = b;
						}
					}
				}
			}
			Marshal.Copy(dstValue, 0, dstPtr, dstValue.Length);
			dstImage.UnlockBits(dstData);
			return dstImage;
		}
		/// <summary>
		/// A pixel gets zeroIndex when its largest channel difference from white is at least 10 and
		/// it is not Transparent's ARGB; otherwise it gets the other index. (250,250,250) differs
		/// by 5 and gets the other index, while (240,255,255) differs by 15 and gets zeroIndex.
		/// </summary>
		private static byte GetMonochromeIndex(byte zeroIndex, Color color)
		{
			uint pixel;
			if (ChebyshevDistance(color, Color.White) >= 10 && color.ToArgb() != Color.Transparent.ToArgb())
				pixel = zeroIndex;
			else
				pixel = 1u - zeroIndex;
			return (byte)pixel;
		}
		/// <summary>
		/// Colours are cached by ARGB; otherwise the entry with the least squared RGB distance wins
		/// and an exact match stops the search. For (10,10,10), black and (20,20,20) tie at 300 and
		/// both have Chebyshev distance 10, so the earlier entry stays.
		/// </summary>
		private static byte GetPaletteIndex(ColorPalette palette, Color color)
		{
			int argb = color.ToArgb();
			if (colorIndexCache.ContainsKey(argb))
				return (byte)colorIndexCache[argb];
			int min_dist = int.MaxValue, min_dist_fast = int.MaxValue;
			byte min_index_fast = 0;
			for (int i = 0; i < palette.Entries.Length; i++)
			{
				int dist = EuclideanDistanceSquare(color, palette.Entries[i]);
				// Ties in Euclidean distance are resolved by the Chebyshev distance.
				if (dist < min_dist_fast)
				{
					min_dist_fast = dist;
					min_dist = ChebyshevDistance(color, palette.Entries[i]);
					min_index_fast = (byte)i;
					if (dist == 0) break; // exactly equal
				}
				else if (dist == min_dist_fast)
				{
					int mdist = ChebyshevDistance(color, palette.Entries[i]);
					if (mdist < min_dist)
					{
						min_dist_fast = dist;
						min_dist = mdist;
						min_index_fast = (byte)i;
					}
				}
			}
			colorIndexCache.Add(argb, min_index_fast);
			return min_index_fast;
		}
		/// <summary>
		/// Takes the largest absolute channel difference, ignoring alpha; each difference is
		/// 0..255, so the byte conversions cannot overflow. (10,200,30) against (0,180,90) gives
		/// max(10,20,60) = 60.
		/// </summary>
		private static int ChebyshevDistance(Color a, Color b)
		{
			// Chebychev distance
			byte delta_b = Convert.ToByte(Math.Abs(a.B - b.B));
			byte delta_g = Convert.ToByte(Math.Abs(a.G - b.G));
			byte delta_r = Convert.ToByte(Math.Abs(a.R - b.R));
			return Math.Max(delta_r, Math.Max(delta_b, delta_g));
		}
		private static int EuclideanDistanceSquare(Color a, Color b)
		{
			// Euclidean distance - square
			int delta_b = a.B - b.B;
			int delta_g = a.G - b.G;
			int delta_r = a.R - b.R;
			// The largest possible result, 3 * 255 * 255 = 195075, fits easily in an int.
			return delta_r * delta_r + delta_b * delta_b + delta_g * delta_g;
		}

		/// <summary>
		/// Set pixel value though the image is not 8-bit per pixel
		/// </summary>
		private static void SetPixel(int x, int y, byte index, byte[] data, int stride, int width, int pixelSize)
		{
			double factor = pixelSize / 8.0;
			// The OR is unmasked, so index must fit in pixelSize bits; the byte cast drops bits
			// shifted past the top.
			value = (byte)((value << pixelSize) | index);
			currentBit += pixelSize;
			if (currentBit == 8 || x == width - 1) // 読み込んだビットが8に達するか、行末に達したら、書き込む。
			{
				value = (byte)(value << (8 - currentBit)); // Align the bits to the high end of the byte
				data[y * stride + (int)(x * factor)] = value;
				currentBit = 0;
				value = 0;
			}
			return;
		}

		/// <summary>
		/// value and currentBit hold the partly filled byte between SetPixel calls and are cleared
		/// after each write, so each row starts with an empty byte.
		/// </summary>
		static byte value;
		static Hashtable colorIndexCache;
		static int currentBit = 0;

		/// <summary>
		/// One flag per pixel, indexed [Y, X], so every point passed in must lie inside the image;
		/// adding a point twice changes nothing.
		/// </summary>
		private class DoneMap
		{
			bool[,] done;
			public DoneMap(int height, int width) => done = new bool[height, width];
			public void Add(Point p) => done[p.Y, p.X] = true;
			public bool ContainsKey(Point p) => done[p.Y, p.X];
		}
	}
}
