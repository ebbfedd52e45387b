namespace LivePictureShow
{
	partial class UpNextItem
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
			this.picThumbnail = new System.Windows.Forms.PictureBox();
			this.lblFileName = new System.Windows.Forms.Label();
			this.btnRemove = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).BeginInit();
			this.SuspendLayout();
			// 
			// picThumbnail
			// 
			this.picThumbnail.BackColor = System.Drawing.Color.Black;
			this.picThumbnail.Location = new System.Drawing.Point(3, 3);
			this.picThumbnail.Name = "picThumbnail";
			this.picThumbnail.Size = new System.Drawing.Size(64, 48);
			this.picThumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picThumbnail.TabIndex = 0;
			this.picThumbnail.TabStop = false;
			// 
			// lblFileName
			// 
			this.lblFileName.AutoEllipsis = true;
			this.lblFileName.Location = new System.Drawing.Point(70, 3);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(94, 48);
			this.lblFileName.TabIndex = 1;
			this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(166, 15);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(22, 23);
			this.btnRemove.TabIndex = 2;
			this.btnRemove.Text = "X";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// UpNextItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.lblFileName);
			this.Controls.Add(this.picThumbnail);
			this.Name = "UpNextItem";
			this.Size = new System.Drawing.Size(191, 54);
			((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.PictureBox picThumbnail;
		private System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.Button btnRemove;
	}
}
