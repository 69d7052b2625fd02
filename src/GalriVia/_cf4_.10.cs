/*
 * Serializes circuits, project trees and clipboard selections to XML through the shared `output`
 * writer. `_f1f50_` writes one circuit. With a file name it opens a gzip-wrapped file, writes the
 * root element and appends a trailing tick value. With a null file name it writes into whatever
 * document `output` already holds, which is how `_f1f5a_` embeds circuits and `_f1f5d_` copies
 * them. `_f1f5b_` opens the project file and hands off to `_f1f5a_`, which recurses over subtrees.
 * `_f1e44_` is shared state read by the writing helpers, so each entry point sets it before
 * emitting anything.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GalriVia
{
	public partial class _cf4_
	{
		/// <summary>
		/// Returns true only when every step inside the outer try completes; any exception there
		/// makes it return false. The background worker is checked for cancellation after each
		/// preparation call on `circuit._f336_`, before anything is written.
		/// </summary>
		public bool _f1f50_(string filename, _c5f_ circuit, string _fb47_, bool only_symbol_graphics, bool compress_file, bool save_selection_flag, BackgroundWorker _f165f_)
		{
			// The preview image is skipped for embedded writes (null file name), selection saves,
			// background saves and symbol-only output.
			bool writePreview = true;
			if (filename == null || save_selection_flag || _f165f_ != null || only_symbol_graphics)
				writePreview = false;
			
			_c5f_._f13f1_(circuit._f336_, _f165f_);
			if (_f165f_ != null && _f165f_.CancellationPending)
				return false;
			
			_c5f_._f13f7_(circuit._f336_);
			if (_f165f_ != null && _f165f_.CancellationPending)
				return false;
			
			// From here on in this method `_f1e44_` is true, so the `!_f1e44_` branches below take
			// the BinHex path, not the Base64 path.
			_f1e44_ = true;
			
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;

			try
			{
				FileStream fileStream = null;
				_cf6_ wrapperStream = null;
				GZipStream zipStream = null;

				if (filename != null)
				{
					// Resetting attributes to Normal lets an existing read-only file be
					// overwritten; if that fails, the error is ignored and the create below
					// decides.
					if (File.Exists(filename))
					{
						try
						{
							File.SetAttributes(filename, FileAttributes.Normal);
						}
						catch {}
					}
					
					if (_f1e44_)
					{
						fileStream = new FileStream(filename, FileMode.Create);
						// `leaveOpen` is true so `fileStream` stays usable after the gzip stream
						// closes, which the trailing tick write at the end depends on.
						zipStream = new GZipStream(fileStream, CompressionMode.Compress, true);
						output = XmlWriter.Create(zipStream, settings);
					}
					else
						output = XmlWriter.Create(filename, settings);
					
					// The document start and root element are written only when a file name is
					// given. With a null name the circuit's sections go into the caller's
					// already-open document.
					output.WriteStartDocument();
					
					_f1e81_(_f1d45_);
					if (_f1e47_ != null)
						_f1e7f_(_f1d46_, _f1e47_);
					if (_f1e48_ != null)
						_f1e7f_(_f1d47_, _f1e48_);
					_f1e7c_(filename);
				}

				// document-level image
				try {
					// Preview failures are swallowed at two levels, so a bad bitmap never aborts
					// the save. An error after the section opens can still leave it partly
					// written.
					if (writePreview) {
						_f1e81_(_f1d4a_);
						_f1e7f_(_f1d27_, _f1d34_);
						try {
							Bitmap preview = circuit._f1116_(160, 160, 16);
							if (preview != null && preview.Width > 0 && preview.Height > 0) {
								byte[] previewBytes = _cb8_._f1972_(preview);
								if (previewBytes != null && previewBytes.Length > 0) {
									_f1e81_(_f1df4_);
									_f1e6a_(_f1d05_, preview.Width);
									_f1e6a_(_f1d06_, preview.Height);
									// The bit-depth attribute is written only when `_c81_._f14ba_`
									// reports something other than 16 for the bitmap's pixel
									// format.
									if (_c81_._f14ba_(preview.PixelFormat) != 16)
										_f1e6a_(_f1d08_, _c81_._f14ba_(preview.PixelFormat));
									_f1e6a_(_f1df6_, previewBytes.Length);
									if (!_f1e44_)
										output.WriteBase64(previewBytes, 0, previewBytes.Length);
									else {
										_f1e7f_(_f1d27_, _f1df8_);
										output.WriteBinHex(previewBytes, 0, previewBytes.Length);
									}
									output.WriteEndElement();
								}
								preview.Dispose();
							}
						} catch {}
						output.WriteEndElement();
					}
				} catch {}

				// document-level properties
				_f1e81_(_f1d4a_);
				_f1e7f_(_f1d27_, _f1da2_);
				
				if (!String.IsNullOrEmpty(circuit._f1192_ ))
					_f1e7f_(_f1d65_, circuit._f1192_);
				if (!String.IsNullOrEmpty(circuit._f1193_))
					_f1e7f_(_f1d6d_, circuit._f1193_);
				if (circuit._f1191_ > 0)
					_f1e74_(_f1d67_, circuit._f1191_);
				if (circuit.description != null)
					if (filename == null || circuit.description.ToLowerInvariant() != Path.GetFileNameWithoutExtension(filename).ToLowerInvariant())
						_f1e7f_(_f1d7c_, circuit.description);
				if (!String.IsNullOrEmpty(circuit._f123f_))
					_f1e7f_(_f1def_, circuit._f123f_);
				if (circuit._f9d4_ != null && circuit._f9d4_.Length > 0) {
					_f1e81_(_f1e02_);
					_f1e7f_(_f1d62_, circuit._f9d4_);
					output.WriteEndElement();
				}
				if (circuit._f9d5_ != null && circuit._f9d5_.Length > 0) {
					_f1e81_(_f1e03_);
					_f1e7f_(_f1d62_, circuit._f9d5_);
					output.WriteEndElement();
				}
				if (!String.IsNullOrEmpty(circuit._f9d6_)) {
					_f1e81_(_f1e04_);
					// Paths go through `_f1f31_` with `_fb47_` as the base directory when given,
					// otherwise the directory of the circuit's current `file_name`.
					_f1e7f_(_f1d4d_, _f1f31_(circuit._f9d6_, _fb47_ != null ? _fb47_ : Path.GetDirectoryName(circuit.file_name)));
					output.WriteEndElement();
				}
				// The block is written only when both `_f14ff_` and `_f1500_` are positive. Its
				// two flags are stored only when they differ from the values the test assumes:
				// `_f1501_` when true, `_f1502_` when false.
				if (circuit._ff4c_._f14ff_ > 0 && circuit._ff4c_._f1500_ > 0) {
					_f1e81_(_f1df9_);
					_f1e66_(_f1d05_, circuit._ff4c_._f14ff_);
					_f1e66_(_f1d06_, circuit._ff4c_._f1500_);
					_f1e71_(_f1dfa_, circuit._ff4c_.unit);
					if (circuit._ff4c_._f1501_)
						_f1e67_(_f1dfb_, circuit._ff4c_._f1501_);
					if (!circuit._ff4c_._f1502_)
						_f1e67_(_f1dfc_, circuit._ff4c_._f1502_);
					output.WriteEndElement();
				}
				_f1e81_(_f1e1d_);
				_f1e66_("M", _cd4_._f1b2f_(1.5 * circuit._f1190_, circuit._f124e_));
				_f1e71_(_f1dfa_, circuit._f124e_);
				output.WriteEndElement();
				// With `_f1190_` = 2 the first figure is 0.25 / (1.5 × 2) ≈ 0.0833. The last
				// figure is 0.25 mm expressed in inches (0.25 / 25.4).
				output.WriteComment(String.Format(_f40_, "Unit conversion: 1 = {0} M = {1} mm = {2} in", 0.25 / (1.5 * circuit._f1190_), 0.25, 0.0098425197));
				
				// The element is written only if at least one of the three settings differs from
				// its `_e45_` or false value.
				if (circuit._f1246_ != _c5f_._f1245_._e45_ || circuit._f1195_ || circuit._f1197_ != _c5f_._f1196_._e45_) {
					_f1e81_(_f1dde_);
					if (circuit._f1246_ == _c5f_._f1245_._e53_)
						_f1e7f_(_f1ddf_, _f1dc0_);
					if (circuit._f1195_)
						_f1e67_(_f1dec_, circuit._f1195_);
					if (circuit._f1197_ != _c5f_._f1196_._e45_)
						_f1e6f_(_f1ded_, circuit._f1197_);
					output.WriteEndElement();
				}
				
				if (circuit._f1247_ != null)
					if (!String.IsNullOrEmpty(circuit._f1247_.file_name) || circuit._f1247_._f14f8_) {
						_f1e81_(_f1d9c_);
						if (!String.IsNullOrEmpty(circuit._f1247_.file_name))
							_f1e7f_(_f1d4d_, _f1f31_(
									circuit._f1247_.file_name,
								_fb47_ != null ? _fb47_ : Path.GetDirectoryName(circuit.file_name)
						));
						if (circuit._f1247_._f14f8_)
							_f1e67_(_f1da9_, true);
						output.WriteEndElement();
					}
				
				try {
					// Skipped for selection saves, when `_f1e4a_` is set, or when `_cd2_._f1af9_`
					// matches `_f1248_` against a new `_c84_`. Errors in this block are swallowed.
					if (!save_selection_flag && !_f1e4a_ && circuit._f1248_ != null && !_cd2_._f1af9_(circuit._f1248_, new _c84_())) {
						_f1e81_(_f1d9d_);
						if (circuit._f1248_._f14e4_ != null)
							_f1e69_(_f1da0_, circuit._f1248_._f14e4_);
						if (circuit._f1248_._f14e6_ != null)
							_f1e69_(_f1d9e_, circuit._f1248_._f14e6_);
						if (circuit._f1248_._f14e8_)
							_f1e67_(_f1da9_, true);
						if (circuit._f1248_._f14e5_ != null) {
							_f1e81_(_f1da1_);
							_f1e80_(_f1d72_, circuit._f1248_._f14e5_);
							output.WriteEndElement();
						}
						if (circuit._f1248_._f14e7_ != null) {
							_f1e81_(_f1d9f_);
							_f1e80_(_f1d72_, circuit._f1248_._f14e7_);
							output.WriteEndElement();
						}
						output.WriteEndElement();
					}
				} catch {}
				
				_f1f59_(circuit._f119e_);
				if (circuit._f11a0_ != null || circuit._f11a2_ != null || circuit._f11a1_ != null) {
					_f1e81_(_f1d87_);
					if (circuit._f11a0_ != null)
						_f1e7f_(_f1d88_, circuit._f11a0_);
					if (circuit._f11a2_ != null)
						_f1e7f_(_f1d89_, circuit._f11a2_);
					if (circuit._f11a1_ != null)
						_f1e7f_(_f1d8b_, circuit._f11a1_);
					output.WriteEndElement();
				}
				if (circuit._f9d1_ != null) {
					_f1e81_(_f1ced_);
					_f1e7f_(_f1cee_, circuit._f9d1_);
					output.WriteEndElement();
				}

				if (circuit._f1838_ != null) {
					_f1e81_(_f1d81_);
					// Items flagged `inherited` are not written here.
					foreach (FTComponent._c97_ item in circuit._f1838_)
						if (!item.inherited)
							_f1f46_(item, save_selection_flag);
					output.WriteEndElement();
				}
				output.WriteEndElement();

				_f1f4a_(circuit._f1244_, _f1dc0_);

				// `imageIds` maps each image path to a numeric id, so several shapes that use one
				// file share one embedded copy. For example, a.png, b.png, a.png yields ids 1, 2,
				// 1 and only two data elements.
				Dictionary<string, int> imageIds = new Dictionary<string, int>();
				int imageCount = 0;

				foreach (FTComponent component in circuit._f336_)
					if (component._f1539_._f172f_ == null)
						foreach (FTComponent._c8e_._c90_ layer in component._f1539_.Layers)
							if (layer._f16f1_ != null && layer._f16f1_.Length > 0)
								foreach (FTComponent._c8e_._c90_._s20_ shape in layer._f16f1_) 
									if (shape._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_._e88_ && !shape._f56a_) {
										string imagePath = shape._f161f_;
										if (imagePath != null && !imageIds.ContainsKey(imagePath)) {
											// A path that `_cd2_._f1afc_` matches against an
											// already-stored path reuses that path's id without
											// reading the file again.
											foreach (string knownPath in imageIds.Keys)
												if (_cd2_._f1afc_(knownPath, imagePath)) {
													imageIds.Add(imagePath, imageIds[knownPath]);
													break;
												}
											if (!imageIds.ContainsKey(imagePath) && imagePath != null && File.Exists(imagePath)) {
												byte[] imageData = File.ReadAllBytes(imagePath);
												if (imageData.Length > 0) {
													// The enclosing section opens just before the first
													// non-empty image is stored. The check after the
													// loop closes it only if at least one image was
													// written.
													if (imageCount < 1) {
														_f1e81_(_f1d4a_);
														_f1e7f_(_f1d27_, _f1df2_);
													}

													imageCount++;
													imageIds.Add(imagePath, imageCount);
													_f1e81_(_f1df4_);
													// Ids start at 1 because `imageCount` is incremented
													// before use. The written name is `_f1df5_` followed
													// by the id.
													_f1e7f_(_f1d62_, _f1df5_ +imageCount.ToString());
													_f1e6a_(_f1df6_, imageData.Length);
													if (!_f1e44_)
														output.WriteBase64(imageData, 0, imageData.Length);
													else {
														_f1e7f_(_f1d27_, _f1df8_);
														output.WriteBinHex(imageData, 0, imageData.Length);
													}
													output.WriteEndElement();
												}
											}
										}
									}

				if (imageCount > 0)
					output.WriteEndElement();

				_f1e81_(_f1d4a_);
				_f1e7f_(_f1d27_, _f1d3e_);
				int symbolIndex = 0;
				Dictionary<FTComponent, string> symbolNames = new Dictionary<FTComponent, string>();
				Hashtable connectorIndices = new Hashtable();

				foreach (FTComponent component in circuit._f336_) {
					// Only components passing this test get a symbol. Names run sym1, sym2, … in
					// `circuit._f336_` order. `symbolNames` and `connectorIndices`, filled in this
					// loop, are read later when components are written.
					if (component._f1579_ != _c8a_._f1577_._e6a_ || component._f1840_ > 0) {
						symbolIndex++;
						_f1e81_(_f1d4b_);

						string symbolName = "sym" + symbolIndex.ToString();
						symbolNames[component] = symbolName;

						_f1e7f_(_f1d62_, symbolName);
						_f1e66_(_f1d05_, component._f1539_.extent.Width);
						_f1e66_(_f1d06_, component._f1539_.extent.Height);
						// A component with `_f172f_` set is written as one synthetic text shape
						// built at the origin. It uses the `_f15f6_` lines when `_f1600_` is true,
						// otherwise `_f12fc_`.
						if (component._f1539_._f172f_ != null) {
							FTComponent._c8e_._c8f_ textShape = component._f1539_._f172f_;
							_f1e81_(_f1d3d_);
							FTComponent._c8e_._c90_._s20_ textElement = new FTComponent._c8e_._c90_._s20_();
							string[] lines = textShape._f12fc_;
							if (textShape._f1600_)
								lines = textShape._f15f6_;
							textElement.AddText(new PointD(0, 0), textShape.font_name, textShape._f6e4_, textShape.height, textShape._f15fc_, textShape._f15fd_, 0, 1, textShape.color, Color.Transparent, lines, 0);
							_f1f43_(textElement, null, null);
							output.WriteEndElement();
						}
						else {
							foreach (FTComponent._c8e_._c90_ layer in component._f1539_.Layers) {
								_f1e81_(_f1d3d_);
								_f1e7f_(_f1d62_, layer.name);
								if (!_cd2_._f1b02_(layer.reference_x))
									_f1e66_(_f1d37_, layer.reference_x);
								if (!_cd2_._f1b02_(layer.reference_y))
									_f1e66_(_f1d38_, layer.reference_y);
								// In symbol-only mode the scale attributes are dropped and the
								// layer's connectors are renamed "1", "2", … in array order. This
								// overwrites their existing names.
								if (!only_symbol_graphics) {
									if (!_cd2_._f1b01_(layer._f17b_, 1f))
										_f1e66_(_f1d39_, layer._f17b_);
									if (!_cd2_._f1b01_(layer._f17c_, 1f))
										_f1e66_(_f1d3a_, layer._f17c_);
								}
								else if (layer._f16d5_ != null) {
									int connectorNumber = 1;
									foreach (_ca3_ connector in layer._f16d5_) {
										connector.name = connectorNumber.ToString();
										connectorNumber++;
									}
								}
								if (layer._f16f1_ != null && layer._f16f1_.Length > 0) {
									Hashtable connectorNames = null;
									// The ID-to-name map passed to `_f1f43_` exists only in
									// symbol-only mode, so shapes can refer to connectors by their
									// new numeric names.
									if (only_symbol_graphics && layer._f16d5_ != null) {
										connectorNames = new Hashtable(layer._f16d5_.Length);
										foreach (_ca3_ connector in layer._f16d5_)
											connectorNames.Add(connector.ID, connector.name);
									}
									foreach (FTComponent._c8e_._c90_._s20_ shape in layer._f16f1_)
										_f1f43_(shape, imageIds, connectorNames);
								}
								if (layer._f16d5_ != null) {
									// Connector indices restart at 1 in every layer. They are
									// stored per connector object so later writes can look them
									// up.
									int connectorIndex = 1;
									foreach (_ca3_ connector in layer._f16d5_) {
										connectorIndices[connector] = connectorIndex;
										_f1f3f_(connector, connectorIndex++, save_selection_flag);
									}
								}
								output.WriteEndElement();
							}
						}
						output.WriteEndElement();
					}
				}
				output.WriteEndElement();

				if (circuit._f11e3_ != null) {
					_f1e81_(_f1d4a_);
					_f1e7f_(_f1d27_, _f1dba_);
					foreach (_c5f_._c63_ group in circuit._f11e3_)
						if (group._f11e2_ != null) {
							_f1e81_(_f1dbb_);
							_f1e7f_(_f1d62_, group.description);
							if (!String.IsNullOrEmpty(group._f11de_))
								_f1e7f_(_f1db8_, group._f11de_);
							foreach (_c5f_._c63_._c64_ entry in group._f11e2_) {
								_f1e81_(_f1dbc_);
								_f1e7f_(_f1d7c_, entry._f11df_);
								if (!_cd2_._f1b01_(entry._f17b_, 1f))
									_f1e66_(_f1d39_, entry._f17b_);
								if (!_cd2_._f1b01_(entry._f17c_, 1f))
									_f1e66_(_f1d3a_, entry._f17c_);
								if (!_cd2_._f1b01_(entry.rotation, 0f))
									_f1e66_(_f1d15_, entry.rotation);
								if (!_cd2_._f1b01_(entry._f1b6_, 0f))
									_f1e66_(_f1d3b_, entry._f1b6_);
								if (!_cd2_._f1b01_(entry._f1b7_, 0f))
									_f1e66_(_f1d3c_, entry._f1b7_);
								if (entry._f11e0_ != null && entry._f11e0_.Count > 0) {
									foreach (string key in entry._f11e0_.Keys) {
										_f1e81_(_f1dbf_);
										_f1e7f_(_f1d4d_, key);
										_f1e7f_(_f1d4e_, (string) entry._f11e0_[key]);
										output.WriteEndElement();
									}
								}
								output.WriteEndElement();
							}
							output.WriteEndElement();
						}
					output.WriteEndElement();
				}

				if (!only_symbol_graphics) {
					_f1e81_(_f1d4a_);
					_f1e7f_(_f1d27_, _f1dae_);

					if (circuit._f11e5_ != 1)
						_f1e6a_(_f1d36_, circuit._f11e5_);
					if (!circuit._f11e6_)
						_f1e67_(_f1db5_, false);
					if (circuit._faa6_)
						_f1e67_(_f1dc3_, true);
					// Up to 256 layer slots are scanned. A slot is written only if at least one
					// property differs from the default tested here, and only those differing
					// properties are emitted.
					for (int layerIndex = 0; layerIndex < 256; layerIndex++) {
						_c5f_._c61_ layerInfo = (circuit.Layers != null ? circuit.Layers[layerIndex] : null);
						if (layerInfo != null)
							if (layerInfo.description != null || !layerInfo.editable || !layerInfo.visible || layerInfo._f11dd_ > -1 || layerInfo._f8c4_ != LineStyle.STY_STDLINE || !_cd2_._f1b04_(layerInfo.color, Color.Transparent)) {
								_f1e81_(_f1daf_);
								_f1e7f_(_f1d62_, layerIndex.ToString());
								if (layerInfo.description != null && layerInfo.description.Length > 0)
									_f1e7f_(_f1d7c_, layerInfo.description);
								if (!layerInfo.editable)
									_f1e67_(_f1db1_, layerInfo.editable);
								if (!layerInfo.visible)
									_f1e67_(_f1db2_, layerInfo.visible);
								if (!_cd2_._f1b01_(layerInfo._f11dd_, -1))
									_f1e66_(_f1cfe_, layerInfo._f11dd_);
								if (layerInfo._f8c4_ != LineStyle.STY_STDLINE)
									_f1e6d_(_f1d01_, layerInfo._f8c4_);
								if (!_cd2_._f1b04_(layerInfo.color, Color.Transparent))
									_f1e6c_(_f1cff_, layerInfo.color);
								output.WriteEndElement();
							}
					}
					output.WriteEndElement();

					_f1e81_(_f1d4a_);
					_f1e7f_(_f1d27_, _f1d42_);
					// Components whose `_f17be_` is null are written first. A second pass then
					// writes every connector that has a connection and a line with at least one
					// point.
					foreach (FTComponent component in circuit._f336_) {
						if (component._f17be_ == null)
							_f1f4f_(component, symbolNames, connectorIndices, save_selection_flag);
					}
					foreach (FTComponent component in circuit._f336_)
						if (component._f1539_.Layers.Length > 0) {
							foreach (FTComponent._c8e_._c90_ layer in component._f1539_.Layers)
								if (layer._f16d5_ != null) {
									foreach (_ca3_ connector in layer._f16d5_)
										if (connector.connection != null && connector.line != null && connector.line._f1539_.point != null && connector.line._f1539_.point.Count > 0)
											_f1f42_(connector, save_selection_flag);
								}
						}
					output.WriteEndElement();
				}

				if (filename != null) {
					// Closes the root element opened for the file. Embedded writes skip this so
					// the caller's document stays open.
					output.WriteEndElement();

					output.WriteEndDocument();
					output.Flush();
					output.Close();
					
					if(_f1e44_)
					{
						if(zipStream != null)
						{
							// The gzip stream must close before the raw write below. Otherwise the
							// 8 tick bytes would land inside the compressed data instead of after
							// it.
							zipStream.Close();
							zipStream.Dispose();
						}
						if(wrapperStream != null)
						{
							wrapperStream.Close();
							wrapperStream.Dispose();
						}
						
						try
						{
							// The tick value is taken from the UTC clock once and kept in
							// `_c81_._f148d_`, so later saves in the same process append the same
							// value.
							if(_c81_._f148d_ == 0)
								_c81_._f148d_ = DateTime.UtcNow.Ticks;
							
							IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
							// Copying the long through unmanaged memory gives its 8 bytes in the
							// machine's native byte order.
							Marshal.Copy(new long[]{_c81_._f148d_}, 0, buffer, 1);
							byte[] tickBytes = new byte[8];
							Marshal.Copy(buffer, tickBytes, 0, tickBytes.Length);
							fileStream.Write(tickBytes, 0, tickBytes.Length);	// trailing tick count
							System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
						}
						catch {}
						
						fileStream.Close();
					}

					if (filename != null && File.Exists(filename)) {
						DateTime lastWrite = System.IO.File.GetLastWriteTimeUtc(filename);
						// Stores the file's last-write time (UTC, as a Windows file time) on the
						// circuit. `file_name` and `_f1281_` are updated only after the file is
						// fully written.
						circuit._f1236_ = lastWrite.ToFileTime();
					}
					
					circuit.file_name = filename;
					circuit._f1281_ = false;
				}

				return true;
			}
			catch {}
			return false;
		}
		
		/// <summary>
		/// Writes nothing when the format equals a default-constructed `DesignationFormat`.
		/// `inherit` is always emitted, the strings only when non-empty, and the four flags only
		/// when false.
		/// </summary>
		private void _f1f59_(DesignationFormat format)
		{
			if (!format.Equals(new DesignationFormat())) {
				_f1e81_(_f1cec_);
				_f1e67_(_f1da9_, format.inherit);
				if (!String.IsNullOrEmpty(format.fluidic))
					_f1e7f_(_f1ce4_, format.fluidic);
				if (!String.IsNullOrEmpty(format.electric))
					_f1e7f_(_f1ce5_, format.electric);
				if (!String.IsNullOrEmpty(format._f150b_))
					_f1e7f_(_f1ceb_, format._f150b_);
				if (!format._fa38_)
					_f1e67_(_f1daa_, format._fa38_);
				if (!format._fa39_)
					_f1e67_(_f1dab_, format._fa39_);
				if (!format._faa7_)
					_f1e67_(_f1dac_, format._faa7_);
				if (!format._faa8_)
					_f1e67_(_f1dad_, format._faa8_);
				output.WriteEndElement();
			}
		}

		/// <summary>
		/// Saves the whole circuit rather than a selection, with no background worker, so
		/// cancellation is never checked.
		/// </summary>
		public bool _f1f50_(string filename, _c5f_ circuit, string _fb47_, bool only_symbol_graphics, bool compress_file)
		{
			return _f1f50_(filename, circuit, _fb47_, only_symbol_graphics, compress_file, false, null);
		}

		/// <summary>
		/// Writes one tree node as a section containing its settings, its circuits and its
		/// subtrees. `count` is shared by reference through the recursion so progress spans the
		/// whole tree.
		/// </summary>
		private void _f1f5a_(_ce6_ tree, string _fb47_, bool embedCircuits, bool compress_file, _ce5_.SetProgressBarValueDelegate set_progress_val, int total, ref int count)
		{
			_f1e44_ = compress_file;
			_f1e81_(_f1d4a_);
			_f1e7f_(_f1d27_, _f1d97_);
			if (tree.Circuits != null)
				output.WriteAttributeString(_f1d9a_, tree.Circuits.Count.ToString());
			if (tree._f1bbb_ != null)
				output.WriteAttributeString(_f1d9b_, tree._f1bbb_.Count.ToString());
			output.WriteAttributeString(_f1d7c_, tree.text);

			_f1e81_(_f1e1d_);
			_f1e66_("M", _cd4_._f1b2f_(1.5 * tree._f1190_, tree._f124e_));
			_f1e71_(_f1dfa_, tree._f124e_);
			output.WriteEndElement();
			output.WriteComment(String.Format(_f40_, "Unit conversion: 1 = {0} M = {1} mm = {2} in", 0.25 / (1.5 * tree._f1190_), 0.25, 0.0098425197));

			if (tree._f1247_ != null)
				if (!String.IsNullOrEmpty(tree._f1247_.file_name) || tree._f1247_._f14f8_)
				{
					_f1e81_(_f1d9c_);
					if (!String.IsNullOrEmpty(tree._f1247_.file_name))
						_f1e7f_(_f1d4d_, _f1f31_(tree._f1247_.file_name, _fb47_));
					if (tree._f1247_._f14f8_)
						_f1e67_(_f1da9_, true);
					output.WriteEndElement();
				}

			_f1f59_(tree._f119e_);
			if (tree._f11a0_ != null || tree._f11a2_ != null || tree._f11a1_ != null)
			{
				_f1e81_(_f1d87_);
				if (tree._f11a0_ != null)
					_f1e7f_(_f1d88_, tree._f11a0_);
				if (tree._f11a2_ != null)
					_f1e7f_(_f1d89_, tree._f11a2_);
				if (tree._f11a1_ != null)
					_f1e7f_(_f1d8b_, tree._f11a1_);
				output.WriteEndElement();
			}
			
			if (tree._f9d1_ != null)
			{
				_f1e81_(_f1ced_);
				_f1e7f_(_f1cee_, tree._f9d1_);
				output.WriteEndElement();
			}

			if (!String.IsNullOrEmpty(tree._f9d4_))
			{
				_f1e81_(_f1e02_);
				_f1e7f_(_f1d62_, tree._f9d4_);
				output.WriteEndElement();
			}
			
			if (!String.IsNullOrEmpty(tree._f9d5_))
			{
				_f1e81_(_f1e03_);
				_f1e7f_(_f1d62_, tree._f9d5_);
				output.WriteEndElement();
			}
			
			if (!String.IsNullOrEmpty(tree._f9d6_))
			{
				_f1e81_(_f1e04_);
				_f1e7f_(_f1d4d_, _f1f31_(tree._f9d6_, _fb47_));
				output.WriteEndElement();
			}
			
			if (tree._f1838_ != null)
			{
				_f1e81_(_f1d81_);
				foreach (FTComponent._c97_ item in tree._f1838_)
					if (!item.inherited)
						_f1f46_(item, false);
				output.WriteEndElement();
			}

			if (tree.Circuits != null)
			{
				foreach (_c5f_ cc in tree.Circuits)
				{
					if (set_progress_val != null)
						if(count++ % 10 == 0)
						{
							int val = (total < 1 ? 0 : count * 100 / total);
		
							set_progress_val(val);
						}
					
					// Embedded circuits are written in full with a null file name, so `_f1f50_`
					// adds no document start or root. Otherwise only a path reference is written,
					// and circuits without a file name are left out.
					if (embedCircuits)
					{
						_f1e81_(_f1d98_);
						if (cc.file_name != null && cc.file_name.Length > 0)
							output.WriteAttributeString(_f1d7c_, _f1f31_(cc.file_name, _fb47_));
						_f1f50_(null, cc, _fb47_, false, compress_file);
						output.WriteEndElement();
					}
					else if (cc.file_name != null)
					{
						_f1e81_(_f1d99_);
						output.WriteAttributeString(_f1d4d_, _f1f31_(cc.file_name, _fb47_));
						output.WriteEndElement();
					}
				}
			}
			
			// Subtrees are written inside this node's section, before it is closed below.
			if (tree._f1bba_ != null)
				foreach (_ce6_ subtree in tree._f1bba_)
					_f1f5a_(subtree, _fb47_, embedCircuits, compress_file, set_progress_val, total, ref count);

			output.WriteEndElement();
		}

		/// <summary>
		/// Returns false when `prj` or `filename` is null, or when any step throws. Circuit paths
		/// are resolved against the project file's directory.
		/// </summary>
		public bool _f1f5b_(string filename, _ce9_ prj, bool compress_file, _ce5_.SetProgressBarValueDelegate set_progress_val)
		{
			if (prj == null)
				return false;

			bool embedCircuits = prj._fc3c_;
			_f1e44_ = compress_file;

			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;

			try
			{
				FileStream fileStream = null;
				_cf6_ wrapperStream = null;
				GZipStream zipStream = null;

				if (filename != null)
				{
					if (File.Exists(filename))
					{
						try
						{
							File.SetAttributes(filename, FileAttributes.Normal);
						}
						catch {}
					}
					
					if (compress_file)
					{
						fileStream = new FileStream(filename, FileMode.Create);
						zipStream = new GZipStream(fileStream, CompressionMode.Compress, true);
					}
					
					if (compress_file)
						output = XmlWriter.Create(zipStream, settings);
					else
						output = XmlWriter.Create(filename, settings);
					
					output.WriteStartDocument();
					
					_f1e81_(_f1d45_);
					if (_f1e47_ != null)
						_f1e7f_(_f1d46_, _f1e47_);
					if (_f1e48_ != null)
						_f1e7f_(_f1d47_, _f1e48_);
					_f1e7c_(filename);

					if (prj._f1bf4_ != null)
					{
						// The progress total is the count of `_f1bbb_` on the root node, while the
						// count advances once per circuit across all subtrees.
						int total = (prj._f1bf4_._f1bbb_ != null ? prj._f1bf4_._f1bbb_.Count : 0);
						int count = 0;
						_f1f5a_(prj._f1bf4_, Path.GetDirectoryName(filename), embedCircuits, compress_file, set_progress_val, total, ref count);
					}

					output.WriteEndElement();

					output.WriteEndDocument();
					output.Flush();
					output.Close();

					if (compress_file) {
						if(zipStream != null)
						{
							zipStream.Close();
							zipStream.Dispose();
						}
						if(wrapperStream != null)
						{
							wrapperStream.Close();
							wrapperStream.Dispose();
						}
						fileStream.Close();
					}

					return true;
				}
			}
			catch {}

			return false;
		}

		/// <summary>
		/// Builds the XML in memory and stores the text on `DataObj` under `_f1e43_`. Returns false
		/// if any step throws.
		/// </summary>
		public bool _f1f5d_(DataObject DataObj, ArrayList _f1f3b_, bool write_plain_mode)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;

			try
			{
				StringBuilder sb = new StringBuilder();
				output = XmlWriter.Create(sb, settings);
				
				output.WriteStartDocument();
				_f1e81_(_f1d44_);
				if (_f1e47_ != null)
					_f1e7f_(_f1d46_, _f1e47_);
				if (_f1e48_ != null)
					_f1e7f_(_f1d47_, _f1e48_);
				_f1e7c_("Clipboard");

				_f1e81_(_f1d4a_);
				_f1e7f_(_f1d27_, _f1d60_);
				_f1e6a_(_f1d33_, _c81_._f148e_);
				if (_f1f3b_ != null && _f1f3b_.Count > 0) {
					Hashtable connectorNames = null;
					connectorNames = new Hashtable(_f1f3b_.Count);
					// Selected connectors are renamed from 100000 upward in list order. The second
					// loop restarts at 100000 in the same order, so each connector's index matches
					// its new name. Two connectors become "100000" and "100001".
					int connectorNumber = 100000;
					foreach (object element in _f1f3b_)
						if (element is _ca3_) {
							_ca3_ connector = (_ca3_) element;
							connector.name = connectorNumber.ToString();
							connectorNumber++;
							connectorNames.Add(connector.ID, connector.name);
						}
					connectorNumber = 100000;
					foreach (object element in _f1f3b_)
						if (element is FTComponent._c8e_._c90_._s20_) {
							FTComponent._c8e_._c90_._s20_ shape = (FTComponent._c8e_._c90_._s20_) element;
							_f1f43_(shape, null, connectorNames);
						}
						else if (element is _ca3_) {
							_ca3_ connector = (_ca3_) element;
							_f1f3f_(connector, connectorNumber++, false);
						}
						else if (element is _c5f_) {
							_c5f_ cc = (_c5f_) element;
							// A whole circuit in the selection is embedded with a null file name,
							// so it writes into this clipboard document without its own root.
							_f1f50_(null, cc, null, false, false);
						}
						else if (element is FTComponent._c97_) {
							FTComponent._c97_ item = (FTComponent._c97_) element;
							_f1f46_(item, false);
						}
				}
				
				// Closes the section opened for the selection, then the root element.
				output.WriteEndElement();
				output.WriteEndElement();
				
				output.WriteEndDocument();
				output.Flush();
				output.Close();

				DataObj.SetData(_f1e43_, sb.ToString());

				return true;
			}
			catch {}

			return false;
		}

	}
}
