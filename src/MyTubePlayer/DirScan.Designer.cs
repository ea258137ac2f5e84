namespace MyTubePlayer
{
    partial class DirScan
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirScan));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelDirectory = new System.Windows.Forms.Label();
            this.labelFileFound = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(209, 61);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 31);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelDirectory
            // 
            this.labelDirectory.AutoSize = true;
            this.labelDirectory.Location = new System.Drawing.Point(13, 13);
            this.labelDirectory.Name = "labelDirectory";
            this.labelDirectory.Size = new System.Drawing.Size(55, 13);
            this.labelDirectory.TabIndex = 1;
            this.labelDirectory.Text = "Starting ...";
            // 
            // labelFileFound
            // 
            this.labelFileFound.AutoSize = true;
            this.labelFileFound.Location = new System.Drawing.Point(12, 39);
            this.labelFileFound.Name = "labelFileFound";
            this.labelFileFound.Size = new System.Drawing.Size(92, 13);
            this.labelFileFound.TabIndex = 2;
            this.labelFileFound.Text = "FLV Files found: 0";
            // 
            // DirScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 104);
            this.Controls.Add(this.labelFileFound);
            this.Controls.Add(this.labelDirectory);
            this.Controls.Add(this.buttonCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DirScan";
            this.Text = "MyTubePlayer is scanning for FLV files ...";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelDirectory;
        private System.Windows.Forms.Label labelFileFound;
    }
}
