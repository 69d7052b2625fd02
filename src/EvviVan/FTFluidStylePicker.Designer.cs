namespace EvviVan
{
  partial class _c5a_
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.CB = new System.Windows.Forms.ComboBox();
      this.SuspendLayout();
      // 
      // CB
      // 
      this.CB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.CB.DropDownHeight = 400;
      this.CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.CB.FormattingEnabled = true;
      this.CB.IntegralHeight = false;
      this.CB.ItemHeight = 46;
      this.CB.Location = new System.Drawing.Point(0, 0);
      this.CB.MaxDropDownItems = 32;
      this.CB.Name = "CB";
      this.CB.Size = new System.Drawing.Size(68, 52);
      this.CB.TabIndex = 0;
      this.CB.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CB_DrawItem);
      this.CB.SelectedIndexChanged += new System.EventHandler(this.CB_SelectedIndexChanged);
      // 
      // FTFluidStylePicker
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.CB);
      this.Name = "FTFluidStylePicker";
      this.Size = new System.Drawing.Size(71, 55);
      this.Load += new System.EventHandler(this.FTFluidStylePicker_Load);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.ComboBox CB;
  }
}
