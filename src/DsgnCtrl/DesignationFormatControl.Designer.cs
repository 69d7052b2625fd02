namespace DsgnCtrl
{
   partial class _c11a_
   {
      /// <summary> 
      /// Erforderliche Designervariable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Ressourcen nach Verwendung bereinigen.
      /// </summary>
      /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Vom Komponenten-Designer generierter Code

      /// <summary> 
      /// Erforderliche Methode für die Designerunterstützung.
      /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
      /// </summary>
      private void InitializeComponent()
      {
         this.tabControl = new System.Windows.Forms.TabControl();
         this.tabPageFluidic = new System.Windows.Forms.TabPage();
         this.textBoxFluidicPost4 = new System.Windows.Forms.TextBox();
         this.textBoxFluidicPre4 = new System.Windows.Forms.TextBox();
         this.comboBoxFluidic4 = new System.Windows.Forms.ComboBox();
         this.textBoxFluidicPost3 = new System.Windows.Forms.TextBox();
         this.textBoxFluidicPre3 = new System.Windows.Forms.TextBox();
         this.comboBoxFluidic3 = new System.Windows.Forms.ComboBox();
         this.textBoxFluidicPost2 = new System.Windows.Forms.TextBox();
         this.textBoxFluidicPre2 = new System.Windows.Forms.TextBox();
         this.comboBoxFluidic2 = new System.Windows.Forms.ComboBox();
         this.textBoxFluidicPost1 = new System.Windows.Forms.TextBox();
         this.textBoxFluidicPre1 = new System.Windows.Forms.TextBox();
         this.comboBoxFluidic1 = new System.Windows.Forms.ComboBox();
         this.tabPageElectrical = new System.Windows.Forms.TabPage();
         this.textBoxElectricPost4 = new System.Windows.Forms.TextBox();
         this.textBoxElectricPre4 = new System.Windows.Forms.TextBox();
         this.comboBoxElectric4 = new System.Windows.Forms.ComboBox();
         this.textBoxElectricPost3 = new System.Windows.Forms.TextBox();
         this.textBoxElectricPre3 = new System.Windows.Forms.TextBox();
         this.comboBoxElectric3 = new System.Windows.Forms.ComboBox();
         this.textBoxElectricPost2 = new System.Windows.Forms.TextBox();
         this.textBoxElectricPre2 = new System.Windows.Forms.TextBox();
         this.comboBoxElectric2 = new System.Windows.Forms.ComboBox();
         this.textBoxElectricPost1 = new System.Windows.Forms.TextBox();
         this.textBoxElectricPre1 = new System.Windows.Forms.TextBox();
         this.comboBoxElectric1 = new System.Windows.Forms.ComboBox();
         this.tabPageUser = new System.Windows.Forms.TabPage();
         this.textBoxUserPost4 = new System.Windows.Forms.TextBox();
         this.textBoxUserPre4 = new System.Windows.Forms.TextBox();
         this.comboBoxUser4 = new System.Windows.Forms.ComboBox();
         this.textBoxUserPost3 = new System.Windows.Forms.TextBox();
         this.textBoxUserPre3 = new System.Windows.Forms.TextBox();
         this.comboBoxUser3 = new System.Windows.Forms.ComboBox();
         this.textBoxUserPost2 = new System.Windows.Forms.TextBox();
         this.textBoxUserPre2 = new System.Windows.Forms.TextBox();
         this.comboBoxUser2 = new System.Windows.Forms.ComboBox();
         this.textBoxUserPost1 = new System.Windows.Forms.TextBox();
         this.textBoxUserPre1 = new System.Windows.Forms.TextBox();
         this.comboBoxUser1 = new System.Windows.Forms.ComboBox();
         this.buttonReset = new System.Windows.Forms.Button();
         this.textBoxExample = new System.Windows.Forms.TextBox();
         this.checkBoxFluidicAutomatic = new System.Windows.Forms.CheckBox();
         this.checkBoxElectricAutomatic = new System.Windows.Forms.CheckBox();
         this.checkBoxUserAutomatic = new System.Windows.Forms.CheckBox();
         this.l_Example = new System.Windows.Forms.Label();
         this.checkBoxFreeAutomatic = new System.Windows.Forms.CheckBox();
         this.tabControl.SuspendLayout();
         this.tabPageFluidic.SuspendLayout();
         this.tabPageElectrical.SuspendLayout();
         this.tabPageUser.SuspendLayout();
         this.SuspendLayout();
         // 
         // tabControl
         // 
         this.tabControl.Controls.Add(this.tabPageFluidic);
         this.tabControl.Controls.Add(this.tabPageElectrical);
         this.tabControl.Controls.Add(this.tabPageUser);
         this.tabControl.Location = new System.Drawing.Point(3, 0);
         this.tabControl.Name = "tabControl";
         this.tabControl.SelectedIndex = 0;
         this.tabControl.Size = new System.Drawing.Size(306, 167);
         this.tabControl.TabIndex = 4;
         this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
         // 
         // tabPageFluidic
         // 
         this.tabPageFluidic.Controls.Add(this.checkBoxFluidicAutomatic);
         this.tabPageFluidic.Controls.Add(this.textBoxFluidicPost4);
         this.tabPageFluidic.Controls.Add(this.textBoxFluidicPre4);
         this.tabPageFluidic.Controls.Add(this.comboBoxFluidic4);
         this.tabPageFluidic.Controls.Add(this.textBoxFluidicPost3);
         this.tabPageFluidic.Controls.Add(this.textBoxFluidicPre3);
         this.tabPageFluidic.Controls.Add(this.comboBoxFluidic3);
         this.tabPageFluidic.Controls.Add(this.textBoxFluidicPost2);
         this.tabPageFluidic.Controls.Add(this.textBoxFluidicPre2);
         this.tabPageFluidic.Controls.Add(this.comboBoxFluidic2);
         this.tabPageFluidic.Controls.Add(this.textBoxFluidicPost1);
         this.tabPageFluidic.Controls.Add(this.textBoxFluidicPre1);
         this.tabPageFluidic.Controls.Add(this.comboBoxFluidic1);
         this.tabPageFluidic.Location = new System.Drawing.Point(4, 22);
         this.tabPageFluidic.Name = "tabPageFluidic";
         this.tabPageFluidic.Padding = new System.Windows.Forms.Padding(3);
         this.tabPageFluidic.Size = new System.Drawing.Size(298, 141);
         this.tabPageFluidic.TabIndex = 0;
         this.tabPageFluidic.Text = "~TabFluidics";
         this.tabPageFluidic.UseVisualStyleBackColor = true;
         // 
         // textBoxFluidicPost4
         // 
         this.textBoxFluidicPost4.Location = new System.Drawing.Point(255, 91);
         this.textBoxFluidicPost4.Name = "textBoxFluidicPost4";
         this.textBoxFluidicPost4.Size = new System.Drawing.Size(37, 20);
         this.textBoxFluidicPost4.TabIndex = 11;
         this.textBoxFluidicPost4.TextChanged += new System.EventHandler(this.change);
         // 
         // textBoxFluidicPre4
         // 
         this.textBoxFluidicPre4.Location = new System.Drawing.Point(6, 91);
         this.textBoxFluidicPre4.Name = "textBoxFluidicPre4";
         this.textBoxFluidicPre4.Size = new System.Drawing.Size(37, 20);
         this.textBoxFluidicPre4.TabIndex = 9;
         this.textBoxFluidicPre4.TextChanged += new System.EventHandler(this.change);
         // 
         // comboBoxFluidic4
         // 
         this.comboBoxFluidic4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxFluidic4.FormattingEnabled = true;
         this.comboBoxFluidic4.Location = new System.Drawing.Point(49, 91);
         this.comboBoxFluidic4.Name = "comboBoxFluidic4";
         this.comboBoxFluidic4.Size = new System.Drawing.Size(200, 21);
         this.comboBoxFluidic4.TabIndex = 10;
         this.comboBoxFluidic4.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
         // 
         // textBoxFluidicPost3
         // 
         this.textBoxFluidicPost3.Location = new System.Drawing.Point(255, 64);
         this.textBoxFluidicPost3.Name = "textBoxFluidicPost3";
         this.textBoxFluidicPost3.Size = new System.Drawing.Size(37, 20);
         this.textBoxFluidicPost3.TabIndex = 8;
         this.textBoxFluidicPost3.TextChanged += new System.EventHandler(this.change);
         // 
         // textBoxFluidicPre3
         // 
         this.textBoxFluidicPre3.Location = new System.Drawing.Point(6, 64);
         this.textBoxFluidicPre3.Name = "textBoxFluidicPre3";
         this.textBoxFluidicPre3.Size = new System.Drawing.Size(37, 20);
         this.textBoxFluidicPre3.TabIndex = 6;
         this.textBoxFluidicPre3.TextChanged += new System.EventHandler(this.change);
         // 
         // comboBoxFluidic3
         // 
         this.comboBoxFluidic3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxFluidic3.FormattingEnabled = true;
         this.comboBoxFluidic3.Location = new System.Drawing.Point(49, 64);
         this.comboBoxFluidic3.Name = "comboBoxFluidic3";
         this.comboBoxFluidic3.Size = new System.Drawing.Size(200, 21);
         this.comboBoxFluidic3.TabIndex = 7;
         this.comboBoxFluidic3.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
         // 
         // textBoxFluidicPost2
         // 
         this.textBoxFluidicPost2.Location = new System.Drawing.Point(255, 37);
         this.textBoxFluidicPost2.Name = "textBoxFluidicPost2";
         this.textBoxFluidicPost2.Size = new System.Drawing.Size(37, 20);
         this.textBoxFluidicPost2.TabIndex = 5;
         this.textBoxFluidicPost2.TextChanged += new System.EventHandler(this.change);
         // 
         // textBoxFluidicPre2
         // 
         this.textBoxFluidicPre2.Location = new System.Drawing.Point(6, 37);
         this.textBoxFluidicPre2.Name = "textBoxFluidicPre2";
         this.textBoxFluidicPre2.Size = new System.Drawing.Size(37, 20);
         this.textBoxFluidicPre2.TabIndex = 3;
         this.textBoxFluidicPre2.TextChanged += new System.EventHandler(this.change);
         // 
         // comboBoxFluidic2
         // 
         this.comboBoxFluidic2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxFluidic2.FormattingEnabled = true;
         this.comboBoxFluidic2.Location = new System.Drawing.Point(49, 37);
         this.comboBoxFluidic2.Name = "comboBoxFluidic2";
         this.comboBoxFluidic2.Size = new System.Drawing.Size(200, 21);
         this.comboBoxFluidic2.TabIndex = 4;
         this.comboBoxFluidic2.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
         // 
         // textBoxFluidicPost1
         // 
         this.textBoxFluidicPost1.Location = new System.Drawing.Point(255, 10);
         this.textBoxFluidicPost1.Name = "textBoxFluidicPost1";
         this.textBoxFluidicPost1.Size = new System.Drawing.Size(37, 20);
         this.textBoxFluidicPost1.TabIndex = 2;
         this.textBoxFluidicPost1.TextChanged += new System.EventHandler(this.change);
         // 
         // textBoxFluidicPre1
         // 
         this.textBoxFluidicPre1.Location = new System.Drawing.Point(6, 10);
         this.textBoxFluidicPre1.Name = "textBoxFluidicPre1";
         this.textBoxFluidicPre1.Size = new System.Drawing.Size(37, 20);
         this.textBoxFluidicPre1.TabIndex = 0;
         this.textBoxFluidicPre1.TextChanged += new System.EventHandler(this.change);
         // 
         // comboBoxFluidic1
         // 
         this.comboBoxFluidic1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxFluidic1.FormattingEnabled = true;
         this.comboBoxFluidic1.Location = new System.Drawing.Point(49, 10);
         this.comboBoxFluidic1.Name = "comboBoxFluidic1";
         this.comboBoxFluidic1.Size = new System.Drawing.Size(200, 21);
         this.comboBoxFluidic1.TabIndex = 1;
         this.comboBoxFluidic1.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
         // 
         // tabPageElectrical
         // 
         this.tabPageElectrical.Controls.Add(this.checkBoxElectricAutomatic);
         this.tabPageElectrical.Controls.Add(this.textBoxElectricPost4);
         this.tabPageElectrical.Controls.Add(this.textBoxElectricPre4);
         this.tabPageElectrical.Controls.Add(this.comboBoxElectric4);
         this.tabPageElectrical.Controls.Add(this.textBoxElectricPost3);
         this.tabPageElectrical.Controls.Add(this.textBoxElectricPre3);
         this.tabPageElectrical.Controls.Add(this.comboBoxElectric3);
         this.tabPageElectrical.Controls.Add(this.textBoxElectricPost2);
         this.tabPageElectrical.Controls.Add(this.textBoxElectricPre2);
         this.tabPageElectrical.Controls.Add(this.comboBoxElectric2);
         this.tabPageElectrical.Controls.Add(this.textBoxElectricPost1);
         this.tabPageElectrical.Controls.Add(this.textBoxElectricPre1);
         this.tabPageElectrical.Controls.Add(this.comboBoxElectric1);
         this.tabPageElectrical.Location = new System.Drawing.Point(4, 22);
         this.tabPageElectrical.Name = "tabPageElectrical";
         this.tabPageElectrical.Padding = new System.Windows.Forms.Padding(3);
         this.tabPageElectrical.Size = new System.Drawing.Size(298, 141);
         this.tabPageElectrical.TabIndex = 1;
         this.tabPageElectrical.Text = "~TabElectric";
         this.tabPageElectrical.UseVisualStyleBackColor = true;
         // 
         // textBoxElectricPost4
         // 
         this.textBoxElectricPost4.Location = new System.Drawing.Point(255, 91);
         this.textBoxElectricPost4.Name = "textBoxElectricPost4";
         this.textBoxElectricPost4.Size = new System.Drawing.Size(37, 20);
         this.textBoxElectricPost4.TabIndex = 23;
         this.textBoxElectricPost4.TextChanged += new System.EventHandler(this.change);
         // 
         // textBoxElectricPre4
         // 
         this.textBoxElectricPre4.Location = new System.Drawing.Point(6, 91);
         this.textBoxElectricPre4.Name = "textBoxElectricPre4";
         this.textBoxElectricPre4.Size = new System.Drawing.Size(37, 20);
         this.textBoxElectricPre4.TabIndex = 21;
         this.textBoxElectricPre4.TextChanged += new System.EventHandler(this.change);
         // 
         // comboBoxElectric4
         // 
         this.comboBoxElectric4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxElectric4.FormattingEnabled = true;
         this.comboBoxElectric4.Location = new System.Drawing.Point(49, 91);
         this.comboBoxElectric4.Name = "comboBoxElectric4";
         this.comboBoxElectric4.Size = new System.Drawing.Size(200, 21);
         this.comboBoxElectric4.TabIndex = 22;
         this.comboBoxElectric4.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
         // 
         // textBoxElectricPost3
         // 
         this.textBoxElectricPost3.Location = new System.Drawing.Point(255, 64);
         this.textBoxElectricPost3.Name = "textBoxElectricPost3";
         this.textBoxElectricPost3.Size = new System.Drawing.Size(37, 20);
         this.textBoxElectricPost3.TabIndex = 20;
         this.textBoxElectricPost3.TextChanged += new System.EventHandler(this.change);
         // 
         // textBoxElectricPre3
         // 
         this.textBoxElectricPre3.Location = new System.Drawing.Point(6, 64);
         this.textBoxElectricPre3.Name = "textBoxElectricPre3";
         this.textBoxElectricPre3.Size = new System.Drawing.Size(37, 20);
         this.textBoxElectricPre3.TabIndex = 18;
         this.textBoxElectricPre3.TextChanged += new System.EventHandler(this.change);
         // 
         // comboBoxElectric3
         // 
         this.comboBoxElectric3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxElectric3.FormattingEnabled = true;
         this.comboBoxElectric3.Location = new System.Drawing.Point(49, 64);
         this.comboBoxElectric3.Name = "comboBoxElectric3";
         this.comboBoxElectric3.Size = new System.Drawing.Size(200, 21);
         this.comboBoxElectric3.TabIndex = 19;
         this.comboBoxElectric3.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
         // 
         // textBoxElectricPost2
         // 
         this.textBoxElectricPost2.Location = new System.Drawing.Point(255, 37);
         this.textBoxElectricPost2.Name = "textBoxElectricPost2";
         this.textBoxElectricPost2.Size = new System.Drawing.Size(37, 20);
         this.textBoxElectricPost2.TabIndex = 17;
         this.textBoxElectricPost2.TextChanged += new System.EventHandler(this.change);
         // 
         // textBoxElectricPre2
         // 
         this.textBoxElectricPre2.Location = new System.Drawing.Point(6, 37);
         this.textBoxElectricPre2.Name = "textBoxElectricPre2";
         this.textBoxElectricPre2.Size = new System.Drawing.Size(37, 20);
         this.textBoxElectricPre2.TabIndex = 15;
         this.textBoxElectricPre2.TextChanged += new System.EventHandler(this.change);
         // 
         // comboBoxElectric2
         // 
         this.comboBoxElectric2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxElectric2.FormattingEnabled = true;
         this.comboBoxElectric2.Location = new System.Drawing.Point(49, 37);
         this.comboBoxElectric2.Name = "comboBoxElectric2";
         this.comboBoxElectric2.Size = new System.Drawing.Size(200, 21);
         this.comboBoxElectric2.TabIndex = 16;
         this.comboBoxElectric2.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
         // 
         // textBoxElectricPost1
         // 
         this.textBoxElectricPost1.Location = new System.Drawing.Point(255, 10);
         this.textBoxElectricPost1.Name = "textBoxElectricPost1";
         this.textBoxElectricPost1.Size = new System.Drawing.Size(37, 20);
         this.textBoxElectricPost1.TabIndex = 14;
         this.textBoxElectricPost1.TextChanged += new System.EventHandler(this.change);
         // 
         // textBoxElectricPre1
         // 
         this.textBoxElectricPre1.Location = new System.Drawing.Point(6, 10);
         this.textBoxElectricPre1.Name = "textBoxElectricPre1";
         this.textBoxElectricPre1.Size = new System.Drawing.Size(37, 20);
         this.textBoxElectricPre1.TabIndex = 12;
         this.textBoxElectricPre1.TextChanged += new System.EventHandler(this.change);
         // 
         // comboBoxElectric1
         // 
         this.comboBoxElectric1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxElectric1.FormattingEnabled = true;
         this.comboBoxElectric1.Location = new System.Drawing.Point(49, 10);
         this.comboBoxElectric1.Name = "comboBoxElectric1";
         this.comboBoxElectric1.Size = new System.Drawing.Size(200, 21);
         this.comboBoxElectric1.TabIndex = 13;
         this.comboBoxElectric1.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
         // 
         // tabPageUser
         // 
         this.tabPageUser.Controls.Add(this.checkBoxUserAutomatic);
         this.tabPageUser.Controls.Add(this.textBoxUserPost4);
         this.tabPageUser.Controls.Add(this.textBoxUserPre4);
         this.tabPageUser.Controls.Add(this.comboBoxUser4);
         this.tabPageUser.Controls.Add(this.textBoxUserPost3);
         this.tabPageUser.Controls.Add(this.textBoxUserPre3);
         this.tabPageUser.Controls.Add(this.comboBoxUser3);
         this.tabPageUser.Controls.Add(this.textBoxUserPost2);
         this.tabPageUser.Controls.Add(this.textBoxUserPre2);
         this.tabPageUser.Controls.Add(this.comboBoxUser2);
         this.tabPageUser.Controls.Add(this.textBoxUserPost1);
         this.tabPageUser.Controls.Add(this.textBoxUserPre1);
         this.tabPageUser.Controls.Add(this.comboBoxUser1);
         this.tabPageUser.Location = new System.Drawing.Point(4, 22);
         this.tabPageUser.Name = "tabPageUser";
         this.tabPageUser.Padding = new System.Windows.Forms.Padding(3);
         this.tabPageUser.Size = new System.Drawing.Size(298, 141);
         this.tabPageUser.TabIndex = 2;
         this.tabPageUser.Text = "~TabUserDefined";
         this.tabPageUser.UseVisualStyleBackColor = true;
         // 
         // textBoxUserPost4
         // 
         this.textBoxUserPost4.Location = new System.Drawing.Point(255, 91);
         this.textBoxUserPost4.Name = "textBoxUserPost4";
         this.textBoxUserPost4.Size = new System.Drawing.Size(37, 20);
         this.textBoxUserPost4.TabIndex = 11;
         this.textBoxUserPost4.TextChanged += new System.EventHandler(this.change);
         // 
         // textBoxUserPre4
         // 
         this.textBoxUserPre4.Location = new System.Drawing.Point(6, 91);
         this.textBoxUserPre4.Name = "textBoxUserPre4";
         this.textBoxUserPre4.Size = new System.Drawing.Size(37, 20);
         this.textBoxUserPre4.TabIndex = 9;
         this.textBoxUserPre4.TextChanged += new System.EventHandler(this.change);
         // 
         // comboBoxUser4
         // 
         this.comboBoxUser4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxUser4.FormattingEnabled = true;
         this.comboBoxUser4.Location = new System.Drawing.Point(49, 91);
         this.comboBoxUser4.Name = "comboBoxUser4";
         this.comboBoxUser4.Size = new System.Drawing.Size(200, 21);
         this.comboBoxUser4.TabIndex = 10;
         this.comboBoxUser4.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
         // 
         // textBoxUserPost3
         // 
         this.textBoxUserPost3.Location = new System.Drawing.Point(255, 64);
         this.textBoxUserPost3.Name = "textBoxUserPost3";
         this.textBoxUserPost3.Size = new System.Drawing.Size(37, 20);
         this.textBoxUserPost3.TabIndex = 8;
         this.textBoxUserPost3.TextChanged += new System.EventHandler(this.change);
         // 
         // textBoxUserPre3
         // 
         this.textBoxUserPre3.Location = new System.Drawing.Point(6, 64);
         this.textBoxUserPre3.Name = "textBoxUserPre3";
         this.textBoxUserPre3.Size = new System.Drawing.Size(37, 20);
         this.textBoxUserPre3.TabIndex = 6;
         this.textBoxUserPre3.TextChanged += new System.EventHandler(this.change);
         // 
         // comboBoxUser3
         // 
         this.comboBoxUser3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxUser3.FormattingEnabled = true;
         this.comboBoxUser3.Location = new System.Drawing.Point(49, 64);
         this.comboBoxUser3.Name = "comboBoxUser3";
         this.comboBoxUser3.Size = new System.Drawing.Size(200, 21);
         this.comboBoxUser3.TabIndex = 7;
         this.comboBoxUser3.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
         // 
         // textBoxUserPost2
         // 
         this.textBoxUserPost2.Location = new System.Drawing.Point(255, 37);
         this.textBoxUserPost2.Name = "textBoxUserPost2";
         this.textBoxUserPost2.Size = new System.Drawing.Size(37, 20);
         this.textBoxUserPost2.TabIndex = 5;
         this.textBoxUserPost2.TextChanged += new System.EventHandler(this.change);
         // 
         // textBoxUserPre2
         // 
         this.textBoxUserPre2.Location = new System.Drawing.Point(6, 37);
         this.textBoxUserPre2.Name = "textBoxUserPre2";
         this.textBoxUserPre2.Size = new System.Drawing.Size(37, 20);
         this.textBoxUserPre2.TabIndex = 3;
         this.textBoxUserPre2.TextChanged += new System.EventHandler(this.change);
         // 
         // comboBoxUser2
         // 
         this.comboBoxUser2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxUser2.FormattingEnabled = true;
         this.comboBoxUser2.Location = new System.Drawing.Point(49, 37);
         this.comboBoxUser2.Name = "comboBoxUser2";
         this.comboBoxUser2.Size = new System.Drawing.Size(200, 21);
         this.comboBoxUser2.TabIndex = 4;
         this.comboBoxUser2.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
         // 
         // textBoxUserPost1
         // 
         this.textBoxUserPost1.Location = new System.Drawing.Point(255, 10);
         this.textBoxUserPost1.Name = "textBoxUserPost1";
         this.textBoxUserPost1.Size = new System.Drawing.Size(37, 20);
         this.textBoxUserPost1.TabIndex = 2;
         this.textBoxUserPost1.TextChanged += new System.EventHandler(this.change);
         // 
         // textBoxUserPre1
         // 
         this.textBoxUserPre1.Location = new System.Drawing.Point(6, 10);
         this.textBoxUserPre1.Name = "textBoxUserPre1";
         this.textBoxUserPre1.Size = new System.Drawing.Size(37, 20);
         this.textBoxUserPre1.TabIndex = 0;
         this.textBoxUserPre1.TextChanged += new System.EventHandler(this.change);
         // 
         // comboBoxUser1
         // 
         this.comboBoxUser1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxUser1.FormattingEnabled = true;
         this.comboBoxUser1.Location = new System.Drawing.Point(49, 10);
         this.comboBoxUser1.Name = "comboBoxUser1";
         this.comboBoxUser1.Size = new System.Drawing.Size(200, 21);
         this.comboBoxUser1.TabIndex = 1;
         this.comboBoxUser1.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
         // 
         // buttonReset
         // 
         this.buttonReset.Location = new System.Drawing.Point(198, 167);
         this.buttonReset.Name = "buttonReset";
         this.buttonReset.Size = new System.Drawing.Size(111, 23);
         this.buttonReset.TabIndex = 6;
         this.buttonReset.Text = "~ButtonReset";
         this.buttonReset.UseVisualStyleBackColor = true;
         this.buttonReset.Click += new System.EventHandler(this.reset);
         // 
         // textBoxExample
         // 
         this.textBoxExample.Location = new System.Drawing.Point(91, 169);
         this.textBoxExample.Name = "textBoxExample";
         this.textBoxExample.ReadOnly = true;
         this.textBoxExample.Size = new System.Drawing.Size(101, 20);
         this.textBoxExample.TabIndex = 0;
         // 
         // checkBoxFluidicAutomatic
         // 
         this.checkBoxFluidicAutomatic.AutoSize = true;
         this.checkBoxFluidicAutomatic.Location = new System.Drawing.Point(6, 118);
         this.checkBoxFluidicAutomatic.Name = "checkBoxFluidicAutomatic";
         this.checkBoxFluidicAutomatic.Size = new System.Drawing.Size(234, 17);
         this.checkBoxFluidicAutomatic.TabIndex = 12;
         this.checkBoxFluidicAutomatic.Text = "~OptionViewFrameDesignationAutomatically";
         this.checkBoxFluidicAutomatic.UseVisualStyleBackColor = true;
         // 
         // checkBoxElectricAutomatic
         // 
         this.checkBoxElectricAutomatic.AutoSize = true;
         this.checkBoxElectricAutomatic.Location = new System.Drawing.Point(6, 118);
         this.checkBoxElectricAutomatic.Name = "checkBoxElectricAutomatic";
         this.checkBoxElectricAutomatic.Size = new System.Drawing.Size(234, 17);
         this.checkBoxElectricAutomatic.TabIndex = 24;
         this.checkBoxElectricAutomatic.Text = "~OptionViewFrameDesignationAutomatically";
         this.checkBoxElectricAutomatic.UseVisualStyleBackColor = true;
         // 
         // checkBoxUserAutomatic
         // 
         this.checkBoxUserAutomatic.AutoSize = true;
         this.checkBoxUserAutomatic.Location = new System.Drawing.Point(6, 118);
         this.checkBoxUserAutomatic.Name = "checkBoxUserAutomatic";
         this.checkBoxUserAutomatic.Size = new System.Drawing.Size(234, 17);
         this.checkBoxUserAutomatic.TabIndex = 12;
         this.checkBoxUserAutomatic.Text = "~OptionViewFrameDesignationAutomatically";
         this.checkBoxUserAutomatic.UseVisualStyleBackColor = true;
         // 
         // l_Example
         // 
         this.l_Example.AutoSize = true;
         this.l_Example.Location = new System.Drawing.Point(5, 172);
         this.l_Example.Name = "l_Example";
         this.l_Example.Size = new System.Drawing.Size(80, 13);
         this.l_Example.TabIndex = 7;
         this.l_Example.Text = "~LabelExample";
         // 
         // checkBoxFreeAutomatic
         // 
         this.checkBoxFreeAutomatic.AutoSize = true;
         this.checkBoxFreeAutomatic.Location = new System.Drawing.Point(8, 195);
         this.checkBoxFreeAutomatic.Name = "checkBoxFreeAutomatic";
         this.checkBoxFreeAutomatic.Size = new System.Drawing.Size(271, 17);
         this.checkBoxFreeAutomatic.TabIndex = 13;
         this.checkBoxFreeAutomatic.Text = "~OptionFrameDesignationForFreeInputAutomatically";
         this.checkBoxFreeAutomatic.UseVisualStyleBackColor = true;
         // 
         // DesignationFormatControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.checkBoxFreeAutomatic);
         this.Controls.Add(this.l_Example);
         this.Controls.Add(this.textBoxExample);
         this.Controls.Add(this.tabControl);
         this.Controls.Add(this.buttonReset);
         this.Margin = new System.Windows.Forms.Padding(0);
         this.Name = "DesignationFormatControl";
         this.Size = new System.Drawing.Size(311, 214);
         this.tabControl.ResumeLayout(false);
         this.tabPageFluidic.ResumeLayout(false);
         this.tabPageFluidic.PerformLayout();
         this.tabPageElectrical.ResumeLayout(false);
         this.tabPageElectrical.PerformLayout();
         this.tabPageUser.ResumeLayout(false);
         this.tabPageUser.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion
      private System.Windows.Forms.TabControl tabControl;
      private System.Windows.Forms.TabPage tabPageFluidic;
      private System.Windows.Forms.TabPage tabPageElectrical;
      private System.Windows.Forms.TextBox textBoxElectricPost4;
      private System.Windows.Forms.TextBox textBoxElectricPre4;
      private System.Windows.Forms.ComboBox comboBoxElectric4;
      private System.Windows.Forms.TextBox textBoxElectricPost3;
      private System.Windows.Forms.TextBox textBoxElectricPre3;
      private System.Windows.Forms.ComboBox comboBoxElectric3;
      private System.Windows.Forms.TextBox textBoxElectricPost2;
      private System.Windows.Forms.TextBox textBoxElectricPre2;
      private System.Windows.Forms.ComboBox comboBoxElectric2;
      private System.Windows.Forms.TextBox textBoxElectricPost1;
      private System.Windows.Forms.TextBox textBoxElectricPre1;
      private System.Windows.Forms.ComboBox comboBoxElectric1;
      private System.Windows.Forms.TabPage tabPageUser;
      private System.Windows.Forms.Button buttonReset;
      private System.Windows.Forms.TextBox textBoxExample;
      private System.Windows.Forms.TextBox textBoxFluidicPost4;
      private System.Windows.Forms.TextBox textBoxFluidicPre4;
      private System.Windows.Forms.ComboBox comboBoxFluidic4;
      private System.Windows.Forms.TextBox textBoxFluidicPost3;
      private System.Windows.Forms.TextBox textBoxFluidicPre3;
      private System.Windows.Forms.ComboBox comboBoxFluidic3;
      private System.Windows.Forms.TextBox textBoxFluidicPost2;
      private System.Windows.Forms.TextBox textBoxFluidicPre2;
      private System.Windows.Forms.ComboBox comboBoxFluidic2;
      private System.Windows.Forms.TextBox textBoxFluidicPost1;
      private System.Windows.Forms.TextBox textBoxFluidicPre1;
      private System.Windows.Forms.ComboBox comboBoxFluidic1;
      private System.Windows.Forms.TextBox textBoxUserPost4;
      private System.Windows.Forms.TextBox textBoxUserPre4;
      private System.Windows.Forms.ComboBox comboBoxUser4;
      private System.Windows.Forms.TextBox textBoxUserPost3;
      private System.Windows.Forms.TextBox textBoxUserPre3;
      private System.Windows.Forms.ComboBox comboBoxUser3;
      private System.Windows.Forms.TextBox textBoxUserPost2;
      private System.Windows.Forms.TextBox textBoxUserPre2;
      private System.Windows.Forms.ComboBox comboBoxUser2;
      private System.Windows.Forms.TextBox textBoxUserPost1;
      private System.Windows.Forms.TextBox textBoxUserPre1;
      private System.Windows.Forms.ComboBox comboBoxUser1;
      private System.Windows.Forms.CheckBox checkBoxFluidicAutomatic;
      private System.Windows.Forms.CheckBox checkBoxElectricAutomatic;
      private System.Windows.Forms.CheckBox checkBoxUserAutomatic;
      private System.Windows.Forms.Label l_Example;
      private System.Windows.Forms.CheckBox checkBoxFreeAutomatic;
   }
}
