namespace LivePictureShow
{
	partial class frmProjector
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.picShowing = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picShowing)).BeginInit();
			this.SuspendLayout();
			// 
			// picShowing
			// 
			this.picShowing.BackColor = System.Drawing.Color.Black;
			this.picShowing.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picShowing.Location = new System.Drawing.Point(0, 0);
			this.picShowing.Name = "picShowing";
			this.picShowing.Size = new System.Drawing.Size(800, 600);
			this.picShowing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picShowing.TabIndex = 0;
			this.picShowing.TabStop = false;
			this.picShowing.Click += new System.EventHandler(this.picShowing_Click);
			// 
			// frmProjector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.picShowing);
			this.KeyPreview = true;
			this.Name = "frmProjector";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Live Picture Show Projector";
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmProjector_KeyPress);
			((System.ComponentModel.ISupportInitialize)(this.picShowing)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.PictureBox picShowing;
	}
}
