using System.Windows.Forms;

namespace EvviVan
{
	public partial class _c2d_ : Form
	{
		public struct ProjectData {
			public _c8_ ComObject;									// the COM object
			public GalriVia._c5f_ Document;
			public GalriVia._c5f_._c60_<GalriVia.FTComponent> Project;		// project object
			public bool IsModified, IsReadOnly;
			public int Index;
			public GalriVia._c5f_._c6f_ View;
			public string FileName, Title;

			public GalriVia._c5f_._s10_ Settings;
			public GalriVia._c5f_._c61_[] Layers;

			public bool Flag1, Flag2, Flag3, Flag4, Flag5, Flag6, Flag7, Flag8, Flag9, Flag10;

			public void Clear() {
				ComObject = null;
				Document = null;
				Project = null;
				IsModified = false;
				IsReadOnly = false;
				Index = 0;
				View = null;
				FileName = null;
				Title = null;
				// Resets Settings to the default struct value rather than leaving the previous
				// project's values.
				Settings = new GalriVia._c5f_._s10_();
				Layers = null;
				Flag2 = false;
				Flag3 = false;
				Flag4 = false;
				Flag5 = false;
				Flag6 = false;
				Flag7 = false;
				Flag8 = false;
				Flag1 = false;
				Flag9 = false;
			}
		}

		public class _c33_ : System.Collections.IComparer
		{
			int System.Collections.IComparer.Compare(object x, object y) {
				ToolStrip i1 = (ToolStrip) x;
				ToolStrip i2 = (ToolStrip) y;
				// Sorts toolbars top to bottom, then left to right, by folding Y and X into one
				// key. A strip at X=10, Y=20 gets 20*1000+10 = 20010. The order holds only while X
				// stays below 1000.
				return (i1.Location.Y*1000 + i1.Location.X) - (i2.Location.Y*1000 + i2.Location.X);
			}
		}

		public struct VersionInfo {
			public string name;
			public string version;
			public string descr;							// use this in the gui as display strings
			public System.Collections.ArrayList lines;

			/// <summary>
			/// List and combo controls show ToString(), so descr is the text the user sees.
			/// </summary>
			public override string ToString() {
				return descr;
			}
		}

		public class VersionInfoComparer : System.Collections.IComparer
		{
			int System.Collections.IComparer.Compare(object x, object y) {
				// Arguments are swapped (y before x) so entries sort newest first. Versions
				// compare as text, not as numbers.
				return string.Compare(((VersionInfo)y).version, ((VersionInfo)x).version);
			}
		}

		/// <summary>
		/// file_name is passed by ref so the loader can hand back a different name. converted
		/// reports whether the file was turned into the current format on load.
		/// </summary>
		private delegate GalriVia._c5f_ LoadFileDelegate(ref string file_name, out System.Collections.Generic.List<_s6_> parts, out bool converted);

		// Called when Updater Service finds an available update. auto_download indicates if we want the update to be downloaded automatically or if we should ask the user if he/she wants to download the update.
		public delegate bool CheckForUpdateDelegate(bool auto_download, bool @async);

		private delegate bool AddProjectDelegate(string[] files, GalriVia._ce6_ node, int insert_before, bool select);

		private delegate string RetypePasswordDlgCallback(GalriVia._cf4_ xml, string file_name);

		public delegate void SetProgressBarValueDelegate(int value);

		public enum _f9c0_
		{
			Point,
            Cross,
            Line
		}

		private enum UndoRedoAction
		{
			Undo,
			Redo
		}

		private struct _s6_
		{
			public string part_nr;
			public string sym_name;			// used for annotation symbols
			public string anno_text;			// used for annotation texts
			public string anno_text2;			// used for annotation texts
			public uint count;
			public bool is_annotation;
			public System.Collections.Generic.List<GalriVia.FTComponent._c97_> attribs;
			public bool _fc26_;
			public string _fc24_, _fc25_;
		}

		private enum _fb7d_
		{
			CIRC,
			DXF,
			_e3f_,
			BITMAP,
			CT
		}
	}
}
