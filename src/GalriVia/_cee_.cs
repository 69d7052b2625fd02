/*
 * Builds a fixed-size wait dialog with a marquee bar and a Cancel button that also serves as
 * CancelButton, so Escape cancels too.
 */
namespace GalriVia
{
	/// <summary>
	/// Modal wait box shown while a background worker runs. The worker's completion handler sets
	/// DialogResult and closes it; _f8b8_ (Cancel) ends the wait early with DialogResult.Cancel.
	/// </summary>
	public class _cee_ : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar progressBar;
		public System.Windows.Forms.Button _f8b8_;

		public _cee_(string title)
		{
			InitializeComponent();
			Text = title;
			// This must follow InitializeComponent, which creates the button and gives it no text.
			_f8b8_.Text = _c81_._f14bb_("~ButtonCancel");
		}

		private void InitializeComponent()
		{
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this._f8b8_ = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.progressBar.Location = new System.Drawing.Point(12, 13);
			this.progressBar.Size = new System.Drawing.Size(268, 23);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 0;
			this._f8b8_.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._f8b8_.Location = new System.Drawing.Point(205, 44);
			this._f8b8_.Size = new System.Drawing.Size(75, 23);
			this._f8b8_.TabIndex = 1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._f8b8_;
			this.ClientSize = new System.Drawing.Size(292, 77);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this._f8b8_);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
