/*
 * Builds a _c5f_ drawing from XML, read either from a named file or from the reader already held
 * in `input`. One pass over the reader picks a branch by element name and by the value _f1e88_
 * gives for _f1d27_, and stores the results in locals: settings, symbol components, wire files,
 * macro files, layers, components and attribute references. Fix-up passes then resolve stored
 * references through `tab` (keys are names or "O" plus an id) and link components via tab_attrib,
 * conn_attrib and text_attrib. Finally the locals are copied onto the drawing. The
 * BackgroundWorker is polled while reading, and many steps swallow exceptions and go on.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Xml;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GalriVia
{
	public partial class _cf4_
	{
		/// <summary>
		/// Returns null when the file is missing, when no file is given and `input` is null or an
		/// empty element, when _f1e65_ rejects the file, when the worker asks to cancel, or when
		/// nothing usable was read. With a filename the reader is closed and cleared at the end;
		/// with a null filename `input` is read from its current position and left open. _fb47_ is
		/// passed on to _f1f2f_ and _f1ec1_ along with the element data.
		/// </summary>
		public _c5f_ _f1f13_(string filename, string _fb47_, BackgroundWorker _f165f_)
		{
			// A file load may first run _f1e4c_ to set `password`, but only when _f1e52_ reports
			// that the file needs it.
			if(filename != null)
			{
				// check whether or not the file exists
				if(!File.Exists(filename)) return null;

				// maybe ask for password
				if(_f1e4c_ != null && _f1e52_(filename))
					password = _f1e4c_(this, filename);
			}
			else
			{
				// if we're not loading from a file, handle empty or invalid input
				if(input == null || input.IsEmptyElement)
					return null;
			}
			
			// Symbol components in the order they are read. If no regular component is produced,
			// the first one becomes the drawing's single component.
			ArrayList list = new ArrayList();
			_c5f_._c60_<FTComponent> components = new _c5f_._c60_<FTComponent>();
			// Filled from _f1eb4_() when a drawing section has a non-empty _f1d81_ child. It is
			// attached to the drawing only if it is non-empty.
			var add_components = new List<FTComponent._c97_>();
			// Macro file entries, one per _f1dbb_ element that has a non-empty id.
			var files = new List<_c5f_._c63_>();
			// Symbol components keyed by id. A duplicate id replaces the earlier map entry, but
			// `list` keeps both. The map is handed to _f1ec1_ so components can refer to these by
			// id.
			var sym_comps = new Dictionary<string, FTComponent._c8e_>();
			// Wire id mapped to a file path on disk. Because _f1eac_ gets this map while reading
			// its own section, only wire files read earlier in the document are visible to it.
			var wires = new Dictionary<string, string>();
			// Filled through _f1ec1_ and then only read: by component name for "name.attrib"
			// references, and by "O" plus an original id when remapping ids.
			Hashtable tab = new Hashtable();
			// Maps a wire's original id to the built wire, only for wires whose original id had
			// entries in attrib_refs. The text_attrib pass looks wires up here.
			Hashtable add_lookup = new Hashtable();
			// Attribute data per id, collected from _f1cf8_ elements. A wire copies it only if the
			// matching _f1cf8_ element was read before the wire element.
			Hashtable attrib_refs = new Hashtable();
			// Pending links filled by _f1ec1_, _f1eac_ and _f1eb4_ during reading. They are
			// resolved after reading, once every component is in `tab`.
			List<_cf4_._s3b_> tab_attrib = new List<_cf4_._s3b_>();
			List<_cf4_._s3c_> text_attrib = new List<_cf4_._s3c_>();
			List<_cf4_._s3a_> conn_attrib = new List<_cf4_._s3a_>();

			_c5f_._c6e_ symbol = null;

			// Stays Circuit unless a drawing section sets the _f1ddf_ attribute to _f1dc0_.
			_c5f_._f1245_ draw_types = _c5f_._f1245_.Circuit;
			// Default layer mode, later used to decide the visibility of components linked to
			// attributes.
			_c5f_._f1196_ layers = _c5f_._f1196_._e45_;
			bool a4margin = false;
			_s1e_ r_margin;
			r_margin = default(_s1e_);
			DesignationFormat drawing_designation = new DesignationFormat();
			_c84_ symbol_designation = new _c84_();
			string custom_title = null;
			string custom_drw_num = null;
			string custom_drw_index = null;
			string custom_drw_size = null;
			// Stays 1.0 unless a _f1e1d_ element is read.
			double paperscale = 1.0;
			_f14f9_ paper = _f14f9_._e56_;
			// r_margin is zero-initialised first and then passed to _f150a_. Attributes of a
			// _f1df9_ element override individual fields afterwards.
			r_margin._f150a_();

			string macro_id = null;
			string macro_ref = null;
			string macro_file = null;

			// Starts as empty text, so it is never null unless an attribute read returns null.
			string description = "";
			string extra_info = "";
			string extra_key = "";
			string extra_ref = "";
			long unique_id = 0L;

			// layers
			int cf_layers = 1;
			bool cf_visible = true;
			bool cf_editable = false;
			bool has_drawing = false;
			// Fixed 256 slots indexed by layer number. Numbers outside 0..255 are ignored, and
			// unread slots stay null until the timestamp check may fill them.
			_c5f_._c61_[] layer = new _c5f_._c61_[256];
			_c85_ xsymbol_designation = new _c85_();

			FileInfo info;
			// Taken from the last 8 bytes of the file. It is negated when the header matches, and
			// a value that stays at zero or above later locks every layer. A non-file load leaves
			// it at 0, so that path always locks layers.
			long timestamp = 0L;
			try
			{
			if (filename != null)
			{
				// Any I/O failure here is swallowed and leaves timestamp at 0.
				try
				{
					info = new FileInfo(filename);
					long file_length = info.Length;
					// Files of 8 bytes or fewer are skipped, so timestamp stays 0.
					if (file_length > 8)
					{
						FileStream fileStream = File.OpenRead(filename);
						if (fileStream != null)
						{
							// The trailing 8 bytes go through an unmanaged buffer into a long. The
							// result therefore uses the machine's native byte order, the same as
							// BitConverter.ToInt64 on those bytes.
							byte[] content = new byte[8];
							fileStream.Position = file_length - 8;
							fileStream.Read(content, 0, 8);
							IntPtr buffer = Marshal.AllocHGlobal(8);
							Marshal.Copy(content, 0, buffer, content.Length);
							long[] longArray = new long[1];
							Marshal.Copy(buffer, longArray, 0, 1);
							timestamp = longArray[0];
							Marshal.FreeHGlobal(buffer);
							fileStream.Close();
						}
					}
				}
				catch
				{
				}

				// A false result ends loading with null before the reading loop starts.
				if(!_f1e65_(filename))
					return null;
			}

			try
			{
				// Runs until the closing tag of the current level or the end of the stream. Any
				// exception jumps to the catch below, which keeps whatever was read so far and
				// goes on to the fix-up passes.
				while(input.Read())
				{
					// Cancellation closes the reader only when this method opened it from a file.
					// Otherwise the caller's reader is left as is.
					if(_f165f_ != null && _f165f_.CancellationPending)
					{
						if(filename != null)
						{
							input.Close();
							input = null;
						}
						return null;
					}

					if(input.NodeType == XmlNodeType.Element)
					{
						// This separate check runs before the dispatch chain. It compares against
						// _f1e47_ as stored from an earlier load, because the header branch
						// further down overwrites _f1e47_ with this element's own generator.
						if(input.Name == _f1d44_ || input.Name == _f1d45_)
							if(input.HasAttributes)
							{
								string generator = _f1e88_(_f1d46_, "");
								// Negation happens only when both the generator and _c81_._f148d_
								// match. For example, a timestamp of 5 becomes -5 and so skips the
								// later layer lock. A timestamp of 0 stays 0.
								if (generator == _f1e47_ && _c81_._f148d_ == timestamp)
									timestamp = -timestamp;
							}

						if (input.Name == _f1d4a_ && _f1e88_(_f1d27_, "") == _f1da2_)
						{
							// Set even when the section has no attributes or children, so an empty
							// drawing section alone keeps the result from being null.
							has_drawing = true;

							if (input.HasAttributes)
							{
								description = _f1e88_(_f1d7c_, description);
								extra_info = _f1e88_(_f1def_, extra_info);
								extra_key = _f1e88_(_f1d65_, extra_key);
								extra_ref = _f1e88_(_f1d6d_, extra_ref);

								// The stored unique id is read only when _f1e45_ is set. Otherwise
								// it stays 0.
								if (_f1e45_) unique_id = _f1e95_(_f1d67_, unique_id);
							}

							// Reads children until the section's end tag. Unrecognised children go
							// to _f1f2c_.
							if (!input.IsEmptyElement)
								while (input.Read())
									if (input.NodeType == XmlNodeType.Element)
										if (input.Name == _f1dde_)
										{
											if (input.HasAttributes)
											{
												string a = _f1e88_(_f1ddf_, null);
												if (a != null && a == _f1dc0_)
													draw_types = _c5f_._f1245_._e53_;
												a4margin = _f1e98_(_f1dec_, a4margin);
												layers = _f1e8d_(_f1ded_, layers);
											}
										}
										else if (input.Name == _f1df9_)
										{
											r_margin._f14ff_ = _f1e82_(_f1d05_, r_margin._f14ff_);
											r_margin._f1500_ = _f1e82_(_f1d06_, r_margin._f1500_);
											r_margin._f1501_ = _f1e98_(_f1dfb_, r_margin._f1501_);
											r_margin.unit = _f1e8f_(_f1dfa_, r_margin.unit);
											r_margin._f1502_ = _f1e98_(_f1dfc_, r_margin._f1502_);
										}
										else if (input.Name == _f1e1d_)
										{
											// The "M" attribute defaults to 1.5, and the scale is
											// the _f1b2e_ result divided by 1.5. For example, a
											// result of 3.0 gives paperscale 2.0, and a result of
											// 1.5 gives 1.0.
											var len = _f1e82_("M", 1.5);
											paper = _f1e8f_(_f1dfa_, _f14f9_._e56_);
											paperscale = (_cd4_._f1b2e_(len, paper) / 1.5);
										}
										else if (input.Name == _f1e02_)
											macro_id = _f1e88_(_f1d62_, null);
										else if (input.Name == _f1e03_)
											macro_ref = _f1e88_(_f1d62_, null);
										else if (input.Name == _f1e04_)
											macro_file = _f1f2f_(_f1e88_(_f1d4d_, ""), _fb47_);
										else if (input.Name == _f1d81_)
										{
											if (!input.IsEmptyElement) add_components.AddRange(_f1eb4_());
										}
										else if (input.Name == _f1d9c_)
										{
											// The file name and flag are set even for an empty
											// element. Child content is read into the same object
											// only when the element has children.
											xsymbol_designation.file_name = _f1f2f_(_f1e88_(_f1d4d_, ""), _fb47_);
											xsymbol_designation._f14f8_ = _f1e98_(_f1da9_, false);
											if (!input.IsEmptyElement) _f1eb4_(xsymbol_designation);
										}
										else if (input.Name == _f1cec_)
											drawing_designation = _f1f2a_();
										else if (input.Name == _f1d87_)
										{
											custom_title = _f1e88_(_f1d88_, null);
											custom_drw_num = _f1e88_(_f1d89_, null);
											custom_drw_index = _f1e88_(_f1d8b_, null);
										}
										else if (input.Name == _f1ced_)
											custom_drw_size = _f1e88_(_f1cee_, null);
										else if (input.Name == _f1d9d_)
										{
											// Attributes keep their current values as defaults.
											// The nested loop then reads the two child kinds until
											// this element's end tag.
											symbol_designation._f14e4_ = _f1e87_(_f1da0_, symbol_designation._f14e4_);
											symbol_designation._f14e6_ = _f1e87_(_f1d9e_, symbol_designation._f14e6_);
											symbol_designation._f14e8_ = _f1e98_(_f1da9_, false);

											if (!input.IsEmptyElement)
												while (input.Read())
													if (input.NodeType == XmlNodeType.Element)
														if (input.Name == _f1da1_)
															symbol_designation._f14e5_ = _f1e89_(_f1d72_, symbol_designation._f14e5_);
														else if (input.Name == _f1d9f_)
															symbol_designation._f14e7_ = _f1e89_(_f1d72_, symbol_designation._f14e7_);
														else _f1f2c_();
													else
														if (input.NodeType == XmlNodeType.EndElement)
													{
														// This break ends only the loop over the designation
														// element's children. The drawing section loop
														// continues.
														break;
													}
										}
										else _f1f2c_();
								else
									if (input.NodeType == XmlNodeType.EndElement)
								{
									break;
								}
						}
						else if (input.Name == _f1d4a_ && _f1e88_(_f1d27_, "") == _f1dc0_)
							symbol = _f1f07_();
						else if (input.Name == _f1d4a_ && _f1e88_(_f1d27_, "") == _f1df2_)
						{
							// Each wire file entry needs a non-empty id and non-empty content from
							// _f1e9e_. A known entry from _c81_._f14e1_ reuses its file name.
							// Otherwise the bytes are written to a new temp file and that path is
							// stored.
							if (!input.IsEmptyElement)
								while (input.Read())
									if (input.NodeType == XmlNodeType.Element)
									{
										if (input.Name == _f1df4_)
										{
											// Elements without attributes are skipped without
											// _f1f2c_, so the loop reads on from inside them.
											if (!input.HasAttributes) continue;
											string id = _f1e88_(_f1d62_, "");
											if (id.Length > 0)
											{
												byte[] content = _f1e9e_();
												if (content != null && content.Length > 0)
												{
													try
													{
														string file_name = null;
														_c81_._c83_ entry = _c81_._f14e1_(content);
														if (entry != null)
															file_name = entry.file_name;
														else
														{
															// Only this branch writes a new file. The temp
															// file's path is what ends up in `wires`.
															file_name = Path.GetTempFileName();
															if (file_name != null && file_name.Length > 0)
																File.WriteAllBytes(file_name, content);
														}
														// A repeated id replaces the earlier path. Failures
														// for one entry are swallowed, and the next entry is
														// still read.
														if (file_name != null)
															wires[id] = file_name;
													}
													catch
													{
													}
												}
											}
										}
										else _f1f2c_();
									}
									else
										if (input.NodeType == XmlNodeType.EndElement)
										{
											break;
										}
						}
						else if (input.Name == _f1d4a_ && _f1e88_(_f1d27_, "") == _f1d3e_)
						{
							// Empty elements and elements with an empty id are skipped. Each
							// remaining one is built by _f1eac_, which may add to conn_attrib and
							// looks up `wires`.
							if (!input.IsEmptyElement)
								while (input.Read())
									if (input.NodeType == XmlNodeType.Element)
										if (input.Name == _f1d4b_)
										{
											if (!input.IsEmptyElement)
											{
												string id = _f1e88_(_f1d62_, "");
												if (id != null && id.Length > 0)
												{
													FTComponent._c8e_ symbol_comp = _f1eac_(conn_attrib, wires);
													// Building a symbol component can take long, so
													// cancellation is checked again after each one.
													if (_f165f_ != null && _f165f_.CancellationPending)
													{
														if (filename != null)
														{
															input.Close();
															input = null;
														}
														return null;
													}
													sym_comps[id] = symbol_comp;
													list.Add(symbol_comp);
												}
											}
										}
										else _f1f2c_();
									else
										if (input.NodeType == XmlNodeType.EndElement)
									{
										break;
									}
						}
						else if (input.Name == _f1d4a_ && _f1e88_(_f1d27_, "") == _f1dba_)
						{
							if (!input.IsEmptyElement)
								while (input.Read())
									if (input.NodeType == XmlNodeType.Element)
									{
										if (input.Name == _f1dbb_)
										{
											if (!input.HasAttributes) continue;
											try
											{
												string id = _f1e88_(_f1d62_, null);
												if (id != null && id.Length > 0)
												{
													// Created before the versions are read. It is added
													// to `files` only if the whole element is read
													// without an exception.
													_c5f_._c63_ macro_entry = new _c5f_._c63_(id);
													string file_name = _f1e88_(_f1db8_, null);
													if (file_name != null)
														macro_entry._f11de_ = file_name;

													// `used` keeps the first version seen for each
													// _f11df_ value. Later versions with the same value
													// are dropped.
													ArrayList versions = new ArrayList();
													var used = new Dictionary<string, bool>();

													if (!input.IsEmptyElement)
														while (input.Read())
															if (input.NodeType == XmlNodeType.Element)
																if (input.Name == _f1dbc_)
																{
																	if (input.HasAttributes)
																	{
																		_c5f_._c63_._c64_ vers = new _c5f_._c63_._c64_();
																		vers._f11df_ = _f1e88_(_f1d7c_, null);
																		// Defaults: both scale-like fields 1.0 and the
																		// rotation and offsets 0.0 when the attributes are
																		// absent.
																		vers._f17b_ = _f1e83_(_f1d39_, 1.0);
																		vers._f17c_ = _f1e83_(_f1d3a_, 1.0);
																		vers.rotation = _f1e82_(_f1d15_, 0.0);
																		vers._f1b6_ = _f1e82_(_f1d3b_, 0.0);
																		vers._f1b7_ = _f1e82_(_f1d3c_, 0.0);

																		if (!input.IsEmptyElement)
																			while (input.Read())
																				if (input.NodeType == XmlNodeType.Element)
																				{
																					if (input.Name == _f1dbf_)
																					{
																						string refsym = _f1e88_(_f1d4d_, "");
																						if (refsym.Length > 0)
																						{
																							string origid = _f1e88_(_f1d4e_, "");
																							// The map is created on the first reference. A
																							// repeated refsym replaces the earlier origid, so
																							// the last one wins.
																							if (vers._f11e0_ == null)
																								vers._f11e0_ = new Hashtable();
																							else if (vers._f11e0_.ContainsKey(refsym))
																								vers._f11e0_.Remove(refsym);

																							vers._f11e0_.Add(refsym, origid);
																						}
																					}
																				}
																				else
																					if (input.NodeType == XmlNodeType.EndElement)
																				{
																					break;
																				}

																		// A version lacking the _f1d7c_ attribute has a null
																		// _f11df_. Dictionary rejects null keys, so the
																		// catch below drops the whole macro entry.
																		if (!used.ContainsKey(vers._f11df_))
																		{
																			used.Add(vers._f11df_, true);
																			versions.Add(vers);
																		}
																	}
																}
																else _f1f2c_();
															else
																if (input.NodeType == XmlNodeType.EndElement)
															{
																break;
															}

													// Copies the kept versions, in read order, into a
													// typed array.
													macro_entry._f11e2_ = (_c5f_._c63_._c64_[])versions.ToArray(typeof(_c5f_._c63_._c64_));
													files.Add(macro_entry);
												}
											}
											catch
											{
											}
										}
										else _f1f2c_();
									}
									else
										if (input.NodeType == XmlNodeType.EndElement)
										{
											break;
										}
						}
						else if (input.Name == _f1d4a_ && _f1e88_(_f1d27_, "") == _f1dae_)
						{
							// Layer defaults: 1 layer, visible, not editable.
							if (input.HasAttributes)
							{
								cf_layers = _f1e93_(_f1d36_, 1);
								cf_visible = _f1e98_(_f1db5_, true);
								cf_editable = _f1e98_(_f1dc3_, false);
							}

							if (!input.IsEmptyElement)
								while (input.Read())
									if (input.NodeType == XmlNodeType.Element)
									{
										if (input.Name == _f1daf_)
										{
											if (!input.HasAttributes) continue;
											try
											{
												string a = _f1e88_(_f1d62_, "0");
												// The id must parse as an integer. Text that does
												// not parse throws, and the catch skips that layer.
												// A missing id parses as "0".
												int no = int.Parse(a);
												// Valid numbers are 0..255. A repeated number
												// replaces the earlier layer object.
												if (no >= 0 && no < layer.Length)
												{
													_c5f_._c61_ lay = new _c5f_._c61_();
													layer[no] = lay;
													lay.description = _f1e88_(_f1d7c_, null);
													lay._f11dd_ = _f1e82_(_f1cfe_, -1.0);
													lay._f8c4_ = _f1e8c_(_f1d01_, LineStyle.STY_STDLINE);
													lay.color = _f1e99_(_f1cff_, Color.Transparent);
													lay.visible = _f1e98_(_f1db2_, true);
													lay.editable = _f1e98_(_f1db1_, true);
													// Layer 0 is never editable, whatever the attribute
													// says.
													if (no == 0)
														lay.editable = false;
												}
											}
											catch
											{
											}
										}
										else _f1f2c_();
									}
									else
										if (input.NodeType == XmlNodeType.EndElement)
										{
											break;
										}
						}
						else
						if (input.Name == _f1d4a_ && _f1e88_(_f1d27_, "") == _f1d42_)
						{
							// The listed element names all go through _f1ec1_. Other names are
							// handled by the branches below or skipped.
							if (!input.IsEmptyElement)
								while (input.Read())
									if (input.NodeType == XmlNodeType.Element)
										if (input.Name == _f1d21_ ||
											input.Name == _f1d24_ || input.Name == _f1d25_ || input.Name == _f1d26_ ||
											input.Name == _f1dc0_ || input.Name == _f1dc1_ ||
											input.Name == _f1dc5_ || input.Name == _f1dc4_ || input.Name == _f1dc6_ ||
											input.Name == _f1dca_ || input.Name == _f1d5a_ || input.Name == _f1dcc_)
										{
											if (input.HasAttributes)
											{
												// get original ID
												string a = _f1e88_(_f1d62_, "");
												if (a != null && a.Length > 0)
												{
													// _f1ec1_ receives the lookup tables and
													// pending-link lists, which it fills with the new
													// component.
													FTComponent com = _f1ec1_(sym_comps, tab, components, tab_attrib, _fb47_);
													if (_f165f_ != null && _f165f_.CancellationPending)
													{
														if (filename != null)
														{
															input.Close();
															input = null;
														}
														return null;
													}
													// The value is copied only when _f1e49_ is set and
													// the attribute is non-empty.
													if (_f1e49_)
													{
														string value = _f1e88_(_f1e18_, null);
														if (!string.IsNullOrEmpty(value))
															com._f1576_ = value;
													}
												}
											}
										}
										else if (input.Name == _f1cf8_)
										{
											// Collects attribute data per id for a later wire
											// whose original id matches. Each child kind reuses
											// one _c86_ per id.
											if (input.HasAttributes)
											{
												string id = _f1e88_(_f1d62_, "");

												if(!input.IsEmptyElement)
													while (input.Read())
														if (input.NodeType == XmlNodeType.Element)
															if (input.Name == _f1d80_)
															{
																if (!input.IsEmptyElement)
																{
																	// A Hashtable returns null for a missing key, so the
																	// first child for an id creates and stores the
																	// entry.
																	_c86_ sub = (_c86_)attrib_refs[id];
																	if (sub == null)
																		attrib_refs.Add(id, sub = new _c86_());
																	_f1eb4_(sub, id, text_attrib);
																}
															}
															else
															if (input.Name == _f1dd5_)
															{
																if (!input.IsEmptyElement)
																{
																	_c86_ sub = (_c86_)attrib_refs[id];
																	if (sub == null)
																		attrib_refs.Add(id, sub = new _c86_());
																	_f1eb4_(sub, id, text_attrib);
																}
															}
															else
															if (input.Name == _f1d81_)
															{
																if (!input.IsEmptyElement)
																{
																	_c86_ sub = (_c86_)attrib_refs[id];
																	if (sub == null)
																		attrib_refs.Add(id, sub = new _c86_());
																	_f1eb4_(sub, id, text_attrib);
																}
															}
															else if (input.Name == _f1d59_)
															{
																// Unlike the branches above, this one also runs for
																// an empty element.
																_c86_ sub = (_c86_)attrib_refs[id];
																if (sub == null)
																	attrib_refs.Add(id, sub = new _c86_());

																// Replaces any _f1538_ set by an earlier element
																// with the same id.
																sub._f1538_ = new _c86_._c89_();

																if (input.HasAttributes)
																{
																	sub._f1538_.level = _f1e93_(_f1d32_, 1);

																	// Level comes from _f1d32_ and defaults to 1. It is
																	// forced to 0 when _f1d27_ equals _f1d5a_.
																	string x = _f1e88_(_f1d27_, "");
																	if (x == _f1d5a_)
																		sub._f1538_.level = 0;
																}
															}
															else _f1f2c_();
														else
															if (input.NodeType == XmlNodeType.EndElement)
														{
															break;
														}
											}
										}
										else if (input.Name == _f1d68_)
										{
											// from comp
											string z1 = _f1e88_(_f1d69_, "");
											// to comp
											string z2 = _f1e88_(_f1d6a_, "");
											// original ID
											string orig = _f1e88_(_f1d40_, null);

											// Both endpoints must be non-empty. Each has the form
											// component.attribute, so a value without a dot builds
											// no wire.
											if (z1 != null && z1.Length > 0 &&
												z2 != null && z2.Length > 0)
											{
												_c86_ wire = null;

												// check attrib access validity, because wires may not reference attribs appropriately
												string[] z1_ = z1.Split('.');
												string[] z2_ = z2.Split('.');

												if (z1_.Length > 1 && z2_.Length > 1)
												{
													// The part before the first dot is the name key into
													// `tab`. Both components must already have been
													// read.
													FTComponent cmp1 = (FTComponent)tab[z1_[0]];
													FTComponent cmp2 = (FTComponent)tab[z2_[0]];

													if (cmp1 != null && cmp2 != null)
													{
														// Everything after the first dot is the attribute
														// name. For example, "K1.A.B" looks up "K1" and the
														// attribute "A.B".
														string zattrib1 = z1.Substring(z1.IndexOf('.') + 1);
														string zattrib2 = z2.Substring(z2.IndexOf('.') + 1);

														// Components of kind _e67_ use _f1843_() no matter
														// what attribute name was written.
														_ca3_ x1 = cmp1._f1579_ == _c8a_._f1577_._e67_ ? cmp1._f1843_() : cmp1._f1849_(zattrib1);
														_ca3_ x2 = cmp2._f1579_ == _c8a_._f1577_._e67_ ? cmp2._f1843_() : cmp2._f1849_(zattrib2);

														if (x1 != null && x2 != null)
														{
															// Points are space-separated "x,y" pairs parsed with
															// _f40_. For example, "10,20 30,20" gives two
															// points. An empty value builds no wire.
															string points = _f1e88_(_f1d18_, "");
															if (points.Length > 0)
															{
																string[] p = points.Split(' ');
																int lpts = p.Length;
																if (lpts > 1)
																{
																	try
																	{
																		PointD[] pts = new PointD[lpts];
																		for (int i = 0; i < lpts; i++)
																		{
																			string[] coords = p[i].Split(',');
																			// A pair that does not split into exactly two parts
																			// leaves that array slot without assigned
																			// coordinates.
																			if (coords.Length == 2)
																			{
																				pts[i].X = Double.Parse(coords[0], _f40_);
																				pts[i].Y = Double.Parse(coords[1], _f40_);
																			}
																		}
																		wire = x1._f1878_(x2, pts);
																	}
																	catch
																	{
																		// A number that fails to parse logs the error. The
																		// wire stays null and none of the settings below are
																		// applied.
																		_cd5_.Error("Parse error: points");
																	}
																}
																else
																	wire = x1._f1878_(x2, null);

																if (wire != null)
																{
																	// check wire attribs
																	if (orig != null && attrib_refs.ContainsKey(orig))
																	{
																		// The wire takes the collected attribute data for
																		// its original id and is registered in add_lookup
																		// for the text_attrib pass.
																		_c86_ sub = (_c86_)attrib_refs[orig];
																		wire._f1838_ = sub._f1838_;
																		wire._f150d_ = sub._f150d_;
																		wire._f151b_ = sub._f151b_;

																		wire._f1538_ = sub._f1538_;
																		if (!string.IsNullOrEmpty(sub.designation))
																			wire.designation = sub.designation;

																		add_lookup.Add(orig, wire);
																	}
																	// The stored wire ID replaces the generated one only
																	// under _f1e45_, the same flag that governs
																	// unique_id.
																	if (_f1e45_)
																		wire.ID = _f1e95_(_f1d63_, wire.ID);

																	wire._f37c_ = _f1e98_(_f1dc0_, false);
																	wire._f1539_.color = _f1e99_(_f1cff_, Color.Black);
																	wire._f1539_.thickness = _f1e82_(_f1d05_, _f1487_);
																	wire._f1539_.style = _f1e8c_(_f1d01_, LineStyle.STY_STDLINE);
																	wire._f1539_.layer = _f1e93_(_f1db0_, 1);

																	// The active point index is kept only when it lies
																	// within the wire's point count. Otherwise the wire
																	// is just marked selected.
																	if (_f1e98_(_f1db3_, false))
																	{
																		wire._f1539_.state = _c86_._c88_.State.Selected;

																		int active = _f1e93_(_f1db4_, -1);
																		if (active >= 0 && active < wire._f1539_.point.Count)
																			wire._f1539_._f8dd_ = active;
																	}
																}
															}
														}
													}
												}
											}

											// The wire's attributes were read while the reader sat
											// on its start tag. Its children are skipped only
											// after that.
											if (!input.IsEmptyElement)
												_f1f2c_();
										}
										else _f1f2c_();
									else
										if (input.NodeType == XmlNodeType.EndElement)
										{
											break;
										}
						}
						else
							if (input.Name == _f1d44_ || input.Name == _f1d45_)
						{
							// The generator and the second header value are stored only for file
							// loads. For a Symbol Editor file, description becomes "~" plus the
							// file name without extension, for example "~Valve" for "Valve.xml". A
							// later drawing section can still override it.
							if (filename != null)
							{
								_f1e47_ = _f1e88_(_f1d46_, "");
								if (_f1e47_ == "Symbol Editor")
									description = "~" + Path.GetFileNameWithoutExtension(filename);
								_f1e48_ = _f1e88_(_f1d47_, "");
							}
						}
							else _f1f2c_();
					}
					else
						if (input.NodeType == XmlNodeType.EndElement)
					{
						// The end tag of the enclosing element stops the whole reading pass.
						break;
					}
				}
			}
			catch
			{
			}

			// Only a reader opened for a file is closed and cleared here. This is skipped if the
			// reading catch was not reached, which happens on cancellation.
			if (filename != null)
			{
				input.Close();
				input = null;
			}
			}
			catch
			{
			}

			// With no drawing section, no components and no symbol components, there is nothing to
			// return.
			if (!has_drawing && components.Count < 1 && list.Count < 1) return null;

			_c5f_ drawing = new _c5f_(_f4fd_);

			// Only the first symbol component is wrapped. Each of its attributes gets a
			// back-reference to the new _c117_ component.
			if (components.Count < 1 && list.Count > 0)
			{
				FTComponent comp = new FTComponent(_c8a_._f1577_._c117_);
				comp._f1539_ = (FTComponent._c8e_)list[0];
				components.Add(comp);
				foreach (_ca3_ attrib in comp)
					attrib.component = comp;
			}

			drawing._f336_ = components;

			// Runs over the full component set before any link is resolved.
			_c5f_._f13f7_(components);

			// update links
			foreach (_cf4_._s3b_ sub in tab_attrib)
			{
				FTComponent com1 = (FTComponent)tab[sub._f1ead_];
				if (com1 != null)
				{
					com1._f17e3_ = sub.comp;

					if (sub.attrib != null)
					{
						sub.attrib._f17b8_ = com1;
						try
						{
							// The text reference is the designation, a dot, then the attribute id
							// or, when that is empty, its name. For example, designation "K1" with
							// name "13" gives "K1.13".
							com1._f1539_._f172f_._f15f6_ = new string[] { sub.comp.designation + "." +
							((sub.attrib.id != null && sub.attrib.id.Length > 0) ? sub.attrib.id : sub.attrib.name) };
							com1._f1539_._f172f_._f15f8_ = new long[] { sub.attrib.ID};
						}
						catch
						{
						}
					}
					else
					{
						// Without an attribute, the link is to the whole component, and the text
						// is its designation followed by _cd0_._f1ac8_.
						sub.comp._f150e_ = com1;
						try
						{
							com1._f1539_._f172f_._f15f6_ = new string[] { sub.comp.designation + _cd0_._f1ac8_ };
							com1._f1539_._f172f_._f15f8_ = new long[] { sub.comp.ID };
						}
						catch
						{
						}
					}
				}
			}

			// Connection links put the owning component's designation, a dot and the connection
			// designation before the same suffix.
			foreach (_cf4_._s3a_ sub in conn_attrib)
			{
				FTComponent com2 = (FTComponent)tab[sub._f1ead_];
				if (com2 != null)
				{
					com2._f17e3_ = sub.con;
					sub.con._f1854_ = com2;
					try
					{
						com2._f1539_._f172f_._f15f6_ = new string[] { sub.con.component.designation + "." + sub.con.designation + _cd0_._f1ac8_ };
						com2._f1539_._f172f_._f15f8_ = new long[] { sub.con.ID};
					}
					catch
					{
					}
				}
			}

			// Only entries whose wire was registered in add_lookup are resolved. Those are wires
			// whose original id had attribute data.
			foreach (_cf4_._s3c_ sub in text_attrib)
			{
				FTComponent com3 = (FTComponent)tab[sub._f1ead_];
				if (com3 != null && add_lookup.ContainsKey(sub._f1eae_))
				{
					_c86_ wire = (_c86_)add_lookup[sub._f1eae_];
					com3._f17e3_ = wire;

					if (sub.attrib != null)
					{
						sub.attrib._f17b8_ = com3;
						try
						{
							com3._f1539_._f172f_._f15f6_ = new string[] { wire.designation + "." +
							((sub.attrib.id != null && sub.attrib.id.Length > 0) ? sub.attrib.id : sub.attrib.name) };
							com3._f1539_._f172f_._f15f8_ = new long[] { sub.attrib.ID};
						}
						catch
						{
						}
					}
					else
					{
						wire._f150e_ = com3;
						try
						{
							// This branch links the looked-up wire but takes the text and ID from
							// sub.line.
							com3._f1539_._f172f_._f15f6_ = new string[] { sub.line.designation + _cd0_._f1ac8_ };
							com3._f1539_._f172f_._f15f8_ = new long[] { sub.line.ID};
						}
						catch
						{
						}
					}
				}
			}

			// Under _f1e46_, ids stored as original ids are mapped through the "O" key to the
			// current component's ID. For example, orig 42 is looked up as "O42". Ids with no
			// match keep their old value.
			if (_f1e46_)
			{
				foreach (FTComponent comp in components)
				{
					// update attrib IDs
					try
					{
						if (comp._f1539_._f172f_ != null &&
							comp._f1539_._f172f_._f15f8_ != null)
						{
							for (int i = 0; i < comp._f1539_._f172f_._f15f8_.Length; i++)
							{
								long orig = comp._f1539_._f172f_._f15f8_[i];
								FTComponent target = (FTComponent)tab["O" + orig.ToString()];
								if (target != null)
									comp._f1539_._f172f_._f15f8_[i] = target.ID;
							}
						}
					}
					catch
					{
					}

					// update REF_ID
					try
					{
						if (comp._f17f6_._f4f8_ > 0)
						{
							long orig = comp._f17f6_._f4f8_;
							FTComponent target = (FTComponent)tab["O" + orig.ToString()];
							if (target != null)
								comp._f17f6_._f4f8_ = target.ID;
						}
					}
					catch
					{
					}

					// update LINK_ID
					try
					{
						if (comp._f15a2_ > 0)
						{
							long orig = comp._f15a2_;
							FTComponent target = (FTComponent)tab["O" + orig.ToString()];
							if (target != null)
								comp._f15a2_ = target.ID;
						}
					}
					catch
					{
					}
				}
			}

			// Cross references are remapped whatever _f1e46_ is. Both ids change only when the
			// target yields an attribute from _f184a_(); otherwise both stay.
			foreach (FTComponent comp in components)
			{
				foreach (_ca3_ attrib in comp)
				{
					// update (cross) reference IDs
					try
					{
						if (attrib._f1853_ != null && attrib._f1853_._f184d_ > 0)
						{
							long orig = attrib._f1853_._f184d_;
							FTComponent target = (FTComponent)tab["O" + orig.ToString()];
							if (target != null)
							{
								_ca3_ attrib2 = target._f184a_();
								if (attrib2 != null)
								{
									attrib._f1853_._f184d_ = target.ID;
									attrib._f1853_._f6c_ = attrib2.ID;
								}
							}
						}
					}
					catch
					{
					}
				}
			}

			// Every _e68_ component gets an _e68_ object even if none was read. Its two
			// "name.attribute" references are turned into attribute IDs the same way as wire
			// endpoints.
			foreach (FTComponent comp in components)
			{
				if (comp._f1579_ == _c8a_._f1577_._e68_)
				{
					if (comp._e68_ == null) comp._e68_ = new FTComponent._c9b_();

					string ref_name = comp._e68_._f1513_;
					if (!string.IsNullOrEmpty(ref_name))
					{
						string[] names = ref_name.Split('.');
						if (names.Length > 1)
						{
							FTComponent cmp = (FTComponent)tab[names[0]];
							if (cmp != null)
							{
								string att_name = ref_name.Substring(ref_name.IndexOf('.') + 1);
								_ca3_ att = cmp._f1849_(att_name);
								if (att != null) comp._e68_._f1510_ = att.ID;
							}
						}
					}

					string ref_name2 = comp._e68_._f1519_;
					if (!string.IsNullOrEmpty(ref_name2))
					{
						string[] names = ref_name2.Split('.');
						if (names.Length > 1)
						{
							FTComponent cmp = (FTComponent)tab[names[0]];
							if (cmp != null)
							{
								string att_name = ref_name2.Substring(ref_name2.IndexOf('.') + 1);
								_ca3_ att = cmp._f1849_(att_name);
								if (att != null) comp._e68_._f1516_ = att.ID;
							}
						}
					}
				}
			}

			// Terminal ids are remapped through the "O" key only when a matching entry exists.
			// Others stay as read.
			foreach (FTComponent comp in components)
			{
				if (comp._f1579_ == _c8a_._f1577_._e69_ && comp._e69_ != null && comp._e69_.terminals != null)
				{
					foreach (FTComponent._c9c_._c9d_ t in comp._e69_.terminals)
					{
						if (t._f65_ > 0 && tab.ContainsKey("O" + t._f65_))
						{
							FTComponent cmp = (FTComponent)tab["O" + t._f65_];
							if (cmp != null) t._f65_ = cmp.ID;
						}
					}
				}
			}

			// Same remapping for cable ids on _e70_ components.
			foreach (FTComponent comp in components)
			{
				if (comp._f1579_ == _c8a_._f1577_._e70_ && comp._e70_ != null && comp._e70_.cables != null)
				{
					foreach (FTComponent._ca0_._ca1_ c in comp._e70_.cables)
					{
						if (c._f65_ > 0 && tab.ContainsKey("O" + c._f65_))
						{
							FTComponent cmp = (FTComponent)tab["O" + c._f65_];
							if (cmp != null) c._f65_ = cmp.ID;
						}
					}
				}
			}

			// Line references held by attribute lines are resolved to attribute IDs. The name
			// before the first dot selects the component, and the rest names the attribute.
			foreach (FTComponent comp in components)
			{
				foreach (_ca3_ attrib in comp)
				{
					if (attrib.line != null && attrib.line._f151b_ != null)
					{
						_c86_ sub = attrib.line;
						string line_ref = sub._f151b_._f1513_;
						if (!string.IsNullOrEmpty(line_ref))
						{
							string[] names = line_ref.Split('.');
							if (names.Length > 1)
							{
								FTComponent cmp = (FTComponent)tab[names[0]];
								if (cmp != null)
								{
									string att_name = line_ref.Substring(line_ref.IndexOf('.') + 1);
									_ca3_ att = cmp._f1849_(att_name);
									if (att != null) sub._f151b_._f1510_ = att.ID;
								}
							}
						}
						string line_ref2 = sub._f151b_._f1519_;
						if (!string.IsNullOrEmpty(line_ref2))
						{
							string[] names = line_ref2.Split('.');
							if (names.Length > 1)
							{
								FTComponent cmp = (FTComponent)tab[names[0]];
								if (cmp != null)
								{
									string att_name = line_ref2.Substring(line_ref2.IndexOf('.') + 1);
									_ca3_ att = cmp._f1849_(att_name);
									if (att != null) sub._f151b_._f1516_ = att.ID;
								}
							}
						}
					}
				}
			}

			// Invisible components not linked through _f17e3_ are dropped, except _e69_ and _e70_
			// kinds. They are collected first so the collection is not changed while it is being
			// enumerated.
			_c5f_._c60_<FTComponent> rem = new _c5f_._c60_<FTComponent>();

			foreach (FTComponent comp in components)
				if (comp._f1539_.visible == false && comp._f17e3_ == null &&
					comp._f1579_ != _c8a_._f1577_._e69_ && comp._f1579_ != _c8a_._f1577_._e70_)
					rem.Add(comp);
			foreach (FTComponent comp in rem)
			{
				// A component is taken out of its parent's _f17bd_ list before it leaves the
				// drawing.
				if (comp._f17be_ != null) comp._f17be_._f17bd_.Remove(comp);
				components.Remove(comp);
			}

			if (_c5f_._f1279_(components))
				drawing._f1281_ = true;

			// Sets _f1585_ on _e67_ components for which _f183a_ reports at least one item.
			foreach (FTComponent comp in components)
				if (comp._f1579_ == _c8a_._f1577_._e67_ && comp._f183a_(_cd0_._f1ad4_) > 0)
					comp._f1585_ = true;

			foreach (FTComponent comp in components)
			{
				// For components matching this model name prefix, the symbol name and _f17ac_ are
				// set, _f1830_ is created if needed, and _f185c_ runs on each attribute.
				if (comp._f182f_ != null && comp._f182f_.MoName != null &&
					comp._f182f_.MoName.StartsWith("Pneu.DirectionalValve."))
				{
					comp._f150d_.sym_name = "CONFDV";
					if (comp._f1830_ == null)
						comp._f1830_ = new FTComponent._c94_();
					comp._f1830_._f17ac_ = "directional-valve";
					foreach (_ca3_ att in comp)
						att._f185c_();
				}
			}

			foreach (FTComponent comp in components)
			{
				// Components with _f17c0_ get the fixed cylinder symbol name and _f17ac_ value,
				// but their attributes are left alone.
				if (comp._f17c0_)
				{
					comp._f150d_.sym_name = "CONFCYL";
					if (comp._f1830_ == null)
						comp._f1830_ = new FTComponent._c94_();
					comp._f1830_._f17ac_ = "cylinder";
				}
			}

			drawing.file_name = filename;
			if (filename != null && File.Exists(filename))
			{
				// Stored as a Windows FILETIME count of 100-nanosecond ticks since 1601 UTC.
				DateTime TimeStampUTC = File.GetLastWriteTimeUtc(filename);
				drawing._f1236_ = TimeStampUTC.ToFileTime();
			}

			drawing._f1190_ = paperscale;
			drawing._f124e_ = paper;
			drawing._f9d4_ = macro_id;
			drawing._f9d5_ = macro_ref;
			drawing._f9d6_ = macro_file;
			drawing._f1246_ = draw_types;
			drawing._f1195_ = a4margin;
			drawing._f1197_ = layers;
			drawing._ff4c_ = r_margin;
			drawing._f1247_ = xsymbol_designation;
			drawing._f119e_ = drawing_designation;
			drawing._f11a0_ = custom_title;
			drawing._f11a2_ = custom_drw_num;
			drawing._f11a1_ = custom_drw_index;
			drawing._f9d1_ = custom_drw_size;
			drawing._f1248_ = symbol_designation;

			// Matches the word in any letter case. For a non-file load, _f1e47_ still holds
			// whatever an earlier load stored.
			if (_f1e47_ != null && _f1e47_.ToUpper().Contains("PROFESSIONAL"))
				drawing._f119a_ = true;

			if (add_components.Count > 0)
				drawing._f1838_ = add_components;
			if (description != null)
				drawing.description = description;
			if (extra_info != null)
				drawing._f123f_ = extra_info;
			// Empty values leave the drawing's existing fields untouched.
			if (!string.IsNullOrEmpty(extra_key))
				drawing._f1192_ = extra_key;
			if (!string.IsNullOrEmpty(extra_ref))
				drawing._f1193_ = extra_ref;
			drawing._f1191_ = unique_id;

			// Slots for layers that were not read are still null here.
			drawing.Layers = layer;

			drawing._f11e5_ = cf_layers;
			drawing._f11e6_ = cf_visible;
			drawing._faa6_ = cf_editable;

			if (files.Count > 0)
				drawing._f11e3_ = files;

			if (symbol != null)
				drawing._f1244_ = symbol;

			// _f13f1_ runs on every load. _f13ec_ is skipped for Symbol Editor files. _f13b3_ then
			// runs on the result.
			drawing._f336_ = _c5f_._f13f1_(drawing._f336_, _f165f_);

			if (_f1e47_ != "Symbol Editor")
				drawing._f336_ = _c5f_._f13ec_(drawing._f336_, _f165f_);

			_c5f_._f13b3_(drawing._f336_, null);

			// remove polygon-circles that are used as contacts
			_c5f_._c60_<FTComponent> del = new _c5f_._c60_<FTComponent>();
			foreach (FTComponent comp in drawing._f336_)
			{
				// An _e6a_ component whose extent passes _cd2_._f1b02_ is removed with all its
				// _f17cd_ children. This happens only when no child has a layer with _f16ef_ above
				// zero.
				if (comp._f1579_ == _c8a_._f1577_._e6a_ && _cd2_._f1b02_(comp._f1539_.extent))
				{
					bool b = true;
					foreach (FTComponent c in comp._f17cd_)
					{
						if (c._f1539_.Layers != null && c._f1539_.Layers.Length > 0)
						{
							foreach (FTComponent._c8e_._c90_ s3 in c._f1539_.Layers)
							{
								if (s3._f16ef_ > 0)
								{
									b = false;
									_cd5_.Error("._f16ef_ > 0");
									// Exits only the inner layer loop. The remaining children are
									// still checked, but b is already false.
									break;
								}
							}
						}
					}
					if (b)
					{
						del.Add(comp);
						del.AddRange(comp._f17cd_);
					}
				}
			}
			// Removed after the scan so drawing._f336_ is not changed while it is being
			// enumerated.
			foreach (FTComponent comp in del)
			{
				if (comp._f17be_ != null) comp._f17be_._f17bd_.Remove(comp);
				drawing._f336_.Remove(comp);
			}

			try
			{
				// Applies only to reader loads whose description starts with "~0099" or "~EN_".
				// Exactly one top-level, unlinked _c117_ component must exist; a second candidate
				// cancels the rename.
				if (filename == null && drawing.description != null)
					if (drawing.description.StartsWith("~0099") || drawing.description.StartsWith("~EN_"))
					{
						FTComponent single_comp = null;
						foreach (FTComponent comp in drawing._f336_)
						{
							if (comp._f17be_ == null && comp._f1579_ == _c8a_._f1577_._c117_ && comp._f17e3_ == null)
							{
								if (single_comp != null)
								{
									single_comp = null;
									break;
								}
								single_comp = comp;
							}
						}
						// An existing symbol name is kept. Otherwise the description minus its "~"
						// is used; for example, "~EN_ABC" gives "EN_ABC".
						if (single_comp != null && string.IsNullOrEmpty(single_comp._f150d_.sym_name))
							single_comp._f150d_.sym_name = drawing.description.Substring(1);
					}
			}
			catch
			{
			}

			try
			{
				foreach (FTComponent comp in drawing._f336_)
				{
					if (comp._f1539_._f172f_ != null)
					{
						// Only Normal-mode components with _f15ef_ set, and whose _f17c9_() result
						// lacks _f17c4_, are considered.
						if (comp._f1539_._f172f_._f15ff_ == FTComponent._c8e_._c8f_._f15fe_.Normal &&
							!comp._f17c9_()._f17c4_ &&
							comp._f1539_._f172f_._f15ef_)
						{
							try
							{
								// A fixed marker text in the first _f12fc_ entry clears _f15ef_
								// instead of calling _f15cb_. A failure for one component is
								// swallowed.
								if (comp._f1539_._f172f_._f12fc_ != null && comp._f1539_._f172f_._f12fc_.Length > 0 &&
									comp._f1539_._f172f_._f12fc_[0].Contains("Northwind Coating Works"))
														comp._f1539_._f172f_._f15ef_ = false;
								else
									comp._f1539_._f15cb_();
							}
							catch
							{
							}
						}
					}
				}
			}
			catch
			{
			}

			// global layer flags
			_c5f_._f1196_ xlayers = drawing._f1197_;
			// Components linked to an attribute save their visibility in _f15b1_. Mode All makes
			// them visible, _e45_ keeps the saved value, and any other mode hides them.
			foreach (FTComponent comp in drawing._f336_)
			{
				if (comp._f17e3_ != null && comp._f17e3_ is _ca3_)
				{
					comp._f1539_._f15b1_ = comp._f1539_.visible;
					comp._f1539_.visible = xlayers == _c5f_._f1196_.All || (xlayers == _c5f_._f1196_._e45_ && comp._f1539_._f15b1_);
				}
			}

			bool legacy = false;
			// Skipped when _f1e4b_ is set.
			if (!_f1e4b_) _c5f_._f1384_(drawing._f336_, drawing, ref legacy, null);

			drawing._f127f_();

			// True for every reader load, for files of 8 bytes or fewer, and for files whose
			// trailing value was not negated. In those cases every layer, including newly created
			// ones, becomes non-editable.
			if (timestamp >= 0)
			{
				drawing._f1199_ = true;
				for (int i = 0; i < drawing.Layers.Length; i++)
				{
					_c5f_._c61_ lay = drawing.Layers[i];
					if (lay == null) lay = drawing.Layers[i] = new _c5f_._c61_();
					lay.editable = false;
				}
			}

			// check macro usage
			try
			{
				// A drawing is flagged when any macro field is non-empty. Otherwise it is flagged
				// when the first component found has one of the listed flags or kinds, or a
				// non-null _f172f_._f9d5_.
				if (!string.IsNullOrEmpty(drawing._f9d6_) || !string.IsNullOrEmpty(drawing._f9d4_) ||
					!string.IsNullOrEmpty(drawing._f9d5_)) drawing._f119a_ = true;
				else
					foreach (FTComponent comp in drawing._f336_)
					{
						if (comp._f17c6_ || (comp._f1830_ != null && comp._f1830_._f17ae_ ||
							comp._f1579_ == _c8a_._f1577_._e6f_ || comp._f1579_ == _c8a_._f1577_._e70_ ||
							comp._f1579_ == _c8a_._f1577_._e68_ || comp._f1579_ == _c8a_._f1577_._e69_ ||
							comp._f1579_ == _c8a_._f1577_._e71_ || comp._f1579_ == _c8a_._f1577_.Table))
						{
							drawing._f119a_ = true;
							break;
						}
						else if (comp._f1539_._f172f_ != null && comp._f1539_._f172f_._f9d5_ != null)
						{
							drawing._f119a_ = true;
							break;
						}
					}
			}
			catch
			{
			}

			// Symbol Editor files whose stored version compares below this fixed version through
			// _cd2_._f1aee_ have their layer reference points multiplied by paperscale. For
			// example, with scale 2, the point (5,3) becomes (10,6).
			if (_f1e47_ == "Symbol Editor" && _cd2_._f1aee_(_f1e48_, "1.6.21.0") < 0)
			{
				foreach (FTComponent comp in drawing._f336_)
				{
					if (comp._f1539_.Layers == null) continue;
					foreach (FTComponent._c8e_._c90_ comp_layer in comp._f1539_.Layers)
					{
						comp_layer.reference_x *= drawing._f1190_;
						comp_layer.reference_y *= drawing._f1190_;
					}
				}
			}

			// A non-null result has been through every fix-up and flag pass above.
			return drawing;
		}
	}
}
