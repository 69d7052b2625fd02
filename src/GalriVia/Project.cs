using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace GalriVia
{
	// -----------------------------------------------------------------------------------------  //
	#region Класс "Хранилище циркуитов" (Project)
	public class Project
	{
		#region Свойства
		
		public string file_name;

		public bool IsDirty = false;

		public ProjectRecord RootNode = null;

		bool isActive;

		public bool HasErrors = false;

		public bool NeedsRefresh = false;

		public bool ShareActiveState = false;

		public ArrayList Attachments;

		public bool IsActive
		{
			get { return isActive; }
			set 
			{
				// The value is stored before the reset runs, so it sticks even if enumerating the
				// tree throws. Only a change to false marks pages unsaved.
				isActive = value;
				try			
				{
					if (!isActive && ShareActiveState && RootNode != null)
					{
						foreach (Circuit circ in RootNode)
							circ.Saved = false;
					}
				}
				catch { }
			}
		}
		
		#endregion
	

		#region Конструкторы
		
		public Project(ProjectRecord tree)
		{
			this.RootNode = tree;
		}

		public Project(string file)
		{
			this.file_name = file;
		}
		
		public Project Clone(bool new_id)
		{
			Project circ = (Project)this.MemberwiseClone();
			if (this.RootNode != null)
				circ.RootNode = RootNode.Clone(new_id);
			return circ;
		}
		#endregion
	

		#region Проверка - изменяют ли что-либо элементы в дереве

		// изменяет ли компоненты какой-либо элемент из дерева?
		public bool HasFlaggedCircuit()
		{
			if (this.RootNode != null)
			{
				foreach (Circuit circ in this.RootNode)
					if (circ.IsFlagged) return true;
			}
			return false;
		}
		#endregion

		private object syncRoot = new object();
		/// <summary>
		/// syncRoot is shared with BuildReferenceTree, so the two builders never run at once on one
		/// project. If registration throws, the entries added so far are still returned.
		/// </summary>
		public Hashtable BuildIdTable(Circuit owner)
		{
			lock (this.syncRoot)
			{
				Hashtable ht = new Hashtable(10000);
				try
				{
					if (this.RootNode != null)
						this.RootNode.RegisterInTable(ht);
					// Если схемы вообще нет в дереве проектов -
					// все-равно нужно в хэш-таблице зарегистрировать
					// все ее компоненты
					if (!ht.Contains(owner.ID))
						owner.RegisterInTable(ht);
				}
				catch { }
				return ht;
			}
		}


		public void BuildReferenceTree(Circuit circ, out TreeItem ref_tree, out ComponentType.MultiValueTable references, bool firstOption, bool secondOption, bool thirdOption, bool fourthOption, bool add_attrib_links)
		{
			lock (this.syncRoot)
			{
				try
				{
					references = new ComponentType.MultiValueTable();
					ref_tree = new TreeItem(ResourceStrings.GetString("~AttributeTree"), 0, null);

					if (this.RootNode != null)
					{
						bool ignore_it;
						ref_tree.ChildNodes.Add(this.RootNode.BuildReferenceNode(circ, this, this.RootNode.text, references, out ignore_it, firstOption, secondOption, thirdOption, fourthOption, add_attrib_links));
					}

					// Если схемы нет в дереве, то прочешем ее отдельно
					if (this.RootNode == null || !this.RootNode.ContainsCircuit(circ))
					{
						ref_tree = ProjectRecord.AppendReferenceTree(circ,
							this, "", references, ref_tree, true, firstOption, secondOption, thirdOption, fourthOption,
							add_attrib_links, null);
					}

					return;
				}
				catch { }
				// Reached only when an exception was thrown. A default TreeItem has null
				// Annotations and ChildNodes.
				references = null;
				ref_tree = new TreeItem();
			}
		}


		public void RefreshCircuits()
		{
			if (this.RootNode != null)
			{
				foreach (Circuit circ in this.RootNode)
					circ.MarkChanged();
			}
		}

		// Обновляем библиотеку у всех компонентов
		public void ComputeValues(AppContext ftKB)
		{
			try
			{
				if (this.RootNode != null)
				{
					foreach (Circuit rootCirc in this.RootNode)
					{
						bool notModyfied = true;
						bool unchanged;
						bool fileExists;
						bool isSmartBrowser;
						// notModyfied starts fresh for every page, and the output flags are
						// discarded.
						Circuit.ComputeValues(rootCirc.Components, rootCirc, this, ftKB,
							out unchanged, out fileExists, out isSmartBrowser, ref notModyfied, null);
					}
				}
			}
			catch { }
		}

		// У всех снимков уникальные имена
		public void MakeFileNamesUnique()
		{
			try
			{
				if (this.RootNode != null)
				{
					// Составляем список загруженных файлов
					Hashtable hs_old_circ_names = new Hashtable();
					foreach (Circuit circ in this.RootNode)
					{
						string circ_old_file_name = circ.file_name.ToLowerInvariant();
						if (!hs_old_circ_names.ContainsKey(circ_old_file_name))
							hs_old_circ_names.Add(circ_old_file_name, circ);
					}

					// Переименуем те файлы, в которых есть одинаковые имена
					Hashtable hs_new_circ_names = new Hashtable();
					// The first page with a name keeps it, and later duplicates are renamed. Names
					// are compared in lower case. For example, three pages named Main become Main,
					// Main_1 and Main_2. A suffix is skipped if any loaded page already uses that
					// name.
					foreach (Circuit circ in this.RootNode)
					{
						string circ_new_file_name = circ.file_name.ToLowerInvariant();
						if (!hs_new_circ_names.ContainsKey(circ_new_file_name))
							hs_new_circ_names.Add(circ_new_file_name, circ);
						else
						{
							this.IsActive = true;
							// The new name also goes into the set of used names, so a later
							// duplicate cannot pick the same suffix.
							hs_old_circ_names.Add(newFileU, circ);
						}
					}
				}
			}
			catch { }
		}

		// Заменяем циркуит в дереве
		public bool ReplaceCircuit(Circuit circ, string file_name, AppContext host)
		{
			if (this.RootNode != null)
			{
				int pos;
				ProjectRecord tree = this.RootNode.FindCircuitOwner(circ, out pos);
				if (tree != null)
				{
					tree.Circuits.Remove(circ);
					CloseCircuitFile(file_name);

					if (pos <= tree.Circuits.Count)
						tree.Circuits.Insert(pos, circ);
					else
						tree.Circuits.Add(circ);
					return (circ != null);
				}
			}
			return false;
		}

		// Заменяем циркуит в дереве
		public bool ReplaceCircuit(Circuit old_circ, Circuit new_circ, AppContext host)
		{
			int pos;
			ProjectRecord tree = this.RootNode.FindCircuitOwner(old_circ, out pos);
			if (tree != null)
			{
				tree.Circuits.Remove(old_circ);
				// Closing by file name after the old page is removed also takes out any other page
				// with the same file name.
				CloseCircuitFile(old_circ.file_name);
				tree.Circuits.Insert(pos, new_circ);
				return (new_circ != null);
			}
			return false;
		}
	

		// Заменяем циркуит в дереве
		public bool ReplaceCircuitFromFile(string oldFileName, string newFileName, AppContext host)
		{
			foreach (Circuit circ in this.RootNode)
				if (oldFileName.ToUpperInvariant() == circ.file_name.ToUpperInvariant())
				{
					int pos;
					ProjectRecord tree = this.RootNode.FindCircuitOwner(circ, out pos);
					if (tree != null)
					{
						tree.Circuits.Remove(circ);
						CloseCircuitFile(oldFileName);
						ProjectLoader lib = new ProjectLoader(host);
						// The loader resolves paths against the project file's folder. If loading
						// fails, a new Circuit built from the file name takes the old page's
						// place.
						Circuit reserveCirc = lib.LoadCircuit(newFileName, Path.GetDirectoryName(this.file_name));
						if (reserveCirc == null)
							reserveCirc = new Circuit(newFileName, host);
						if (reserveCirc != null)
							tree.Circuits.Insert(pos, reserveCirc);
						return (reserveCirc != null);
					}
				}
			return false;
		}

		public bool ReplaceCircuitFromFile(string file_name, AppContext host)
		{
			// Same name on both sides means the page is reloaded from disk in place.
			return this.ReplaceCircuitFromFile(file_name, file_name, host);
		}

		// Удаляем циркуит из дерева
		public bool CloseCircuitFile(string file_name)
		{
			if (this.RootNode != null)
			{
				// Only the first page with a matching name, compared case-insensitively, is
				// removed.
				foreach (Circuit cir in this.RootNode)
					if (file_name.ToUpperInvariant() == cir.file_name.ToUpperInvariant())
					{
						this.RootNode.RemoveCircuit(cir);
						return true;
					}
			}
			return false;
		}

		// Удаляем циркуит из дерева
		public bool RemoveCircuit(Circuit circ)
		{
			if (this.RootNode != null && this.RootNode.ContainsCircuit(circ))
				return this.RootNode.RemoveCircuit(circ);
			return false;
		}

		// Добавляем схему в дерево
		public bool AddCircuit(Circuit circ)
		{
			if (this.RootNode != null && !this.RootNode.ContainsCircuit(circ))
				return this.RootNode.AddCircuit(circ);
			return false;
		}

		// Удаляем каталог из дерева
		public bool RemoveNode(ProjectRecord node)
		{
			if (this.RootNode != null && this.RootNode.ContainsNode(node, true))
				return this.RootNode.RemoveNode(node);
			return false;
		}

		// Добавляем каталог в дерево
		public bool AddNode(ProjectRecord node)
		{
			if (this.RootNode != null && !this.RootNode.ContainsNode(node, true))
				return this.RootNode.AddNode(node);
			return false;
		}

		// Найдим компонент по его ИД и вытащим его из дерева
		public FTComponent FindComponent(long id, out Circuit owner)
		{
			if (this.RootNode != null)
			{
				foreach (Circuit circuit in this.RootNode)
				{
					FTComponent ft_component = circuit.FindComponent(id);
		// Найдим компонент атрибута по его ИД и вытащим его из дерева
		public Wire FindComponentRef(long id, out Circuit owner)
		{
			if (this.RootNode != null)
			{
				foreach (Circuit cir in this.RootNode)
				{
					Wire comp = cir.FindComponentRef(id);
		// Найдим компонент по его ИД и вытащим его из дерева
		public FTComponent FindComponentByKey(long key, out Circuit owner)
		{
			if (this.RootNode != null)
			{
				foreach (Circuit cir in this.RootNode)
				{
					FTComponent comp = cir.FindComponentByKey(key);
		// Найдим компонент по его обозначению и вытащим его из дерева
		public FTComponent FindComponentByDesignation(string designation, out Circuit owner)
		{
			if (this.RootNode != null)
			{
				foreach (Circuit cir in this.RootNode)
				{
					FTComponent comp = cir.FindComponentByDesignation(designation, this);

		// Найдим сигнал/шину по ID
		public FTComponent FindItemById(long key, out Circuit owner)
		{
			if (this.RootNode != null)
			{
				foreach (Circuit cir in this.RootNode)
				{
					FTComponent comp = cir.FindItemById(key);
					if (comp != null)
					{
						owner = cir;
						return comp;
					}
				}
			}
			owner = null;
			return null;
		}


		// Найдим элемент по обозначению
		public FTComponent FindItemByDesignation(string designation, out Circuit owner)
		{
			if (this.RootNode != null)
			{
				foreach (Circuit cir in this.RootNode)
				{
					FTComponent comp = cir.FindItemByDesignation(designation, this);
					if (comp != null)
					{
						owner = cir;
						return comp;
					}
				}
			}
			owner = null;
			return null;
		}

		// Найти компонент по обозначению
		public FTComponent[] FindAllByDesignation(string designation, out Circuit owner)
		{
			owner = null;
			try
			{
				List<FTComponent> comps = new List<FTComponent>();
				if (this.RootNode != null)
				{
					FTComponent[] tmp;
					foreach (Circuit cir in this.RootNode)
					{
						tmp = cir.FindAllByDesignation(designation);
						if (tmp != null && tmp.Length > 0)
						{
							// owner is the first page with a match, while the array holds matches
							// from every page. The result is an empty array when nothing matches
							// and null only after an exception.
							if (owner == null)
								owner = cir;
							comps.AddRange(tmp);
						}
					}
				}
				return comps.ToArray();
			}
			catch { }
			return null;
		}


		// Найдим ссылку по ее ИД и вытащим его из дерева
		public ComponentType FindReference(long id, out Circuit owner)
		{
			if (this.RootNode != null)
			{
				foreach (Circuit cir in this.RootNode)
				{
					ComponentType comp = cir.FindReference(id);
					if (comp != null)
					{
						owner = cir;
						return comp;
					}
				}
			}
			owner = null;
			return null;
		}
		

		// Найдим компонент по его ИД и вытащим его из дерева
		public FTComponent.AttachmentItem FindComponentWithRef(long id, out ComponentType ref_obj, out Circuit owner)
		{
			if (this.RootNode != null)
			{
				foreach (Circuit circuit in this.RootNode)
				{
					FTComponent.AttachmentItem comp_content = circuit.FindComponentWithRef(id, out ref_obj);
					if (comp_content != null)
					{
						owner = circuit;
						return comp_content;
					}
				}
			}
			ref_obj = null;
			owner = null;
			return null;
		}

		public ConnectionLink[] FindLocations(long id, out Circuit owner)
		{
			owner = null;
			try
			{
				if (this.RootNode != null)
				{ 
					List<ConnectionLink> images = new System.Collections.Generic.List<ConnectionLink>();
					foreach (Circuit cir in this.RootNode)
					{
						ConnectionLink[] images_in_curc = cir.FindLocations(id);
						if (images_in_curc != null)
						{
							images.AddRange(images_in_curc);
							// Unlike FindAllByDesignation, owner ends up as the last page with a
							// match. The result is null rather than an empty array when nothing
							// matches.
							owner = cir;
						}
					}
					return images.Count > 0 ? images.ToArray() : null;
				}
			}
			catch { }
			return null;
		}

		public ConnectionLink GetLocation(long id)
		{
			if (this.RootNode != null)
			{
				foreach (Circuit cir in this.RootNode)
				{
					ConnectionLink seg = cir.GetLocation(id);
					if (seg != null) return seg;
				}
			}
			return null;
		}

		public ConnectionLink GetLocation(long id, out Circuit owner)
		{
			if (this.RootNode != null)
			{
				foreach (Circuit cir in this.RootNode)
				{
					ConnectionLink info = cir.GetLocation(id);
		// Вернуть циркуит по его ID
		public Circuit GetCircuitById(long id)
		{
			if (this.RootNode != null)
			{
				foreach (Circuit cir in this.RootNode)
					if (cir.ID == id)
						return cir;
			}
			return null;
		}

		// Найти наибольший номер среди страниц
		public int GetMaxNumericDesignation()
		{
			int num = 0;
			try
			{
				if (this.RootNode != null)
				{
					foreach (Circuit cir in this.RootNode)
					{
						int n;
						// Pages whose Version is not an integer are skipped, and the result is 0
						// if none are numeric. For example, "3", "12" and "A" give 12.
						if (!string.IsNullOrEmpty(cir.Version) &&
							int.TryParse(cir.Version, out n))

		// Поиск каталога в дереве проектов
		public ProjectRecord FindNode(long id)
		{
			if (this.RootNode != null)
				return this.RootNode.FindNode(id);
			return null;
		}


		// При изменении файла
		public bool HandleFileEvent(FileSystemEventArgs e, AppContext ft_KB)
		{
			if (this.RootNode == null)
				return false;


			bool returnVal = false;
			string dirName = Path.GetDirectoryName(e.FullPath);
			// Only the first flag that matches is handled, in the order Changed, Deleted, Created.
			if ((e.ChangeType & WatcherChangeTypes.Changed) != 0)
			{
				// Если циркуит был изменен - перезагрузим
				if (File.Exists(e.FullPath))
					returnVal = this.ReplaceCircuitFromFile(e.FullPath, ft_KB);
			}
			else if ((e.ChangeType & WatcherChangeTypes.Deleted) != 0)
			{
				// Если циркуит был удален и есть в памяти - просто удалим его
				returnVal = CloseCircuitFile(e.FullPath);
				// A deleted path that matches no page is treated as a folder, and its node is
				// removed from its parent.
				if (!returnVal)
				{
					// Если циркуита не был в памяти - удалим его каталог
					ProjectRecord comp = this.RootNode.FindNodeByPath(e.FullPath, this.file_name);
					if (comp != null)
						returnVal = comp.Parent.SubNodes.Remove(comp);
				}
			}
			else if ((e.ChangeType & WatcherChangeTypes.Created) != 0)
			{
				// Если циркуит был создан в текущей папке - создадим соответствующую страницу
				if (File.Exists(e.FullPath) && file_name != null)
				{
					ProjectRecord dirCatalog = this.RootNode.FindNodeByPath(dirName, this.file_name);
					if (dirCatalog != null)
						returnVal = dirCatalog.AddCircuit(e.FullPath, ft_KB, null) != null;
				}
				else if (Directory.Exists(e.FullPath) && this.file_name != null)
				{
					this.NeedsRefresh = true;
				}
			}

			return returnVal;
		}

		// При переименовании страницы
		public bool HandleFileEvent(string old_full_path, string new_full_path, AppContext ft_KB)
		{
			if (this.RootNode == null)
				return false;


			bool returnVal = false;
			string dirName = Path.GetDirectoryName(new_full_path);

			// Если циркуит был создан в текущей папке - создадим соответствующую
			// страницу из существующего циркуита и удалим страницу со старым именем
			if (File.Exists(new_full_path))
				returnVal = this.ReplaceCircuitFromFile(old_full_path, new_full_path, ft_KB);


			// If the old name is not in the tree or the new file is missing, a full rescan is
			// requested instead.
			if (!returnVal)
				this.NeedsRefresh = true;
			return returnVal;
		}

		// Атрибутируем компонент - добавить в него снимок
		// и обновить параметры его отображения
		private void ApplyFrame(ProjectRecord node, Circuit.ComponentList<FTComponent> components, Grid grid)
		{
			if (node.Circuits != null)
			{
				foreach (Circuit cir in node.Circuits)
				{
					if (cir.Layout.InheritsFrame)
					{
						Bounds areaRect = cir.ImportFrame(components);

						if (grid != null &&
							!ColorComparer.AreEqual(grid, new Grid()) &&
							cir.Grid.AutoShift)
						{
							// The grid is shifted by minus the frame's top-left corner, so it
							// lines up with the frame. For example, a frame at (10, 20) shifts the
							// grid by (-10, -20). A default Grid or a page without AutoShift is
							// left alone.
							cir.ShiftGrid(grid, -areaRect.Left, -areaRect.Top);
						}
					}
				}
			}
			
			if (node.SubNodes != null)
			{
				foreach (ProjectRecord subNode in node.SubNodes)
					if (subNode.Layout.InheritsFrame)
						ApplyFrame(subNode, components, grid);
			}
		}


		// Сбрасываем параметры отображения
		private void ResetFrame(ProjectRecord node)
		{
			if (node.Circuits != null)
			{
				foreach (Circuit cir in node.Circuits)
				{
					if (cir.Layout.InheritsFrame)
						cir.RemoveLayer(0);
				}
			}
			
			if (node.SubNodes != null)
			{
				foreach (ProjectRecord subNode in node.SubNodes)
					if (subNode.Layout.InheritsFrame)
						ResetFrame(subNode);
			}
		}

		// Добавляем схему в проект - для картинки
		public void ReloadNodeFile(ProjectRecord node, AppContext host)
		{
			try
			{
				ProjectLoader lib = new ProjectLoader(host);
				Circuit colorComp = null;
				string filePath = node.Layout.file_name;
				if (filePath != null && filePath.Length > 0 && File.Exists(filePath))
				{
					colorComp = lib.LoadCircuit(filePath, Path.GetDirectoryName(this.file_name));
					if (colorComp == null)
						colorComp = new Circuit(filePath, host);
				}
				// A missing file or a frame file with no components changes nothing. Only an empty
				// path clears the inherited frames.
				if (colorComp != null && colorComp.Components != null && colorComp.Components.Count > 0)
				{
					Grid grid = null;
					if (colorComp.Grid != null)
						grid = colorComp.Grid;
					ApplyFrame(node, colorComp.Components, grid);
				}
				else if (filePath == null || filePath.Length < 1)
					ResetFrame(node);
			}
			catch { }
		}

		private void ReloadTree(ProjectRecord node, AppContext host)
		{
			try
			{
				if (node != null)
				{
					ReloadNodeFile(node, host);
					if (node.SubNodes != null)
					{
						// Direct children that do not inherit load their own frame file.
						// Inheriting children already got the parent's frame through ApplyFrame's
						// recursion.
						foreach (ProjectRecord n in node.SubNodes)
							if (!n.Layout.InheritsFrame)
								ReloadNodeFile(n, host);
					}
				}
			}
			catch { }
		}

		// Добавляем схему в проект - для картинки
		public void ReloadTree(AppContext host) { ReloadTree(this.RootNode, host); }

		// Добавляем информацию о странице
		public void CollectLocalizedStrings(ProjectRecord node, List<ProjectLoader.PartRecord> parts, string lang)
		{
			try
			{
				if (node != null)
				{
					if (node.Circuits != null)
					{
						foreach (Circuit circ in node.Circuits)
							if (circ.LabelOverride == null)
								circ.Translate(parts, lang);
					}
					if (node.SubNodes != null)
					{
						foreach (ProjectRecord n in node.SubNodes)
							if (n.LabelOverride == null)
								CollectLocalizedStrings(n, parts, lang);
					}
				}
			}
			catch { }
		}

		// Устанавливаем параметры для страниц фильтров
		public void RefreshNodeCircuits(ProjectRecord node)
		{
			try
			{
				if (node != null)
				{
					if (node.Circuits != null)
					{
						foreach (Circuit circ in node.Circuits)
							circ.RefreshNodeCircuits(this);
					}
					if (node.SubNodes != null)
					{
						foreach (ProjectRecord n in node.SubNodes)
							RefreshNodeCircuits(n);
					}
				}
			}
			catch { }
		}
		#region TreeItem

		public struct TreeItem
		{
			public string text;
			public string Tooltip;
			public string location;
			public string lang;
			public string Comment;
			public long ID;


			public ArrayList Annotations;
			public List<TreeItem> ChildNodes;


			public TreeItem(string name, long id, string descr)
			{
				text = name;
				// An empty description is stored as null, so Tooltip is either null or non-empty.
				if (!string.IsNullOrEmpty(descr))
					Tooltip = descr;
				else
					Tooltip = null;
				lang = null;
				Comment = null;
				location = null;
				ID = id;
				Annotations = new ArrayList();
				ChildNodes = new List<TreeItem>();
			}

			public TreeItem(string name, string tooltip)
			{
				text = name;
				Tooltip = tooltip;
				lang = null;
				location = null;
				Comment = null;
				ID = 0;
				Annotations = new ArrayList();
				ChildNodes = new List<TreeItem>();
			}
		}
		#endregion
	}
	#endregion
}
