using GalriVia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WK = EvviVan._c2d_;

namespace EvviVan
{
	public partial class _c11_ : Form
	{
		private void _f11_()
		{
			this._f10_ = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_c11_));
			this._f5f5_ = new System.Windows.Forms.TextBox();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this._f5f6_ = new System.Windows.Forms.Label();
			this._f5f7_ = new System.Windows.Forms.Label();
			this._f5f8_ = new System.Windows.Forms.DataGridView();
			this._f6cb_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._f6cc_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Unit = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Display = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.ButtonApply = new System.Windows.Forms.Button();
			this._f5f9_ = new System.Windows.Forms.TabControl();
			this._f679_ = new System.Windows.Forms.TabPage();
			this._f6c5_ = new System.Windows.Forms.GroupBox();
			this._f6c6_ = new System.Windows.Forms.Button();
			this._f6b4_ = new System.Windows.Forms.ComboBox();
			this._f6b3_ = new System.Windows.Forms.Button();
			this._f6c4_ = new System.Windows.Forms.ComboBox();
			this._f6b2_ = new System.Windows.Forms.CheckBox();
			this._f6a4_ = new System.Windows.Forms.Button();
			this._f67a_ = new DsgnCtrl.DetailedDesignationControl();
			this._f5fa_ = new System.Windows.Forms.TabPage();
			this._f6cd_ = new System.Windows.Forms.CheckBox();
			this._f6ce_ = new System.Windows.Forms.CheckBox();
			this._f699_ = new System.Windows.Forms.TabPage();
			this._f6a2_ = new System.Windows.Forms.Panel();
			this._f6a0_ = new LabelCtrl._c10f_();
			this._f69e_ = new LabelCtrl._c10f_();
			this._f6a1_ = new LabelCtrl._c10f_();
			this._f69f_ = new LabelCtrl._c10f_();
			this._f69c_ = new LabelCtrl._c10f_();
			this._f69d_ = new LabelCtrl._c10f_();
			this._f603_ = new System.Windows.Forms.TabPage();
			this._f6c8_ = new System.Windows.Forms.GroupBox();
			this._f6c9_ = new System.Windows.Forms.CheckBox();
			this._f6ca_ = new System.Windows.Forms.ComboBox();
			this._f6b1_ = new System.Windows.Forms.Button();
			this._f6b0_ = new System.Windows.Forms.Button();
			this._f6a5_ = new System.Windows.Forms.Button();
			this._f672_ = new System.Windows.Forms.Button();
			this._f673_ = new System.Windows.Forms.Button();
			this._f66e_ = new System.Windows.Forms.Button();
			this._f66f_ = new System.Windows.Forms.Button();
			this._f670_ = new System.Windows.Forms.Button();
			this._f671_ = new System.Windows.Forms.Button();
			this._f66c_ = new System.Windows.Forms.Button();
			this._f66d_ = new System.Windows.Forms.Button();
			this._f610_ = new System.Windows.Forms.CheckBox();
			this._f3ce_ = new System.Windows.Forms.GroupBox();
			this._f6a7_ = new System.Windows.Forms.CheckBox();
			this._f3c4_ = new System.Windows.Forms.CheckBox();
			this._f60e_ = new System.Windows.Forms.Button();
			this._f3c1_ = new System.Windows.Forms.Button();
			this._f60f_ = new System.Windows.Forms.Button();
			this._f60c_ = new System.Windows.Forms.RichTextBox();
			this._f4e7_ = new System.Windows.Forms.ContextMenuStrip(this._f10_);
			this.MenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this._f3cb_ = new System.Windows.Forms.GroupBox();
			this._f604_ = new System.Windows.Forms.GroupBox();
			this._f605_ = new System.Windows.Forms.RadioButton();
			this._f606_ = new System.Windows.Forms.RadioButton();
			this._f607_ = new System.Windows.Forms.RadioButton();
			this._f608_ = new System.Windows.Forms.GroupBox();
			this._f609_ = new System.Windows.Forms.RadioButton();
			this._f60a_ = new System.Windows.Forms.RadioButton();
			this._f60b_ = new System.Windows.Forms.RadioButton();
			this._f5fb_ = new System.Windows.Forms.TabPage();
			this._f677_ = new System.Windows.Forms.ToolStrip();
			this._f5fc_ = new System.Windows.Forms.DataGridView();
			this._f674_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._f675_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._f676_ = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this._f5fd_ = new System.Windows.Forms.TabPage();
			this._f678_ = new System.Windows.Forms.ToolStrip();
			this._f5fe_ = new System.Windows.Forms.DataGridView();
			this._f6bf_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._f6c0_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._f6c1_ = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this._f6c2_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._f611_ = new System.Windows.Forms.TabPage();
			this._f6ae_ = new System.Windows.Forms.Label();
			this._f68c_ = new System.Windows.Forms.GroupBox();
			this._f3b9_ = new System.Windows.Forms.TextBox();
			this._f68d_ = new System.Windows.Forms.Label();
			this._f686_ = new System.Windows.Forms.GroupBox();
			this._f692_ = new System.Windows.Forms.ComboBox();
			this._f693_ = new System.Windows.Forms.ComboBox();
			this._f687_ = new System.Windows.Forms.Label();
			this._f688_ = new System.Windows.Forms.Label();
			this._f689_ = new System.Windows.Forms.TextBox();
			this._f68a_ = new System.Windows.Forms.TextBox();
			this._f3b4_ = new System.Windows.Forms.GroupBox();
			this._f3b5_ = new System.Windows.Forms.RadioButton();
			this._f3b6_ = new System.Windows.Forms.RadioButton();
			this._f3bb_ = new System.Windows.Forms.GroupBox();
			this._f68e_ = new System.Windows.Forms.Label();
			this._f68f_ = new System.Windows.Forms.Label();
			this._f3bd_ = new System.Windows.Forms.TextBox();
			this._f3be_ = new System.Windows.Forms.TextBox();
			this._f67c_ = new System.Windows.Forms.GroupBox();
			this._f694_ = new System.Windows.Forms.ComboBox();
			this._f695_ = new System.Windows.Forms.ComboBox();
			this._f67d_ = new System.Windows.Forms.Label();
			this._f67e_ = new System.Windows.Forms.Label();
			this._f67f_ = new System.Windows.Forms.TextBox();
			this._f680_ = new System.Windows.Forms.TextBox();
			this._f3b2_ = new System.Windows.Forms.Label();
			this._f3b3_ = new System.Windows.Forms.Label();
			this._f68b_ = new System.Windows.Forms.Label();
			this._f3b8_ = new System.Windows.Forms.Label();
			this._f3b7_ = new System.Windows.Forms.CheckBox();
			this._f3ae_ = new System.Windows.Forms.GroupBox();
			this._f3aa_ = new System.Windows.Forms.TextBox();
			this._f3ac_ = new System.Windows.Forms.TextBox();
			this._f690_ = new System.Windows.Forms.Label();
			this._f691_ = new System.Windows.Forms.Label();
			this._f3a5_ = new System.Windows.Forms.Button();
			this._f3bf_ = new System.Windows.Forms.CheckBox();
			this._f6ad_ = new LineCtrls._c108_();
			this._f3b1_ = new LineCtrls._c109_();
			this._f3ab_ = new LineCtrls._c109_();
			this._f3a8_ = new LineCtrls._c10b_();
			this._f3b0_ = new LineCtrls._c10a_();
			this._f3a7_ = new LineCtrls._c108_();
			this._f67b_ = new System.Windows.Forms.TabPage();
			this._f681_ = new System.Windows.Forms.GroupBox();
			this._f682_ = new System.Windows.Forms.Button();
			this._f683_ = new System.Windows.Forms.Label();
			this._f684_ = new System.Windows.Forms.CheckBox();
			this._f685_ = new System.Windows.Forms.TextBox();
			this._f617_ = new System.Windows.Forms.TabPage();
			this._f629_ = new System.Windows.Forms.ComboBox();
			this._f62a_ = new System.Windows.Forms.ComboBox();
			this._f62b_ = new System.Windows.Forms.ComboBox();
			this._f62c_ = new System.Windows.Forms.ComboBox();
			this._f62d_ = new System.Windows.Forms.ComboBox();
			this._f62e_ = new System.Windows.Forms.Label();
			this._f621_ = new System.Windows.Forms.Button();
			this._f622_ = new System.Windows.Forms.TextBox();
			this._f623_ = new System.Windows.Forms.Button();
			this._f624_ = new System.Windows.Forms.TextBox();
			this._f625_ = new System.Windows.Forms.Button();
			this._f626_ = new System.Windows.Forms.TextBox();
			this._f627_ = new System.Windows.Forms.Button();
			this._f628_ = new System.Windows.Forms.TextBox();
			this._f618_ = new System.Windows.Forms.Button();
			this._f619_ = new System.Windows.Forms.TextBox();
			this._f61a_ = new System.Windows.Forms.Label();
			this._f61b_ = new System.Windows.Forms.Label();
			this._f61c_ = new System.Windows.Forms.Label();
			this._f61d_ = new System.Windows.Forms.Label();
			this._f61e_ = new System.Windows.Forms.Label();
			this._f61f_ = new System.Windows.Forms.Label();
			this._f620_ = new System.Windows.Forms.Label();
			this._f630_ = new System.Windows.Forms.TabPage();
			this._f636_ = new System.Windows.Forms.GroupBox();
			this._f64f_ = new System.Windows.Forms.Label();
			this._f648_ = new System.Windows.Forms.CheckBox();
			this._f64a_ = new System.Windows.Forms.CheckBox();
			this._f63e_ = new SymCtrl._c10e_();
			this._f650_ = new System.Windows.Forms.Label();
			this._f638_ = new SymCtrl._c10e_();
			this._f651_ = new System.Windows.Forms.Label();
			this._f640_ = new System.Windows.Forms.CheckBox();
			this._f635_ = new SymCtrl._c10e_();
			this._f652_ = new System.Windows.Forms.Label();
			this._f63c_ = new System.Windows.Forms.CheckBox();
			this._f637_ = new System.Windows.Forms.GroupBox();
			this._f653_ = new System.Windows.Forms.Label();
			this._f654_ = new System.Windows.Forms.Label();
			this._f655_ = new System.Windows.Forms.Label();
			this._f656_ = new System.Windows.Forms.Label();
			this._f64b_ = new System.Windows.Forms.CheckBox();
			this._f649_ = new System.Windows.Forms.CheckBox();
			this._f641_ = new System.Windows.Forms.CheckBox();
			this._f63d_ = new System.Windows.Forms.CheckBox();
			this._f63f_ = new SymCtrl._c10e_();
			this._f639_ = new SymCtrl._c10e_();
			this._f634_ = new SymCtrl._c10e_();
			this._f631_ = new System.Windows.Forms.GroupBox();
			this._f647_ = new System.Windows.Forms.GroupBox();
			this._f64c_ = new System.Windows.Forms.RadioButton();
			this._f64d_ = new System.Windows.Forms.RadioButton();
			this._f64e_ = new System.Windows.Forms.CheckBox();
			this._f63a_ = new SymCtrl._c10e_();
			this._f63b_ = new SymCtrl._c10e_();
			this._f633_ = new SymCtrl._c10e_();
			this._f632_ = new SymCtrl._c10e_();
			this._f642_ = new System.Windows.Forms.GroupBox();
			this._f643_ = new System.Windows.Forms.RadioButton();
			this._f644_ = new System.Windows.Forms.RadioButton();
			this._f645_ = new System.Windows.Forms.RadioButton();
			this._f646_ = new System.Windows.Forms.RadioButton();
			this._f657_ = new System.Windows.Forms.TabPage();
			this._f660_ = new System.Windows.Forms.GroupBox();
			this._f6cf_ = new System.Windows.Forms.RadioButton();
			this._f662_ = new System.Windows.Forms.RadioButton();
			this._f663_ = new System.Windows.Forms.RadioButton();
			this._f661_ = new SymCtrl._c10e_();
			this._f65d_ = new System.Windows.Forms.GroupBox();
			this._f65e_ = new System.Windows.Forms.CheckBox();
			this._f65f_ = new System.Windows.Forms.CheckBox();
			this._f658_ = new System.Windows.Forms.GroupBox();
			this._f65c_ = new SymCtrl._c10e_();
			this._f65a_ = new System.Windows.Forms.GroupBox();
			this._f664_ = new System.Windows.Forms.CheckBox();
			this._f665_ = new System.Windows.Forms.CheckBox();
			this._f65b_ = new SymCtrl._c10e_();
			this._f659_ = new System.Windows.Forms.GroupBox();
			this._f667_ = new System.Windows.Forms.Label();
			this._f668_ = new System.Windows.Forms.Label();
			this._f669_ = new System.Windows.Forms.Label();
			this._f66a_ = new System.Windows.Forms.Label();
			this._f66b_ = new System.Windows.Forms.Label();
			this._f666_ = new System.Windows.Forms.TrackBar();
			this._f696_ = new System.Windows.Forms.TabPage();
			this._f3bc_ = new System.Windows.Forms.Label();
			this._f698_ = new System.Windows.Forms.NumericUpDown();
			this._f3ba_ = new System.Windows.Forms.Label();
			this._f697_ = new System.Windows.Forms.DataGridView();
			this._f6aa_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._f6ab_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this._f6ac_ = new System.Windows.Forms.DataGridViewButtonColumn();
			this.toolStrip3 = new System.Windows.Forms.ToolStrip();
			this._f6b6_ = new System.Windows.Forms.TabPage();
			this._f6b7_ = new System.Windows.Forms.DataGridView();
			this._f6bb_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._f6bc_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._f6bd_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._f6be_ = new System.Windows.Forms.DataGridViewButtonColumn();
			this._f6b8_ = new System.Windows.Forms.NumericUpDown();
			this._f6b9_ = new System.Windows.Forms.Label();
			this._f6ba_ = new System.Windows.Forms.Label();
			this._f6af_ = new System.Windows.Forms.TabPage();
			this._f3c7_ = new EvviVan._c59_();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this._f6c3_ = new System.Windows.Forms.ToolStripSeparator();
			this._f6c7_ = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this._f17_ = new System.Windows.Forms.Label();
			this._f18_ = new System.Windows.Forms.Label();
			this._f5ff_ = new System.Windows.Forms.TextBox();
			this._f600_ = new System.Windows.Forms.TextBox();
			this._f602_ = new System.Windows.Forms.Button();
			this._f3c3_ = new System.Windows.Forms.FontDialog();
			this._f60d_ = new System.Windows.Forms.ColorDialog();
			this.label3 = new System.Windows.Forms.Label();
			this._f93_ = new System.Windows.Forms.ComboBox();
			this._f612_ = new System.Windows.Forms.TextBox();
			this._f613_ = new System.Windows.Forms.CheckBox();
			this._f94_ = new System.Windows.Forms.TextBox();
			this._f62f_ = new System.Windows.Forms.Label();
			this._f3c2_ = new System.Windows.Forms.CheckBox();
			this._f24_ = new System.Windows.Forms.Button();
			this._f6a3_ = new System.Windows.Forms.Label();
			this._f6a6_ = new System.Windows.Forms.TextBox();
			this._f6a8_ = new System.Windows.Forms.ToolStripSeparator();
			this._f6a9_ = new System.Windows.Forms.ToolStripSeparator();
			this._f6b5_ = new System.Windows.Forms.CheckBox();
			this._f614_ = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this._f615_ = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this._f616_ = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this._f69a_ = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this._f69b_ = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this._f601_ = new System.Windows.Forms.PictureBox();
			this.toolStripButtonQUATEREXCut = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonQUATEREXCopy = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonQUATEREXPaste = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonQUATEREXDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUserCut = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUserCopy = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUserPaste = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUserDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripDropDownButtonTextBuffer = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripButtonShowTranslationTable = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonTerminalDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonTerminalRowsUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonTerminalRowsDown = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this._f5f8_)).BeginInit();
			this._f5f9_.SuspendLayout();
			this._f679_.SuspendLayout();
			this._f6c5_.SuspendLayout();
			this._f5fa_.SuspendLayout();
			this._f699_.SuspendLayout();
			this._f6a2_.SuspendLayout();
			this._f603_.SuspendLayout();
			this._f6c8_.SuspendLayout();
			this._f3ce_.SuspendLayout();
			this._f4e7_.SuspendLayout();
			this._f3cb_.SuspendLayout();
			this._f604_.SuspendLayout();
			this._f608_.SuspendLayout();
			this._f5fb_.SuspendLayout();
			this._f677_.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._f5fc_)).BeginInit();
			this._f5fd_.SuspendLayout();
			this._f678_.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._f5fe_)).BeginInit();
			this._f611_.SuspendLayout();
			this._f68c_.SuspendLayout();
			this._f686_.SuspendLayout();
			this._f3b4_.SuspendLayout();
			this._f3bb_.SuspendLayout();
			this._f67c_.SuspendLayout();
			this._f3ae_.SuspendLayout();
			this._f67b_.SuspendLayout();
			this._f681_.SuspendLayout();
			this._f617_.SuspendLayout();
			this._f630_.SuspendLayout();
			this._f636_.SuspendLayout();
			this._f637_.SuspendLayout();
			this._f631_.SuspendLayout();
			this._f647_.SuspendLayout();
			this._f642_.SuspendLayout();
			this._f657_.SuspendLayout();
			this._f660_.SuspendLayout();
			this._f65d_.SuspendLayout();
			this._f658_.SuspendLayout();
			this._f65a_.SuspendLayout();
			this._f659_.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._f666_)).BeginInit();
			this._f696_.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._f698_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._f697_)).BeginInit();
			this._f6b6_.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._f6b7_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._f6b8_)).BeginInit();
			this._f6af_.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._f601_)).BeginInit();
			this.SuspendLayout();
			// 
			// _f5f5_
			// 
			this._f5f5_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._f5f5_.Location = new System.Drawing.Point(40, 527);
			this._f5f5_.Name = "_f5f5_";
			this._f5f5_.Size = new System.Drawing.Size(100, 20);
			this._f5f5_.TabIndex = 1;
			this._f5f5_.Visible = false;
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(331, 525);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 13;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			this.ButtonCancel.Click += new System.EventHandler(this._f33_);
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(250, 525);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 12;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this._f22_);
			// 
			// _f5f6_
			// 
			this._f5f6_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._f5f6_.AutoSize = true;
			this._f5f6_.Location = new System.Drawing.Point(5, 530);
			this._f5f6_.Name = "_f5f6_";
			this._f5f6_.Size = new System.Drawing.Size(29, 13);
			this._f5f6_.TabIndex = 0;
			this._f5f6_.Text = "label";
			this._f5f6_.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this._f5f6_.Visible = false;
			// 
			// _f5f7_
			// 
			this._f5f7_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._f5f7_.AutoSize = true;
			this._f5f7_.Location = new System.Drawing.Point(146, 530);
			this._f5f7_.Name = "_f5f7_";
			this._f5f7_.Size = new System.Drawing.Size(29, 13);
			this._f5f7_.TabIndex = 7;
			this._f5f7_.Text = "label";
			this._f5f7_.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this._f5f7_.Visible = false;
			// 
			// _f5f8_
			// 
			this._f5f8_.AllowUserToAddRows = false;
			this._f5f8_.AllowUserToDeleteRows = false;
			this._f5f8_.AllowUserToResizeRows = false;
			this._f5f8_.BackgroundColor = System.Drawing.SystemColors.Control;
			this._f5f8_.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._f5f8_.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._f5f8_.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._f6cb_,
            this.Value,
            this._f6cc_,
            this.Unit,
            this.Display});
			this._f5f8_.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this._f5f8_.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._f5f8_.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this._f5f8_.Location = new System.Drawing.Point(3, 29);
			this._f5f8_.MultiSelect = false;
			this._f5f8_.Name = "_f5f8_";
			this._f5f8_.Size = new System.Drawing.Size(557, 283);
			this._f5f8_.TabIndex = 8;
			this._f5f8_.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._f5f0_);
			this._f5f8_.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._f5f4_);
			this._f5f8_.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this._f5f3_);
			// 
			// _f6cb_
			// 
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			this._f6cb_.DefaultCellStyle = dataGridViewCellStyle1;
			this._f6cb_.HeaderText = "~ColumnHeaderParameter";
			this._f6cb_.Name = "_f6cb_";
			this._f6cb_.ReadOnly = true;
			this._f6cb_.Width = 157;
			// 
			// Value
			// 
			this.Value.HeaderText = "~ColumnHeaderValue";
			this.Value.Name = "Value";
			this.Value.Width = 136;
			// 
			// _f6cc_
			// 
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			this._f6cc_.DefaultCellStyle = dataGridViewCellStyle2;
			this._f6cc_.HeaderText = "~ColumnHeaderRange";
			this._f6cc_.Name = "_f6cc_";
			this._f6cc_.ReadOnly = true;
			this._f6cc_.Width = 141;
			// 
			// Unit
			// 
			this.Unit.HeaderText = "~ColumnHeaderUnit";
			this.Unit.Name = "Unit";
			this.Unit.Width = 109;
			// 
			// Display
			// 
			this.Display.HeaderText = "~DoDisplay";
			this.Display.Name = "Display";
			this.Display.Width = 68;
			// 
			// ButtonApply
			// 
			this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonApply.Location = new System.Drawing.Point(412, 525);
			this.ButtonApply.Name = "ButtonApply";
			this.ButtonApply.Size = new System.Drawing.Size(90, 23);
			this.ButtonApply.TabIndex = 14;
			this.ButtonApply.Text = "~ButtonApply";
			this.ButtonApply.UseVisualStyleBackColor = true;
			this.ButtonApply.Click += new System.EventHandler(this._f7b_);
			// 
			// _f5f9_
			// 
			this._f5f9_.Controls.Add(this._f679_);
			this._f5f9_.Controls.Add(this._f5fa_);
			this._f5f9_.Controls.Add(this._f699_);
			this._f5f9_.Controls.Add(this._f603_);
			this._f5f9_.Controls.Add(this._f5fb_);
			this._f5f9_.Controls.Add(this._f5fd_);
			this._f5f9_.Controls.Add(this._f611_);
			this._f5f9_.Controls.Add(this._f67b_);
			this._f5f9_.Controls.Add(this._f617_);
			this._f5f9_.Controls.Add(this._f630_);
			this._f5f9_.Controls.Add(this._f657_);
			this._f5f9_.Controls.Add(this._f696_);
			this._f5f9_.Controls.Add(this._f6b6_);
			this._f5f9_.Controls.Add(this._f6af_);
			this._f5f9_.Location = new System.Drawing.Point(12, 169);
			this._f5f9_.Margin = new System.Windows.Forms.Padding(0);
			this._f5f9_.Name = "_f5f9_";
			this._f5f9_.SelectedIndex = 0;
			this._f5f9_.Size = new System.Drawing.Size(571, 341);
			this._f5f9_.TabIndex = 0;
			this._f5f9_.SelectedIndexChanged += new System.EventHandler(this._f58a_);
			// 
			// _f679_
			// 
			this._f679_.Controls.Add(this._f6c5_);
			this._f679_.Controls.Add(this._f6c4_);
			this._f679_.Controls.Add(this._f6b2_);
			this._f679_.Controls.Add(this._f6a4_);
			this._f679_.Controls.Add(this._f67a_);
			this._f679_.Location = new System.Drawing.Point(4, 22);
			this._f679_.Name = "_f679_";
			this._f679_.Padding = new System.Windows.Forms.Padding(3);
			this._f679_.Size = new System.Drawing.Size(563, 315);
			this._f679_.TabIndex = 8;
			this._f679_.Text = "~TabIdentificationDetails";
			this._f679_.UseVisualStyleBackColor = true;
			// 
			// _f6c5_
			// 
			this._f6c5_.Controls.Add(this._f6c6_);
			this._f6c5_.Controls.Add(this._f6b4_);
			this._f6c5_.Controls.Add(this._f6b3_);
			this._f6c5_.Location = new System.Drawing.Point(168, 41);
			this._f6c5_.Name = "_f6c5_";
			this._f6c5_.Size = new System.Drawing.Size(389, 48);
			this._f6c5_.TabIndex = 31;
			this._f6c5_.TabStop = false;
			this._f6c5_.Text = "~ParentSymbol";
			// 
			// _f6c6_
			// 
			this._f6c6_.Enabled = false;
			this._f6c6_.Location = new System.Drawing.Point(244, 17);
			this._f6c6_.Name = "_f6c6_";
			this._f6c6_.Size = new System.Drawing.Size(139, 23);
			this._f6c6_.TabIndex = 26;
			this._f6c6_.Text = "~ButtonFindTarget";
			this._f6c6_.UseVisualStyleBackColor = true;
			this._f6c6_.Click += new System.EventHandler(this._f5eb_);
			// 
			// _f6b4_
			// 
			this._f6b4_.FormattingEnabled = true;
			this._f6b4_.Location = new System.Drawing.Point(6, 19);
			this._f6b4_.Name = "_f6b4_";
			this._f6b4_.Size = new System.Drawing.Size(105, 21);
			this._f6b4_.TabIndex = 25;
			this._f6b4_.SelectedIndexChanged += new System.EventHandler(this._f5e7_);
			this._f6b4_.TextChanged += new System.EventHandler(this._f5e7_);
			// 
			// _f6b3_
			// 
			this._f6b3_.Location = new System.Drawing.Point(117, 17);
			this._f6b3_.Name = "_f6b3_";
			this._f6b3_.Size = new System.Drawing.Size(121, 23);
			this._f6b3_.TabIndex = 21;
			this._f6b3_.Text = "~ButtonBrowse";
			this._f6b3_.UseVisualStyleBackColor = true;
			this._f6b3_.Click += new System.EventHandler(this._f5e5_);
			// 
			// _f6c4_
			// 
			this._f6c4_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._f6c4_.FormattingEnabled = true;
			this._f6c4_.Items.AddRange(new object[] {
            "~PrimarySymbol",
            "~SecondarySymbol",
            "~SubSymbol"});
			this._f6c4_.Location = new System.Drawing.Point(6, 60);
			this._f6c4_.Name = "_f6c4_";
			this._f6c4_.Size = new System.Drawing.Size(156, 21);
			this._f6c4_.TabIndex = 29;
			this._f6c4_.SelectedIndexChanged += new System.EventHandler(this._f5ea_);
			// 
			// _f6b2_
			// 
			this._f6b2_.AutoSize = true;
			this._f6b2_.Location = new System.Drawing.Point(168, 14);
			this._f6b2_.Name = "_f6b2_";
			this._f6b2_.Size = new System.Drawing.Size(178, 17);
			this._f6b2_.TabIndex = 6;
			this._f6b2_.Text = "~OptionTreatAsContactActuator";
			this._f6b2_.UseVisualStyleBackColor = true;
			// 
			// _f6a4_
			// 
			this._f6a4_.Location = new System.Drawing.Point(6, 10);
			this._f6a4_.Name = "_f6a4_";
			this._f6a4_.Size = new System.Drawing.Size(156, 23);
			this._f6a4_.TabIndex = 5;
			this._f6a4_.Text = "~ButtonFindTarget";
			this._f6a4_.UseVisualStyleBackColor = true;
			this._f6a4_.Click += new System.EventHandler(this._f5ca_);
			// 
			// _f67a_
			// 
			this._f67a_.Location = new System.Drawing.Point(6, 98);
			this._f67a_.Name = "_f67a_";
			this._f67a_.Size = new System.Drawing.Size(551, 214);
			this._f67a_.TabIndex = 0;
			// 
			// _f5fa_
			// 
			this._f5fa_.BackColor = System.Drawing.SystemColors.Control;
			this._f5fa_.Controls.Add(this._f6cd_);
			this._f5fa_.Controls.Add(this._f6ce_);
			this._f5fa_.Controls.Add(this._f5f8_);
			this._f5fa_.Location = new System.Drawing.Point(4, 22);
			this._f5fa_.Name = "_f5fa_";
			this._f5fa_.Padding = new System.Windows.Forms.Padding(3);
			this._f5fa_.Size = new System.Drawing.Size(563, 315);
			this._f5fa_.TabIndex = 0;
			this._f5fa_.Text = "~TabComponentParameters";
			// 
			// _f6cd_
			// 
			this._f6cd_.AutoSize = true;
			this._f6cd_.Location = new System.Drawing.Point(186, 6);
			this._f6cd_.Name = "_f6cd_";
			this._f6cd_.Size = new System.Drawing.Size(117, 17);
			this._f6cd_.TabIndex = 10;
			this._f6cd_.Text = "~OptionDisplayUnit";
			this._f6cd_.UseVisualStyleBackColor = true;
			// 
			// _f6ce_
			// 
			this._f6ce_.AutoSize = true;
			this._f6ce_.Location = new System.Drawing.Point(6, 6);
			this._f6ce_.Name = "_f6ce_";
			this._f6ce_.Size = new System.Drawing.Size(174, 17);
			this._f6ce_.TabIndex = 9;
			this._f6ce_.Text = "~OptionDisplayParameterName";
			this._f6ce_.UseVisualStyleBackColor = true;
			// 
			// _f699_
			// 
			this._f699_.Controls.Add(this._f6a2_);
			this._f699_.Location = new System.Drawing.Point(4, 22);
			this._f699_.Margin = new System.Windows.Forms.Padding(0);
			this._f699_.Name = "_f699_";
			this._f699_.Size = new System.Drawing.Size(563, 315);
			this._f699_.TabIndex = 12;
			this._f699_.Text = "~TabConnectionLabels";
			this._f699_.UseVisualStyleBackColor = true;
			// 
			// _f6a2_
			// 
			this._f6a2_.AutoScroll = true;
			this._f6a2_.Controls.Add(this._f6a0_);
			this._f6a2_.Controls.Add(this._f69e_);
			this._f6a2_.Controls.Add(this._f6a1_);
			this._f6a2_.Controls.Add(this._f69f_);
			this._f6a2_.Controls.Add(this._f69c_);
			this._f6a2_.Controls.Add(this._f69d_);
			this._f6a2_.Dock = System.Windows.Forms.DockStyle.Fill;
			this._f6a2_.Location = new System.Drawing.Point(0, 0);
			this._f6a2_.Name = "_f6a2_";
			this._f6a2_.Padding = new System.Windows.Forms.Padding(3);
			this._f6a2_.Size = new System.Drawing.Size(563, 315);
			this._f6a2_.TabIndex = 6;
			// 
			// _f6a0_
			// 
			this._f6a0_.Location = new System.Drawing.Point(3, 192);
			this._f6a0_.Margin = new System.Windows.Forms.Padding(0);
			this._f6a0_.Name = "_f6a0_";
			this._f6a0_.Size = new System.Drawing.Size(272, 92);
			this._f6a0_.TabIndex = 4;
			// 
			// _f69e_
			// 
			this._f69e_.Location = new System.Drawing.Point(288, 192);
			this._f69e_.Margin = new System.Windows.Forms.Padding(0);
			this._f69e_.Name = "_f69e_";
			this._f69e_.Size = new System.Drawing.Size(272, 92);
			this._f69e_.TabIndex = 5;
			// 
			// _f6a1_
			// 
			this._f6a1_.Location = new System.Drawing.Point(3, 100);
			this._f6a1_.Margin = new System.Windows.Forms.Padding(0);
			this._f6a1_.Name = "_f6a1_";
			this._f6a1_.Size = new System.Drawing.Size(272, 92);
			this._f6a1_.TabIndex = 2;
			// 
			// _f69f_
			// 
			this._f69f_.Location = new System.Drawing.Point(288, 100);
			this._f69f_.Margin = new System.Windows.Forms.Padding(0);
			this._f69f_.Name = "_f69f_";
			this._f69f_.Size = new System.Drawing.Size(272, 92);
			this._f69f_.TabIndex = 3;
			// 
			// _f69c_
			// 
			this._f69c_.Location = new System.Drawing.Point(3, 8);
			this._f69c_.Margin = new System.Windows.Forms.Padding(0);
			this._f69c_.Name = "_f69c_";
			this._f69c_.Size = new System.Drawing.Size(272, 92);
			this._f69c_.TabIndex = 0;
			// 
			// _f69d_
			// 
			this._f69d_.Location = new System.Drawing.Point(288, 8);
			this._f69d_.Margin = new System.Windows.Forms.Padding(0);
			this._f69d_.Name = "_f69d_";
			this._f69d_.Size = new System.Drawing.Size(272, 92);
			this._f69d_.TabIndex = 1;
			// 
			// _f603_
			// 
			this._f603_.Controls.Add(this._f6c8_);
			this._f603_.Controls.Add(this._f6b1_);
			this._f603_.Controls.Add(this._f6b0_);
			this._f603_.Controls.Add(this._f6a5_);
			this._f603_.Controls.Add(this._f672_);
			this._f603_.Controls.Add(this._f673_);
			this._f603_.Controls.Add(this._f66e_);
			this._f603_.Controls.Add(this._f66f_);
			this._f603_.Controls.Add(this._f670_);
			this._f603_.Controls.Add(this._f671_);
			this._f603_.Controls.Add(this._f66c_);
			this._f603_.Controls.Add(this._f66d_);
			this._f603_.Controls.Add(this._f610_);
			this._f603_.Controls.Add(this._f3ce_);
			this._f603_.Controls.Add(this._f60f_);
			this._f603_.Controls.Add(this._f60c_);
			this._f603_.Controls.Add(this._f3cb_);
			this._f603_.Location = new System.Drawing.Point(4, 22);
			this._f603_.Name = "_f603_";
			this._f603_.Padding = new System.Windows.Forms.Padding(3);
			this._f603_.Size = new System.Drawing.Size(563, 315);
			this._f603_.TabIndex = 3;
			this._f603_.Text = "~TabEditText";
			this._f603_.UseVisualStyleBackColor = true;
			this._f603_.Leave += new System.EventHandler(this._f5a1_);
			this._f603_.Enter += new System.EventHandler(this._f5a0_);
			// 
			// _f6c8_
			// 
			this._f6c8_.Controls.Add(this._f6c9_);
			this._f6c8_.Controls.Add(this._f6ca_);
			this._f6c8_.Location = new System.Drawing.Point(6, 238);
			this._f6c8_.Name = "_f6c8_";
			this._f6c8_.Size = new System.Drawing.Size(340, 42);
			this._f6c8_.TabIndex = 16;
			this._f6c8_.TabStop = false;
			this._f6c8_.Text = "~LabelCustomTranslations";
			// 
			// _f6c9_
			// 
			this._f6c9_.AutoSize = true;
			this._f6c9_.Location = new System.Drawing.Point(6, 17);
			this._f6c9_.Name = "_f6c9_";
			this._f6c9_.Size = new System.Drawing.Size(145, 17);
			this._f6c9_.TabIndex = 5;
			this._f6c9_.Text = "~OptionInheritFromCircuit";
			this._f6c9_.UseVisualStyleBackColor = true;
			this._f6c9_.CheckedChanged += new System.EventHandler(this._f5ed_);
			// 
			// _f6ca_
			// 
			this._f6ca_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._f6ca_.FormattingEnabled = true;
			this._f6ca_.Location = new System.Drawing.Point(157, 13);
			this._f6ca_.Name = "_f6ca_";
			this._f6ca_.Size = new System.Drawing.Size(177, 21);
			this._f6ca_.TabIndex = 4;
			this._f6ca_.SelectedIndexChanged += new System.EventHandler(this._f5ef_);
			// 
			// _f6b1_
			// 
			this._f6b1_.Location = new System.Drawing.Point(352, 286);
			this._f6b1_.Name = "_f6b1_";
			this._f6b1_.Size = new System.Drawing.Size(137, 23);
			this._f6b1_.TabIndex = 15;
			this._f6b1_.Text = "~ButtonShowTranslationTable";
			this._f6b1_.UseVisualStyleBackColor = true;
			this._f6b1_.Click += new System.EventHandler(this._f5e4_);
			// 
			// _f6b0_
			// 
			this._f6b0_.Location = new System.Drawing.Point(6, 35);
			this._f6b0_.Name = "_f6b0_";
			this._f6b0_.Size = new System.Drawing.Size(168, 23);
			this._f6b0_.TabIndex = 14;
			this._f6b0_.Text = "~ButtonPredefinedVariable";
			this._f6b0_.UseVisualStyleBackColor = true;
			this._f6b0_.Click += new System.EventHandler(this._f5e3_);
			// 
			// _f6a5_
			// 
			this._f6a5_.Location = new System.Drawing.Point(180, 35);
			this._f6a5_.Name = "_f6a5_";
			this._f6a5_.Size = new System.Drawing.Size(166, 23);
			this._f6a5_.TabIndex = 13;
			this._f6a5_.Text = "~ButtonFindTarget";
			this._f6a5_.UseVisualStyleBackColor = true;
			this._f6a5_.Click += new System.EventHandler(this._f5cb_);
			// 
			// _f672_
			// 
			this._f672_.Location = new System.Drawing.Point(180, 286);
			this._f672_.Name = "_f672_";
			this._f672_.Size = new System.Drawing.Size(23, 23);
			this._f672_.TabIndex = 10;
			this._f672_.Text = "×";
			this._f672_.UseVisualStyleBackColor = true;
			this._f672_.Click += new System.EventHandler(this._f5b7_);
			// 
			// _f673_
			// 
			this._f673_.Location = new System.Drawing.Point(151, 286);
			this._f673_.Name = "_f673_";
			this._f673_.Size = new System.Drawing.Size(23, 23);
			this._f673_.TabIndex = 9;
			this._f673_.Text = "•";
			this._f673_.UseVisualStyleBackColor = true;
			this._f673_.Click += new System.EventHandler(this._f5b6_);
			// 
			// _f66e_
			// 
			this._f66e_.Location = new System.Drawing.Point(122, 286);
			this._f66e_.Name = "_f66e_";
			this._f66e_.Size = new System.Drawing.Size(23, 23);
			this._f66e_.TabIndex = 8;
			this._f66e_.Text = "¾";
			this._f66e_.UseVisualStyleBackColor = true;
			this._f66e_.Click += new System.EventHandler(this._f5b5_);
			// 
			// _f66f_
			// 
			this._f66f_.Location = new System.Drawing.Point(93, 286);
			this._f66f_.Name = "_f66f_";
			this._f66f_.Size = new System.Drawing.Size(23, 23);
			this._f66f_.TabIndex = 7;
			this._f66f_.Text = "½";
			this._f66f_.UseVisualStyleBackColor = true;
			this._f66f_.Click += new System.EventHandler(this._f5b4_);
			// 
			// _f670_
			// 
			this._f670_.Location = new System.Drawing.Point(64, 286);
			this._f670_.Name = "_f670_";
			this._f670_.Size = new System.Drawing.Size(23, 23);
			this._f670_.TabIndex = 6;
			this._f670_.Text = "¼";
			this._f670_.UseVisualStyleBackColor = true;
			this._f670_.Click += new System.EventHandler(this._f5b3_);
			// 
			// _f671_
			// 
			this._f671_.Location = new System.Drawing.Point(35, 286);
			this._f671_.Name = "_f671_";
			this._f671_.Size = new System.Drawing.Size(23, 23);
			this._f671_.TabIndex = 5;
			this._f671_.Text = "±";
			this._f671_.UseVisualStyleBackColor = true;
			this._f671_.Click += new System.EventHandler(this._f5b2_);
			// 
			// _f66c_
			// 
			this._f66c_.Location = new System.Drawing.Point(6, 286);
			this._f66c_.Name = "_f66c_";
			this._f66c_.Size = new System.Drawing.Size(23, 23);
			this._f66c_.TabIndex = 4;
			this._f66c_.Text = "Ø";
			this._f66c_.UseVisualStyleBackColor = true;
			this._f66c_.Click += new System.EventHandler(this._f5b1_);
			// 
			// _f66d_
			// 
			this._f66d_.Location = new System.Drawing.Point(209, 286);
			this._f66d_.Name = "_f66d_";
			this._f66d_.Size = new System.Drawing.Size(137, 23);
			this._f66d_.TabIndex = 11;
			this._f66d_.Text = "~ButtonLaunchCharacterMap";
			this._f66d_.UseVisualStyleBackColor = true;
			this._f66d_.Click += new System.EventHandler(this._f5b0_);
			// 
			// _f610_
			// 
			this._f610_.AutoSize = true;
			this._f610_.Location = new System.Drawing.Point(6, 10);
			this._f610_.Name = "_f610_";
			this._f610_.Size = new System.Drawing.Size(100, 17);
			this._f610_.TabIndex = 3;
			this._f610_.Text = "~IsAttributeLink";
			this._f610_.UseVisualStyleBackColor = true;
			this._f610_.CheckedChanged += new System.EventHandler(this._f588_);
			// 
			// _f3ce_
			// 
			this._f3ce_.Controls.Add(this._f6a7_);
			this._f3ce_.Controls.Add(this._f3c4_);
			this._f3ce_.Controls.Add(this._f60e_);
			this._f3ce_.Controls.Add(this._f3c1_);
			this._f3ce_.Location = new System.Drawing.Point(352, 133);
			this._f3ce_.Name = "_f3ce_";
			this._f3ce_.Size = new System.Drawing.Size(205, 99);
			this._f3ce_.TabIndex = 0;
			this._f3ce_.TabStop = false;
			this._f3ce_.Text = "~TextAttributes";
			// 
			// _f6a7_
			// 
			this._f6a7_.AutoSize = true;
			this._f6a7_.Location = new System.Drawing.Point(12, 72);
			this._f6a7_.Name = "_f6a7_";
			this._f6a7_.Size = new System.Drawing.Size(138, 17);
			this._f6a7_.TabIndex = 3;
			this._f6a7_.Text = "~OptionFixedTextWidth";
			this._f6a7_.UseVisualStyleBackColor = true;
			// 
			// _f3c4_
			// 
			this._f3c4_.AutoSize = true;
			this._f3c4_.Location = new System.Drawing.Point(12, 49);
			this._f3c4_.Name = "_f3c4_";
			this._f3c4_.Size = new System.Drawing.Size(114, 17);
			this._f3c4_.TabIndex = 2;
			this._f3c4_.Text = "~OptionFrameText";
			this._f3c4_.UseVisualStyleBackColor = true;
			this._f3c4_.CheckedChanged += new System.EventHandler(this._f587_);
			// 
			// _f60e_
			// 
			this._f60e_.Location = new System.Drawing.Point(111, 19);
			this._f60e_.Name = "_f60e_";
			this._f60e_.Size = new System.Drawing.Size(88, 23);
			this._f60e_.TabIndex = 1;
			this._f60e_.Text = "~ButtonColor";
			this._f60e_.UseVisualStyleBackColor = true;
			this._f60e_.Click += new System.EventHandler(this._f583_);
			// 
			// _f3c1_
			// 
			this._f3c1_.Location = new System.Drawing.Point(6, 19);
			this._f3c1_.Name = "_f3c1_";
			this._f3c1_.Size = new System.Drawing.Size(99, 23);
			this._f3c1_.TabIndex = 0;
			this._f3c1_.Text = "~ButtonFont";
			this._f3c1_.UseVisualStyleBackColor = true;
			this._f3c1_.Click += new System.EventHandler(this._f3a1_);
			// 
			// _f60f_
			// 
			this._f60f_.Location = new System.Drawing.Point(180, 6);
			this._f60f_.Name = "_f60f_";
			this._f60f_.Size = new System.Drawing.Size(166, 23);
			this._f60f_.TabIndex = 12;
			this._f60f_.Text = "~ButtonBrowse";
			this._f60f_.UseVisualStyleBackColor = true;
			this._f60f_.Click += new System.EventHandler(this._f584_);
			// 
			// _f60c_
			// 
			this._f60c_.ContextMenuStrip = this._f4e7_;
			this._f60c_.Location = new System.Drawing.Point(6, 64);
			this._f60c_.Name = "_f60c_";
			this._f60c_.Size = new System.Drawing.Size(340, 168);
			this._f60c_.TabIndex = 0;
			this._f60c_.Text = "";
			this._f60c_.WordWrap = false;
			this._f60c_.TextChanged += new System.EventHandler(this._f586_);
			// 
			// _f4e7_
			// 
			this._f4e7_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemUndo,
            this.MenuItemRedo,
            this.toolStripSeparator2,
            this.MenuItemCut,
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.MenuItemDelete,
            this.toolStripSeparator1,
            this.MenuItemSelectAll});
			this._f4e7_.Name = "_f4e7_";
			this._f4e7_.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this._f4e7_.Size = new System.Drawing.Size(171, 170);
			this._f4e7_.Opening += new System.ComponentModel.CancelEventHandler(this._f4c8_);
			// 
			// MenuItemUndo
			// 
			this.MenuItemUndo.Name = "MenuItemUndo";
			this.MenuItemUndo.Size = new System.Drawing.Size(170, 22);
			this.MenuItemUndo.Text = "~MenuItemUndo";
			this.MenuItemUndo.Click += new System.EventHandler(this._f5ae_);
			// 
			// MenuItemRedo
			// 
			this.MenuItemRedo.Name = "MenuItemRedo";
			this.MenuItemRedo.Size = new System.Drawing.Size(170, 22);
			this.MenuItemRedo.Text = "~MenuItemRedo";
			this.MenuItemRedo.Click += new System.EventHandler(this._f5af_);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(167, 6);
			// 
			// MenuItemCut
			// 
			this.MenuItemCut.Name = "MenuItemCut";
			this.MenuItemCut.Size = new System.Drawing.Size(170, 22);
			this.MenuItemCut.Text = "~MenuItemCut";
			this.MenuItemCut.Click += new System.EventHandler(this._f5ac_);
			// 
			// MenuItemCopy
			// 
			this.MenuItemCopy.Name = "MenuItemCopy";
			this.MenuItemCopy.Size = new System.Drawing.Size(170, 22);
			this.MenuItemCopy.Text = "~MenuItemCopy";
			this.MenuItemCopy.Click += new System.EventHandler(this._f4c2_);
			// 
			// MenuItemPaste
			// 
			this.MenuItemPaste.Name = "MenuItemPaste";
			this.MenuItemPaste.Size = new System.Drawing.Size(170, 22);
			this.MenuItemPaste.Text = "~MenuItemPaste";
			this.MenuItemPaste.Click += new System.EventHandler(this._f4c4_);
			// 
			// MenuItemDelete
			// 
			this.MenuItemDelete.Name = "MenuItemDelete";
			this.MenuItemDelete.Size = new System.Drawing.Size(170, 22);
			this.MenuItemDelete.Text = "~MenuItemDelete";
			this.MenuItemDelete.Click += new System.EventHandler(this._f4c3_);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(167, 6);
			// 
			// MenuItemSelectAll
			// 
			this.MenuItemSelectAll.Name = "MenuItemSelectAll";
			this.MenuItemSelectAll.Size = new System.Drawing.Size(170, 22);
			this.MenuItemSelectAll.Text = "~MenuItemSelectAll";
			this.MenuItemSelectAll.Click += new System.EventHandler(this._f5ad_);
			// 
			// _f3cb_
			// 
			this._f3cb_.Controls.Add(this._f604_);
			this._f3cb_.Controls.Add(this._f608_);
			this._f3cb_.Location = new System.Drawing.Point(352, 6);
			this._f3cb_.Name = "_f3cb_";
			this._f3cb_.Size = new System.Drawing.Size(205, 121);
			this._f3cb_.TabIndex = 1;
			this._f3cb_.TabStop = false;
			this._f3cb_.Text = "~TextAlignment";
			// 
			// _f604_
			// 
			this._f604_.Controls.Add(this._f605_);
			this._f604_.Controls.Add(this._f606_);
			this._f604_.Controls.Add(this._f607_);
			this._f604_.Location = new System.Drawing.Point(105, 18);
			this._f604_.Name = "_f604_";
			this._f604_.Size = new System.Drawing.Size(92, 95);
			this._f604_.TabIndex = 1;
			this._f604_.TabStop = false;
			this._f604_.Text = "~VerticalAlignment";
			// 
			// _f605_
			// 
			this._f605_.AutoSize = true;
			this._f605_.Location = new System.Drawing.Point(6, 19);
			this._f605_.Name = "_f605_";
			this._f605_.Size = new System.Drawing.Size(97, 17);
			this._f605_.TabIndex = 0;
			this._f605_.TabStop = true;
			this._f605_.Text = "~TopAlignment";
			this._f605_.UseVisualStyleBackColor = true;
			this._f605_.CheckedChanged += new System.EventHandler(this._f585_);
			// 
			// _f606_
			// 
			this._f606_.AutoSize = true;
			this._f606_.Location = new System.Drawing.Point(6, 71);
			this._f606_.Name = "_f606_";
			this._f606_.Size = new System.Drawing.Size(111, 17);
			this._f606_.TabIndex = 2;
			this._f606_.TabStop = true;
			this._f606_.Text = "~BottomAlignment";
			this._f606_.UseVisualStyleBackColor = true;
			this._f606_.CheckedChanged += new System.EventHandler(this._f585_);
			// 
			// _f607_
			// 
			this._f607_.AutoSize = true;
			this._f607_.Location = new System.Drawing.Point(6, 45);
			this._f607_.Name = "_f607_";
			this._f607_.Size = new System.Drawing.Size(144, 17);
			this._f607_.TabIndex = 1;
			this._f607_.TabStop = true;
			this._f607_.Text = "~CenterAlignmentVertical";
			this._f607_.UseVisualStyleBackColor = true;
			this._f607_.CheckedChanged += new System.EventHandler(this._f585_);
			// 
			// _f608_
			// 
			this._f608_.Controls.Add(this._f609_);
			this._f608_.Controls.Add(this._f60a_);
			this._f608_.Controls.Add(this._f60b_);
			this._f608_.Location = new System.Drawing.Point(6, 18);
			this._f608_.Name = "_f608_";
			this._f608_.Size = new System.Drawing.Size(92, 95);
			this._f608_.TabIndex = 0;
			this._f608_.TabStop = false;
			this._f608_.Text = "~HorizontalAlignment";
			// 
			// _f609_
			// 
			this._f609_.AutoSize = true;
			this._f609_.Location = new System.Drawing.Point(6, 45);
			this._f609_.Name = "_f609_";
			this._f609_.Size = new System.Drawing.Size(156, 17);
			this._f609_.TabIndex = 1;
			this._f609_.TabStop = true;
			this._f609_.Text = "~CenterAlignmentHorizontal";
			this._f609_.UseVisualStyleBackColor = true;
			this._f609_.CheckedChanged += new System.EventHandler(this._f585_);
			// 
			// _f60a_
			// 
			this._f60a_.AutoSize = true;
			this._f60a_.Location = new System.Drawing.Point(6, 71);
			this._f60a_.Name = "_f60a_";
			this._f60a_.Size = new System.Drawing.Size(103, 17);
			this._f60a_.TabIndex = 2;
			this._f60a_.TabStop = true;
			this._f60a_.Text = "~RightAlignment";
			this._f60a_.UseVisualStyleBackColor = true;
			this._f60a_.CheckedChanged += new System.EventHandler(this._f585_);
			// 
			// _f60b_
			// 
			this._f60b_.AutoSize = true;
			this._f60b_.Location = new System.Drawing.Point(6, 19);
			this._f60b_.Name = "_f60b_";
			this._f60b_.Size = new System.Drawing.Size(96, 17);
			this._f60b_.TabIndex = 0;
			this._f60b_.TabStop = true;
			this._f60b_.Text = "~LeftAlignment";
			this._f60b_.UseVisualStyleBackColor = true;
			this._f60b_.CheckedChanged += new System.EventHandler(this._f585_);
			// 
			// _f5fb_
			// 
			this._f5fb_.BackColor = System.Drawing.SystemColors.Control;
			this._f5fb_.Controls.Add(this._f677_);
			this._f5fb_.Controls.Add(this._f5fc_);
			this._f5fb_.Location = new System.Drawing.Point(4, 22);
			this._f5fb_.Name = "_f5fb_";
			this._f5fb_.Size = new System.Drawing.Size(563, 315);
			this._f5fb_.TabIndex = 1;
			this._f5fb_.Text = "~TabCatalogueProperties";
			// 
			// _f677_
			// 
			this._f677_.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this._f677_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonQUATEREXCut,
            this.toolStripButtonQUATEREXCopy,
            this.toolStripButtonQUATEREXPaste,
            this.toolStripSeparator3,
            this.toolStripButtonQUATEREXDelete});
			this._f677_.Location = new System.Drawing.Point(0, 0);
			this._f677_.Name = "_f677_";
			this._f677_.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this._f677_.Size = new System.Drawing.Size(563, 25);
			this._f677_.TabIndex = 10;
			this._f677_.Text = "toolStrip1";
			// 
			// _f5fc_
			// 
			this._f5fc_.AllowUserToAddRows = false;
			this._f5fc_.AllowUserToResizeRows = false;
			this._f5fc_.BackgroundColor = System.Drawing.SystemColors.Control;
			this._f5fc_.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._f5fc_.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this._f5fc_.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._f674_,
            this._f675_,
            this._f676_});
			this._f5fc_.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this._f5fc_.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._f5fc_.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this._f5fc_.Location = new System.Drawing.Point(0, 28);
			this._f5fc_.Name = "_f5fc_";
			this._f5fc_.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._f5fc_.Size = new System.Drawing.Size(563, 287);
			this._f5fc_.TabIndex = 9;
			this._f5fc_.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._f5c6_);
			this._f5fc_.SelectionChanged += new System.EventHandler(this._f5c5_);
			// 
			// _f674_
			// 
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ControlLight;
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this._f674_.DefaultCellStyle = dataGridViewCellStyle3;
			this._f674_.HeaderText = "~ColumnHeaderAttribute";
			this._f674_.Name = "_f674_";
			this._f674_.ReadOnly = true;
			this._f674_.Width = 148;
			// 
			// _f675_
			// 
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ControlLight;
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this._f675_.DefaultCellStyle = dataGridViewCellStyle4;
			this._f675_.HeaderText = "~ColumnHeaderValue";
			this._f675_.Name = "_f675_";
			this._f675_.ReadOnly = true;
			this._f675_.Width = 136;
			// 
			// _f676_
			// 
			this._f676_.HeaderText = "~DoDisplay";
			this._f676_.Name = "_f676_";
			this._f676_.Width = 68;
			// 
			// _f5fd_
			// 
			this._f5fd_.BackColor = System.Drawing.SystemColors.Control;
			this._f5fd_.Controls.Add(this._f678_);
			this._f5fd_.Controls.Add(this._f5fe_);
			this._f5fd_.Location = new System.Drawing.Point(4, 22);
			this._f5fd_.Name = "_f5fd_";
			this._f5fd_.Size = new System.Drawing.Size(563, 315);
			this._f5fd_.TabIndex = 2;
			this._f5fd_.Text = "~TabUserDefinedProperties";
			// 
			// _f678_
			// 
			this._f678_.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this._f678_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonUserCut,
            this.toolStripButtonUserCopy,
            this.toolStripButtonUserPaste,
            this.toolStripSeparator4,
            this.toolStripButtonUserDelete,
            this._f6c3_,
            this.toolStripDropDownButtonTextBuffer,
            this._f6c7_,
            this.toolStripButtonShowTranslationTable});
			this._f678_.Location = new System.Drawing.Point(0, 0);
			this._f678_.Name = "_f678_";
			this._f678_.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this._f678_.Size = new System.Drawing.Size(563, 25);
			this._f678_.TabIndex = 11;
			this._f678_.Text = "toolStrip2";
			// 
			// _f5fe_
			// 
			this._f5fe_.AllowUserToResizeRows = false;
			this._f5fe_.BackgroundColor = System.Drawing.SystemColors.Control;
			this._f5fe_.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._f5fe_.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this._f5fe_.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._f6bf_,
            this._f6c0_,
            this._f6c1_,
            this._f6c2_});
			this._f5fe_.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this._f5fe_.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._f5fe_.Location = new System.Drawing.Point(0, 28);
			this._f5fe_.Name = "_f5fe_";
			this._f5fe_.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._f5fe_.Size = new System.Drawing.Size(563, 287);
			this._f5fe_.TabIndex = 10;
			this._f5fe_.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._f5c0_);
			this._f5fe_.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this._f5de_);
			this._f5fe_.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._f5e2_);
			this._f5fe_.SelectionChanged += new System.EventHandler(this._f5bf_);
			this._f5fe_.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._f58e_);
			// 
			// _f6bf_
			// 
			this._f6bf_.HeaderText = "~ColumnHeaderAttribute";
			this._f6bf_.Name = "_f6bf_";
			this._f6bf_.Width = 148;
			// 
			// _f6c0_
			// 
			this._f6c0_.HeaderText = "~ColumnHeaderValue";
			this._f6c0_.Name = "_f6c0_";
			this._f6c0_.Width = 136;
			// 
			// _f6c1_
			// 
			this._f6c1_.HeaderText = "~DoDisplay";
			this._f6c1_.Name = "_f6c1_";
			this._f6c1_.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this._f6c1_.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this._f6c1_.Width = 87;
			// 
			// _f6c2_
			// 
			this._f6c2_.HeaderText = "~ColumnHeaderComment";
			this._f6c2_.Name = "_f6c2_";
			this._f6c2_.Width = 153;
			// 
			// _f611_
			// 
			this._f611_.Controls.Add(this._f6ae_);
			this._f611_.Controls.Add(this._f68c_);
			this._f611_.Controls.Add(this._f686_);
			this._f611_.Controls.Add(this._f3b4_);
			this._f611_.Controls.Add(this._f3bb_);
			this._f611_.Controls.Add(this._f67c_);
			this._f611_.Controls.Add(this._f3b2_);
			this._f611_.Controls.Add(this._f3b3_);
			this._f611_.Controls.Add(this._f68b_);
			this._f611_.Controls.Add(this._f3b8_);
			this._f611_.Controls.Add(this._f3b7_);
			this._f611_.Controls.Add(this._f3ae_);
			this._f611_.Controls.Add(this._f3a5_);
			this._f611_.Controls.Add(this._f3bf_);
			this._f611_.Controls.Add(this._f6ad_);
			this._f611_.Controls.Add(this._f3b1_);
			this._f611_.Controls.Add(this._f3ab_);
			this._f611_.Controls.Add(this._f3a8_);
			this._f611_.Controls.Add(this._f3b0_);
			this._f611_.Controls.Add(this._f3a7_);
			this._f611_.Location = new System.Drawing.Point(4, 22);
			this._f611_.Name = "_f611_";
			this._f611_.Padding = new System.Windows.Forms.Padding(3);
			this._f611_.Size = new System.Drawing.Size(563, 315);
			this._f611_.TabIndex = 4;
			this._f611_.Text = "~TabDrawingProperties";
			this._f611_.UseVisualStyleBackColor = true;
			// 
			// _f6ae_
			// 
			this._f6ae_.AutoSize = true;
			this._f6ae_.Location = new System.Drawing.Point(234, 135);
			this._f6ae_.Name = "_f6ae_";
			this._f6ae_.Size = new System.Drawing.Size(64, 13);
			this._f6ae_.TabIndex = 19;
			this._f6ae_.Text = "~LabelColor";
			this._f6ae_.Visible = false;
			// 
			// _f68c_
			// 
			this._f68c_.Controls.Add(this._f3b9_);
			this._f68c_.Controls.Add(this._f68d_);
			this._f68c_.Location = new System.Drawing.Point(234, 80);
			this._f68c_.Name = "_f68c_";
			this._f68c_.Size = new System.Drawing.Size(241, 42);
			this._f68c_.TabIndex = 4;
			this._f68c_.TabStop = false;
			this._f68c_.Text = "~LabelRotation";
			// 
			// _f3b9_
			// 
			this._f3b9_.Location = new System.Drawing.Point(28, 15);
			this._f3b9_.Name = "_f3b9_";
			this._f3b9_.Size = new System.Drawing.Size(77, 20);
			this._f3b9_.TabIndex = 0;
			this._f3b9_.TextChanged += new System.EventHandler(this._f3a0_);
			// 
			// _f68d_
			// 
			this._f68d_.AutoSize = true;
			this._f68d_.Location = new System.Drawing.Point(111, 18);
			this._f68d_.Name = "_f68d_";
			this._f68d_.Size = new System.Drawing.Size(90, 13);
			this._f68d_.TabIndex = 1;
			this._f68d_.Text = "~AngularDegrees";
			// 
			// _f686_
			// 
			this._f686_.Controls.Add(this._f692_);
			this._f686_.Controls.Add(this._f693_);
			this._f686_.Controls.Add(this._f687_);
			this._f686_.Controls.Add(this._f688_);
			this._f686_.Controls.Add(this._f689_);
			this._f686_.Controls.Add(this._f68a_);
			this._f686_.Location = new System.Drawing.Point(6, 6);
			this._f686_.Name = "_f686_";
			this._f686_.Size = new System.Drawing.Size(222, 68);
			this._f686_.TabIndex = 0;
			this._f686_.TabStop = false;
			this._f686_.Text = "~LabelPosition";
			// 
			// _f692_
			// 
			this._f692_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._f692_.FormattingEnabled = true;
			this._f692_.Location = new System.Drawing.Point(172, 41);
			this._f692_.Name = "_f692_";
			this._f692_.Size = new System.Drawing.Size(44, 21);
			this._f692_.TabIndex = 5;
			// 
			// _f693_
			// 
			this._f693_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._f693_.FormattingEnabled = true;
			this._f693_.Location = new System.Drawing.Point(172, 15);
			this._f693_.Name = "_f693_";
			this._f693_.Size = new System.Drawing.Size(44, 21);
			this._f693_.TabIndex = 2;
			// 
			// _f687_
			// 
			this._f687_.AutoSize = true;
			this._f687_.Location = new System.Drawing.Point(6, 44);
			this._f687_.Name = "_f687_";
			this._f687_.Size = new System.Drawing.Size(59, 13);
			this._f687_.TabIndex = 3;
			this._f687_.Text = "~LabelTop";
			// 
			// _f688_
			// 
			this._f688_.AutoSize = true;
			this._f688_.Location = new System.Drawing.Point(6, 18);
			this._f688_.Name = "_f688_";
			this._f688_.Size = new System.Drawing.Size(58, 13);
			this._f688_.TabIndex = 0;
			this._f688_.Text = "~LabelLeft";
			// 
			// _f689_
			// 
			this._f689_.Location = new System.Drawing.Point(99, 15);
			this._f689_.Name = "_f689_";
			this._f689_.Size = new System.Drawing.Size(67, 20);
			this._f689_.TabIndex = 1;
			this._f689_.TextChanged += new System.EventHandler(this._f3a0_);
			// 
			// _f68a_
			// 
			this._f68a_.Location = new System.Drawing.Point(99, 41);
			this._f68a_.Name = "_f68a_";
			this._f68a_.Size = new System.Drawing.Size(67, 20);
			this._f68a_.TabIndex = 4;
			this._f68a_.TextChanged += new System.EventHandler(this._f3a0_);
			// 
			// _f3b4_
			// 
			this._f3b4_.Controls.Add(this._f3b5_);
			this._f3b4_.Controls.Add(this._f3b6_);
			this._f3b4_.Location = new System.Drawing.Point(6, 254);
			this._f3b4_.Name = "_f3b4_";
			this._f3b4_.Size = new System.Drawing.Size(427, 38);
			this._f3b4_.TabIndex = 17;
			this._f3b4_.TabStop = false;
			// 
			// _f3b5_
			// 
			this._f3b5_.AutoSize = true;
			this._f3b5_.Location = new System.Drawing.Point(218, 14);
			this._f3b5_.Name = "_f3b5_";
			this._f3b5_.Size = new System.Drawing.Size(187, 17);
			this._f3b5_.TabIndex = 1;
			this._f3b5_.TabStop = true;
			this._f3b5_.Text = "~OptionImageLocationForeground";
			this._f3b5_.UseVisualStyleBackColor = true;
			// 
			// _f3b6_
			// 
			this._f3b6_.AutoSize = true;
			this._f3b6_.Location = new System.Drawing.Point(9, 14);
			this._f3b6_.Name = "_f3b6_";
			this._f3b6_.Size = new System.Drawing.Size(191, 17);
			this._f3b6_.TabIndex = 0;
			this._f3b6_.TabStop = true;
			this._f3b6_.Text = "~OptionImageLocationBackground";
			this._f3b6_.UseVisualStyleBackColor = true;
			// 
			// _f3bb_
			// 
			this._f3bb_.Controls.Add(this._f68e_);
			this._f3bb_.Controls.Add(this._f68f_);
			this._f3bb_.Controls.Add(this._f3bd_);
			this._f3bb_.Controls.Add(this._f3be_);
			this._f3bb_.Location = new System.Drawing.Point(234, 6);
			this._f3bb_.Name = "_f3bb_";
			this._f3bb_.Size = new System.Drawing.Size(111, 68);
			this._f3bb_.TabIndex = 1;
			this._f3bb_.TabStop = false;
			this._f3bb_.Text = "~LabelScale";
			// 
			// _f68e_
			// 
			this._f68e_.AutoSize = true;
			this._f68e_.Location = new System.Drawing.Point(6, 44);
			this._f68e_.Name = "_f68e_";
			this._f68e_.Size = new System.Drawing.Size(12, 13);
			this._f68e_.TabIndex = 2;
			this._f68e_.Text = "y";
			// 
			// _f68f_
			// 
			this._f68f_.AutoSize = true;
			this._f68f_.Location = new System.Drawing.Point(6, 18);
			this._f68f_.Name = "_f68f_";
			this._f68f_.Size = new System.Drawing.Size(12, 13);
			this._f68f_.TabIndex = 0;
			this._f68f_.Text = "x";
			// 
			// _f3bd_
			// 
			this._f3bd_.Location = new System.Drawing.Point(28, 15);
			this._f3bd_.Name = "_f3bd_";
			this._f3bd_.Size = new System.Drawing.Size(77, 20);
			this._f3bd_.TabIndex = 1;
			this._f3bd_.TextChanged += new System.EventHandler(this._f3a0_);
			// 
			// _f3be_
			// 
			this._f3be_.Location = new System.Drawing.Point(28, 41);
			this._f3be_.Name = "_f3be_";
			this._f3be_.Size = new System.Drawing.Size(77, 20);
			this._f3be_.TabIndex = 3;
			this._f3be_.TextChanged += new System.EventHandler(this._f3a0_);
			// 
			// _f67c_
			// 
			this._f67c_.Controls.Add(this._f694_);
			this._f67c_.Controls.Add(this._f695_);
			this._f67c_.Controls.Add(this._f67d_);
			this._f67c_.Controls.Add(this._f67e_);
			this._f67c_.Controls.Add(this._f67f_);
			this._f67c_.Controls.Add(this._f680_);
			this._f67c_.Location = new System.Drawing.Point(6, 80);
			this._f67c_.Name = "_f67c_";
			this._f67c_.Size = new System.Drawing.Size(222, 68);
			this._f67c_.TabIndex = 3;
			this._f67c_.TabStop = false;
			this._f67c_.Text = "~LabelSize";
			// 
			// _f694_
			// 
			this._f694_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._f694_.FormattingEnabled = true;
			this._f694_.Location = new System.Drawing.Point(172, 40);
			this._f694_.Name = "_f694_";
			this._f694_.Size = new System.Drawing.Size(44, 21);
			this._f694_.TabIndex = 5;
			// 
			// _f695_
			// 
			this._f695_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._f695_.FormattingEnabled = true;
			this._f695_.Location = new System.Drawing.Point(172, 15);
			this._f695_.Name = "_f695_";
			this._f695_.Size = new System.Drawing.Size(44, 21);
			this._f695_.TabIndex = 2;
			// 
			// _f67d_
			// 
			this._f67d_.AutoSize = true;
			this._f67d_.Location = new System.Drawing.Point(6, 44);
			this._f67d_.Name = "_f67d_";
			this._f67d_.Size = new System.Drawing.Size(71, 13);
			this._f67d_.TabIndex = 3;
			this._f67d_.Text = "~LabelHeight";
			// 
			// _f67e_
			// 
			this._f67e_.AutoSize = true;
			this._f67e_.Location = new System.Drawing.Point(6, 18);
			this._f67e_.Name = "_f67e_";
			this._f67e_.Size = new System.Drawing.Size(68, 13);
			this._f67e_.TabIndex = 0;
			this._f67e_.Text = "~LabelWidth";
			// 
			// _f67f_
			// 
			this._f67f_.Location = new System.Drawing.Point(99, 15);
			this._f67f_.Name = "_f67f_";
			this._f67f_.Size = new System.Drawing.Size(67, 20);
			this._f67f_.TabIndex = 1;
			this._f67f_.TextChanged += new System.EventHandler(this._f3a0_);
			// 
			// _f680_
			// 
			this._f680_.Location = new System.Drawing.Point(99, 41);
			this._f680_.Name = "_f680_";
			this._f680_.Size = new System.Drawing.Size(67, 20);
			this._f680_.TabIndex = 4;
			this._f680_.TextChanged += new System.EventHandler(this._f3a0_);
			// 
			// _f3b2_
			// 
			this._f3b2_.AutoSize = true;
			this._f3b2_.Location = new System.Drawing.Point(313, 225);
			this._f3b2_.Name = "_f3b2_";
			this._f3b2_.Size = new System.Drawing.Size(98, 13);
			this._f3b2_.TabIndex = 15;
			this._f3b2_.Text = "~LabelLineEndCap";
			// 
			// _f3b3_
			// 
			this._f3b3_.AutoSize = true;
			this._f3b3_.Location = new System.Drawing.Point(313, 198);
			this._f3b3_.Name = "_f3b3_";
			this._f3b3_.Size = new System.Drawing.Size(101, 13);
			this._f3b3_.TabIndex = 13;
			this._f3b3_.Text = "~LabelLineStartCap";
			// 
			// _f68b_
			// 
			this._f68b_.AutoSize = true;
			this._f68b_.Location = new System.Drawing.Point(33, 225);
			this._f68b_.Name = "_f68b_";
			this._f68b_.Size = new System.Drawing.Size(88, 13);
			this._f68b_.TabIndex = 11;
			this._f68b_.Text = "~LabelLineWidth";
			// 
			// _f3b8_
			// 
			this._f3b8_.AutoSize = true;
			this._f3b8_.Location = new System.Drawing.Point(33, 198);
			this._f3b8_.Name = "_f3b8_";
			this._f3b8_.Size = new System.Drawing.Size(83, 13);
			this._f3b8_.TabIndex = 9;
			this._f3b8_.Text = "~LabelLineStyle";
			// 
			// _f3b7_
			// 
			this._f3b7_.AutoSize = true;
			this._f3b7_.Location = new System.Drawing.Point(294, 170);
			this._f3b7_.Name = "_f3b7_";
			this._f3b7_.Size = new System.Drawing.Size(113, 17);
			this._f3b7_.TabIndex = 7;
			this._f3b7_.Text = "~FillAreaWithColor";
			this._f3b7_.UseVisualStyleBackColor = true;
			this._f3b7_.CheckedChanged += new System.EventHandler(this._f5dd_);
			// 
			// _f3ae_
			// 
			this._f3ae_.Controls.Add(this._f3aa_);
			this._f3ae_.Controls.Add(this._f3ac_);
			this._f3ae_.Controls.Add(this._f690_);
			this._f3ae_.Controls.Add(this._f691_);
			this._f3ae_.Location = new System.Drawing.Point(351, 6);
			this._f3ae_.Name = "_f3ae_";
			this._f3ae_.Size = new System.Drawing.Size(206, 68);
			this._f3ae_.TabIndex = 2;
			this._f3ae_.TabStop = false;
			this._f3ae_.Text = "~MathArc";
			// 
			// _f3aa_
			// 
			this._f3aa_.Location = new System.Drawing.Point(123, 41);
			this._f3aa_.Name = "_f3aa_";
			this._f3aa_.Size = new System.Drawing.Size(77, 20);
			this._f3aa_.TabIndex = 3;
			this._f3aa_.TextChanged += new System.EventHandler(this._f3a0_);
			// 
			// _f3ac_
			// 
			this._f3ac_.Location = new System.Drawing.Point(123, 15);
			this._f3ac_.Name = "_f3ac_";
			this._f3ac_.Size = new System.Drawing.Size(77, 20);
			this._f3ac_.TabIndex = 1;
			this._f3ac_.TextChanged += new System.EventHandler(this._f3a0_);
			// 
			// _f690_
			// 
			this._f690_.AutoSize = true;
			this._f690_.Location = new System.Drawing.Point(6, 44);
			this._f690_.Name = "_f690_";
			this._f690_.Size = new System.Drawing.Size(90, 13);
			this._f690_.TabIndex = 2;
			this._f690_.Text = "~ArcEndingAngle";
			// 
			// _f691_
			// 
			this._f691_.AutoSize = true;
			this._f691_.Location = new System.Drawing.Point(6, 18);
			this._f691_.Name = "_f691_";
			this._f691_.Size = new System.Drawing.Size(93, 13);
			this._f691_.TabIndex = 0;
			this._f691_.Text = "~ArcStartingAngle";
			// 
			// _f3a5_
			// 
			this._f3a5_.Location = new System.Drawing.Point(439, 266);
			this._f3a5_.Name = "_f3a5_";
			this._f3a5_.Size = new System.Drawing.Size(118, 23);
			this._f3a5_.TabIndex = 18;
			this._f3a5_.Text = "~ButtonReset";
			this._f3a5_.UseVisualStyleBackColor = true;
			this._f3a5_.Click += new System.EventHandler(this._f39e_);
			// 
			// _f3bf_
			// 
			this._f3bf_.AutoSize = true;
			this._f3bf_.Location = new System.Drawing.Point(15, 170);
			this._f3bf_.Name = "_f3bf_";
			this._f3bf_.Size = new System.Drawing.Size(111, 17);
			this._f3bf_.TabIndex = 5;
			this._f3bf_.Text = "~DoOverrideColor";
			this._f3bf_.UseVisualStyleBackColor = true;
			this._f3bf_.CheckedChanged += new System.EventHandler(this._f39d_);
			// 
			// _f6ad_
			// 
			this._f6ad_.color = System.Drawing.Color.Black;
			this._f6ad_.Location = new System.Drawing.Point(423, 168);
			this._f6ad_.Name = "_f6ad_";
			this._f6ad_.Size = new System.Drawing.Size(128, 21);
			this._f6ad_.TabIndex = 8;
			// 
			// _f3b1_
			// 
			this._f3b1_.cap = GalriVia._f1a25_.CAP_NONE;
			this._f3b1_.Location = new System.Drawing.Point(423, 222);
			this._f3b1_.Name = "_f3b1_";
			this._f3b1_.Size = new System.Drawing.Size(128, 21);
			this._f3b1_.TabIndex = 16;
			// 
			// _f3ab_
			// 
			this._f3ab_.cap = GalriVia._f1a25_.CAP_NONE;
			this._f3ab_.Location = new System.Drawing.Point(423, 195);
			this._f3ab_.Name = "_f3ab_";
			this._f3ab_.Size = new System.Drawing.Size(128, 21);
			this._f3ab_.TabIndex = 14;
			// 
			// _f3a8_
			// 
			this._f3a8_.Location = new System.Drawing.Point(157, 222);
			this._f3a8_.Name = "_f3a8_";
			this._f3a8_.Size = new System.Drawing.Size(128, 21);
			this._f3a8_.TabIndex = 12;
			this._f3a8_.thickness = 0D;
			// 
			// _f3b0_
			// 
			this._f3b0_.Location = new System.Drawing.Point(157, 195);
			this._f3b0_.Name = "_f3b0_";
			this._f3b0_.Size = new System.Drawing.Size(128, 21);
			this._f3b0_.style = GalriVia.LineStyle.STY_STDLINE;
			this._f3b0_.TabIndex = 10;
			// 
			// _f3a7_
			// 
			this._f3a7_.color = System.Drawing.Color.Black;
			this._f3a7_.Location = new System.Drawing.Point(157, 168);
			this._f3a7_.Name = "_f3a7_";
			this._f3a7_.Size = new System.Drawing.Size(128, 21);
			this._f3a7_.TabIndex = 6;
			// 
			// _f67b_
			// 
			this._f67b_.Controls.Add(this._f681_);
			this._f67b_.Location = new System.Drawing.Point(4, 22);
			this._f67b_.Name = "_f67b_";
			this._f67b_.Padding = new System.Windows.Forms.Padding(3);
			this._f67b_.Size = new System.Drawing.Size(563, 315);
			this._f67b_.TabIndex = 9;
			this._f67b_.Text = "~ImagePicture";
			this._f67b_.UseVisualStyleBackColor = true;
			// 
			// _f681_
			// 
			this._f681_.Controls.Add(this._f682_);
			this._f681_.Controls.Add(this._f683_);
			this._f681_.Controls.Add(this._f684_);
			this._f681_.Controls.Add(this._f685_);
			this._f681_.Location = new System.Drawing.Point(6, 6);
			this._f681_.Name = "_f681_";
			this._f681_.Size = new System.Drawing.Size(551, 77);
			this._f681_.TabIndex = 0;
			this._f681_.TabStop = false;
			this._f681_.Text = "~ImagePicture";
			// 
			// _f682_
			// 
			this._f682_.Location = new System.Drawing.Point(453, 45);
			this._f682_.Name = "_f682_";
			this._f682_.Size = new System.Drawing.Size(92, 23);
			this._f682_.TabIndex = 3;
			this._f682_.Text = "~ButtonBrowse";
			this._f682_.UseVisualStyleBackColor = true;
			this._f682_.Click += new System.EventHandler(this._f59e_);
			// 
			// _f683_
			// 
			this._f683_.AutoSize = true;
			this._f683_.Location = new System.Drawing.Point(6, 22);
			this._f683_.Name = "_f683_";
			this._f683_.Size = new System.Drawing.Size(56, 13);
			this._f683_.TabIndex = 0;
			this._f683_.Text = "~LabelFile";
			// 
			// _f684_
			// 
			this._f684_.AutoSize = true;
			this._f684_.Location = new System.Drawing.Point(9, 49);
			this._f684_.Name = "_f684_";
			this._f684_.Size = new System.Drawing.Size(99, 17);
			this._f684_.TabIndex = 2;
			this._f684_.Text = "~IsExternalLink";
			this._f684_.UseVisualStyleBackColor = true;
			this._f684_.CheckedChanged += new System.EventHandler(this._f59d_);
			// 
			// _f685_
			// 
			this._f685_.Location = new System.Drawing.Point(66, 19);
			this._f685_.Name = "_f685_";
			this._f685_.Size = new System.Drawing.Size(479, 20);
			this._f685_.TabIndex = 1;
			this._f685_.TextChanged += new System.EventHandler(this._f59f_);
			// 
			// _f617_
			// 
			this._f617_.Controls.Add(this._f629_);
			this._f617_.Controls.Add(this._f62a_);
			this._f617_.Controls.Add(this._f62b_);
			this._f617_.Controls.Add(this._f62c_);
			this._f617_.Controls.Add(this._f62d_);
			this._f617_.Controls.Add(this._f62e_);
			this._f617_.Controls.Add(this._f621_);
			this._f617_.Controls.Add(this._f622_);
			this._f617_.Controls.Add(this._f623_);
			this._f617_.Controls.Add(this._f624_);
			this._f617_.Controls.Add(this._f625_);
			this._f617_.Controls.Add(this._f626_);
			this._f617_.Controls.Add(this._f627_);
			this._f617_.Controls.Add(this._f628_);
			this._f617_.Controls.Add(this._f618_);
			this._f617_.Controls.Add(this._f619_);
			this._f617_.Controls.Add(this._f61a_);
			this._f617_.Controls.Add(this._f61b_);
			this._f617_.Controls.Add(this._f61c_);
			this._f617_.Controls.Add(this._f61d_);
			this._f617_.Controls.Add(this._f61e_);
			this._f617_.Controls.Add(this._f61f_);
			this._f617_.Controls.Add(this._f620_);
			this._f617_.Location = new System.Drawing.Point(4, 22);
			this._f617_.Name = "_f617_";
			this._f617_.Padding = new System.Windows.Forms.Padding(3);
			this._f617_.Size = new System.Drawing.Size(563, 315);
			this._f617_.TabIndex = 5;
			this._f617_.Text = "~TabEventHandlers";
			this._f617_.UseVisualStyleBackColor = true;
			// 
			// _f629_
			// 
			this._f629_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._f629_.FormattingEnabled = true;
			this._f629_.Location = new System.Drawing.Point(143, 198);
			this._f629_.Name = "_f629_";
			this._f629_.Size = new System.Drawing.Size(140, 21);
			this._f629_.TabIndex = 20;
			// 
			// _f62a_
			// 
			this._f62a_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._f62a_.FormattingEnabled = true;
			this._f62a_.Location = new System.Drawing.Point(143, 161);
			this._f62a_.Name = "_f62a_";
			this._f62a_.Size = new System.Drawing.Size(140, 21);
			this._f62a_.TabIndex = 16;
			// 
			// _f62b_
			// 
			this._f62b_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._f62b_.FormattingEnabled = true;
			this._f62b_.Location = new System.Drawing.Point(143, 124);
			this._f62b_.Name = "_f62b_";
			this._f62b_.Size = new System.Drawing.Size(140, 21);
			this._f62b_.TabIndex = 12;
			// 
			// _f62c_
			// 
			this._f62c_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._f62c_.FormattingEnabled = true;
			this._f62c_.Location = new System.Drawing.Point(143, 87);
			this._f62c_.Name = "_f62c_";
			this._f62c_.Size = new System.Drawing.Size(140, 21);
			this._f62c_.TabIndex = 8;
			// 
			// _f62d_
			// 
			this._f62d_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._f62d_.FormattingEnabled = true;
			this._f62d_.Location = new System.Drawing.Point(143, 50);
			this._f62d_.Name = "_f62d_";
			this._f62d_.Size = new System.Drawing.Size(140, 21);
			this._f62d_.TabIndex = 4;
			// 
			// _f62e_
			// 
			this._f62e_.AutoSize = true;
			this._f62e_.Location = new System.Drawing.Point(143, 13);
			this._f62e_.Name = "_f62e_";
			this._f62e_.Size = new System.Drawing.Size(37, 13);
			this._f62e_.TabIndex = 1;
			this._f62e_.Text = "Action";
			// 
			// _f621_
			// 
			this._f621_.Location = new System.Drawing.Point(495, 196);
			this._f621_.Name = "_f621_";
			this._f621_.Size = new System.Drawing.Size(60, 23);
			this._f621_.TabIndex = 22;
			this._f621_.Text = "Browse...";
			this._f621_.UseVisualStyleBackColor = true;
			this._f621_.Click += new System.EventHandler(this._f59c_);
			// 
			// _f622_
			// 
			this._f622_.Location = new System.Drawing.Point(294, 198);
			this._f622_.Name = "_f622_";
			this._f622_.Size = new System.Drawing.Size(195, 20);
			this._f622_.TabIndex = 21;
			// 
			// _f623_
			// 
			this._f623_.Location = new System.Drawing.Point(495, 159);
			this._f623_.Name = "_f623_";
			this._f623_.Size = new System.Drawing.Size(60, 23);
			this._f623_.TabIndex = 18;
			this._f623_.Text = "Browse...";
			this._f623_.UseVisualStyleBackColor = true;
			this._f623_.Click += new System.EventHandler(this._f59b_);
			// 
			// _f624_
			// 
			this._f624_.Location = new System.Drawing.Point(294, 161);
			this._f624_.Name = "_f624_";
			this._f624_.Size = new System.Drawing.Size(195, 20);
			this._f624_.TabIndex = 17;
			// 
			// _f625_
			// 
			this._f625_.Location = new System.Drawing.Point(495, 122);
			this._f625_.Name = "_f625_";
			this._f625_.Size = new System.Drawing.Size(60, 23);
			this._f625_.TabIndex = 14;
			this._f625_.Text = "Browse...";
			this._f625_.UseVisualStyleBackColor = true;
			this._f625_.Click += new System.EventHandler(this._f59a_);
			// 
			// _f626_
			// 
			this._f626_.Location = new System.Drawing.Point(294, 124);
			this._f626_.Name = "_f626_";
			this._f626_.Size = new System.Drawing.Size(195, 20);
			this._f626_.TabIndex = 13;
			// 
			// _f627_
			// 
			this._f627_.Location = new System.Drawing.Point(495, 85);
			this._f627_.Name = "_f627_";
			this._f627_.Size = new System.Drawing.Size(60, 23);
			this._f627_.TabIndex = 10;
			this._f627_.Text = "Browse...";
			this._f627_.UseVisualStyleBackColor = true;
			this._f627_.Click += new System.EventHandler(this._f599_);
			// 
			// _f628_
			// 
			this._f628_.Location = new System.Drawing.Point(294, 87);
			this._f628_.Name = "_f628_";
			this._f628_.Size = new System.Drawing.Size(195, 20);
			this._f628_.TabIndex = 9;
			// 
			// _f618_
			// 
			this._f618_.Location = new System.Drawing.Point(495, 48);
			this._f618_.Name = "_f618_";
			this._f618_.Size = new System.Drawing.Size(60, 23);
			this._f618_.TabIndex = 6;
			this._f618_.Text = "Browse...";
			this._f618_.UseVisualStyleBackColor = true;
			this._f618_.Click += new System.EventHandler(this._f598_);
			// 
			// _f619_
			// 
			this._f619_.Location = new System.Drawing.Point(294, 50);
			this._f619_.Name = "_f619_";
			this._f619_.Size = new System.Drawing.Size(195, 20);
			this._f619_.TabIndex = 5;
			// 
			// _f61a_
			// 
			this._f61a_.AutoSize = true;
			this._f61a_.Location = new System.Drawing.Point(3, 201);
			this._f61a_.Name = "_f61a_";
			this._f61a_.Size = new System.Drawing.Size(65, 13);
			this._f61a_.TabIndex = 19;
			this._f61a_.Text = "Mouse Over";
			// 
			// _f61b_
			// 
			this._f61b_.AutoSize = true;
			this._f61b_.Location = new System.Drawing.Point(3, 164);
			this._f61b_.Name = "_f61b_";
			this._f61b_.Size = new System.Drawing.Size(130, 13);
			this._f61b_.TabIndex = 15;
			this._f61b_.Text = "Right Mouse Double Click";
			// 
			// _f61c_
			// 
			this._f61c_.AutoSize = true;
			this._f61c_.Location = new System.Drawing.Point(3, 127);
			this._f61c_.Name = "_f61c_";
			this._f61c_.Size = new System.Drawing.Size(93, 13);
			this._f61c_.TabIndex = 11;
			this._f61c_.Text = "Right Mouse Click";
			// 
			// _f61d_
			// 
			this._f61d_.AutoSize = true;
			this._f61d_.Location = new System.Drawing.Point(3, 90);
			this._f61d_.Name = "_f61d_";
			this._f61d_.Size = new System.Drawing.Size(123, 13);
			this._f61d_.TabIndex = 7;
			this._f61d_.Text = "Left Mouse Double Click";
			// 
			// _f61e_
			// 
			this._f61e_.AutoSize = true;
			this._f61e_.Location = new System.Drawing.Point(3, 53);
			this._f61e_.Name = "_f61e_";
			this._f61e_.Size = new System.Drawing.Size(86, 13);
			this._f61e_.TabIndex = 3;
			this._f61e_.Text = "Left Mouse Click";
			// 
			// _f61f_
			// 
			this._f61f_.AutoSize = true;
			this._f61f_.Location = new System.Drawing.Point(294, 12);
			this._f61f_.Name = "_f61f_";
			this._f61f_.Size = new System.Drawing.Size(91, 13);
			this._f61f_.TabIndex = 2;
			this._f61f_.Text = "Object Reference";
			// 
			// _f620_
			// 
			this._f620_.AutoSize = true;
			this._f620_.Location = new System.Drawing.Point(4, 13);
			this._f620_.Name = "_f620_";
			this._f620_.Size = new System.Drawing.Size(35, 13);
			this._f620_.TabIndex = 0;
			this._f620_.Text = "Event";
			// 
			// _f630_
			// 
			this._f630_.Controls.Add(this._f636_);
			this._f630_.Controls.Add(this._f637_);
			this._f630_.Controls.Add(this._f631_);
			this._f630_.Location = new System.Drawing.Point(4, 22);
			this._f630_.Name = "_f630_";
			this._f630_.Size = new System.Drawing.Size(563, 315);
			this._f630_.TabIndex = 6;
			this._f630_.Text = "~TabConfigureValve";
			this._f630_.UseVisualStyleBackColor = true;
			// 
			// _f636_
			// 
			this._f636_.Controls.Add(this._f64f_);
			this._f636_.Controls.Add(this._f648_);
			this._f636_.Controls.Add(this._f64a_);
			this._f636_.Controls.Add(this._f63e_);
			this._f636_.Controls.Add(this._f650_);
			this._f636_.Controls.Add(this._f638_);
			this._f636_.Controls.Add(this._f651_);
			this._f636_.Controls.Add(this._f640_);
			this._f636_.Controls.Add(this._f635_);
			this._f636_.Controls.Add(this._f652_);
			this._f636_.Controls.Add(this._f63c_);
			this._f636_.Location = new System.Drawing.Point(404, 6);
			this._f636_.Name = "_f636_";
			this._f636_.Size = new System.Drawing.Size(157, 273);
			this._f636_.TabIndex = 2;
			this._f636_.TabStop = false;
			this._f636_.Text = "~LabelRightActuation";
			// 
			// _f64f_
			// 
			this._f64f_.AutoSize = true;
			this._f64f_.Location = new System.Drawing.Point(62, 135);
			this._f64f_.Name = "_f64f_";
			this._f64f_.Size = new System.Drawing.Size(90, 13);
			this._f64f_.TabIndex = 6;
			this._f64f_.Text = "~LabelElectrically";
			// 
			// _f648_
			// 
			this._f648_.AutoSize = true;
			this._f648_.Location = new System.Drawing.Point(6, 216);
			this._f648_.Name = "_f648_";
			this._f648_.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._f648_.Size = new System.Drawing.Size(144, 17);
			this._f648_.TabIndex = 9;
			this._f648_.Text = "~OptionPneumaticSpring";
			this._f648_.UseVisualStyleBackColor = true;
			this._f648_.CheckedChanged += new System.EventHandler(this._f5a5_);
			// 
			// _f64a_
			// 
			this._f64a_.AutoSize = true;
			this._f64a_.Location = new System.Drawing.Point(6, 239);
			this._f64a_.Name = "_f64a_";
			this._f64a_.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._f64a_.Size = new System.Drawing.Size(134, 17);
			this._f64a_.TabIndex = 10;
			this._f64a_.Text = "~OptionExternalSupply";
			this._f64a_.UseVisualStyleBackColor = true;
			this._f64a_.CheckedChanged += new System.EventHandler(this._f53e_);
			this._f64a_.EnabledChanged += new System.EventHandler(this._f5a7_);
			// 
			// _f63e_
			// 
			this._f63e_.Location = new System.Drawing.Point(6, 71);
			this._f63e_.Name = "_f63e_";
			this._f63e_._f5ce_ = null;
			this._f63e_.Size = new System.Drawing.Size(50, 38);
			this._f63e_.TabIndex = 2;
			// 
			// _f650_
			// 
			this._f650_.AutoSize = true;
			this._f650_.Location = new System.Drawing.Point(62, 118);
			this._f650_.Name = "_f650_";
			this._f650_.Size = new System.Drawing.Size(105, 13);
			this._f650_.TabIndex = 5;
			this._f650_.Text = "~LabelPneumatically";
			// 
			// _f638_
			// 
			this._f638_.Location = new System.Drawing.Point(6, 115);
			this._f638_.Name = "_f638_";
			this._f638_._f5ce_ = null;
			this._f638_.Size = new System.Drawing.Size(50, 38);
			this._f638_.TabIndex = 4;
			// 
			// _f651_
			// 
			this._f651_.AutoSize = true;
			this._f651_.Location = new System.Drawing.Point(62, 84);
			this._f651_.Name = "_f651_";
			this._f651_.Size = new System.Drawing.Size(102, 13);
			this._f651_.TabIndex = 3;
			this._f651_.Text = "~LabelMechanically";
			// 
			// _f640_
			// 
			this._f640_.AutoSize = true;
			this._f640_.Location = new System.Drawing.Point(6, 193);
			this._f640_.Name = "_f640_";
			this._f640_.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._f640_.Size = new System.Drawing.Size(96, 17);
			this._f640_.TabIndex = 8;
			this._f640_.Text = "~OptionPiloted";
			this._f640_.UseVisualStyleBackColor = true;
			this._f640_.CheckedChanged += new System.EventHandler(this._f5a4_);
			// 
			// _f635_
			// 
			this._f635_.Location = new System.Drawing.Point(6, 27);
			this._f635_.Name = "_f635_";
			this._f635_._f5ce_ = null;
			this._f635_.Size = new System.Drawing.Size(50, 38);
			this._f635_.TabIndex = 0;
			// 
			// _f652_
			// 
			this._f652_.AutoSize = true;
			this._f652_.Location = new System.Drawing.Point(62, 40);
			this._f652_.Name = "_f652_";
			this._f652_.Size = new System.Drawing.Size(82, 13);
			this._f652_.TabIndex = 1;
			this._f652_.Text = "~LabelManually";
			// 
			// _f63c_
			// 
			this._f63c_.AutoSize = true;
			this._f63c_.Location = new System.Drawing.Point(6, 170);
			this._f63c_.Name = "_f63c_";
			this._f63c_.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._f63c_.Size = new System.Drawing.Size(138, 17);
			this._f63c_.TabIndex = 7;
			this._f63c_.Text = "~OptionSpringReturned";
			this._f63c_.UseVisualStyleBackColor = true;
			this._f63c_.CheckedChanged += new System.EventHandler(this._f53e_);
			// 
			// _f637_
			// 
			this._f637_.Controls.Add(this._f653_);
			this._f637_.Controls.Add(this._f654_);
			this._f637_.Controls.Add(this._f655_);
			this._f637_.Controls.Add(this._f656_);
			this._f637_.Controls.Add(this._f64b_);
			this._f637_.Controls.Add(this._f649_);
			this._f637_.Controls.Add(this._f641_);
			this._f637_.Controls.Add(this._f63d_);
			this._f637_.Controls.Add(this._f63f_);
			this._f637_.Controls.Add(this._f639_);
			this._f637_.Controls.Add(this._f634_);
			this._f637_.Location = new System.Drawing.Point(0, 6);
			this._f637_.Name = "_f637_";
			this._f637_.Size = new System.Drawing.Size(157, 270);
			this._f637_.TabIndex = 0;
			this._f637_.TabStop = false;
			this._f637_.Text = "~LabelLeftActuation";
			// 
			// _f653_
			// 
			this._f653_.AutoSize = true;
			this._f653_.Location = new System.Drawing.Point(62, 135);
			this._f653_.Name = "_f653_";
			this._f653_.Size = new System.Drawing.Size(90, 13);
			this._f653_.TabIndex = 6;
			this._f653_.Text = "~LabelElectrically";
			// 
			// _f654_
			// 
			this._f654_.AutoSize = true;
			this._f654_.Location = new System.Drawing.Point(62, 118);
			this._f654_.Name = "_f654_";
			this._f654_.Size = new System.Drawing.Size(105, 13);
			this._f654_.TabIndex = 5;
			this._f654_.Text = "~LabelPneumatically";
			// 
			// _f655_
			// 
			this._f655_.AutoSize = true;
			this._f655_.Location = new System.Drawing.Point(62, 84);
			this._f655_.Name = "_f655_";
			this._f655_.Size = new System.Drawing.Size(102, 13);
			this._f655_.TabIndex = 3;
			this._f655_.Text = "~LabelMechanically";
			// 
			// _f656_
			// 
			this._f656_.AutoSize = true;
			this._f656_.Location = new System.Drawing.Point(62, 40);
			this._f656_.Name = "_f656_";
			this._f656_.Size = new System.Drawing.Size(82, 13);
			this._f656_.TabIndex = 1;
			this._f656_.Text = "~LabelManually";
			// 
			// _f64b_
			// 
			this._f64b_.AutoSize = true;
			this._f64b_.Location = new System.Drawing.Point(6, 239);
			this._f64b_.Name = "_f64b_";
			this._f64b_.Size = new System.Drawing.Size(134, 17);
			this._f64b_.TabIndex = 10;
			this._f64b_.Text = "~OptionExternalSupply";
			this._f64b_.UseVisualStyleBackColor = true;
			this._f64b_.CheckedChanged += new System.EventHandler(this._f53e_);
			this._f64b_.EnabledChanged += new System.EventHandler(this._f5a6_);
			// 
			// _f649_
			// 
			this._f649_.AutoSize = true;
			this._f649_.Location = new System.Drawing.Point(6, 216);
			this._f649_.Name = "_f649_";
			this._f649_.Size = new System.Drawing.Size(144, 17);
			this._f649_.TabIndex = 9;
			this._f649_.Text = "~OptionPneumaticSpring";
			this._f649_.UseVisualStyleBackColor = true;
			this._f649_.CheckedChanged += new System.EventHandler(this._f5a3_);
			// 
			// _f641_
			// 
			this._f641_.AutoSize = true;
			this._f641_.Location = new System.Drawing.Point(6, 193);
			this._f641_.Name = "_f641_";
			this._f641_.Size = new System.Drawing.Size(96, 17);
			this._f641_.TabIndex = 8;
			this._f641_.Text = "~OptionPiloted";
			this._f641_.UseVisualStyleBackColor = true;
			this._f641_.CheckedChanged += new System.EventHandler(this._f5a2_);
			// 
			// _f63d_
			// 
			this._f63d_.AutoSize = true;
			this._f63d_.Location = new System.Drawing.Point(6, 170);
			this._f63d_.Name = "_f63d_";
			this._f63d_.Size = new System.Drawing.Size(138, 17);
			this._f63d_.TabIndex = 7;
			this._f63d_.Text = "~OptionSpringReturned";
			this._f63d_.UseVisualStyleBackColor = true;
			this._f63d_.CheckedChanged += new System.EventHandler(this._f53e_);
			// 
			// _f63f_
			// 
			this._f63f_.Location = new System.Drawing.Point(6, 71);
			this._f63f_.Name = "_f63f_";
			this._f63f_._f5ce_ = null;
			this._f63f_.Size = new System.Drawing.Size(50, 38);
			this._f63f_.TabIndex = 2;
			// 
			// _f639_
			// 
			this._f639_.Location = new System.Drawing.Point(6, 115);
			this._f639_.Name = "_f639_";
			this._f639_._f5ce_ = null;
			this._f639_.Size = new System.Drawing.Size(50, 38);
			this._f639_.TabIndex = 4;
			// 
			// _f634_
			// 
			this._f634_.Location = new System.Drawing.Point(6, 27);
			this._f634_.Name = "_f634_";
			this._f634_._f5ce_ = null;
			this._f634_.Size = new System.Drawing.Size(50, 38);
			this._f634_.TabIndex = 0;
			// 
			// _f631_
			// 
			this._f631_.Controls.Add(this._f647_);
			this._f631_.Controls.Add(this._f63a_);
			this._f631_.Controls.Add(this._f63b_);
			this._f631_.Controls.Add(this._f633_);
			this._f631_.Controls.Add(this._f632_);
			this._f631_.Controls.Add(this._f642_);
			this._f631_.Location = new System.Drawing.Point(162, 35);
			this._f631_.Name = "_f631_";
			this._f631_.Size = new System.Drawing.Size(237, 191);
			this._f631_.TabIndex = 1;
			this._f631_.TabStop = false;
			this._f631_.Text = "~LabelValveBody";
			// 
			// _f647_
			// 
			this._f647_.Controls.Add(this._f64c_);
			this._f647_.Controls.Add(this._f64d_);
			this._f647_.Controls.Add(this._f64e_);
			this._f647_.Location = new System.Drawing.Point(6, 116);
			this._f647_.Name = "_f647_";
			this._f647_.Size = new System.Drawing.Size(225, 69);
			this._f647_.TabIndex = 5;
			this._f647_.TabStop = false;
			// 
			// _f64c_
			// 
			this._f64c_.AutoSize = true;
			this._f64c_.Location = new System.Drawing.Point(121, 39);
			this._f64c_.Name = "_f64c_";
			this._f64c_.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._f64c_.Size = new System.Drawing.Size(88, 17);
			this._f64c_.TabIndex = 2;
			this._f64c_.TabStop = true;
			this._f64c_.Text = "~OptionRight";
			this._f64c_.UseVisualStyleBackColor = true;
			this._f64c_.CheckedChanged += new System.EventHandler(this._f53e_);
			// 
			// _f64d_
			// 
			this._f64d_.AutoSize = true;
			this._f64d_.Location = new System.Drawing.Point(6, 39);
			this._f64d_.Name = "_f64d_";
			this._f64d_.Size = new System.Drawing.Size(81, 17);
			this._f64d_.TabIndex = 1;
			this._f64d_.TabStop = true;
			this._f64d_.Text = "~OptionLeft";
			this._f64d_.UseVisualStyleBackColor = true;
			this._f64d_.CheckedChanged += new System.EventHandler(this._f53e_);
			// 
			// _f64e_
			// 
			this._f64e_.AutoSize = true;
			this._f64e_.Location = new System.Drawing.Point(36, 14);
			this._f64e_.Name = "_f64e_";
			this._f64e_.Size = new System.Drawing.Size(138, 17);
			this._f64e_.TabIndex = 0;
			this._f64e_.Text = "~OptionDominantSignal";
			this._f64e_.UseVisualStyleBackColor = true;
			this._f64e_.CheckedChanged += new System.EventHandler(this._f5a8_);
			this._f64e_.EnabledChanged += new System.EventHandler(this._f5a9_);
			// 
			// _f63a_
			// 
			this._f63a_.Location = new System.Drawing.Point(179, 19);
			this._f63a_.Name = "_f63a_";
			this._f63a_._f5ce_ = null;
			this._f63a_.Size = new System.Drawing.Size(52, 38);
			this._f63a_.TabIndex = 3;
			// 
			// _f63b_
			// 
			this._f63b_.Location = new System.Drawing.Point(124, 19);
			this._f63b_.Name = "_f63b_";
			this._f63b_._f5ce_ = null;
			this._f63b_.Size = new System.Drawing.Size(52, 38);
			this._f63b_.TabIndex = 2;
			// 
			// _f633_
			// 
			this._f633_.Location = new System.Drawing.Point(65, 19);
			this._f633_.Name = "_f633_";
			this._f633_._f5ce_ = null;
			this._f633_.Size = new System.Drawing.Size(52, 38);
			this._f633_.TabIndex = 1;
			// 
			// _f632_
			// 
			this._f632_.Location = new System.Drawing.Point(6, 19);
			this._f632_.Name = "_f632_";
			this._f632_._f5ce_ = null;
			this._f632_.Size = new System.Drawing.Size(52, 38);
			this._f632_.TabIndex = 0;
			// 
			// _f642_
			// 
			this._f642_.Controls.Add(this._f643_);
			this._f642_.Controls.Add(this._f644_);
			this._f642_.Controls.Add(this._f645_);
			this._f642_.Controls.Add(this._f646_);
			this._f642_.Location = new System.Drawing.Point(6, 65);
			this._f642_.Name = "_f642_";
			this._f642_.Size = new System.Drawing.Size(225, 47);
			this._f642_.TabIndex = 4;
			this._f642_.TabStop = false;
			this._f642_.Text = "~LabelInitialPosition";
			// 
			// _f643_
			// 
			this._f643_.AutoSize = true;
			this._f643_.Location = new System.Drawing.Point(198, 21);
			this._f643_.Name = "_f643_";
			this._f643_.Size = new System.Drawing.Size(14, 13);
			this._f643_.TabIndex = 3;
			this._f643_.TabStop = true;
			this._f643_.UseVisualStyleBackColor = true;
			this._f643_.CheckedChanged += new System.EventHandler(this._f53e_);
			// 
			// _f644_
			// 
			this._f644_.AutoSize = true;
			this._f644_.Location = new System.Drawing.Point(143, 21);
			this._f644_.Name = "_f644_";
			this._f644_.Size = new System.Drawing.Size(14, 13);
			this._f644_.TabIndex = 2;
			this._f644_.TabStop = true;
			this._f644_.UseVisualStyleBackColor = true;
			this._f644_.CheckedChanged += new System.EventHandler(this._f53e_);
			// 
			// _f645_
			// 
			this._f645_.AutoSize = true;
			this._f645_.Location = new System.Drawing.Point(84, 21);
			this._f645_.Name = "_f645_";
			this._f645_.Size = new System.Drawing.Size(14, 13);
			this._f645_.TabIndex = 1;
			this._f645_.TabStop = true;
			this._f645_.UseVisualStyleBackColor = true;
			this._f645_.CheckedChanged += new System.EventHandler(this._f53e_);
			// 
			// _f646_
			// 
			this._f646_.AutoSize = true;
			this._f646_.Location = new System.Drawing.Point(25, 21);
			this._f646_.Name = "_f646_";
			this._f646_.Size = new System.Drawing.Size(14, 13);
			this._f646_.TabIndex = 0;
			this._f646_.TabStop = true;
			this._f646_.UseVisualStyleBackColor = true;
			this._f646_.CheckedChanged += new System.EventHandler(this._f53e_);
			// 
			// _f657_
			// 
			this._f657_.Controls.Add(this._f660_);
			this._f657_.Controls.Add(this._f658_);
			this._f657_.Controls.Add(this._f65a_);
			this._f657_.Location = new System.Drawing.Point(4, 22);
			this._f657_.Name = "_f657_";
			this._f657_.Padding = new System.Windows.Forms.Padding(3);
			this._f657_.Size = new System.Drawing.Size(563, 315);
			this._f657_.TabIndex = 7;
			this._f657_.Text = "~TabConfigureCylinder";
			this._f657_.UseVisualStyleBackColor = true;
			// 
			// _f660_
			// 
			this._f660_.Controls.Add(this._f6cf_);
			this._f660_.Controls.Add(this._f662_);
			this._f660_.Controls.Add(this._f663_);
			this._f660_.Controls.Add(this._f661_);
			this._f660_.Controls.Add(this._f65d_);
			this._f660_.Location = new System.Drawing.Point(6, 6);
			this._f660_.Name = "_f660_";
			this._f660_.Size = new System.Drawing.Size(551, 91);
			this._f660_.TabIndex = 0;
			this._f660_.TabStop = false;
			this._f660_.Text = "~LabelCylinderType";
			// 
			// _f6cf_
			// 
			this._f6cf_.AutoSize = true;
			this._f6cf_.Image = global::EvviVan.Properties.Resources.cylsae;
			this._f6cf_.Location = new System.Drawing.Point(153, 42);
			this._f6cf_.Name = "_f6cf_";
			this._f6cf_.Size = new System.Drawing.Size(179, 17);
			this._f6cf_.TabIndex = 2;
			this._f6cf_.TabStop = true;
			this._f6cf_.Text = "~OptionSingleActingCylinder";
			this._f6cf_.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this._f6cf_.UseVisualStyleBackColor = true;
			this._f6cf_.CheckedChanged += new System.EventHandler(this._f5ab_);
			// 
			// _f662_
			// 
			this._f662_.AutoSize = true;
			this._f662_.Image = global::EvviVan.Properties.Resources.cylda;
			this._f662_.Location = new System.Drawing.Point(153, 65);
			this._f662_.Name = "_f662_";
			this._f662_.Size = new System.Drawing.Size(184, 17);
			this._f662_.TabIndex = 3;
			this._f662_.TabStop = true;
			this._f662_.Text = "~OptionDoubleActingCylinder";
			this._f662_.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this._f662_.UseVisualStyleBackColor = true;
			this._f662_.CheckedChanged += new System.EventHandler(this._f5ab_);
			// 
			// _f663_
			// 
			this._f663_.AutoSize = true;
			this._f663_.Image = global::EvviVan.Properties.Resources.cylsar;
			this._f663_.Location = new System.Drawing.Point(153, 19);
			this._f663_.Name = "_f663_";
			this._f663_.Size = new System.Drawing.Size(179, 17);
			this._f663_.TabIndex = 1;
			this._f663_.TabStop = true;
			this._f663_.Text = "~OptionSingleActingCylinder";
			this._f663_.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this._f663_.UseVisualStyleBackColor = true;
			this._f663_.CheckedChanged += new System.EventHandler(this._f5ab_);
			// 
			// _f661_
			// 
			this._f661_.Location = new System.Drawing.Point(6, 28);
			this._f661_.Name = "_f661_";
			this._f661_._f5ce_ = null;
			this._f661_.Size = new System.Drawing.Size(141, 46);
			this._f661_.TabIndex = 0;
			// 
			// _f65d_
			// 
			this._f65d_.Controls.Add(this._f65e_);
			this._f65d_.Controls.Add(this._f65f_);
			this._f65d_.Location = new System.Drawing.Point(324, 19);
			this._f65d_.Name = "_f65d_";
			this._f65d_.Size = new System.Drawing.Size(221, 46);
			this._f65d_.TabIndex = 4;
			this._f65d_.TabStop = false;
			this._f65d_.Text = "~LabelReturnSpring";
			// 
			// _f65e_
			// 
			this._f65e_.AutoSize = true;
			this._f65e_.Location = new System.Drawing.Point(107, 19);
			this._f65e_.Name = "_f65e_";
			this._f65e_.Size = new System.Drawing.Size(89, 17);
			this._f65e_.TabIndex = 1;
			this._f65e_.Text = "~OptionRight";
			this._f65e_.UseVisualStyleBackColor = true;
			this._f65e_.CheckedChanged += new System.EventHandler(this._f5ab_);
			// 
			// _f65f_
			// 
			this._f65f_.AutoSize = true;
			this._f65f_.Location = new System.Drawing.Point(16, 19);
			this._f65f_.Name = "_f65f_";
			this._f65f_.Size = new System.Drawing.Size(82, 17);
			this._f65f_.TabIndex = 0;
			this._f65f_.Text = "~OptionLeft";
			this._f65f_.UseVisualStyleBackColor = true;
			this._f65f_.CheckedChanged += new System.EventHandler(this._f5ab_);
			// 
			// _f658_
			// 
			this._f658_.Controls.Add(this._f65c_);
			this._f658_.Location = new System.Drawing.Point(330, 103);
			this._f658_.Name = "_f658_";
			this._f658_.Size = new System.Drawing.Size(227, 74);
			this._f658_.TabIndex = 2;
			this._f658_.TabStop = false;
			this._f658_.Text = "~LabelCylinderPistonRod";
			// 
			// _f65c_
			// 
			this._f65c_.Location = new System.Drawing.Point(6, 19);
			this._f65c_.Name = "_f65c_";
			this._f65c_._f5ce_ = null;
			this._f65c_.Size = new System.Drawing.Size(215, 46);
			this._f65c_.TabIndex = 0;
			// 
			// _f65a_
			// 
			this._f65a_.Controls.Add(this._f664_);
			this._f65a_.Controls.Add(this._f665_);
			this._f65a_.Controls.Add(this._f65b_);
			this._f65a_.Controls.Add(this._f659_);
			this._f65a_.Location = new System.Drawing.Point(6, 103);
			this._f65a_.Name = "_f65a_";
			this._f65a_.Size = new System.Drawing.Size(318, 175);
			this._f65a_.TabIndex = 1;
			this._f65a_.TabStop = false;
			this._f65a_.Text = "~LabelCylinderPiston";
			// 
			// _f664_
			// 
			this._f664_.AutoSize = true;
			this._f664_.Location = new System.Drawing.Point(90, 42);
			this._f664_.Name = "_f664_";
			this._f664_.Size = new System.Drawing.Size(165, 17);
			this._f664_.TabIndex = 2;
			this._f664_.Text = "~OptionAdjustableCushioning";
			this._f664_.UseVisualStyleBackColor = true;
			this._f664_.CheckedChanged += new System.EventHandler(this._f5ab_);
			// 
			// _f665_
			// 
			this._f665_.AutoSize = true;
			this._f665_.Location = new System.Drawing.Point(76, 19);
			this._f665_.Name = "_f665_";
			this._f665_.Size = new System.Drawing.Size(153, 17);
			this._f665_.TabIndex = 1;
			this._f665_.Text = "~OptionCylinderCushioning";
			this._f665_.UseVisualStyleBackColor = true;
			this._f665_.CheckedChanged += new System.EventHandler(this._f5aa_);
			// 
			// _f65b_
			// 
			this._f65b_.Location = new System.Drawing.Point(6, 19);
			this._f65b_.Name = "_f65b_";
			this._f65b_._f5ce_ = null;
			this._f65b_.Size = new System.Drawing.Size(64, 46);
			this._f65b_.TabIndex = 0;
			// 
			// _f659_
			// 
			this._f659_.Controls.Add(this._f667_);
			this._f659_.Controls.Add(this._f668_);
			this._f659_.Controls.Add(this._f669_);
			this._f659_.Controls.Add(this._f66a_);
			this._f659_.Controls.Add(this._f66b_);
			this._f659_.Controls.Add(this._f666_);
			this._f659_.Location = new System.Drawing.Point(6, 73);
			this._f659_.Name = "_f659_";
			this._f659_.Size = new System.Drawing.Size(306, 90);
			this._f659_.TabIndex = 3;
			this._f659_.TabStop = false;
			this._f659_.Text = "~LabelCylinderPistonPosition";
			// 
			// _f667_
			// 
			this._f667_.AutoSize = true;
			this._f667_.Location = new System.Drawing.Point(266, 67);
			this._f667_.Name = "_f667_";
			this._f667_.Size = new System.Drawing.Size(36, 13);
			this._f667_.TabIndex = 5;
			this._f667_.Text = "100 %";
			// 
			// _f668_
			// 
			this._f668_.AutoSize = true;
			this._f668_.Location = new System.Drawing.Point(203, 67);
			this._f668_.Name = "_f668_";
			this._f668_.Size = new System.Drawing.Size(30, 13);
			this._f668_.TabIndex = 4;
			this._f668_.Text = "75 %";
			// 
			// _f669_
			// 
			this._f669_.AutoSize = true;
			this._f669_.Location = new System.Drawing.Point(136, 67);
			this._f669_.Name = "_f669_";
			this._f669_.Size = new System.Drawing.Size(30, 13);
			this._f669_.TabIndex = 3;
			this._f669_.Text = "50 %";
			// 
			// _f66a_
			// 
			this._f66a_.AutoSize = true;
			this._f66a_.Location = new System.Drawing.Point(71, 67);
			this._f66a_.Name = "_f66a_";
			this._f66a_.Size = new System.Drawing.Size(30, 13);
			this._f66a_.TabIndex = 2;
			this._f66a_.Text = "25 %";
			// 
			// _f66b_
			// 
			this._f66b_.AutoSize = true;
			this._f66b_.Location = new System.Drawing.Point(8, 67);
			this._f66b_.Name = "_f66b_";
			this._f66b_.Size = new System.Drawing.Size(24, 13);
			this._f66b_.TabIndex = 1;
			this._f66b_.Text = "0 %";
			// 
			// _f666_
			// 
			this._f666_.LargeChange = 1;
			this._f666_.Location = new System.Drawing.Point(6, 19);
			this._f666_.Maximum = 4;
			this._f666_.Name = "_f666_";
			this._f666_.Size = new System.Drawing.Size(294, 45);
			this._f666_.TabIndex = 0;
			this._f666_.ValueChanged += new System.EventHandler(this._f5ab_);
			// 
			// _f696_
			// 
			this._f696_.BackColor = System.Drawing.SystemColors.Control;
			this._f696_.Controls.Add(this._f3bc_);
			this._f696_.Controls.Add(this._f698_);
			this._f696_.Controls.Add(this._f3ba_);
			this._f696_.Controls.Add(this._f697_);
			this._f696_.Controls.Add(this.toolStrip3);
			this._f696_.Location = new System.Drawing.Point(4, 22);
			this._f696_.Name = "_f696_";
			this._f696_.Size = new System.Drawing.Size(563, 315);
			this._f696_.TabIndex = 10;
			this._f696_.Text = "~TabTerminals";
			// 
			// _f3bc_
			// 
			this._f3bc_.AutoSize = true;
			this._f3bc_.BackColor = System.Drawing.SystemColors.Control;
			this._f3bc_.Location = new System.Drawing.Point(511, 4);
			this._f3bc_.Name = "_f3bc_";
			this._f3bc_.Size = new System.Drawing.Size(49, 13);
			this._f3bc_.TabIndex = 16;
			this._f3bc_.Text = "(1..1000)";
			// 
			// _f698_
			// 
			this._f698_.Location = new System.Drawing.Point(417, 2);
			this._f698_.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this._f698_.Name = "_f698_";
			this._f698_.Size = new System.Drawing.Size(88, 20);
			this._f698_.TabIndex = 15;
			this._f698_.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this._f698_.ValueChanged += new System.EventHandler(this._f5d4_);
			// 
			// _f3ba_
			// 
			this._f3ba_.BackColor = System.Drawing.SystemColors.Control;
			this._f3ba_.Location = new System.Drawing.Point(182, 4);
			this._f3ba_.Name = "_f3ba_";
			this._f3ba_.Size = new System.Drawing.Size(229, 13);
			this._f3ba_.TabIndex = 14;
			this._f3ba_.Text = "~LabelNumberOfTerminals";
			this._f3ba_.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// _f697_
			// 
			this._f697_.AllowUserToResizeRows = false;
			this._f697_.BackgroundColor = System.Drawing.SystemColors.Control;
			this._f697_.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._f697_.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this._f697_.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._f6aa_,
            this._f6ab_,
            this.Column2,
            this.Column1,
            this._f6ac_});
			this._f697_.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this._f697_.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._f697_.Location = new System.Drawing.Point(0, 28);
			this._f697_.Name = "_f697_";
			this._f697_.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._f697_.Size = new System.Drawing.Size(563, 287);
			this._f697_.TabIndex = 13;
			this._f697_.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this._f5d8_);
			this._f697_.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this._f5da_);
			this._f697_.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this._f5d7_);
			this._f697_.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this._f5d9_);
			this._f697_.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._f5d6_);
			this._f697_.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._f5d2_);
			// 
			// _f6aa_
			// 
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.ControlLight;
			this._f6aa_.DefaultCellStyle = dataGridViewCellStyle5;
			this._f6aa_.HeaderText = "~ColumnHeaderPosition";
			this._f6aa_.Name = "_f6aa_";
			this._f6aa_.ReadOnly = true;
			this._f6aa_.Width = 146;
			// 
			// _f6ab_
			// 
			this._f6ab_.HeaderText = "~LabelDescription";
			this._f6ab_.Name = "_f6ab_";
			this._f6ab_.Width = 118;
			// 
			// Column2
			// 
			this.Column2.HeaderText = "~ColumnHeaderExternalTarget";
			this.Column2.Name = "Column2";
			this.Column2.Width = 159;
			// 
			// Column1
			// 
			this.Column1.HeaderText = "~ColumnHeaderInternalTarget";
			this.Column1.Name = "Column1";
			this.Column1.Width = 156;
			// 
			// _f6ac_
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
			this._f6ac_.DefaultCellStyle = dataGridViewCellStyle6;
			this._f6ac_.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._f6ac_.HeaderText = "~ColumnHeaderFindTarget";
			this._f6ac_.Name = "_f6ac_";
			this._f6ac_.ReadOnly = true;
			this._f6ac_.Text = "~ButtonFindTarget";
			this._f6ac_.Width = 141;
			// 
			// toolStrip3
			// 
			this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripSeparator5,
            this.toolStripButtonTerminalDelete,
            this.toolStripSeparator6,
            this.toolStripButtonTerminalRowsUp,
            this.toolStripButtonTerminalRowsDown});
			this.toolStrip3.Location = new System.Drawing.Point(0, 0);
			this.toolStrip3.Name = "toolStrip3";
			this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip3.Size = new System.Drawing.Size(563, 25);
			this.toolStrip3.TabIndex = 12;
			this.toolStrip3.Text = "toolStrip3";
			// 
			// _f6b6_
			// 
			this._f6b6_.BackColor = System.Drawing.SystemColors.Control;
			this._f6b6_.Controls.Add(this._f6b7_);
			this._f6b6_.Controls.Add(this._f6b8_);
			this._f6b6_.Controls.Add(this._f6b9_);
			this._f6b6_.Controls.Add(this._f6ba_);
			this._f6b6_.Location = new System.Drawing.Point(4, 22);
			this._f6b6_.Name = "_f6b6_";
			this._f6b6_.Size = new System.Drawing.Size(563, 315);
			this._f6b6_.TabIndex = 15;
			this._f6b6_.Text = "~TabElectricCable";
			// 
			// _f6b7_
			// 
			this._f6b7_.AllowUserToAddRows = false;
			this._f6b7_.AllowUserToDeleteRows = false;
			this._f6b7_.AllowUserToResizeRows = false;
			this._f6b7_.BackgroundColor = System.Drawing.SystemColors.Control;
			this._f6b7_.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._f6b7_.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this._f6b7_.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._f6bb_,
            this._f6bc_,
            this._f6bd_,
            this._f6be_});
			this._f6b7_.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this._f6b7_.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._f6b7_.Location = new System.Drawing.Point(0, 29);
			this._f6b7_.Name = "_f6b7_";
			this._f6b7_.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._f6b7_.Size = new System.Drawing.Size(563, 286);
			this._f6b7_.TabIndex = 25;
			this._f6b7_.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._f5db_);
			// 
			// _f6bb_
			// 
			dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.ControlLight;
			this._f6bb_.DefaultCellStyle = dataGridViewCellStyle7;
			this._f6bb_.HeaderText = "~ColumnHeaderPosition";
			this._f6bb_.Name = "_f6bb_";
			this._f6bb_.ReadOnly = true;
			this._f6bb_.Width = 146;
			// 
			// _f6bc_
			// 
			this._f6bc_.HeaderText = "~ObjectID";
			this._f6bc_.Name = "_f6bc_";
			this._f6bc_.Width = 81;
			// 
			// _f6bd_
			// 
			this._f6bd_.HeaderText = "~LabelNumberOfWires";
			this._f6bd_.Name = "_f6bd_";
			this._f6bd_.Width = 140;
			// 
			// _f6be_
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
			this._f6be_.DefaultCellStyle = dataGridViewCellStyle8;
			this._f6be_.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._f6be_.HeaderText = "~ColumnHeaderFindTarget";
			this._f6be_.Name = "_f6be_";
			this._f6be_.ReadOnly = true;
			this._f6be_.Text = "~ButtonFindTarget";
			this._f6be_.Width = 141;
			// 
			// _f6b8_
			// 
			this._f6b8_.Location = new System.Drawing.Point(163, 3);
			this._f6b8_.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._f6b8_.Name = "_f6b8_";
			this._f6b8_.Size = new System.Drawing.Size(70, 20);
			this._f6b8_.TabIndex = 24;
			this._f6b8_.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// _f6b9_
			// 
			this._f6b9_.AutoSize = true;
			this._f6b9_.BackColor = System.Drawing.SystemColors.Control;
			this._f6b9_.Location = new System.Drawing.Point(236, 5);
			this._f6b9_.Name = "_f6b9_";
			this._f6b9_.Size = new System.Drawing.Size(43, 13);
			this._f6b9_.TabIndex = 23;
			this._f6b9_.Text = "(1..100)";
			// 
			// _f6ba_
			// 
			this._f6ba_.BackColor = System.Drawing.SystemColors.Control;
			this._f6ba_.Location = new System.Drawing.Point(7, 5);
			this._f6ba_.Name = "_f6ba_";
			this._f6ba_.Size = new System.Drawing.Size(150, 13);
			this._f6ba_.TabIndex = 22;
			this._f6ba_.Text = "~LabelNumberOfWires";
			this._f6ba_.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// _f6af_
			// 
			this._f6af_.Controls.Add(this._f3c7_);
			this._f6af_.Location = new System.Drawing.Point(4, 22);
			this._f6af_.Name = "_f6af_";
			this._f6af_.Size = new System.Drawing.Size(563, 315);
			this._f6af_.TabIndex = 14;
			this._f6af_.Text = "~LabelRepresentation";
			this._f6af_.UseVisualStyleBackColor = true;
			// 
			// _f3c7_
			// 
			this._f3c7_.Location = new System.Drawing.Point(3, 8);
			this._f3c7_.Margin = new System.Windows.Forms.Padding(0);
			this._f3c7_.Name = "_f3c7_";
			this._f3c7_.Size = new System.Drawing.Size(560, 279);
			this._f3c7_.TabIndex = 9;
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// _f6c3_
			// 
			this._f6c3_.Name = "_f6c3_";
			this._f6c3_.Size = new System.Drawing.Size(6, 25);
			// 
			// _f6c7_
			// 
			this._f6c7_.Name = "_f6c7_";
			this._f6c7_.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// _f17_
			// 
			this._f17_.AutoSize = true;
			this._f17_.Location = new System.Drawing.Point(247, 15);
			this._f17_.Name = "_f17_";
			this._f17_.Size = new System.Drawing.Size(94, 13);
			this._f17_.TabIndex = 0;
			this._f17_.Text = "~QUATEREXSymbolName";
			// 
			// _f18_
			// 
			this._f18_.AutoSize = true;
			this._f18_.Location = new System.Drawing.Point(247, 68);
			this._f18_.Name = "_f18_";
			this._f18_.Size = new System.Drawing.Size(88, 13);
			this._f18_.TabIndex = 5;
			this._f18_.Text = "~QUATEREXPartNumber";
			// 
			// _f5ff_
			// 
			this._f5ff_.Location = new System.Drawing.Point(332, 12);
			this._f5ff_.Name = "_f5ff_";
			this._f5ff_.ReadOnly = true;
			this._f5ff_.Size = new System.Drawing.Size(137, 20);
			this._f5ff_.TabIndex = 1;
			// 
			// _f600_
			// 
			this._f600_.Location = new System.Drawing.Point(332, 64);
			this._f600_.Name = "_f600_";
			this._f600_.Size = new System.Drawing.Size(137, 20);
			this._f600_.TabIndex = 6;
			// 
			// _f602_
			// 
			this._f602_.Location = new System.Drawing.Point(475, 63);
			this._f602_.Name = "_f602_";
			this._f602_.Size = new System.Drawing.Size(106, 23);
			this._f602_.TabIndex = 7;
			this._f602_.Text = "~ButtonFind";
			this._f602_.UseVisualStyleBackColor = true;
			this._f602_.Click += new System.EventHandler(this._f57f_);
			// 
			// _f3c3_
			// 
			this._f3c3_.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(247, 93);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 13);
			this.label3.TabIndex = 8;
			this.label3.Text = "~LabelLayer";
			// 
			// _f93_
			// 
			this._f93_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._f93_.FormattingEnabled = true;
			this._f93_.Location = new System.Drawing.Point(332, 90);
			this._f93_.Name = "_f93_";
			this._f93_.Size = new System.Drawing.Size(249, 21);
			this._f93_.TabIndex = 9;
			// 
			// _f612_
			// 
			this._f612_.Location = new System.Drawing.Point(12, 143);
			this._f612_.Name = "_f612_";
			this._f612_.ReadOnly = true;
			this._f612_.Size = new System.Drawing.Size(222, 20);
			this._f612_.TabIndex = 11;
			this._f612_.Enter += new System.EventHandler(this._f5c7_);
			// 
			// _f613_
			// 
			this._f613_.AutoSize = true;
			this._f613_.Location = new System.Drawing.Point(475, 145);
			this._f613_.Name = "_f613_";
			this._f613_.Size = new System.Drawing.Size(81, 17);
			this._f613_.TabIndex = 14;
			this._f613_.Text = "~DoDisplay";
			this._f613_.UseVisualStyleBackColor = true;
			this._f613_.CheckedChanged += new System.EventHandler(this._f58b_);
			// 
			// _f94_
			// 
			this._f94_.Location = new System.Drawing.Point(332, 38);
			this._f94_.Name = "_f94_";
			this._f94_.Size = new System.Drawing.Size(137, 20);
			this._f94_.TabIndex = 3;
			// 
			// _f62f_
			// 
			this._f62f_.AutoSize = true;
			this._f62f_.Location = new System.Drawing.Point(247, 41);
			this._f62f_.Name = "_f62f_";
			this._f62f_.Size = new System.Drawing.Size(93, 13);
			this._f62f_.TabIndex = 2;
			this._f62f_.Text = "~LabelDescription";
			// 
			// _f3c2_
			// 
			this._f3c2_.AutoSize = true;
			this._f3c2_.Location = new System.Drawing.Point(331, 117);
			this._f3c2_.Name = "_f3c2_";
			this._f3c2_.Size = new System.Drawing.Size(166, 17);
			this._f3c2_.TabIndex = 10;
			this._f3c2_.Text = "~OptionDoDisplayInPartsLists";
			this._f3c2_.UseVisualStyleBackColor = true;
			// 
			// _f24_
			// 
			this._f24_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._f24_.Location = new System.Drawing.Point(508, 525);
			this._f24_.Name = "_f24_";
			this._f24_.Size = new System.Drawing.Size(75, 23);
			this._f24_.TabIndex = 27;
			this._f24_.Text = "~ButtonHelp";
			this._f24_.UseVisualStyleBackColor = true;
			this._f24_.Click += new System.EventHandler(this._f23_);
			// 
			// _f6a3_
			// 
			this._f6a3_.AutoSize = true;
			this._f6a3_.Location = new System.Drawing.Point(247, 146);
			this._f6a3_.Name = "_f6a3_";
			this._f6a3_.Size = new System.Drawing.Size(56, 13);
			this._f6a3_.TabIndex = 12;
			this._f6a3_.Text = "~ObjectID";
			// 
			// _f6a6_
			// 
			this._f6a6_.Location = new System.Drawing.Point(331, 142);
			this._f6a6_.Name = "_f6a6_";
			this._f6a6_.Size = new System.Drawing.Size(138, 20);
			this._f6a6_.TabIndex = 13;
			this._f6a6_.TextChanged += new System.EventHandler(this._f5cc_);
			this._f6a6_.Enter += new System.EventHandler(this._f5c7_);
			// 
			// _f6a8_
			// 
			this._f6a8_.Name = "_f6a8_";
			this._f6a8_.Size = new System.Drawing.Size(6, 25);
			// 
			// _f6a9_
			// 
			this._f6a9_.Name = "_f6a9_";
			this._f6a9_.Size = new System.Drawing.Size(6, 25);
			// 
			// _f6b5_
			// 
			this._f6b5_.AutoSize = true;
			this._f6b5_.Location = new System.Drawing.Point(475, 40);
			this._f6b5_.Name = "_f6b5_";
			this._f6b5_.Size = new System.Drawing.Size(81, 17);
			this._f6b5_.TabIndex = 4;
			this._f6b5_.Text = "~DoDisplay";
			this._f6b5_.UseVisualStyleBackColor = true;
			this._f6b5_.CheckedChanged += new System.EventHandler(this._f5e8_);
			// 
			// _f614_
			// 
			this._f614_.HeaderText = "Unit";
			this._f614_.Name = "_f614_";
			this._f614_.Width = 32;
			// 
			// _f615_
			// 
			this._f615_.HeaderText = "Display";
			this._f615_.Name = "_f615_";
			this._f615_.Width = 47;
			// 
			// _f616_
			// 
			this._f616_.HeaderText = "Display";
			this._f616_.Name = "_f616_";
			this._f616_.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this._f616_.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this._f616_.Width = 66;
			// 
			// _f69a_
			// 
			this._f69a_.HeaderText = "~ColumnHeaderExternalTarget";
			this._f69a_.Name = "_f69a_";
			this._f69a_.Width = 159;
			// 
			// _f69b_
			// 
			this._f69b_.HeaderText = "~ColumnHeaderInternalTarget";
			this._f69b_.Name = "_f69b_";
			this._f69b_.Width = 156;
			// 
			// _f601_
			// 
			this._f601_.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._f601_.Location = new System.Drawing.Point(12, 12);
			this._f601_.Name = "_f601_";
			this._f601_.Size = new System.Drawing.Size(222, 125);
			this._f601_.TabIndex = 16;
			this._f601_.TabStop = false;
			// 
			// toolStripButtonQUATEREXCut
			// 
			this.toolStripButtonQUATEREXCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonQUATEREXCut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonQUATEREXCut.Image")));
			this.toolStripButtonQUATEREXCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonQUATEREXCut.Name = "toolStripButtonQUATEREXCut";
			this.toolStripButtonQUATEREXCut.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonQUATEREXCut.Text = "~MenuItemCut";
			this.toolStripButtonQUATEREXCut.Click += new System.EventHandler(this._f5c3_);
			// 
			// toolStripButtonQUATEREXCopy
			// 
			this.toolStripButtonQUATEREXCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonQUATEREXCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonQUATEREXCopy.Image")));
			this.toolStripButtonQUATEREXCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonQUATEREXCopy.Name = "toolStripButtonQUATEREXCopy";
			this.toolStripButtonQUATEREXCopy.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonQUATEREXCopy.Text = "~MenuItemCopy";
			this.toolStripButtonQUATEREXCopy.Click += new System.EventHandler(this._f5c2_);
			// 
			// toolStripButtonQUATEREXPaste
			// 
			this.toolStripButtonQUATEREXPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonQUATEREXPaste.Enabled = false;
			this.toolStripButtonQUATEREXPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonQUATEREXPaste.Image")));
			this.toolStripButtonQUATEREXPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonQUATEREXPaste.Name = "toolStripButtonQUATEREXPaste";
			this.toolStripButtonQUATEREXPaste.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonQUATEREXPaste.Text = "~MenuItemPaste";
			// 
			// toolStripButtonQUATEREXDelete
			// 
			this.toolStripButtonQUATEREXDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonQUATEREXDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonQUATEREXDelete.Image")));
			this.toolStripButtonQUATEREXDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonQUATEREXDelete.Name = "toolStripButtonQUATEREXDelete";
			this.toolStripButtonQUATEREXDelete.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonQUATEREXDelete.Text = "~MenuItemDelete";
			this.toolStripButtonQUATEREXDelete.Click += new System.EventHandler(this._f5c4_);
			// 
			// toolStripButtonUserCut
			// 
			this.toolStripButtonUserCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUserCut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserCut.Image")));
			this.toolStripButtonUserCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonUserCut.Name = "toolStripButtonUserCut";
			this.toolStripButtonUserCut.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonUserCut.Text = "~MenuItemCut";
			this.toolStripButtonUserCut.Click += new System.EventHandler(this._f5bc_);
			// 
			// toolStripButtonUserCopy
			// 
			this.toolStripButtonUserCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUserCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserCopy.Image")));
			this.toolStripButtonUserCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonUserCopy.Name = "toolStripButtonUserCopy";
			this.toolStripButtonUserCopy.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonUserCopy.Text = "~MenuItemCopy";
			this.toolStripButtonUserCopy.Click += new System.EventHandler(this._f5bb_);
			// 
			// toolStripButtonUserPaste
			// 
			this.toolStripButtonUserPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUserPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserPaste.Image")));
			this.toolStripButtonUserPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonUserPaste.Name = "toolStripButtonUserPaste";
			this.toolStripButtonUserPaste.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonUserPaste.Text = "~MenuItemPaste";
			this.toolStripButtonUserPaste.Click += new System.EventHandler(this._f5be_);
			// 
			// toolStripButtonUserDelete
			// 
			this.toolStripButtonUserDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUserDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserDelete.Image")));
			this.toolStripButtonUserDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonUserDelete.Name = "toolStripButtonUserDelete";
			this.toolStripButtonUserDelete.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonUserDelete.Text = "~MenuItemDelete";
			this.toolStripButtonUserDelete.Click += new System.EventHandler(this._f5bd_);
			// 
			// toolStripDropDownButtonTextBuffer
			// 
			this.toolStripDropDownButtonTextBuffer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropDownButtonTextBuffer.Enabled = false;
			this.toolStripDropDownButtonTextBuffer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonTextBuffer.Image")));
			this.toolStripDropDownButtonTextBuffer.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButtonTextBuffer.Name = "toolStripDropDownButtonTextBuffer";
			this.toolStripDropDownButtonTextBuffer.Size = new System.Drawing.Size(128, 22);
			this.toolStripDropDownButtonTextBuffer.Text = "~MenuItemTextBuffer";
			// 
			// toolStripButtonShowTranslationTable
			// 
			this.toolStripButtonShowTranslationTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonShowTranslationTable.Enabled = false;
			this.toolStripButtonShowTranslationTable.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowTranslationTable.Image")));
			this.toolStripButtonShowTranslationTable.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonShowTranslationTable.Name = "toolStripButtonShowTranslationTable";
			this.toolStripButtonShowTranslationTable.Size = new System.Drawing.Size(156, 22);
			this.toolStripButtonShowTranslationTable.Text = "~ButtonShowTranslationTable";
			this.toolStripButtonShowTranslationTable.Click += new System.EventHandler(this._f5e9_);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Enabled = false;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton1.Text = "~MenuItemCut";
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Enabled = false;
			this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton2.Text = "~MenuItemCopy";
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton3.Enabled = false;
			this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
			this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton3.Text = "~MenuItemPaste";
			// 
			// toolStripButtonTerminalDelete
			// 
			this.toolStripButtonTerminalDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonTerminalDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTerminalDelete.Image")));
			this.toolStripButtonTerminalDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonTerminalDelete.Name = "toolStripButtonTerminalDelete";
			this.toolStripButtonTerminalDelete.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonTerminalDelete.Text = "~MenuItemDelete";
			this.toolStripButtonTerminalDelete.Click += new System.EventHandler(this._f5d3_);
			// 
			// toolStripButtonTerminalRowsUp
			// 
			this.toolStripButtonTerminalRowsUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonTerminalRowsUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTerminalRowsUp.Image")));
			this.toolStripButtonTerminalRowsUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonTerminalRowsUp.Name = "toolStripButtonTerminalRowsUp";
			this.toolStripButtonTerminalRowsUp.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonTerminalRowsUp.Text = "~ButtonUp";
			this.toolStripButtonTerminalRowsUp.Click += new System.EventHandler(this._f5d0_);
			// 
			// toolStripButtonTerminalRowsDown
			// 
			this.toolStripButtonTerminalRowsDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonTerminalRowsDown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTerminalRowsDown.Image")));
			this.toolStripButtonTerminalRowsDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonTerminalRowsDown.Name = "toolStripButtonTerminalRowsDown";
			this.toolStripButtonTerminalRowsDown.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonTerminalRowsDown.Text = "~ButtonDown";
			this.toolStripButtonTerminalRowsDown.Click += new System.EventHandler(this._f5d1_);
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton4.Enabled = false;
			this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
			this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton4.Text = "~MenuItemCut";
			// 
			// toolStripButton5
			// 
			this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton5.Enabled = false;
			this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
			this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton5.Name = "toolStripButton5";
			this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton5.Text = "~MenuItemCopy";
			// 
			// toolStripButton6
			// 
			this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton6.Enabled = false;
			this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
			this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton6.Name = "toolStripButton6";
			this.toolStripButton6.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton6.Text = "~MenuItemPaste";
			// 
			// toolStripButton7
			// 
			this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
			this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton7.Name = "toolStripButton7";
			this.toolStripButton7.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton7.Text = "~MenuItemDelete";
			// 
			// toolStripButton8
			// 
			this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
			this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton8.Name = "toolStripButton8";
			this.toolStripButton8.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton8.Text = "toolStripButton5";
			// 
			// toolStripButton9
			// 
			this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
			this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton9.Name = "toolStripButton9";
			this.toolStripButton9.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton9.Text = "toolStripButton6";
			// 
			// _c11_
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(595, 560);
			this.Controls.Add(this._f6b5_);
			this.Controls.Add(this._f6a6_);
			this.Controls.Add(this._f24_);
			this.Controls.Add(this._f6a3_);
			this.Controls.Add(this._f94_);
			this.Controls.Add(this._f62f_);
			this.Controls.Add(this._f93_);
			this.Controls.Add(this._f3c2_);
			this.Controls.Add(this._f612_);
			this.Controls.Add(this.label3);
			this.Controls.Add(this._f602_);
			this.Controls.Add(this._f601_);
			this.Controls.Add(this._f600_);
			this.Controls.Add(this._f5ff_);
			this.Controls.Add(this._f18_);
			this.Controls.Add(this._f613_);
			this.Controls.Add(this._f17_);
			this.Controls.Add(this._f5f9_);
			this.Controls.Add(this.ButtonApply);
			this.Controls.Add(this._f5f7_);
			this.Controls.Add(this._f5f6_);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this._f5f5_);
			this.Controls.Add(this.ButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_c11_";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~TitleObjectProperties";
			this.Load += new System.EventHandler(this._f595_);
			this.Activated += new System.EventHandler(this._f71_);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this._f4b_);
			((System.ComponentModel.ISupportInitialize)(this._f5f8_)).EndInit();
			this._f5f9_.ResumeLayout(false);
			this._f679_.ResumeLayout(false);
			this._f679_.PerformLayout();
			this._f6c5_.ResumeLayout(false);
			this._f5fa_.ResumeLayout(false);
			this._f5fa_.PerformLayout();
			this._f699_.ResumeLayout(false);
			this._f6a2_.ResumeLayout(false);
			this._f603_.ResumeLayout(false);
			this._f603_.PerformLayout();
			this._f6c8_.ResumeLayout(false);
			this._f6c8_.PerformLayout();
			this._f3ce_.ResumeLayout(false);
			this._f3ce_.PerformLayout();
			this._f4e7_.ResumeLayout(false);
			this._f3cb_.ResumeLayout(false);
			this._f604_.ResumeLayout(false);
			this._f604_.PerformLayout();
			this._f608_.ResumeLayout(false);
			this._f608_.PerformLayout();
			this._f5fb_.ResumeLayout(false);
			this._f5fb_.PerformLayout();
			this._f677_.ResumeLayout(false);
			this._f677_.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._f5fc_)).EndInit();
			this._f5fd_.ResumeLayout(false);
			this._f5fd_.PerformLayout();
			this._f678_.ResumeLayout(false);
			this._f678_.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._f5fe_)).EndInit();
			this._f611_.ResumeLayout(false);
			this._f611_.PerformLayout();
			this._f68c_.ResumeLayout(false);
			this._f68c_.PerformLayout();
			this._f686_.ResumeLayout(false);
			this._f686_.PerformLayout();
			this._f3b4_.ResumeLayout(false);
			this._f3b4_.PerformLayout();
			this._f3bb_.ResumeLayout(false);
			this._f3bb_.PerformLayout();
			this._f67c_.ResumeLayout(false);
			this._f67c_.PerformLayout();
			this._f3ae_.ResumeLayout(false);
			this._f3ae_.PerformLayout();
			this._f67b_.ResumeLayout(false);
			this._f681_.ResumeLayout(false);
			this._f681_.PerformLayout();
			this._f617_.ResumeLayout(false);
			this._f617_.PerformLayout();
			this._f630_.ResumeLayout(false);
			this._f636_.ResumeLayout(false);
			this._f636_.PerformLayout();
			this._f637_.ResumeLayout(false);
			this._f637_.PerformLayout();
			this._f631_.ResumeLayout(false);
			this._f647_.ResumeLayout(false);
			this._f647_.PerformLayout();
			this._f642_.ResumeLayout(false);
			this._f642_.PerformLayout();
			this._f657_.ResumeLayout(false);
			this._f660_.ResumeLayout(false);
			this._f660_.PerformLayout();
			this._f65d_.ResumeLayout(false);
			this._f65d_.PerformLayout();
			this._f658_.ResumeLayout(false);
			this._f65a_.ResumeLayout(false);
			this._f65a_.PerformLayout();
			this._f659_.ResumeLayout(false);
			this._f659_.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._f666_)).EndInit();
			this._f696_.ResumeLayout(false);
			this._f696_.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._f698_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._f697_)).EndInit();
			this._f6b6_.ResumeLayout(false);
			this._f6b6_.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._f6b7_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._f6b8_)).EndInit();
			this._f6af_.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._f601_)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
