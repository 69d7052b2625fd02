using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace FTUpdateDLL
{
    public class cTranslator : Form
    {
        private const string FILENAME_LANGUAGE = "language.xml";

        public string LanguageShortcutSelected { get; set; }

        public void Translate(object obj, ToolTip toolTip)
        {
            if (obj is Form)
            {
                Form form = (Form)obj;
                if (TagIsEmpty(form.Tag)) form.Tag = form.Text;
                form.Text = GetMessageText(form.Tag.ToString());
                foreach (Control control in form.Controls) Translate(control, toolTip);
            }
            else if (obj is Button)
            {
                Button button = (Button)obj;
                if (TagIsEmpty(button.Tag)) button.Tag = button.Text;
                button.Text = GetMessageText(button.Tag.ToString());
                if (toolTip != null && button.Image != null)
                    toolTip.SetToolTip(button, GetMessageText(button.Tag.ToString()));
            }
            else if (obj is Label)
            {
                Label label = (Label)obj;
                if (TagIsEmpty(label.Tag)) label.Tag = label.Text;
                string text = GetMessageText(label.Tag.ToString());
                label.Text = Regex.Replace(text, @"\\n", Environment.NewLine);
            }
            else if (obj is RichTextBox)
            {
                RichTextBox richTextBox = (RichTextBox)obj;
                if (TagIsEmpty(richTextBox.Tag)) richTextBox.Tag = richTextBox.Text;
                richTextBox.Text = GetMessageText(richTextBox.Tag.ToString());
            }
            else if (obj is GroupBox)
            {
                GroupBox groupBox = (GroupBox)obj;
                if (TagIsEmpty(groupBox.Tag)) groupBox.Tag = groupBox.Text;
                groupBox.Text = GetMessageText(groupBox.Tag.ToString());
                foreach (Control control in groupBox.Controls) Translate(control, toolTip);
            }
            else if (obj is Panel)
            {
                Panel panel = (Panel)obj;
                foreach (Control control in panel.Controls) Translate(control, toolTip);
            }
            else if (obj is ToolStrip)
            {
                ToolStrip toolStrip = (ToolStrip)obj;
                if (TagIsEmpty(toolStrip.Tag)) toolStrip.Tag = toolStrip.Text;
                toolStrip.Text = GetMessageText(toolStrip.Tag.ToString());
                foreach (ToolStripItem item in toolStrip.Items)
                    if (!(item is ToolStripSeparator)) Translate(item, toolTip);
            }
            else if (obj is ToolStripButton)
            {
                ToolStripButton toolStripButton = (ToolStripButton)obj;
                if (TagIsEmpty(toolStripButton.Tag)) toolStripButton.Tag = toolStripButton.Text;
                toolStripButton.Text = GetMessageText(toolStripButton.Tag.ToString());
            }
            else if (obj is ToolStripLabel)
            {
                ToolStripLabel toolStripLabel = (ToolStripLabel)obj;
                if (TagIsEmpty(toolStripLabel.Tag)) toolStripLabel.Tag = toolStripLabel.Text;
                toolStripLabel.Text = GetMessageText(toolStripLabel.Tag.ToString());
            }
            else if (obj is ComboBox)
            {
                ComboBox comboBox = (ComboBox)obj;
                if (!string.IsNullOrEmpty(comboBox.ValueMember)) return;
                foreach (object item in comboBox.Items) Translate(item, toolTip);
            }
            else if (obj is ToolStripDropDownButton)
            {
                ToolStripDropDownButton dropDownButton = (ToolStripDropDownButton)obj;
                if (TagIsEmpty(dropDownButton.Tag)) dropDownButton.Tag = dropDownButton.Text;
                dropDownButton.Text = GetMessageText(dropDownButton.Tag.ToString());
                foreach (object item in dropDownButton.DropDownItems)
                    if (!(item is ToolStripSeparator)) Translate(item, toolTip);
            }
            else if (obj is ToolStripDropDownItem)
            {
                ToolStripDropDownItem dropDownItem = (ToolStripDropDownItem)obj;
                if (TagIsEmpty(dropDownItem.Tag)) dropDownItem.Tag = dropDownItem.Text;
                dropDownItem.Text = GetMessageText(dropDownItem.Tag.ToString());
                foreach (object item in dropDownItem.DropDownItems)
                    if (!(item is ToolStripSeparator)) Translate(item, toolTip);
            }
            else if (obj is ToolStripMenuItem)
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)obj;
                if (TagIsEmpty(menuItem.Tag)) menuItem.Tag = menuItem.Text;
                menuItem.Text = GetMessageText(menuItem.Tag.ToString());
            }
            else if (obj is ContextMenuStrip)
            {
                ContextMenuStrip contextMenu = (ContextMenuStrip)obj;
                if (TagIsEmpty(contextMenu.Tag)) contextMenu.Tag = contextMenu.Text;
                contextMenu.Text = GetMessageText(contextMenu.Tag.ToString());
                foreach (ToolStripMenuItem menuItem in contextMenu.Items) Translate(menuItem, toolTip);
            }
            else if (obj is NotifyIcon)
            {
                NotifyIcon notifyIcon = (NotifyIcon)obj;
                if (TagIsEmpty(notifyIcon.Tag)) notifyIcon.Tag = notifyIcon.Text;
                notifyIcon.Text = GetMessageText(notifyIcon.Tag.ToString());
                if (notifyIcon.ContextMenuStrip != null)
                {
                    foreach (object item in notifyIcon.ContextMenuStrip.Items)
                        if (item is ToolStripMenuItem) Translate(item, toolTip);
                }
            }
            else if (obj is DataGridView)
            {
                DataGridView dataGridView = (DataGridView)obj;
                foreach (DataGridViewColumn column in dataGridView.Columns) Translate(column, toolTip);
            }
            else if (obj is DataGridViewColumn)
            {
                DataGridViewColumn column = (DataGridViewColumn)obj;
                if (TagIsEmpty(column.Tag)) column.Tag = column.HeaderText;
                string text = GetMessageText(column.Tag.ToString());
                column.HeaderText = Regex.Replace(text, @"\\n", Environment.NewLine);
            }
            else if (obj is CheckBox)
            {
                CheckBox checkBox = (CheckBox)obj;
                if (TagIsEmpty(checkBox.Tag)) checkBox.Tag = checkBox.Text;
                checkBox.Text = GetMessageText(checkBox.Tag.ToString());
            }
            else if (obj is ListView)
            {
                ListView listView = (ListView)obj;
                for (int i = 0; i < listView.Columns.Count; i++)
                {
                    if (TagIsEmpty(listView.Columns[i].Tag)) listView.Columns[i].Tag = listView.Columns[i].Text;
                    string text = GetMessageText(listView.Columns[i].Tag.ToString());
                    listView.Columns[i].Text = Regex.Replace(text, @"\\n", Environment.NewLine);
                }
                if (listView.ContextMenuStrip != null)
                    Translate(listView.ContextMenuStrip, toolTip);
            }
            else if (obj is TabControl)
            {
                TabControl tabControl = (TabControl)obj;
                foreach (TabPage page in tabControl.TabPages)
                {
                    if (TagIsEmpty(page.Tag)) page.Tag = page.Text;
                    page.Text = GetMessageText(page.Tag.ToString());
                    foreach (object control in page.Controls) Translate(control, toolTip);
                }
            }
            else if (obj is WebBrowser || obj is DateTimePicker || obj is ListBox
                     || obj is CheckedListBox || obj is ToolStripSeparator || obj is ToolStripComboBox
                     || obj is DataRowView || obj is TextBox || obj is TreeView
                     || obj is ProgressBar || obj is PictureBox)
            {
                return;
            }
            else
            {
                FTUpdater.ERROR("No translation object type found: " + obj.ToString());
            }
        }

        private bool TagIsEmpty(object tag)
        {
            try
            {
                return tag == null || string.IsNullOrEmpty(tag.ToString());
            }
            catch
            {
                return false;
            }
        }

        private Dictionary<string, string> m_dicTranslations = new Dictionary<string, string>();
        public Hashtable LanguageCodes = new Hashtable();

        public cTranslator(string languageShortcut)
        {
            LoadLanguage(languageShortcut);
        }

        public cTranslator(Dictionary<string, string> dicTranslations)
        {
            m_dicTranslations = dicTranslations;
        }

        public void ReloadWordbook(string languageShortcut)
        {
            m_dicTranslations.Clear();
            LoadLanguage(languageShortcut);
        }

        public void ReloadWordbook()
        {
            string languageShortcut = null;
            m_dicTranslations.Clear();
            LoadLanguage(languageShortcut);
        }

        private void LoadLanguage(string languageShortcut)
        {
            try
            {
                XmlReader reader = null;
                string path = Path.Combine(Application.StartupPath, FILENAME_LANGUAGE);
                if (File.Exists(path))
                {
                    reader = XmlReader.Create(path, new XmlReaderSettings());
                }
                else
                {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    Stream stream = assembly.GetManifestResourceStream("ZalleviaRepair.language.xml");
                    reader = XmlReader.Create(stream);
                }
                LanguageShortcuts = new List<string>();
                GetXMLTranslations(reader, m_dicTranslations, languageShortcut);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TranslatorInitialisation", MessageBoxButtons.OK);
                FTUpdater.ERROR("cTranslator: " + ex.Message);
            }
        }

        public string GetMessageText(string tildeVariable)
        {
            if (m_dicTranslations != null && m_dicTranslations.ContainsKey(tildeVariable))
            {
                FTUpdater.ASSERT(m_dicTranslations[tildeVariable] != null, "GetMessageText: KeyValue is null");
                return m_dicTranslations[tildeVariable].ToString();
            }
            return tildeVariable;
        }

        public List<string> LanguageShortcuts { get; set; }

        public int Count
        {
            get { return m_dicTranslations.Count; }
        }

        private bool GetXMLTranslations(XmlReader xr, Dictionary<string, string> dicTranslations, string languageShortCut)
        {
            try
            {
                if (xr.IsEmptyElement) return false;

                while (xr.Read())
                {
                    switch (xr.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (xr.Name == "text")
                            {
                                string ident = xr.GetAttribute("ident");
                                string translation = xr.GetAttribute(languageShortCut);
                                FTUpdater.ASSERT(!string.IsNullOrEmpty(ident) && translation != null, "GetXMLTranslation: Tildetext or translation is null or empty");
                                FTUpdater.ASSERT(!dicTranslations.ContainsKey(ident), "Double definition for translation: " + ident);
                                if (translation != null && !dicTranslations.ContainsKey(ident)) dicTranslations.Add(ident, translation);
                            }
                            else if (xr.Name == "translation")
                            {
                                string languages = xr.GetAttribute("languages");
                                string[] shortcuts = languages.Split(new char[] { ',' });
                                if (shortcuts != null) LanguageShortcuts.AddRange(shortcuts);
                                if (string.IsNullOrEmpty(languageShortCut))
                                {
                                    if (LanguageShortcuts.Count > 0) languageShortCut = LanguageShortcuts[0];
                                    else throw new Exception("No wordbooks was defined in translation file.");
                                }
                                GetXMLTranslations(xr, dicTranslations, languageShortCut);
                            }
                            else
                            {
                                GetXMLTranslations(xr, dicTranslations, languageShortCut);
                            }
                            break;
                        case XmlNodeType.EndElement:
                            LanguageShortcutSelected = languageShortCut;
                            return true;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Reading translations", MessageBoxButtons.OK);
                FTUpdater.ERROR("GetXMLTranslations: " + ex.Message);
                LanguageShortcutSelected = null;
                return false;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // cTranslator
            // 
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "cTranslator";
            this.ResumeLayout(false);
        }

        #endregion

    }
}
