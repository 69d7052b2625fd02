/*
 * A small fixed-size progress window, fixed to a 0–100 range, that a caller updates during a long
 * load; each SetValue repaints it at once.
 */
namespace GalriVia
{
	/// <summary>
	/// Summary description for LoadProgressDialog.
	/// </summary>
	public class _ce5_ : System.Windows.Forms.Form
	{
		public delegate void SetProgressBarValueDelegate(int value);

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ProgressBar progressBar;

		public _ce5_(string title)
		{
			InitializeComponent();
			Text=title;
			progressBar.Minimum=0;
			progressBar.Maximum=100;
			progressBar.Value=0;
		}

		public void SetValue(int value)
		{
			// Clamps out-of-range input, so 150 shows as 100 and -5 shows as 0, rather than
			// throwing.
			if(value<progressBar.Minimum) value=progressBar.Minimum;
			if(value>progressBar.Maximum) value=progressBar.Maximum;

			progressBar.Value=value;
			// Refresh and Update paint synchronously, so progress appears even while the caller
			// keeps the UI thread busy.
			progressBar.Refresh();
			Update();
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 13);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(268, 23);
			this.progressBar.TabIndex = 0;
			// 
			// LoadProgressDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(292, 53);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoadProgressDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Loading...";
			this.ResumeLayout(false);
		}
	}
}
