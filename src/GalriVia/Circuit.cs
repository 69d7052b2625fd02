using System;
using System.Collections;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;

namespace GalriVia
{
	/// <summary>
	/// контейнер для схемы
	/// </summary>
	public partial class Circuit
	{
		#region Functions for FluidDRAW, FlyThru and CrossCAD

		#region Functions used internally in FluidDRAW and FlyThru
		/// <summary>
		/// пересчитать линии, подключенные к компоненту, и к его подкомпонентам
		/// </summary>
		public void RecalculateLines(ArrayList points, SetStatusTextDelegate setStatus, FTComponent comp)
		{
			try
			{
				// Point collection stops at 200 entries, here and below, which keeps the refresh
				// region bounded on large diagrams.
				if (points != null && points.Count < 200)
				{
					foreach (ConnectionLink fnp in comp)
					{
						if (points.Count < 200 && fnp.connection != null && fnp.line != null && fnp.line.Graphics.point != null)
							fnp.line.AddPoints(points);
					}
				}
				
				foreach (ConnectionLink FnP in comp)
				{
					ConnectionLink fnp1 = FnP;
					if (fnp1.connection != null && fnp1.line != null && fnp1.line.Graphics.point != null)
					{
						PointD p1 = FnP.Position;
						ConnectionLink fnp2 = fnp1.connection;
						PointD p2 = fnp2.Position;
						PointD p3 = fnp1.line.Graphics.point[fnp1.line.Graphics.point.Count - 1];
						
						// dx1 is this link's offset from its origin minus the peer's offset from
						// its origin. For example, origin 100 and position 90 here (10) against
						// origin 50 and position 50 at the peer (0) gives a shove of 10.
						double dx1 = -p1.X + FnP.Origin.X;
						dx1 -= fnp2.Origin.X - p2.X;
						
						double dy1 = -p1.Y + FnP.Origin.Y;
						dy1 -= fnp2.Origin.Y - p2.Y;
						
						//translate line origin for the linefeeds...
						p3.Offset(fnp1.Origin);
						// The stored line ends relative to its owner's origin, so it is shifted
						// first. A shove happens only when the moved end no longer meets the peer
						// origin.
						if (!ColorComparer.NearlyEqual(p3, fnp2.Origin))//correction to shove...
							fnp1.Shove(FnP, dx1, dy1);
					}
				}
				
				// Mirrors the loop above for lines owned by the peer link. This way a wire follows
				// the part whichever end stores it.
				foreach (ConnectionLink FnP in comp)
				{
					ConnectionLink fnp2 = FnP.connection;
					if (fnp2 != null && fnp2.line != null && fnp2.line.Graphics.point != null)
					{
						PointD p1 = FnP.Position;
						PointD p2 = fnp2.Position;
						PointD p3 = fnp2.line.Graphics.point[fnp2.line.Graphics.point.Count - 1];
						
						double dx1 = -p1.X + FnP.Origin.X;
						dx1 -= fnp2.Origin.X - p2.X;
						
						double dy1 = -p1.Y + FnP.Origin.Y;
						dy1 -= fnp2.Origin.Y - p2.Y;
						
						//translate line origin for the linefeeds...
						p3.Offset(fnp2.Origin);
						if (!ColorComparer.NearlyEqual(p3, FnP.Origin))//correction to shove...
							fnp2.Shove(FnP, dx1, dy1);
					}
				}
				
				// Normalize runs before routing so obstacles are measured on a clean line, and
				// again after so the routed result is clean. Points are collected after routing so
				// the list holds both old and new positions.
				foreach (ConnectionLink fnp in comp)
					if (fnp.connection != null && fnp.line != null 
					    && fnp.line.Graphics.point != null)
					{
						fnp.line.Normalize();
						
						List<Bounds> el = GetObstacles(fnp, false);
						fnp.Route(setStatus, el);
						
						fnp.line.Normalize();
						if (points != null && points.Count < 200)
							fnp.line.AddPoints(points);
					}
				
				//call recursively...
				if (comp.ConnectedComponents != null && comp.ConnectedComponents.Count > 0)
				{
					// Sub-components are handled depth-first with the same point list, so the 200
					// cap applies to the whole tree.
					foreach (FTComponent fnc in comp.ConnectedComponents)
						RecalculateLines(points, setStatus, fnc);
				}
			}
			catch { }
		}
		
		#region Designation
		
		/// <summary>
		/// выдать designation frame(!) схемы
		/// </summary>
		public string GetDesignation(Project prj)
		{
			// When the project label is not used, the diagram's own default designation is
			// returned, not the resource default.
			if (!UseProjectLabel) return DefaultDesignation;
			else if (prj == null || prj.Contents == null)
				return ResourceStrings.DefaultDesignation;
			else
			{
				ProjectRecord fl = prj.Contents.Find(this);
				if (fl == null)
					return ResourceStrings.DefaultDesignation;
				else
					return fl.Designation;
			}
		}
		
		/// <summary>
		/// выдать формат обозначения для указанной системы
		/// </summary>
		public string GetSystemDesignation(Project prj, FTComponent.ComponentSystem system)
		{
			DesignationFormat df = GetDesignationFormat(prj);
			if (system == FTComponent.ComponentSystem.Fluidic) return df.fluidic;
			else if (system == FTComponent.ComponentSystem.Electric) return df.electric;
			// Any system other than fluidic or electric uses the general format.
			return df.general;
		}
		
		/// <summary>
		/// выдать запись проекта для схемы
		/// </summary>
		public ProjectRecord GetProjectRecord(Project prj)
		{
			// Without inheritance the diagram uses its own format and has no project record.
			if (!Designation.inherit) return null;
			if (prj == null || prj.Contents == null)
				return null;
			ProjectRecord fl = prj.Contents.Find(this);
			if (fl == null)
				return null;
			return fl.GetRecord();
		}
		
		/// <summary>
		/// выдать используемый формат обозначений для схемы
		/// </summary>
		public DesignationFormat GetDesignationFormat(Project prj)
		{
			if (!Designation.inherit) return Designation;
			// Without a project entry, a fresh inheriting format is used.
			if (prj == null || prj.Contents == null)
				return new DesignationFormat(true);
			ProjectRecord fl = prj.Contents.Find(this);
			if (fl == null)
				return new DesignationFormat(true);
			return fl.Format;
		}
		
		/// <summary>
		/// выдать описание для схемы
		/// если оно задано в схеме то вернуть его, иначе взять из проекта
		/// </summary>
		public string GetDescription(Project prj)
		{
			// A null override means "take from the project". An empty string counts as set.
			if (DescriptionOverride != null) return DescriptionOverride;
			if (prj == null || prj.Contents == null)
				return ResourceStrings.DefaultDescription;
			ProjectRecord fl = prj.Contents.Find(this);
			if (fl == null) return ResourceStrings.DefaultDescription;
			else return fl.GetDescription();
		}
		
		/// <summary>
		/// выдать комментарий для схемы
		/// если он задан в схеме то вернуть его, иначе взять из проекта
		/// </summary>
		public string GetComment(Project prj)
		{
			if (CommentOverride != null) return CommentOverride;
			if (prj == null || prj.Contents == null)
				return ResourceStrings.DefaultComment;
			ProjectRecord fl = prj.Contents.Find(this);
			if (fl == null) return ResourceStrings.DefaultComment;
			else return fl.GetComment();
		}
		
		/// <summary>
		/// выдать метку для схемы
		/// если она задана в схеме то вернуть её, иначе взять из проекта
		/// </summary>
		public string GetLabel(Project prj)
		{
			if (LabelOverride != null) return LabelOverride;
			if (prj == null || prj.Contents == null)
				return ResourceStrings.DefaultLabel;
			ProjectRecord fl = prj.Contents.Find(this);
			if (fl == null) return ResourceStrings.DefaultLabel;
			else return fl.GetLabel();
		}
		
		/// <summary>
		/// выдать имя для схемы
		/// если оно задано в схеме то вернуть его, иначе взять из проекта
		/// </summary>
		public string GetName(Project prj)
		{
			if (NameOverride != null) return NameOverride;
			if (prj == null || prj.Contents == null)
				return null;
			ProjectRecord fl = prj.Contents.Find(this);
			if (fl == null) return null;
			else return fl.GetName();
		}
		
		/// <summary>
		/// выдать примечание для схемы
		/// если оно задано в схеме то вернуть его, иначе взять из проекта
		/// </summary>
		public string GetNote(Project prj)
		{
			// NoteOverride starts as an empty string, so the project note is read only after it
			// has been set to null.
			if (NoteOverride != null) return NoteOverride;
			if (prj == null || prj.Contents == null)
				return null;
			ProjectRecord fl = prj.Contents.Find(this);
			if (fl == null) return null;
			else return fl.GetNote();
		}
		
		/// <summary>
		/// выдать заголовок для схемы
		/// если он задан в схеме то вернуть его, иначе взять из проекта
		/// </summary>
		public string GetTitle(Project prj)
		{
			if (TitleOverride != null) return TitleOverride;
			if (prj == null || prj.Contents == null)
				return null;
			ProjectRecord fl = prj.Contents.Find(this);
			if (fl == null) return null;
			else return fl.GetTitle();
		}
		
		#endregion
		
		#region Basic unit adjustment
		public static bool ChangeBasicUnit(Circuit.ComponentList<FTComponent> comps, double new_basic_unit)
		{
			double old_basic_unit = comps.BasicUnit;
			if (comps != null && !ColorComparer.NearlyEqual(new_basic_unit, old_basic_unit))
			{
				// The scale is the ratio of the new unit to the old, so old 2.5 and new 5 doubles
				// every graphic. BasicUnit is updated last so the ratio uses the old value.
				double scale = new_basic_unit / old_basic_unit;
				foreach (FTComponent fnc in comps)
				{
					fnc.Graphics.Scale(scale, false, true);
					fnc.UpdateGeometry();
				}
				comps.BasicUnit = new_basic_unit;
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// notify about changes basic unit in this symbol
		/// </summary>
		public bool ChangeBasicUnit(double new_basic_unit)
		{
			// The diagram's own unit is updated even when it has no components.
			if (!ColorComparer.NearlyEqual(new_basic_unit, BasicUnit))
			{
				if (Components != null)
					ChangeBasicUnit(Components, new_basic_unit);
				BasicUnit = new_basic_unit;
				return true;				
			}
			return false;
		}
		#endregion
		
		#region Translation
		/// <summary>
		/// translate the diagram
		/// </summary>
		public void Translate(List<ProjectLoader.PartRecord> parts, string lang)
		{
			if (parts != null)
			{
				TranslateComponents(Components, parts, lang, null);
				MarkChanged();
			}
		}
		
		/// <summary>
		/// translate components and frame texts
		/// </summary>
		public static bool TranslateComponents(Circuit.ComponentList<FTComponent> comps, List<ProjectLoader.PartRecord> parts, string lang, BackgroundWorker worker)
		{
			if (parts == null || parts.Count < 1 || string.IsNullOrEmpty(lang)) return false;
			
			bool ret = false;
			try
			{
				//fill cat. elements...
				Dictionary<string, ProjectLoader.PartRecord> map = new Dictionary<string, ProjectLoader.PartRecord>(parts.Count);
				// When part numbers are duplicated, the first record wins.
				foreach (ProjectLoader.PartRecord fp in parts)
					if (!map.ContainsKey(fp.PartNumber))
						map.Add(fp.PartNumber, fp);
					else
						Log.Error("map.ContainsKey(_f75b_._f1ed6_)");
				foreach (FTComponent fnc in comps)
				{
					// Cancelling returns false even if some components were already changed.
					if (worker != null && worker.CancellationPending) return false;
					//from the symbol catalog...
					if (fnc.Wiring.description != null)
					{
						try
						{
							fnc.Wiring.description = ResourceStrings.Translate(fnc.Wiring.description.Trim(), lang);//translate catalog symbol description...
							fnc.ReplaceLabel(LabelKeys.Description, fnc.Wiring.description, fnc.GetLabel(LabelKeys.Description));//propogate translation...							
						}
						catch { }
					}
					//from the part catalog...
					try
					{
						// Parts without a catalog id get their attribute values from the part
						// record. Parts with one only get their attribute captions relabelled, and
						// their values stay.
						if (fnc.Wiring.CatalogId == null)
						{
							if (fnc.Wiring.part_nr != null && fnc.Wiring.part_nr.Length > 0)
							{
								if (map.ContainsKey(fnc.Wiring.part_nr))
								{
									// The clone taken before the change is compared afterwards, so
									// ret is true only when something really changed.
									FTComponent before = fnc.Clone(false, false, true);
									ProjectLoader.PartRecord fp = map[fnc.Wiring.part_nr];
									fnc.Wiring.SetAttribute(LabelKeys.PartNumber, ResourceStrings.Translate(LabelKeys.PartNumber, lang), fp.PartNumber, "");
									fnc.Wiring.SetAttribute(LabelKeys.Symbol, ResourceStrings.Translate(LabelKeys.Symbol, lang), fp.sym, "");
									// Price is written only when the attribute already exists, so
									// translation never adds a price.
									if (fnc.Wiring.GetAttribute(LabelKeys.Price) != null)
										fnc.Wiring.SetAttribute(LabelKeys.Price, ResourceStrings.Translate(LabelKeys.Price, lang), PriceFormat.Price(fp.Price, ResourceStrings.Translate("~QUATEREXOnRequest", lang)), "");
									fnc.Wiring.SetAttribute(LabelKeys.Type, ResourceStrings.Translate(LabelKeys.Type, lang), fp.type, "");
									fnc.Wiring.SetAttribute(LabelKeys.Supplier, ResourceStrings.Translate(LabelKeys.Supplier, lang), fp.Supplier, "");
									fnc.Wiring.SetAttribute(LabelKeys.Info1, ResourceStrings.Translate(LabelKeys.Info1, lang), fp.Info1, "");
									fnc.Wiring.SetAttribute(LabelKeys.Info2, ResourceStrings.Translate(LabelKeys.Info2, lang), fp.Info2, "");
									fnc.Wiring.SetAttribute(LabelKeys.Info3, ResourceStrings.Translate(LabelKeys.Info3, lang), fp.Info3, "");
									if (!ColorComparer.IsEqual(fnc, before)) ret = true;
								}
							}
							else
								Log.Error("!map.ContainsKey(comp._f150d_.part_nr)");
						}
						else
						{
							FTComponent before = fnc.Clone(false, false, true);
							fnc.Wiring.SetAttributeLabel(LabelKeys.PartNumber, ResourceStrings.Translate(LabelKeys.PartNumber, lang));
							fnc.Wiring.SetAttributeLabel(LabelKeys.Symbol, ResourceStrings.Translate(LabelKeys.Symbol, lang));
							if (fnc.Wiring.GetAttribute(LabelKeys.Price) != null)
								fnc.Wiring.SetAttributeLabel(LabelKeys.Price, ResourceStrings.Translate(LabelKeys.Price, lang));
							fnc.Wiring.SetAttributeLabel(LabelKeys.Type, ResourceStrings.Translate(LabelKeys.Type, lang));
							fnc.Wiring.SetAttributeLabel(LabelKeys.Supplier, ResourceStrings.Translate(LabelKeys.Supplier, lang));
							fnc.Wiring.SetAttributeLabel(LabelKeys.Info1, ResourceStrings.Translate(LabelKeys.Info1, lang));
							fnc.Wiring.SetAttributeLabel(LabelKeys.Info2, ResourceStrings.Translate(LabelKeys.Info2, lang));
							fnc.Wiring.SetAttributeLabel(LabelKeys.Info3, ResourceStrings.Translate(LabelKeys.Info3, lang));
							if (!ColorComparer.IsEqual(fnc, before)) ret = true;
						}
					}
					catch { }
				}
			}
			catch { }
			//translate frame
			try
			{
				foreach (FTComponent fnc in comps)
					if (fnc.Graphics.layer == 0)
						if (fnc.Graphics.Text != null && !fnc.Graphics.Text.IsDynamic)
							if (fnc.Graphics.Text.Lines != null && fnc.Graphics.Text.Lines.Length > 0 && fnc.Graphics.Text.Lines[0].StartsWith("~")
							    || fnc.Graphics.Text.SourceLines != null && fnc.Graphics.Text.SourceLines.Length > 0 && fnc.Graphics.Text.SourceLines[0].StartsWith("~"))
							{
								// SourceLines keeps the untranslated "~" keys. Translating again
								// into another language therefore still has its keys after Lines
								// has been replaced. Lines without "~" are copied unchanged.
								string[] values = fnc.Graphics.Text.SourceLines;
								if (values == null)
									values = (string[])fnc.Graphics.Text.Lines.Clone();
								string[] translated = new string[values.Length];
								bool changed = false;
								for (int lp = 0; lp < values.Length; lp++)
								{
									string value = values[lp];
									if (value == null) value = "";
									string value_tr = value;
									if (value_tr.StartsWith("~")) value_tr = ResourceStrings.Translate(value_tr, lang);
									translated[lp] = value_tr;
									if (fnc.Graphics.Text.Lines[lp] != value_tr) changed = true;
								}
								if (changed)
								{
									fnc.Graphics.Text.Lines = translated;
									fnc.Graphics.Text.SourceLines = values;
									ret = true;
									// Auto-sized texts must be remeasured after their lines
									// change.
									if (fnc.Graphics.Text.AutoSize) fnc.Graphics.Refresh();
								}
							}
			}
			catch { }
			return ret;
		}
		#endregion
		
		#region Project
		/// <summary>
		/// индекс уровня иерархии
		/// </summary>
		public int LevelCount
		{
			get { return _f290_; }
		}
		
		/// <summary>
		/// количество уровней, которые были обработаны
		/// </summary>
		public int StoredLevelCount
		{
			get { return processedLevels; }
		}
		
		/// <summary>
		/// сохранить в этом контейнере информцию из другого
		/// </summary>
		public void TakeLevels(Circuit circ)
		{
			circ.BeginRendering();
			// This hands over the level files. Nulling the source array leaves only this
			// instance's finalizer to delete the temporary files, so they are not removed while
			// still in use.
			_f126b_ = (Circuit.LevelState[])circ._f126b_.Clone();
			requestedLevel = circ.requestedLevel;
			_f290_ = circ._f290_;
			processedLevels = circ.processedLevels;
			circ._f126b_ = null;
			circ.EndRendering();
		}

		/// <summary>
		/// выдать информацию о контейнере для первого загруженного уровня
		/// </summary>
		public Circuit.LevelEntry FindLevel(string description)
		{
			if (_f126b_ == null) return null;
			try
			{
				for (int lp = 0; lp < _f290_; lp++)
					if (_f126b_[lp].Components != null)
					{
						// This returns the first level that has components loaded, together with
						// its index and unit.
						Circuit.LevelEntry ret = new Circuit.LevelEntry(_f126b_[lp].Components,
						                                  description,
						                                  _f126b_[lp].Project,
						                                  lp,
						                                  _f126b_[lp].BasicUnit);
						return ret;
					}
			}
			catch { }
			return null;
		}
		
		/// <summary>
		/// уровни иерархии
		/// </summary>
		public void SetLevel(int level, string diagramFile, string projectFile, double basicUnit)
		{
			// This acts only on a level that is loaded and within range. In-memory data is dropped
			// so that the next load reads the given files.
			if (_f126b_ != null &&
			    _f290_ > level &&
			    _f126b_[level].Components != null)
			{
				_f126b_[level].DiagramFile = diagramFile;
				_f126b_[level].ProjectFile = projectFile;
				_f126b_[level].BasicUnit = basicUnit;
				_f126b_[level].Components = null;
				_f126b_[level].Project = null;
			}
		}
		
		/// <summary>
		/// выдать компоненты уровня иерархии
		/// </summary>
		private Circuit.ComponentList<FTComponent> LoadLevelComponents(int level)
		{
			if (_f126b_ == null) return null;

			try
			{
				// A temporary diagram file is read at most once. The file is deleted and its path
				// cleared even when loading returns null, so a failed level stays empty.
				if (_f126b_[level].Components == null &&
				    _f126b_[level].DiagramFile != null &&
				    File.Exists(_f126b_[level].DiagramFile))
				{
					//finish sub-diagram reading...
					string file_name = _f126b_[level].DiagramFile;
					if (file_name != null && File.Exists(file_name))
					{
						Circuit sub_diag = new ProjectLoader(Host) { Silent = true }.LoadCircuit(file_name, null);
						if (sub_diag != null)
							_f126b_[level].Components = sub_diag.Components;
						File.Delete(file_name);
						_f126b_[level].DiagramFile = null;
					}
				}
			}
			catch { }

			// The level's own basic unit is applied on every call, not only after loading. The
			// level index must lie within the array, because this line is outside the try.
			if (_f126b_[level].Components != null)
				_f126b_[level].Components.BasicUnit = _f126b_[level].BasicUnit;
			return _f126b_[level].Components;
		}
		
		/// <summary>
		/// выдать контейнер с информацией проекта для определенного уровня иерархии
		/// </summary>
		private Project LoadLevelProject(int level, string folder)
		{
			if (_f126b_ == null) return null;

			try
			{
				if (_f126b_[level].Project == null &&
				    _f126b_[level].ProjectFile != null &&
				    File.Exists(_f126b_[level].ProjectFile))
				{
					//finish DDX reading...
					string file_name = _f126b_[level].ProjectFile;
					if (file_name != null && File.Exists(file_name))
					{
						Project dynamic_sub_diag = new ProjectLoader(Host) { Silent = true }.LoadProject(file_name, null);
						if (dynamic_sub_diag != null)
						{
							if (dynamic_sub_diag.Contents != null)
							{
								// Freshly read contents are not dirty. Diagram paths are moved
								// into the folder keeping only the file name, so folder F and
								// "x\p1" become F\p1. Diagrams whose file is missing are marked
								// Saved.
								dynamic_sub_diag.Contents.IsDirty = false;
								foreach (Circuit fnc in dynamic_sub_diag.Contents)
								{
									//fix dd file path...
									if (folder != null && !fnc.file_name.StartsWith(folder))
										fnc.file_name = Path.Combine(folder, Path.GetFileName(fnc.file_name));
									//check for existence...
									if (!File.Exists(fnc.file_name))
										fnc.Saved = true;
								}
							}
							_f126b_[level].Project = dynamic_sub_diag;
						}

						File.Delete(file_name);
						_f126b_[level].ProjectFile = null;
					}
				}
			}
			catch { }
			if (Components != null)
				BasicUnit = _f126b_[level].BasicUnit;
			return _f126b_[level].Project;
		}
		
		/// <summary>
		/// выдать номер для contype
		/// </summary>
		public string LookupIdent(ComponentType.ConnectionType con_type, int n)
		{
			try
			{
				if (Host != null)
				{
					AppContext.IdentLookup pfd_form = null;
					if (pfd_form != null)
						return pfd_form.Format("ident", n);
				}
			}
			catch { }
			return null;
		}
		#endregion
		
		#region Cleanup
		/// <summary>
		/// отвязать пустые динамические тексты рамки от их владельцев
		/// </summary>
		public static bool ClearDanglingLinks(Circuit.ComponentList<FTComponent> comps)
		{
			bool ret = false;
			
			foreach (FTComponent fnc in comps)// scan all...
			{
				try
				{
					// This unlinks a dynamic frame text from a frame host only when the host's
					// attachment pointing at it has an empty value. Both sides and the text
					// binding are cleared, and at most one attachment per text.
					if (fnc.Graphics.layer == 0 &&// in the frame layer...
					    fnc.Graphics.Text != null && fnc.Graphics.Text.IsDynamic)
					{
						FTComponent comp2 = fnc.Host as FTComponent;
						if (comp2 != null && comp2.Graphics.layer == 0)
							foreach (FTComponent.AttachmentItem fna in comp2.Attachments)
								if (ReferenceEquals(fna.Source, fnc) && string.IsNullOrEmpty(fna.value))
								{
									fna.Source = null;
									fnc.Host = null;
									fnc.Graphics.Text.Binding = null;
									ret = true;
									break;
								}
					}
				}
				catch { }
			}
			return ret;
		}

		/// <summary>
		/// remove all unattached text components without any text...
		/// </summary>
		public void PruneComponents()
		{
			try
			{
				Circuit.ComponentList<FTComponent> tbr = new Circuit.ComponentList<FTComponent>();
				// Candidates are gathered first and removed afterwards, so the collection is not
				// modified while it is being enumerated.
				foreach (FTComponent comp in Components)
					if (comp.Owner == null && comp.Graphics.Text != null)
					{
						// A text is pruned only when it is ownerless, its twin is absent or
						// hidden, and it has no attachments or ports and is not a table or
						// appearance. Static texts must be empty, and dynamic ones must have no
						// variables.
						if (comp.Twin == null || !comp.Twin.Graphics.visible)
							if (comp.AttachmentCount < 1 && comp.Wiring.PortCount < 1 && comp.Kind != ComponentType.ComponentKind.Table && comp.Kind != ComponentType.ComponentKind.Appearance)
							{
								if (!comp.Graphics.Text.IsDynamic)
									if (comp.Graphics.Text.Lines == null || comp.Graphics.Text.Lines.Length < 1 ||
									    (comp.Graphics.Text.Lines.Length == 1 && string.IsNullOrEmpty(comp.Graphics.Text.Lines[0])))
									{
										tbr.Add(comp);
										continue;
									}
								if (comp.Graphics.Text.IsDynamic)
									if (comp.Graphics.Text.Variables == null ||
									    comp.Graphics.Text.Variables.Length < 1)
										tbr.Add(comp);
							}
					}
				foreach (FTComponent comp in tbr)
					Components.Remove(comp);
			}
			catch { }
			// The diagram is marked changed even when nothing was removed.
			MarkChanged();
		}
		#endregion
		
		#region Other

		/// <summary>
		/// проверить есть ли хоть одна мигающая деталь в схеме
		/// </summary>
		public bool HasAnimatedHighlight()
		{
			try
			{
				if (Components != null)
					foreach (FTComponent fnc in Components)
					{
						// Both components and their connection lines can carry the animated
						// highlight.
						if (fnc.Graphics.HasState(FTComponent.Drawing2.HighlightMode.AnimatedHighlighted))
							return true;
						foreach (ConnectionLink fnp in fnc)
							if (fnp.line != null && fnp.line.Graphics.HasState(Wire.WireState.HighlightMode.AnimatedHighlighted))
								return true;
					}
			}
			catch { }
			return false;
		}
		#endregion
		#endregion
		#endregion
		
#region State managment
		/// <summary>
		/// установить режим операций
		/// </summary>
		public bool BeginRendering()
		{
			// The previous state is returned so a caller can tell whether rendering was already in
			// progress. EndRendering clears it regardless of nesting.
			bool ret = InProgress;
			InProgress = true;
			return ret;
		}

		/// <summary>
		/// выдать режим операции
		/// </summary>
		public bool IsRendering
		{
			get { return InProgress; }
		}
		
		/// <summary>
		/// снять режим операций
		/// </summary>
		public void EndRendering()
		{
			InProgress = false;
		}
		
		/// <summary>
		/// страница была изменена, при следующем выводе её изображения
		/// оно будет перерисовано с полного пересчета
		/// при выключенной функции оптимизации при работе с крупными схемами
		/// могут быть неприятные моменты, связанные с длительния пересчетам
		/// схемы при любих изменениях
		/// функцию ВСЕГДА нужно выключать при работе со страницей в нескольких
		/// контролах одновременно(для обхода глюка с отсутствием прорисовки линий)
		/// </summary>
		public bool Changed
		{
			get { return _f124a_; }
		}

		/// <summary>
		/// отметить, что что-то находящееся на странице было изменено
		/// </summary>
		public void MarkChanged()
		{
			_f124a_ = true;
		}
		
		/// <summary>
		/// страница была сохранена
		/// </summary>
		public void ClearChanges()
		{
			// Saving clears the changed flag, the undo flag and the redraw request together.
			_f124a_ = false;
			_f124b_ = false;
			NeedsRedraw = false;
		}
		
		/// <summary>
		/// страница была изменена, но ещё не была сохранена
		/// </summary>
		public bool Saved
		{
			get { return _f1249_; }
			set
			{
				_f1249_ = value;
				// Clearing Saved resets the requested level to LevelCount.
				if (!_f1249_) requestedLevel = _f290_;
			}
		}
#endregion
		
		//для занесения схемы в undo список
		/// <summary>
		/// выдать признак того, что схема была изменена
		/// и может быть занесена в undo список
		/// </summary>
		public bool Frozen
		{
			get { return _f124b_; }
		}

		/// <summary>
		/// установить признак того, что схема была изменена
		/// и может быть занесена в undo список
		/// </summary>
		public void Freeze()
		{
			_f124b_ = true;
		}
		
		/// <summary>
		/// сбросить признак
		/// </summary>
		public void Unfreeze()
		{
			_f124b_ = false;
		}

		#region Generic

		#region Initialization
		/// <summary>
		/// id схемы, который используется при индексировании в Lib
		/// </summary>
		public long ID = ResourceStrings.DefaultId;
	 	
		/// <summary>
		/// описание переменных, определенных в схеме
		/// </summary>
		public Circuit.LevelKind StartKind = Circuit.LevelKind.None;
	 	
		/// <summary>
		/// описание переменных, определенных в папке, содержащей схему
		/// </summary>
		public Circuit.LevelKind EndKind = Circuit.LevelKind.None;
	 	
		/// <summary>
		/// описание для схемы
		/// здесь находится специальный шаблон
		/// </summary>
		public PageOptions Page = new PageOptions();

		/// <summary>
		/// параметры designation для схемы
		/// </summary>
		public DesignationFormat Designation = new DesignationFormat();
		
		/// <summary>
		/// примечание к схеме
		/// </summary>
		public string NoteOverride = "";

		/// <summary>
		/// созданные слои
		/// 0 - граница схемы
		/// </summary>
		public Circuit.Layer[] Layers = new Circuit.Layer[256];
		#endregion
		
		#region Other
		/// <summary>
		/// номер текущей страницы
		/// </summary>
		public int ScaleFactor = 1;

		/// <summary>
		/// это отображение схемы или чистая страница для печати..
		/// </summary>
		public bool ShowLabels = true;

		/// <summary>
		/// информация о печати для this схемы на указанной странице
		/// </summary>
		public Circuit.ImageCache Preview = new Circuit.ImageCache();
		
		/// <summary>
		/// номер страницы в нотации
		/// используется в текстовом формуляре
		/// </summary>
		public string Version = "1";
		#endregion

		#region Misc
		/// <summary>
		/// cache
		/// </summary>
		public Circuit.FileHeader2 FileHeader = new Circuit.FileHeader2();
		#endregion
				
		/// <summary>
		/// оптимизация вывода на видимой части страниц
		/// </summary>
		public Layout Layout = new Layout();

		/// <summary>
		/// контейнер для размеров всех страниц
		/// </summary>
		public Grid Grid = new Grid();
		
		/// <summary>
		/// уровень иерархии, для которого был запрос информации о контейнера
		/// </summary>
		private int requestedLevel = -1;

		/// <summary>
		/// количество уровней иерархии, которые были обработаны
		/// </summary>
		private int processedLevels = -1;//highest index for hierarchy levels processed...
		#endregion
		
		public Circuit(string ct_file_name, AppContext Kb)
		{
			Host = Kb;
			InitLayers();
			
			if (ct_file_name != null)
			{
				CircuitFileIO.ReadResult p_k;
				Circuit.FileHeader2 temp_caches;
				Components = CircuitFileIO.Read(file_name = ct_file_name, Host, Layers, out p_k, out Page, out temp_caches, Kb != null ? Kb.Options : null);
				
				if (file_name != null && File.Exists(file_name))
				{
					DateTime dtc = File.GetLastWriteTimeUtc(file_name);
					FileTimestamp = dtc.ToFileTime();
				}
				
				FileHeader = temp_caches;
				// Without a stored description, the file name without its extension is used.
				if (p_k.Description != null && p_k.Description.Length > 0)
					description = p_k.Description;
				else
					description = Path.GetFileNameWithoutExtension(file_name);
				// A diagram read from a file starts as changed so that its first display is fully
				// recalculated.
				_f124a_ = true;
			}
			// An empty list with capacity 100 and basic unit 1.0 stands in when reading produced
			// no components.
			if (Components == null)
				Components = new Circuit.ComponentList<FTComponent>(100, 1.0);
		}
		 
		public Circuit(AppContext Kb)
		{
			Host = Kb;
			InitLayers();
			Page.Reset();
			Grid.Setup(Page.Width, Page.Height, Page.Landscape);
			Components = new Circuit.ComponentList<FTComponent>(100, 1.0);
			file_name = "";
		}
		
		public Circuit
		(
			AppContext Kb,
			Circuit.ComponentList<FTComponent> comps
		)
		{
			Host = Kb;
			InitLayers();
			Page.Reset();
			Grid.Setup(Page.Width, Page.Height, Page.Landscape);
			Components = comps;
			file_name = "";
		}
		
		/// <summary>
		/// destructor
		/// </summary>
		~Circuit()
		{
			// Finalizer: errors from file deletion are swallowed. Only levels below
			// processedLevels are cleaned up.
			if (Preview.bmp != null)
				Preview.bmp.Dispose();//free the bitmap unmanaged resources

			//бежим по уровням иерархии...
			if (_f126b_ != null)
			{
				//удалим временные файлы всех уровней иерархии...
				for (int lp = 0; lp < processedLevels; lp++)
				{
					if (_f126b_[lp].DiagramFile != null && File.Exists(_f126b_[lp].DiagramFile))
					{
						try { File.Delete(_f126b_[lp].DiagramFile); } catch { }
					}
					if (_f126b_[lp].ProjectFile != null && File.Exists(_f126b_[lp].ProjectFile))
					{
						try { File.Delete(_f126b_[lp].ProjectFile); } catch { }
					}
				}
			}
		}

		/// <summary>
		/// используется для frame схемы
		/// </summary>
		private void InitLayers()
		{
			// Of the 256 layer slots only 0, the drawing frame, is created here. It is not
			// editable.
			Layers[0] = new Circuit.Layer();
			Layers[0].editable = false;
			Layers[0].description = "~LabelDrawingFrame";
		}
		
		/// <summary>
		/// удалить из схемы компоненты указанного слоя
		/// </summary>
		public bool RemoveLayer(int layer)
		{
			bool ret = false;
			if (Components != null && Components.Count > 0)
			{
				Circuit.ComponentList<FTComponent> tbd = new Circuit.ComponentList<FTComponent>(Components.Count, Components.BasicUnit);
				foreach (FTComponent fc in Components)
					if (fc.Graphics.layer == layer)
						tbd.Add(fc);
				ret = tbd.Count > 0;
				//remove...
				foreach (FTComponent fc in tbd)
					Components.Remove(fc);
			}
			return ret;
		}
		
		/// <summary>
		/// delete specific component from the page...
		/// </summary>
		public void Delete(FTComponent comp)
		{
			DeleteComponent(Components, comp);
		}

		/// <summary>
		/// delete specific component from the collection...
		/// </summary>
		public static void DeleteComponent(Circuit.ComponentList<FTComponent> comps, FTComponent comp)
		{
			// Both ends of each connection are unlinked and the line is dropped from whichever
			// side holds it. This happens before removal, so no peer keeps a reference to the
			// deleted part.
			FTComponent parent_comp = comp.Owner;
			if (parent_comp != null) parent_comp.ConnectedComponents.Remove(comp);//sub-component...
			foreach (ConnectionLink fnc in comp)
		/// makes no changes, always returns false...
		/// </summary>
		public static bool ApplyDesignationMap(Circuit.ComponentList<FTComponent> comps, string designation, string description)
		{
			return false;
		}
		
		/// <summary>
		/// makes no changes, always returns false...
		/// </summary>
		public bool ApplyDesignationMap(Project prj, System.Collections.Hashtable old_comp_designations, bool do_frame_designation)
		{
			return false;
		}

		/// <summary>
		/// collects the designations of every component of a diagram...
		/// </summary>
		public System.Collections.Hashtable GetDesignationTable()
		{
			System.Collections.Hashtable ht;
			try
			{
				ht = new System.Collections.Hashtable(Components.Count);
				// With duplicate IDs the first designation is kept. A failure, such as missing
				// components, yields null.
				foreach (FTComponent comp in Components)
					if (ht.ContainsKey(comp.ID))
						Log.Error("ContainsKey(comp.ID)");
					else
						ht.Add(comp.ID, comp.designation);
				return ht;
			}
			catch { }
			return null;
		}
		#region Statistics
		
		/// <summary>
		/// вычислить пределы схемы
		/// </summary>
		public static Bounds GetBounds(Circuit.ComponentList<FTComponent> comps, FTComponent.Drawing2.Layer.DisplayOptions options)
		{
			// These sentinels mean "nothing seen yet". If no visible component exists they stay
			// unchanged and the bounds collapse to (0,0,0,0).
			double MINX = 1e12;
			double MINY = 1e12;
			double MAXX = -1e12;
			double MAXY = -1e12;
			
			if (comps.Count > 0)
			{
				foreach (FTComponent fc in comps)
					if (fc.Graphics.visible)
					{
						Bounds temp_comp_shape = fc.Graphics.GetBounds(options);
						MINX = Math.Min(MINX, temp_comp_shape.X);
						MINY = Math.Min(MINY, temp_comp_shape.Y);
						MAXX = Math.Max(MAXX, temp_comp_shape.X + temp_comp_shape.Width);
						MAXY = Math.Max(MAXY, temp_comp_shape.Y + temp_comp_shape.Height);
						foreach (ConnectionLink fnp in fc)
							if (fnp.line != null)
								foreach (Segment cal in fnp.line)
								{
									cal.Offset(fnp.Origin);
									// Line points are made absolute by the link origin and then
									// widened by 5, so a connector lying exactly on the border is
									// still inside.
									cal.Offset(5.0, 5.0);//for correct borders hit, when connectter is exactly on th board line that utilizes mm measure...
			double L = MINX;
			double T = MINY;
			double W = MAXX - MINX;
			double H = MAXY - MINY;
			return new Bounds(L, T, W, H);
		}
		public Bounds GetBounds(FTComponent.Drawing2.Layer.DisplayOptions options)
		{
			return GetBounds(Components, options);
		}
		public Bounds GetBounds()
		{
			FTComponent.Drawing2.Layer.DisplayOptions options = new FTComponent.Drawing2.Layer.DisplayOptions(true, true, true, true, true, true, true);

			return GetBounds(Components, options);
		}
		public static Bounds GetBounds(Circuit.ComponentList<FTComponent> comps)
		{
			FTComponent.Drawing2.Layer.DisplayOptions options = new FTComponent.Drawing2.Layer.DisplayOptions(true, true, true, true, true, true, true);

			return GetBounds(comps, options);
		}
		
		/// <summary>
		/// выдать компоненты схемы с определенного слоя
		/// </summary>
		public Circuit.ComponentList<FTComponent> GetLayerComponents(int layer)
		{
			Circuit.ComponentList<FTComponent> ith = new Circuit.ComponentList<FTComponent>(Components.Count, Components.BasicUnit);
			foreach (FTComponent fc in Components)
				if (fc.Graphics.layer == layer)
					ith.Add(fc);
			return ith;
		}

		/// <summary>
		/// переместить все детали со слоя рамки (0) на слой 1
		/// </summary>
		public bool ShiftFromLayerZero()
		{
			bool ret = false;
			try
			{
				foreach (FTComponent fc in Components)
					if (fc.Graphics.layer == 0)// frame layer...
					{
						//move...
						fc.Graphics.layer = 1;
						ret = true;
					}
				if (ret)
				{
					// Moving frame parts to layer 1 also marks the diagram saved and changed.
					Saved = true;
					MarkChanged();
				}
			}
			catch { }
			return ret;
		}

		/// <summary>
		/// определить наилучшее отображение схемы
		/// </summary>
		public void FitPageToContent()
		{
			try
			{
				Circuit.ComponentList<FTComponent> frame_comps = GetLayerComponents(0);
				if (frame_comps != null && frame_comps.Count > 0)
				{
					FTComponent.Drawing2.Layer.DisplayOptions options = new FTComponent.Drawing2.Layer.DisplayOptions(true, true, true, true, true, true, true);
					options.Strict = true;
					Bounds dr = GetBounds(frame_comps, options);
					// The content size is the frame's far edge times 2.5/10, so a right edge of
					// 400 gives 100.
					Page.ContentWidth = (dr.Left + dr.Width) * 2.5 / 10.0;
					Page.ContentHeight = (dr.Top + dr.Height) * 2.5 / 10.0;
					Page.Landscape = Page.PaperWidth > Page.PaperHeight;
					if (Page.Landscape)
					{
						double swap = Page.PaperWidth;
						Page.PaperWidth = Page.PaperHeight;
						Page.PaperHeight = swap;
					}
				}
			}
			catch { }
		}
		
		/// <summary>
		/// обновить параметры схемы и страниц
		/// </summary>
		/// <param name="frame_comps">
		/// frame from a template, to place when it's necessary...
		/// </param>
		public Bounds ImportFrame(Circuit.ComponentList<FTComponent> frame_comps)
		{
			Bounds dr = new Bounds();
			// RemoveLayer returns true when an old frame was removed. If none existed, the grid is
			// flagged custom.
			bool is_clean = RemoveLayer(0);
			try
			{
				if (!is_clean) Grid.Custom = true;
				//add frame, if it's necessary...
				if (frame_comps != null)
				{
					Circuit circuit = new Circuit(Host, frame_comps);
					dr = circuit.GetBounds();
					foreach (FTComponent fnc in circuit.Clone(true, true, true))
					{
						fnc.Graphics.state = FTComponent.Drawing2.State.Normal;
						//translate...
						fnc.Graphics.origin.X -= dr.Left;
						fnc.Graphics.origin.Y -= dr.Top;
						fnc.Graphics.layer = 0;
						foreach (ConnectionLink fnp in fnc)
							if (fnp.line != null)
							{
								fnp.line.Graphics.layer = 0;
								fnp.line.Graphics.state = Wire.WireState.State.Normal;
							}
						Components.Add(fnc);
					}
					ClearDanglingLinks(Components);
				}
				if (Page.AutoFit) FitPageToContent();
			}
			catch { }
			// This returns the template bounds before the shift, or an empty Bounds when no
			// template was given.
			return dr;
		}
		
		/// <summary>
		/// добавить в схему атрибуты, используемые динамическими текстами рамки
		/// </summary>
		public void CollectFrameAttributes(Circuit.ComponentList<FTComponent> frame_comps)
		{
			try
			{
				Dictionary<string, bool> names = new Dictionary<string, bool>();
				if (Attributes != null)
				{
					foreach (FTComponent.AttachmentItem fca in Attributes)
						if (!names.ContainsKey(fca.name)) names.Add(fca.name, true);
				}
				// Only variables of unhosted dynamic frame texts become new empty attributes.
				// Names starting with "%" are skipped.
				foreach (FTComponent comp in frame_comps)
					if (comp.Graphics.Text != null &&
					    comp.Graphics.Text.IsDynamic &&
					    comp.Host == null)
						foreach (string dfv in comp.Graphics.Text.Variables)
							if (!names.ContainsKey(dfv) && !dfv.StartsWith("%"))
								Attributes.Add(new FTComponent.AttachmentItem(dfv, "", ""));
			}
			catch { }
		}
#endregion

		/// <summary>
		/// обновить информацию для страницы
		/// </summary>
		/// <param name="grid"></param>
		/// <param name="dx"></param>
		/// <param name="dy"></param>
		public void ShiftGrid(Grid grid, double dx, double dy)
		{
			if (grid != null)
			{
				// The caller's grid is copied but this diagram keeps its own Custom flag. Columns
				// are offset by dx and rows by dy.
				bool cahp = Grid.Custom;
				Grid = grid.Clone();
				Grid.Custom = cahp;
				for (int lp = 0; lp < Grid.columns.Length; lp++)
					Grid.columns[lp] += dx;
				for (int lp = 0; lp < Grid.rows.Length; lp++)
					Grid.rows[lp] += dy;
			}
		}
	}
}
