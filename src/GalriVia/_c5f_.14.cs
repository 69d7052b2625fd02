using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace GalriVia
{
	/// <summary>
	/// The members of the circuit document that its other files and callers use and that were
	/// kept only in the scheme-B copy (Circuit.cs): page, layers, grid, designation defaults,
	/// state flags, undo levels kept in files, bounds, frame import and cloning.
	/// </summary>
	public partial class _c5f_
	{
		#region Fields

		/// <summary>
		/// Id of the circuit, used when indexing its objects.
		/// </summary>
		public long ID = _c81_._f14c5_;

		/// <summary>
		/// How labels of connectors are shown at the start and at the end of a line.
		/// </summary>
		public _f1196_ _f1197_ = _f1196_.None;
		public _f1196_ _f1198_ = _f1196_.None;

		/// <summary>
		/// Paper settings of the drawing.
		/// </summary>
		public _s1e_ _ff4c_;

		/// <summary>
		/// Designation format of the circuit.
		/// </summary>
		public DesignationFormat _f119e_ = new DesignationFormat();

		/// <summary>
		/// Own note text; null takes it from the project. It starts empty, so the project note
		/// is read only after it has been set to null.
		/// </summary>
		public string _f11a2_ = "";

		/// <summary>
		/// The layers; 0 is the drawing frame.
		/// </summary>
		public _c61_[] Layers = new _c61_[_f11e4_];

		/// <summary>
		/// Layer that new components go to, unless _f11e6_ keeps their own layer.
		/// </summary>
		public int _f11e5_ = 1;
		public bool _f11e6_ = true;

		/// <summary>
		/// Preview picture and its place in the project window.
		/// </summary>
		public _c65_ _f11e8_ = new _c65_();

		/// <summary>
		/// Page number.
		/// </summary>
		public string _f123f_ = "1";

		/// <summary>
		/// Parts list settings of the circuit.
		/// </summary>
		public _c6e_ _f1244_ = new _c6e_();

		/// <summary>
		/// Frame (layout) file of the circuit.
		/// </summary>
		public _c85_ _f1247_ = new _c85_();

		/// <summary>
		/// Page grid.
		/// </summary>
		public _c84_ _f1248_ = new _c84_();

		/// <summary>
		/// Undo level the circuit was last saved at, and the number of levels recorded (redo limit).
		/// </summary>
		int _f126c_ = -1;
		int _f126d_ = -1;

		bool rendering;

		#endregion

		#region Constructors

		/// <summary>
		/// A circuit read from a file: it takes the file's name, time and (without another
		/// description) the file name as description, and starts as changed so that its first
		/// display is fully calculated.
		/// </summary>
		public _c5f_(string ct_file_name, _cba_ Kb)
		{
			_f4fd_ = Kb;
			InitLayers();
			_ff4c_._f150a_();
			_f336_ = new _c60_<FTComponent>(100, 1.0);
			file_name = ct_file_name;

			if (file_name != null && File.Exists(file_name))
			{
				DateTime dtc = File.GetLastWriteTimeUtc(file_name);
				_f1236_ = dtc.ToFileTime();
				_f1237_ = _f1236_;
				description = Path.GetFileNameWithoutExtension(file_name);
				_f124a_ = true;
			}
		}

		public _c5f_(_cba_ Kb)
		{
			_f4fd_ = Kb;
			InitLayers();
			_ff4c_._f150a_();
			_f1248_.UpdatePixelPositions(_ff4c_._f1505_, _ff4c_._f1508_, _ff4c_.Landscape);
			_f336_ = new _c60_<FTComponent>(100, 1.0);
			file_name = "";
		}

		public _c5f_(_cba_ Kb, _c60_<FTComponent> comps)
		{
			_f4fd_ = Kb;
			InitLayers();
			_ff4c_._f150a_();
			_f1248_.UpdatePixelPositions(_ff4c_._f1505_, _ff4c_._f1508_, _ff4c_.Landscape);
			_f336_ = comps;
			file_name = "";
		}

		/// <summary>
		/// Deletes the temporary files of the undo levels.
		/// </summary>
		~_c5f_()
		{
			if (_f11e8_ != null && _f11e8_.bmp != null)
				_f11e8_.bmp.Dispose();

			if (_f126b_ != null)
			{
				for (int lp = 0; lp < _f126d_ && lp < _f126b_.Length; lp++)
				{
					if (_f126b_[lp]._faa3_ != null && File.Exists(_f126b_[lp]._faa3_))
					{
						try { File.Delete(_f126b_[lp]._faa3_); } catch { }
					}
					if (_f126b_[lp]._faa4_ != null && File.Exists(_f126b_[lp]._faa4_))
					{
						try { File.Delete(_f126b_[lp]._faa4_); } catch { }
					}
				}
			}
		}

		/// <summary>
		/// Of the layer slots only 0, the drawing frame, is created here. It is not editable.
		/// </summary>
		private void InitLayers()
		{
			Layers[0] = new _c61_();
			Layers[0].editable = false;
			Layers[0].description = "~LabelDrawingFrame";
		}

		#endregion

		#region Designation, description and the other texts taken from the project

		/// <summary>
		/// Cross-reference format: the circuit's own, or the one of its project folder.
		/// </summary>
		public string _f1255_(_ce9_ prj)
		{
			if (!_f119f_) return _f9d1_;
			else if (prj == null || prj._f1bf4_ == null)
				return _cd0_._f1adf_;
			else
			{
				_ce6_ fl = prj._f1bf4_._f1bf1_(this);
				if (fl == null)
					return _cd0_._f1adf_;
				else
					return fl._f1bd2_;
			}
		}

		/// <summary>
		/// Designation format for one kind of component; kinds other than fluidic and electric use
		/// the user-defined format.
		/// </summary>
		public string _f1256_(_ce9_ prj, FTComponent._f17e5_ system)
		{
			DesignationFormat df = _f1258_(prj);
			if (system == FTComponent._f17e5_._e94_) return df.fluidic;
			else if (system == FTComponent._f17e5_.Electric) return df.electric;
			return df.connection;
		}

		/// <summary>
		/// The designation format in use: the circuit's own unless it inherits, then its folder's.
		/// </summary>
		public DesignationFormat _f1258_(_ce9_ prj)
		{
			if (!_f119e_.inherit) return _f119e_;
			if (prj == null || prj._f1bf4_ == null)
				return new DesignationFormat(true);
			_ce6_ fl = prj._f1bf4_._f1bf1_(this);
			if (fl == null)
				return new DesignationFormat(true);
			return fl._f1bd3_;
		}

		public string _f1259_(_ce9_ prj)
		{
			// A null override means "take from the project". An empty string counts as set.
			if (_f9d6_ != null) return _f9d6_;
			if (prj == null || prj._f1bf4_ == null)
				return _c81_._f14a7_;
			_ce6_ fl = prj._f1bf4_._f1bf1_(this);
			if (fl == null) return _c81_._f14a7_;
			else return fl._f1bd5_();
		}

		public string _f125a_(_ce9_ prj)
		{
			if (_f9d5_ != null) return _f9d5_;
			if (prj == null || prj._f1bf4_ == null)
				return _c81_._f14a6_;
			_ce6_ fl = prj._f1bf4_._f1bf1_(this);
			if (fl == null) return _c81_._f14a6_;
			else return fl._f1bd6_();
		}

		/// <summary>
		/// Language of the circuit.
		/// </summary>
		public string _f125b_(_ce9_ prj)
		{
			if (_f9d4_ != null) return _f9d4_;
			if (prj == null || prj._f1bf4_ == null)
				return _c81_._f14a5_;
			_ce6_ fl = prj._f1bf4_._f1bf1_(this);
			if (fl == null) return _c81_._f14a5_;
			else return fl._f1bd7_();
		}

		public string _f125c_(_ce9_ prj)
		{
			if (_f11a0_ != null) return _f11a0_;
			if (prj == null || prj._f1bf4_ == null)
				return null;
			_ce6_ fl = prj._f1bf4_._f1bf1_(this);
			if (fl == null) return null;
			else return fl._f1bd9_();
		}

		public string _f125d_(_ce9_ prj)
		{
			if (_f11a2_ != null) return _f11a2_;
			if (prj == null || prj._f1bf4_ == null)
				return null;
			_ce6_ fl = prj._f1bf4_._f1bf1_(this);
			if (fl == null) return null;
			else return fl._f1bda_();
		}

		public string _f125e_(_ce9_ prj)
		{
			if (_f11a1_ != null) return _f11a1_;
			if (prj == null || prj._f1bf4_ == null)
				return null;
			_ce6_ fl = prj._f1bf4_._f1bf1_(this);
			if (fl == null) return null;
			else return fl._f1bdb_();
		}

		#endregion

		#region Basic unit

		/// <summary>
		/// Rescales the components to a new basic unit; old 2.5 and new 5 doubles every graphic.
		/// </summary>
		public static bool _f125f_(_c60_<FTComponent> comps, double new_basic_unit)
		{
			if (comps == null) return false;
			double old_basic_unit = comps._f1190_;
			if (!_cd2_._f1b01_(new_basic_unit, old_basic_unit))
			{
				double scale = new_basic_unit / old_basic_unit;
				foreach (FTComponent fnc in comps)
				{
					fnc._f1539_._f15d1_(scale, false, true);
					fnc._f17d8_();
				}
				comps._f1190_ = new_basic_unit;
				return true;
			}
			return false;
		}

		public bool _f125f_(double new_basic_unit)
		{
			if (!_cd2_._f1b01_(new_basic_unit, _f1190_))
			{
				if (_f336_ != null)
					_f125f_(_f336_, new_basic_unit);
				_f1190_ = new_basic_unit;
				return true;
			}
			return false;
		}

		#endregion

		#region Translation

		/// <summary>
		/// Translates the circuit into lang; nothing happens without a part list.
		/// </summary>
		public void _f3f4_(List<_cf4_._cf8_> parts, string lang)
		{
			if (parts != null)
			{
				_f1261_(_f336_, parts, lang, null);
				_f127f_();
			}
		}

		/// <summary>
		/// Translates the catalogue descriptions of the components and the captions of their part
		/// attributes ("~" keys); true when anything changed. Cancelling returns false even if some
		/// components were already changed.
		/// </summary>
		public static bool _f1261_(_c60_<FTComponent> comps, List<_cf4_._cf8_> parts, string lang, BackgroundWorker worker)
		{
			if (parts == null || parts.Count < 1 || string.IsNullOrEmpty(lang)) return false;

			bool ret = false;
			try
			{
				foreach (FTComponent fnc in comps)
				{
					if (worker != null && worker.CancellationPending) return false;
					if (fnc._f150d_ == null) continue;
					try
					{
						if (fnc._f150d_.description != null)
						{
							string tr = _c81_._f14bd_(fnc._f150d_.description.Trim(), lang);
							if (tr != fnc._f150d_.description)
							{
								fnc._f150d_.description = tr;
								ret = true;
							}
						}
						if (fnc._f150d_._f181c_ != null)
							foreach (FTComponent._c97_ attr in fnc._f150d_._f181c_)
								if (attr.id != null && attr.id.StartsWith("~"))
								{
									string caption = _c81_._f14bd_(attr.id, lang);
									if (caption != attr.name)
									{
										attr.name = caption;
										ret = true;
									}
								}
					}
					catch { }
				}
			}
			catch { }
			return ret;
		}

		#endregion

		#region Parts list rows

		/// <summary>
		/// Adds the parts-list rows of one circuit: one row per placed component with a part
		/// number, its cells taken from the columns (designation, count, part attributes, then the
		/// component's own attributes). With group_parts the components with the same part number
		/// share one row, whose count grows and whose designations are joined.
		/// </summary>
		static void _f12f1_(_c5f_ c, List<string> columns, Hashtable iorder, Hashtable typecounter, List<string[]> rows, List<_cf4_._cf8_> parts, bool group_parts, Dictionary<string, string> translations)
		{
			if (c == null || c._f336_ == null) return;
			int i_count = iorder.ContainsKey(_cd0_._f1ac1_) ? (int)iorder[_cd0_._f1ac1_] : -1;
			int i_designation = iorder.ContainsKey(_cd0_._f1ac7_) ? (int)iorder[_cd0_._f1ac7_] : -1;
			foreach (FTComponent comp in c._f336_)
			{
				if (comp._f17e3_ != null || comp._f150d_ == null || string.IsNullOrEmpty(comp._f150d_.part_nr)) continue;
				string part_nr = comp._f150d_.part_nr;
				if (group_parts && typecounter.ContainsKey(part_nr))
				{
					string[] old_row = rows[(int)typecounter[part_nr]];
					if (i_count >= 0)
					{
						int n;
						int.TryParse(old_row[i_count], out n);
						old_row[i_count] = (n + 1).ToString();
					}
					if (i_designation >= 0 && !string.IsNullOrEmpty(comp.designation))
						old_row[i_designation] = string.IsNullOrEmpty(old_row[i_designation]) ? comp.designation : old_row[i_designation] + ", " + comp.designation;
					continue;
				}
				string[] row = new string[columns.Count];
				for (int i = 0; i < columns.Count; i++)
				{
					string col = columns[i];
					string v;
					if (i == i_count) v = "1";
					else if (i == i_designation) v = comp.designation;
					else
					{
						FTComponent._c97_ attr = comp._f150d_._f1821_(col);
						v = attr != null ? attr.value : comp._f12ef_(col);
					}
					if (v != null && translations != null && translations.ContainsKey(v)) v = translations[v];
					row[i] = v != null ? v : "";
				}
				if (group_parts) typecounter[part_nr] = rows.Count;
				rows.Add(row);
			}
		}

		#endregion

		/// <summary>
		/// The attribute with this name among attribs, or null.
		/// </summary>
		public FTComponent._c97_ _f560_(string name, FTComponent._c97_[] attribs)
		{
			if (attribs != null)
				foreach (FTComponent._c97_ a in attribs)
					if (a.name == name) return a;
			return null;
		}

		#region Undo levels kept in files

		/// <summary>
		/// The current undo level.
		/// </summary>
		public int _f126e_
		{
			get { return _f290_; }
		}

		/// <summary>
		/// Number of undo levels recorded; redo is possible below it.
		/// </summary>
		public int _f126f_
		{
			get { return _f126d_; }
		}

		/// <summary>
		/// The first undo level that still holds its components in memory, with its index and
		/// basic unit, or null.
		/// </summary>
		public _c6f_ _f1274_(string description)
		{
			if (_f126b_ == null) return null;
			try
			{
				for (int lp = 0; lp < _f290_; lp++)
					if (_f126b_[lp]._f336_ != null)
					{
						_c6f_ ret = new _c6f_(_f126b_[lp]._f336_,
							description,
							_f126b_[lp]._f1269_,
							lp,
							_f126b_[lp]._f1190_);
						return ret;
					}
			}
			catch { }
			return null;
		}

		/// <summary>
		/// Hands the files written for an undo level to the circuit; the level's data in memory is
		/// dropped, so the next use reads the files.
		/// </summary>
		public void _f1275_(int level, string diagramFile, string projectFile, double basicUnit)
		{
			if (_f126b_ != null &&
				_f290_ > level &&
				_f126b_[level]._f336_ != null)
			{
				_f126b_[level]._faa3_ = diagramFile;
				_f126b_[level]._faa4_ = projectFile;
				_f126b_[level]._f1190_ = basicUnit;
				_f126b_[level]._f336_ = null;
				_f126b_[level]._f1269_ = null;
			}
		}

		/// <summary>
		/// Components of an undo level, read from its file when they are not in memory. The file is
		/// deleted after reading, even when reading fails.
		/// </summary>
		private _c60_<FTComponent> _f1276_(int level)
		{
			if (_f126b_ == null) return null;

			try
			{
				if (_f126b_[level]._f336_ == null &&
					_f126b_[level]._faa3_ != null &&
					File.Exists(_f126b_[level]._faa3_))
				{
					string file_name = _f126b_[level]._faa3_;
					_c5f_ sub_diag = new _cf4_(_f4fd_)._f1f13_(file_name, null);
					if (sub_diag != null)
						_f126b_[level]._f336_ = sub_diag._f336_;
					File.Delete(file_name);
					_f126b_[level]._faa3_ = null;
				}
			}
			catch { }

			if (_f126b_[level]._f336_ != null)
				_f126b_[level]._f336_._f1190_ = _f126b_[level]._f1190_;
			return _f126b_[level]._f336_;
		}

		/// <summary>
		/// Project of an undo level, read from its file when it is not in memory. Circuit paths are
		/// moved into folder; circuits whose file is missing are marked modified.
		/// </summary>
		private _ce9_ _f1277_(int level, string folder)
		{
			if (_f126b_ == null) return null;

			try
			{
				if (_f126b_[level]._f1269_ == null &&
					_f126b_[level]._faa4_ != null &&
					File.Exists(_f126b_[level]._faa4_))
				{
					string file_name = _f126b_[level]._faa4_;
					_ce9_ dynamic_sub_diag = new _cf4_(_f4fd_)._f1f33_(file_name, null);
					if (dynamic_sub_diag != null)
					{
						if (dynamic_sub_diag._f1bf4_ != null)
						{
							dynamic_sub_diag._f1281_ = false;
							foreach (_c5f_ fnc in dynamic_sub_diag._f1bf4_)
							{
								if (folder != null && !fnc.file_name.StartsWith(folder))
									fnc.file_name = Path.Combine(folder, Path.GetFileName(fnc.file_name));
								if (!File.Exists(fnc.file_name))
									fnc._f1281_ = true;
							}
						}
						_f126b_[level]._f1269_ = dynamic_sub_diag;
					}

					File.Delete(file_name);
					_f126b_[level]._faa4_ = null;
				}
			}
			catch { }
			return _f126b_[level]._f1269_;
		}

		#endregion

		#region Connector identification

		/// <summary>
		/// Identification of the n-th connection of a new junction: its number, counted from 1.
		/// </summary>
		public string _f1278_(_c8a_._f1578_ con_type, int n)
		{
			return (n + 1).ToString();
		}

		#endregion

		#region Cleanup

		/// <summary>
		/// Unlinks empty dynamic frame texts from their frame hosts: both sides are cleared when the
		/// host's attachment pointing at the text has an empty value.
		/// </summary>
		public static bool _f1279_(_c60_<FTComponent> comps)
		{
			bool ret = false;

			foreach (FTComponent fnc in comps)
			{
				try
				{
					if (fnc._f1539_.layer == 0 &&
						fnc._f1539_._f172f_ != null && fnc._f1539_._f172f_._f1600_)
					{
						FTComponent comp2 = fnc._f17e3_ as FTComponent;
						if (comp2 != null && comp2._f1539_.layer == 0 && comp2._f1838_ != null)
							foreach (FTComponent._c97_ fna in comp2._f1838_)
								if (ReferenceEquals(fna._f17b8_, fnc) && string.IsNullOrEmpty(fna.value))
								{
									fna._f17b8_ = null;
									fnc._f17e3_ = null;
									ret = true;
									break;
								}
					}
				}
				catch { }
			}
			return ret;
		}

		#endregion

		#region State

		/// <summary>
		/// True when a component or line of the circuit blinks.
		/// </summary>
		public bool _f127b_()
		{
			try
			{
				if (_f336_ != null)
					foreach (FTComponent fnc in _f336_)
					{
						if (fnc._f1539_._f152d_(FTComponent._c8e_._f152a_.AnimatedHighlighted))
							return true;
						foreach (_ca3_ fnp in fnc)
							if (fnp.line != null && fnp.line._f1539_._f152d_(_c86_._c88_._f152a_.AnimatedHighlighted))
								return true;
					}
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Starts an operation on the circuit and returns whether one was already running.
		/// </summary>
		public bool _f127c_()
		{
			bool ret = rendering;
			rendering = true;
			return ret;
		}

		public bool _f127d_
		{
			get { return rendering; }
		}

		public void _f127e_()
		{
			rendering = false;
		}

		/// <summary>
		/// Something on the page was changed: the next display recalculates it fully.
		/// </summary>
		public bool Changed
		{
			get { return _f124a_; }
		}

		public void _f127f_()
		{
			_f124a_ = true;
		}

		/// <summary>
		/// Clears the changed flag, the undo flag and the redraw request together.
		/// </summary>
		public void _f1280_()
		{
			_f124a_ = false;
			_f124b_ = false;
			_f124c_ = false;
		}

		/// <summary>
		/// Modified and not saved. Clearing it remembers the current undo level as the saved one.
		/// </summary>
		public bool _f1281_
		{
			get { return _f1249_; }
			set
			{
				_f1249_ = value;
				if (!_f1249_) _f126c_ = _f290_;
			}
		}

		/// <summary>
		/// The circuit was changed and can be put into the undo list.
		/// </summary>
		public bool _ff7_
		{
			get { return _f124b_; }
		}

		/// <summary>
		/// Marks the circuit as changed in a way that needs a recalculation (see _ff7_).
		/// </summary>
		public void _f1282_()
		{
			_f124b_ = true;
		}

		/// <summary>
		/// Returns and clears the redraw request.
		/// </summary>
		public bool _ff4_()
		{
			bool ret = _f124c_;
			_f124c_ = false;
			return ret;
		}

		/// <summary>
		/// The view of the circuit changed: the cached preview is dropped and the next display
		/// recalculates the circuit.
		/// </summary>
		public void _f142c_()
		{
			if (_f11e8_ != null) _f11e8_.bmp = null;
			_f127f_();
		}

		#endregion

		#region Layers and components

		/// <summary>
		/// Removes the components of one layer; true when any were removed.
		/// </summary>
		public bool _f1285_(int layer)
		{
			bool ret = false;
			if (_f336_ != null && _f336_.Count > 0)
			{
				_c60_<FTComponent> tbd = new _c60_<FTComponent>(_f336_.Count, _f336_._f1190_);
				foreach (FTComponent fc in _f336_)
					if (fc._f1539_.layer == layer)
						tbd.Add(fc);
				ret = tbd.Count > 0;
				foreach (FTComponent fc in tbd)
					_f336_.Remove(fc);
			}
			return ret;
		}

		public void Delete(FTComponent comp)
		{
			_f1286_(_f336_, comp);
		}

		/// <summary>
		/// Removes a component: both ends of each of its connections are unlinked and the line is
		/// dropped from whichever side holds it, so no other part keeps a reference to it.
		/// </summary>
		public static void _f1286_(_c60_<FTComponent> comps, FTComponent comp)
		{
			FTComponent parent_comp = comp._f17be_;
			if (parent_comp != null && parent_comp._f17bd_ != null) parent_comp._f17bd_.Remove(comp);
			foreach (_ca3_ fnc in comp)
				if (fnc.connection != null)
				{
					if (fnc.line != null)
						fnc.line = null;
					else if (fnc.connection.line != null)
						fnc.connection.line = null;
					fnc.connection.connection = null;
					fnc.connection = null;
				}
			comps.Remove(comp);
		}

		/// <summary>
		/// Renames references to old_name in the texts and attribute values of the components
		/// (a whole name or a dotted prefix "old_name.…"); true when anything changed.
		/// </summary>
		public static bool _f1287_(_c60_<FTComponent> comps, string old_name, string new_name)
		{
			if (comps == null || string.IsNullOrEmpty(old_name) || new_name == null || old_name == new_name) return false;
			bool changed = false;
			foreach (FTComponent comp in comps)
			{
				if (comp._f1838_ != null)
					foreach (FTComponent._c97_ attrib in comp._f1838_)
					{
						string v = _f1288_(attrib.value, old_name, new_name);
						if (v != attrib.value) { attrib.value = v; changed = true; }
					}
				if (comp._f1539_._f172f_ != null && comp._f1539_._f172f_._f12fc_ != null)
				{
					string[] lines = comp._f1539_._f172f_._f12fc_;
					for (int i = 0; i < lines.Length; i++)
					{
						string v = _f1288_(lines[i], old_name, new_name);
						if (v != lines[i]) { lines[i] = v; changed = true; }
					}
				}
			}
			return changed;
		}

		static string _f1288_(string text, string old_name, string new_name)
		{
			if (string.IsNullOrEmpty(text)) return text;
			if (text == old_name) return new_name;
			if (text.StartsWith(old_name + ".")) return new_name + text.Substring(old_name.Length);
			return text;
		}

		/// <summary>
		/// Puts back the component states saved by _f128f_ on the components that still exist
		/// (frame components only with do_frame), so that an undo step changes the drawing but not
		/// the state of its components; true when any state changed.
		/// </summary>
		public bool _f1287_(_ce9_ prj, Hashtable old_comp_states, bool do_frame)
		{
			bool changed = false;
			if (old_comp_states == null || _f336_ == null) return false;
			foreach (FTComponent comp in _f336_)
			{
				if (!do_frame && comp._f1539_.layer == 0) continue;
				if (old_comp_states.ContainsKey(comp.ID))
				{
					FTComponent._c8e_.State state = (FTComponent._c8e_.State)old_comp_states[comp.ID];
					if (state != comp._f1539_.state)
					{
						comp._f1539_.state = state;
						changed = true;
					}
				}
			}
			if (changed) _f127f_();
			return changed;
		}

		/// <summary>
		/// The state of every component by ID; with duplicate IDs the first is kept. A failure
		/// yields null.
		/// </summary>
		public Hashtable _f128f_()
		{
			Hashtable ht;
			try
			{
				ht = new Hashtable(_f336_.Count);
				foreach (FTComponent comp in _f336_)
					if (ht.ContainsKey(comp.ID))
						_cd5_.Error("ContainsKey(comp.ID)");
					else
						ht.Add(comp.ID, comp._f1539_.state);
				return ht;
			}
			catch { }
			return null;
		}

		/// <summary>
		/// Copy of the components, with connections and lines between the copied components
		/// linked again and the links between parents, children and hosts pointing at the copies.
		/// </summary>
		public _c60_<FTComponent> Clone(bool copy_primitives, bool new_id, bool copy_params)
		{
			return Clone(_f336_, copy_primitives, new_id, copy_params);
		}

		public static _c60_<FTComponent> Clone(_c60_<FTComponent> comps, bool copy_primitives, bool new_id, bool copy_params)
		{
			_c60_<FTComponent> result = new _c60_<FTComponent>(comps.Count, comps._f1190_);
			Dictionary<object, object> map = new Dictionary<object, object>();
			List<FTComponent> originals = new List<FTComponent>(comps.Count);

			foreach (FTComponent comp in comps)
			{
				FTComponent copy = comp.Clone(copy_primitives, new_id, copy_params);
				map[comp] = copy;
				originals.Add(comp);
				result.Add(copy);

				List<_ca3_> cons = new List<_ca3_>();
				foreach (_ca3_ con in comp) cons.Add(con);
				int i = 0;
				foreach (_ca3_ con in copy)
				{
					if (i < cons.Count) map[cons[i]] = con;
					i++;
				}
			}

			// Lines are copied with the end that holds them; a link to a component outside the
			// set is dropped.
			for (int c = 0; c < originals.Count; c++)
			{
				FTComponent comp = originals[c];
				foreach (_ca3_ con in comp)
				{
					if (!map.ContainsKey(con)) continue;
					_ca3_ con2 = (_ca3_)map[con];
					if (con.connection != null && map.ContainsKey(con.connection))
					{
						con2.connection = (_ca3_)map[con.connection];
						if (con.line != null)
						{
							_c86_ line2 = con.line.Clone(copy_primitives, new_id);
							line2.connector = con2;
							con2.line = line2;
							map[con.line] = line2;
						}
						else con2.line = null;
					}
					else
					{
						con2.connection = null;
						con2.line = null;
					}
				}
			}

			Dictionary<long, FTComponent> by_id = new Dictionary<long, FTComponent>();
			foreach (FTComponent comp in originals)
				by_id[comp.ID] = (FTComponent)map[comp];
			foreach (FTComponent comp in originals)
			{
				FTComponent copy = (FTComponent)map[comp];
				copy._f17be_ = comp._f17be_ != null && map.ContainsKey(comp._f17be_) ? (FTComponent)map[comp._f17be_] : null;
				if (comp._f17bd_ != null)
				{
					copy._f17bd_ = new _c60_<FTComponent>();
					foreach (FTComponent child in comp._f17bd_)
						if (map.ContainsKey(child)) copy._f17bd_.Add((FTComponent)map[child]);
				}
				if (comp._f17e3_ != null)
					copy._f17e3_ = map.ContainsKey(comp._f17e3_) ? (_c8a_)map[comp._f17e3_] : null;
				if (comp._f150e_ != null)
					copy._f150e_ = map.ContainsKey(comp._f150e_) ? (FTComponent)map[comp._f150e_] : null;
				// The labels of connectors and attributes too, found by ID: without copy_params
				// the attributes are shared, and a worker's result may have been dropped after
				// they were pointed at its labels.
				FTComponent label;
				foreach (_ca3_ con in copy)
					if (con._f1854_ != null && by_id.TryGetValue(con._f1854_.ID, out label))
						con._f1854_ = label;
				foreach (FTComponent._c97_ a in copy._f17e4_)
					if (a._f17b8_ != null && by_id.TryGetValue(a._f17b8_.ID, out label))
						a._f17b8_ = label;
			}
			foreach (object o in new List<object>(map.Values))
			{
				_c86_ line = o as _c86_;
				if (line != null && line._f150e_ != null)
					line._f150e_ = map.ContainsKey(line._f150e_) ? (FTComponent)map[line._f150e_] : null;
			}
			return result;
		}

		/// <summary>
		/// Components that depend on another object (their host) at the given depth of the host
		/// chain: 1 for a host that is itself independent. Hidden components count only with
		/// include_hidden.
		/// </summary>
		public _c60_<FTComponent> _f143b_(int level, bool include_hidden)
		{
			_c60_<FTComponent> rc = new _c60_<FTComponent>();
			foreach (FTComponent comp in _f336_)
			{
				if (!include_hidden && !comp._f1539_.visible) continue;
				int depth = 0;
				object host = comp._f17e3_;
				while (host != null && depth <= level)
				{
					depth++;
					if (host is _ca3_) host = ((_ca3_)host).component;
					else if (host is _c86_) host = ((_c86_)host).connector != null ? (object)((_c86_)host).connector.component : null;
					if (host is FTComponent) host = ((FTComponent)host)._f17e3_;
					else host = null;
				}
				if (depth == level) rc.Add(comp);
			}
			return rc;
		}

		#endregion

		#region Selection

		/// <summary>
		/// The selected components, at most limit of them (-1: all).
		/// </summary>
		public _c60_<FTComponent> _f1438_(int limit)
		{
			_c60_<FTComponent> rc = new _c60_<FTComponent>(_f336_.Count, _f336_._f1190_);
			foreach (FTComponent comp in _f336_)
			{
				if (limit >= 0 && rc.Count >= limit) break;
				if (comp._f1539_.state == FTComponent._c8e_.State.Selected)
					rc.Add(comp);
			}
			return rc;
		}

		public _c60_<FTComponent> _f1438_()
		{
			return _f1438_(-1);
		}

		/// <summary>
		/// The selected components that do not hang on another object (no host).
		/// </summary>
		public _c60_<FTComponent> _f1439_()
		{
			_c60_<FTComponent> rc = new _c60_<FTComponent>(_f336_.Count, _f336_._f1190_);
			foreach (FTComponent comp in _f1438_(-1))
				if (comp._f17e3_ == null)
					rc.Add(comp);
			return rc;
		}

		/// <summary>
		/// The selected components as a plain list.
		/// </summary>
		public ArrayList _f143a_()
		{
			return new ArrayList(_f1438_(-1));
		}

		/// <summary>
		/// The selected visible components.
		/// </summary>
		public _c60_<FTComponent> _f143c_()
		{
			_c60_<FTComponent> rc = new _c60_<FTComponent>(_f336_.Count, _f336_._f1190_);
			foreach (FTComponent comp in _f1438_(-1))
				if (comp._f1539_.visible)
					rc.Add(comp);
			return rc;
		}

		/// <summary>
		/// Extends the selection to the parts of selected components and to the components that
		/// hang on selected objects, so they are moved, aligned or deleted together.
		/// </summary>
		public void _f143d_()
		{
			bool added = true;
			while (added)
			{
				added = false;
				foreach (FTComponent comp in _f336_)
				{
					if (comp._f1539_.state == FTComponent._c8e_.State.Selected) continue;
					bool select = false;
					if (comp._f17be_ != null && comp._f17be_._f1539_.state == FTComponent._c8e_.State.Selected) select = true;
					FTComponent host = comp._f17e3_ as FTComponent;
					if (comp._f17e3_ is _ca3_) host = ((_ca3_)comp._f17e3_).component;
					if (host != null && host != comp && host._f1539_.state == FTComponent._c8e_.State.Selected) select = true;
					if (select)
					{
						comp._f1539_.state = FTComponent._c8e_.State.Selected;
						added = true;
					}
				}
			}
		}

		/// <summary>
		/// The selected components whose parent is not selected (the top of each selected group),
		/// at most limit of them (-1: all).
		/// </summary>
		public _c60_<FTComponent> _f143e_(int limit)
		{
			_c60_<FTComponent> rc = new _c60_<FTComponent>(_f336_.Count, _f336_._f1190_);
			foreach (FTComponent comp in _f1438_(-1))
			{
				if (limit >= 0 && rc.Count >= limit) break;
				if (comp._f17be_ == null || comp._f17be_._f1539_.state != FTComponent._c8e_.State.Selected)
					rc.Add(comp);
			}
			return rc;
		}

		public _c60_<FTComponent> _f143e_()
		{
			return _f143e_(-1);
		}

		/// <summary>
		/// The selected components that move on their own: those not hanging on a selected object,
		/// at most limit of them (-1: all).
		/// </summary>
		public _c60_<FTComponent> _f1440_(int limit)
		{
			_c60_<FTComponent> rc = new _c60_<FTComponent>(_f336_.Count, _f336_._f1190_);
			foreach (FTComponent comp in _f1438_(-1))
			{
				if (limit >= 0 && rc.Count >= limit) break;
				FTComponent host = comp._f17e3_ as FTComponent;
				if (comp._f17e3_ is _ca3_) host = ((_ca3_)comp._f17e3_).component;
				if (host == null || host._f1539_.state != FTComponent._c8e_.State.Selected)
					rc.Add(comp);
			}
			return rc;
		}

		/// <summary>
		/// The selected visible components that do not hang on another object (no labels), at most
		/// limit of them (-1: all).
		/// </summary>
		public _c60_<FTComponent> _f1441_(int limit)
		{
			_c60_<FTComponent> rc = new _c60_<FTComponent>(_f336_.Count, _f336_._f1190_);
			foreach (FTComponent comp in _f1438_(-1))
			{
				if (limit >= 0 && rc.Count >= limit) break;
				if (comp._f1539_.visible && comp._f17e3_ == null)
					rc.Add(comp);
			}
			return rc;
		}

		/// <summary>
		/// The selected components that hold parts (groups) and whose parent is not selected.
		/// </summary>
		public _c60_<FTComponent> _f1442_()
		{
			_c60_<FTComponent> rc = new _c60_<FTComponent>();
			foreach (FTComponent comp in _f143e_(-1))
				if (comp._f17bd_ != null && comp._f17bd_.Count > 0)
					rc.Add(comp);
			return rc;
		}

		/// <summary>
		/// The selected lines, at most limit of them (-1: all); each line once.
		/// </summary>
		public List<_c86_> _f1436_(int limit)
		{
			List<_c86_> rc = new List<_c86_>();
			foreach (FTComponent comp in _f336_)
				foreach (_ca3_ con in comp)
				{
					if (limit >= 0 && rc.Count >= limit) return rc;
					if (con.line != null && con.line._f1539_.state == _c86_._c88_.State.Selected && !rc.Contains(con.line))
						rc.Add(con.line);
				}
			return rc;
		}

		public List<_c86_> _f1436_()
		{
			return _f1436_(-1);
		}

		/// <summary>
		/// The selected connectors, at most limit of them (-1: all).
		/// </summary>
		public List<_ca3_> _f1437_(int limit)
		{
			List<_ca3_> rc = new List<_ca3_>();
			foreach (FTComponent comp in _f336_)
				foreach (_ca3_ con in comp)
				{
					if (limit >= 0 && rc.Count >= limit) return rc;
					if (con._f1539_.state == _ca3_._ca5_.State.Selected)
						rc.Add(con);
				}
			return rc;
		}

		public List<_ca3_> _f1437_()
		{
			return _f1437_(-1);
		}

		#endregion

		#region Lines

		/// <summary>
		/// Drops links whose other end is no longer in the circuit, and lines without a link.
		/// </summary>
		public void _f142d_()
		{
			try
			{
				Dictionary<FTComponent, bool> present = new Dictionary<FTComponent, bool>(_f336_.Count);
				foreach (FTComponent comp in _f336_) present[comp] = true;
				foreach (FTComponent comp in _f336_)
					foreach (_ca3_ con in comp)
					{
						if (con.connection != null && (con.connection.component == null || !present.ContainsKey(con.connection.component)))
						{
							con.connection = null;
							con.line = null;
						}
						else if (con.connection == null && con.line != null)
							con.line = null;
					}
			}
			catch { }
		}

		/// <summary>
		/// Places a line end of the given connection type centred on 'at' (when add is set it goes
		/// into the circuit), oriented by mode; its free connectors take the lines.
		/// </summary>
		public FTComponent _f1443_(_c8a_._f1578_ con_type, PointD at, FTComponent._c8e_._f15bc_ mode, bool add)
		{
			FTComponent end = new FTComponent(_c8a_._f1577_._e67_);
			end._f182f_.MoName = _c8a_._f157c_(end._f1579_, con_type);
			end._f37c_ = false;
			end._f1539_.origin = new PointD(at.X - 6, at.Y - 6);
			end._f1539_.extent = new _s17_(12, 12);
			end._f1539_._f9ca_ = mode;

			_ca3_ conn1 = new _ca3_(con_type);
			_ca3_ conn2 = new _ca3_(con_type);
			if (end._f1539_.Layers.Length < 1) end._f1539_._f15d0_("connectors");
			end._f16fb_(end._f1539_.Layers[0], conn1);
			end._f16fb_(end._f1539_.Layers[0], conn2);
			conn1._f1539_._f1850_ = conn2._f1539_._f1850_ = new PointD(0, 0);
			conn1._f1539_.extent = conn2._f1539_.extent = new _s17_(10, 10);
			if (_f4fd_ != null)
			{
				conn1._f1859_ = _f1278_(con_type, 0);
				conn2._f1859_ = _f1278_(con_type, 1);
			}
			if (add) _f336_.Add(end);
			return end;
		}

		/// <summary>
		/// Follows a moved component with its lines: a line end that no longer meets its peer is
		/// shifted, lines are squared, re-routed around the other components and squared again,
		/// and the parts of the component are handled the same way. Up to 200 points of the old
		/// and new lines are collected into points for the refresh.
		/// </summary>
		public void _f1250_(ArrayList points, SetStatusTextDelegate setStatus, FTComponent comp)
		{
			try
			{
				if (points != null && points.Count < 200)
				{
					foreach (_ca3_ fnp in comp)
					{
						if (points.Count < 200 && fnp.connection != null && fnp.line != null && fnp.line._f1539_.point != null)
							fnp.line._f154c_(points);
					}
				}

				foreach (_ca3_ FnP in comp)
				{
					_ca3_ fnp1 = FnP;
					if (fnp1.line != null && fnp1.line._f1539_.point != null && fnp1.connection != null)
					{
						PointD p1 = FnP._f186c_;
						_ca3_ fnp2 = fnp1.connection;
						PointD p2 = fnp2._f186c_;
						PointD p3 = fnp1.line._f1539_.point[fnp1.line._f1539_.point.Count - 1];

						double dx1 = -p1.X + FnP.Origin.X;
						dx1 -= fnp2.Origin.X - p2.X;

						double dy1 = -p1.Y + FnP.Origin.Y;
						dy1 -= fnp2.Origin.Y - p2.Y;

						p3.Offset(fnp1.Origin);
						if (!_cd2_._f1b01_(p3, fnp2.Origin))
							fnp1._f1888_(FnP, dx1, dy1);
					}
				}

				foreach (_ca3_ FnP in comp)
				{
					_ca3_ fnp2 = FnP.connection;
					if (fnp2 != null && fnp2.line != null && fnp2.line._f1539_.point != null)
					{
						PointD p1 = FnP._f186c_;
						PointD p2 = fnp2._f186c_;
						PointD p3 = fnp2.line._f1539_.point[fnp2.line._f1539_.point.Count - 1];

						double dx1 = -p1.X + FnP.Origin.X;
						dx1 -= fnp2.Origin.X - p2.X;

						double dy1 = -p1.Y + FnP.Origin.Y;
						dy1 -= fnp2.Origin.Y - p2.Y;

						p3.Offset(fnp2.Origin);
						if (!_cd2_._f1b01_(p3, FnP.Origin))
							fnp2._f1888_(FnP, dx1, dy1);
					}
				}

				foreach (_ca3_ fnp in comp)
					if (fnp.connection != null && fnp.line != null
						&& fnp.line._f1539_.point != null)
					{
						fnp.line._f1553_();

						List<_s18_> el = _f141d_(fnp, false);
						fnp._f18a9_(setStatus, el);

						fnp.line._f1553_();
						if (points != null && points.Count < 200)
							fnp.line._f154c_(points);
					}

				if (comp._f17bd_ != null && comp._f17bd_.Count > 0)
				{
					foreach (FTComponent fnc in comp._f17bd_)
						_f1250_(points, setStatus, fnc);
				}
			}
			catch { }
		}


		/// <summary>
		/// Joins the two lines that meet at comp through its connectors c1 and c2 into one line
		/// between their far ends; comp is left without connections. False when either side is
		/// not connected.
		/// </summary>
		public bool _f1430_(FTComponent comp, _ca3_ c1, _ca3_ c2)
		{
			try
			{
				_ca3_ far1 = c1.connection;
				_ca3_ far2 = c2.connection;
				if (far1 == null || far2 == null || far1 == c2 || far2 == c1) return false;

				// Absolute points from far1 to the junction, then from the junction to far2.
				List<PointD> pts = new List<PointD>();
				_c86_ line1 = c1.line != null ? c1.line : far1.line;
				_c86_ line2 = c2.line != null ? c2.line : far2.line;
				List<PointD> abs1 = _f1431_(line1, far1, c1);
				List<PointD> abs2 = _f1431_(line2, c2, far2);
				pts.AddRange(abs1);
				for (int i = 0; i < abs2.Count; i++)
					if (pts.Count == 0 || !_cd2_._f1b01_(pts[pts.Count - 1], abs2[i]))
						pts.Add(abs2[i]);

				_c86_ line = line1 != null ? line1 : (line2 != null ? line2 : new _c86_());
				if (line._f1539_.point == null) line._f1539_.point = new List<PointD>();
				line._f1539_.point.Clear();
				PointD origin = far1.Origin;
				foreach (PointD p in pts)
					line._f1539_.point.Add(new PointD(p.X - origin.X, p.Y - origin.Y));
				if (line._f1539_.point.Count < 2)
				{
					line._f1539_.point.Clear();
					line._f1539_.point.Add(new PointD(0, 0));
					line._f1539_.point.Add(new PointD(far2.Origin.X - origin.X, far2.Origin.Y - origin.Y));
				}

				c1.line = null; c2.line = null;
				c1.connection = null; c2.connection = null;
				far2.line = null;
				line.connector = far1;
				far1.line = line;
				far1.connection = far2;
				far2.connection = far1;
				line._f1553_();
				return true;
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Absolute points of a line between two connectors, ordered from 'from' to 'to'; just the
		/// two connector origins when there is no line.
		/// </summary>
		static List<PointD> _f1431_(_c86_ line, _ca3_ from, _ca3_ to)
		{
			List<PointD> pts = new List<PointD>();
			if (line == null || line._f1539_.point == null || line._f1539_.point.Count < 1)
			{
				pts.Add(from.Origin);
				pts.Add(to.Origin);
				return pts;
			}
			for (int i = 0; i < line._f1539_.point.Count; i++)
				pts.Add(line._f1542_(i));
			if (line.connector != from) pts.Reverse();
			return pts;
		}

		/// <summary>
		/// Areas a new line from con should route around: the bounds of the visible components
		/// other than the line's own end components (with only_others false the connector's own
		/// component counts too).
		/// </summary>
		public List<_s18_> _f141d_(_ca3_ con, bool only_others)
		{
			List<_s18_> el = new List<_s18_>();
			try
			{
				FTComponent own = con.component;
				FTComponent other = con.connection != null ? con.connection.component : null;
				foreach (FTComponent comp in _f336_)
				{
					if (!comp._f1539_.visible) continue;
					if (comp == other) continue;
					if (only_others && comp == own) continue;
					el.Add(comp._f1539_._f1290_());
				}
			}
			catch { }
			return el;
		}

		#endregion

		#region Bounds and frame

		/// <summary>
		/// Bounds of the visible components and their lines; (0,0,0,0) when there is none. Line
		/// points are widened by 5 so a connector lying exactly on the border is still inside.
		/// </summary>
		public static _s18_ _f1290_(_c60_<FTComponent> comps, FTComponent._c8e_._c90_._c91_ options)
		{
			double MINX = 1e12;
			double MINY = 1e12;
			double MAXX = -1e12;
			double MAXY = -1e12;

			if (comps.Count > 0)
			{
				foreach (FTComponent fc in comps)
					if (fc._f1539_.visible)
					{
						_s18_ temp_comp_shape = fc._f1539_._f1290_(options);
						MINX = Math.Min(MINX, temp_comp_shape.X);
						MINY = Math.Min(MINY, temp_comp_shape.Y);
						MAXX = Math.Max(MAXX, temp_comp_shape.X + temp_comp_shape.Width);
						MAXY = Math.Max(MAXY, temp_comp_shape.Y + temp_comp_shape.Height);
						foreach (_ca3_ fnp in fc)
							if (fnp.line != null)
								foreach (_s16_ seg in fnp.line)
								{
									_s16_ cal = seg;
									cal.Offset(fnp.Origin);
									cal.Offset(5.0, 5.0);
									MINX = Math.Min(MINX, Math.Min(cal.p1.X, cal.p2.X));
									MINY = Math.Min(MINY, Math.Min(cal.p1.Y, cal.p2.Y));
									MAXX = Math.Max(MAXX, Math.Max(cal.p1.X, cal.p2.X));
									MAXY = Math.Max(MAXY, Math.Max(cal.p1.Y, cal.p2.Y));
								}
					}
			}
			if (MINX >= 1e12 - 1)
			{
				MAXY = MINY = MAXX = MINX = 0;
			}
			return new _s18_(MINX, MINY, MAXX - MINX, MAXY - MINY);
		}

		public _s18_ _f1290_(FTComponent._c8e_._c90_._c91_ options)
		{
			return _f1290_(_f336_, options);
		}

		public _s18_ _f1290_()
		{
			return _f1290_(_f336_, new FTComponent._c8e_._c90_._c91_(true, true, true, true, true, true, true));
		}

		public static _s18_ _f1290_(_c60_<FTComponent> comps)
		{
			return _f1290_(comps, new FTComponent._c8e_._c90_._c91_(true, true, true, true, true, true, true));
		}

		/// <summary>
		/// The components of one layer.
		/// </summary>
		public _c60_<FTComponent> _f1291_(int layer)
		{
			_c60_<FTComponent> ith = new _c60_<FTComponent>(_f336_.Count, _f336_._f1190_);
			foreach (FTComponent fc in _f336_)
				if (fc._f1539_.layer == layer)
					ith.Add(fc);
			return ith;
		}

		/// <summary>
		/// Moves all parts from the frame layer (0) to layer 1, so the frame can be edited; the
		/// circuit is then modified and changed.
		/// </summary>
		public bool _f1293_()
		{
			bool ret = false;
			try
			{
				foreach (FTComponent fc in _f336_)
					if (fc._f1539_.layer == 0)
					{
						fc._f1539_.layer = 1;
						ret = true;
					}
				if (ret)
				{
					_f1281_ = true;
					_f127f_();
				}
			}
			catch { }
			return ret;
		}

		/// <summary>
		/// Fits the paper to the frame: its far edge in drawing units times 2.5/10 gives the size
		/// (a right edge of 400 gives 100); a wider than high page is stored turned, as landscape.
		/// </summary>
		public void _f1294_()
		{
			try
			{
				_c60_<FTComponent> frame_comps = _f1291_(0);
				if (frame_comps != null && frame_comps.Count > 0)
				{
					FTComponent._c8e_._c90_._c91_ options = new FTComponent._c8e_._c90_._c91_(true, true, true, true, true, true, true);
					_s18_ dr = _f1290_(frame_comps, options);
					_ff4c_.Width = (dr.Left + dr.Width) * 2.5 / 10.0;
					_ff4c_.Height = (dr.Top + dr.Height) * 2.5 / 10.0;
					_ff4c_.Landscape = _ff4c_.Width > _ff4c_.Height;
					if (_ff4c_.Landscape)
					{
						double swap = _ff4c_.Width;
						_ff4c_.Width = _ff4c_.Height;
						_ff4c_.Height = swap;
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Replaces the frame (layer 0) by a copy of frame_comps moved to the origin, and returns
		/// the bounds the frame had before the move (empty when no frame was given).
		/// </summary>
		public _s18_ _f1295_(_c60_<FTComponent> frame_comps)
		{
			_s18_ dr = new _s18_();
			_f1285_(0);
			try
			{
				if (frame_comps != null)
				{
					_c5f_ circuit = new _c5f_(_f4fd_, frame_comps);
					dr = circuit._f1290_();
					foreach (FTComponent fnc in circuit.Clone(true, true, true))
					{
						fnc._f1539_.state = FTComponent._c8e_.State.Normal;
						fnc._f1539_.origin.X -= dr.Left;
						fnc._f1539_.origin.Y -= dr.Top;
						fnc._f1539_.layer = 0;
						foreach (_ca3_ fnp in fnc)
							if (fnp.line != null)
							{
								fnp.line._f1539_.layer = 0;
								fnp.line._f1539_.state = _c86_._c88_.State.Normal;
							}
						_f336_.Add(fnc);
					}
					_f1279_(_f336_);
				}
				if (_ff4c_._f1502_) _f1294_();
			}
			catch { }
			return dr;
		}

		/// <summary>
		/// Takes over a grid shifted by dx (columns) and dy (rows); the circuit keeps its own
		/// shift setting.
		/// </summary>
		public void _f1298_(_c84_ grid, double dx, double dy)
		{
			if (grid != null)
			{
				bool auto_shift = _f1248_._f14e8_;
				_f1248_ = grid.Clone();
				_f1248_._f14e8_ = auto_shift;
				for (int lp = 0; lp < _f1248_._f14e6_.Length; lp++)
					_f1248_._f14e6_[lp] += dx;
				for (int lp = 0; lp < _f1248_._f14e4_.Length; lp++)
					_f1248_._f14e4_[lp] += dy;
			}
		}

		#endregion

		public Bitmap PictureSym(Graphics g, int w, int h, double _fa0_) { return _f1116_(g, w, h, _fa0_); }
	}
}
