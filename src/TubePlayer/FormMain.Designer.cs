namespace TubePlayer
{
    partial class FormMain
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
            this.textBoxURL = new System.Windows.Forms.TextBox();
            this.buttonFromBrowser = new System.Windows.Forms.Button();
            this.buttonDownload = new System.Windows.Forms.Button();
            this.progressBarDownload = new System.Windows.Forms.ProgressBar();
            this.labelStatus = new System.Windows.Forms.Label();
            this.listViewVideos = new System.Windows.Forms.ListView();
            this.columnTitle = new System.Windows.Forms.ColumnHeader();
            this.columnOrigin = new System.Windows.Forms.ColumnHeader();
            this.columnFile = new System.Windows.Forms.ColumnHeader();
            this.buttonScan = new System.Windows.Forms.Button();
            this.buttonFeedback = new System.Windows.Forms.Button();
            this.buttonSupportedSites = new System.Windows.Forms.Button();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxURL
            // 
            this.textBoxURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxURL.Location = new System.Drawing.Point(12, 15);
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.Size = new System.Drawing.Size(450, 20);
            this.textBoxURL.TabIndex = 0;
            // 
            // buttonFromBrowser
            // 
            this.buttonFromBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFromBrowser.Location = new System.Drawing.Point(472, 10);
            this.buttonFromBrowser.Name = "buttonFromBrowser";
            this.buttonFromBrowser.Size = new System.Drawing.Size(100, 30);
            this.buttonFromBrowser.TabIndex = 1;
            this.buttonFromBrowser.Text = "From browser";
            this.buttonFromBrowser.Click += new System.EventHandler(this.buttonFromBrowser_Click);
            // 
            // buttonDownload
            // 
            this.buttonDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDownload.Image = global::MyTubePlayer.Properties.Resources.nav_add;
            this.buttonDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDownload.Location = new System.Drawing.Point(582, 10);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new System.Drawing.Size(90, 30);
            this.buttonDownload.TabIndex = 2;
            this.buttonDownload.Text = "Download";
            this.buttonDownload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            // 
            // progressBarDownload
            // 
            this.progressBarDownload.Location = new System.Drawing.Point(12, 45);
            this.progressBarDownload.Name = "progressBarDownload";
            this.progressBarDownload.Size = new System.Drawing.Size(200, 18);
            this.progressBarDownload.TabIndex = 3;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(220, 48);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(0, 13);
            this.labelStatus.TabIndex = 4;
            // 
            // listViewVideos
            // 
            this.listViewVideos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewVideos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnTitle,
            this.columnOrigin,
            this.columnFile});
            this.listViewVideos.FullRowSelect = true;
            this.listViewVideos.Location = new System.Drawing.Point(12, 70);
            this.listViewVideos.Name = "listViewVideos";
            this.listViewVideos.Size = new System.Drawing.Size(660, 300);
            this.listViewVideos.TabIndex = 10;
            this.listViewVideos.View = System.Windows.Forms.View.Details;
            // 
            // columnTitle
            // 
            this.columnTitle.Text = "Title";
            this.columnTitle.Width = 200;
            // 
            // columnOrigin
            // 
            this.columnOrigin.Text = "Origin";
            this.columnOrigin.Width = 220;
            // 
            // columnFile
            // 
            this.columnFile.Text = "File";
            this.columnFile.Width = 220;
            // 
            // buttonScan
            // 
            this.buttonScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonScan.Image = global::MyTubePlayer.Properties.Resources.find;
            this.buttonScan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonScan.Location = new System.Drawing.Point(12, 380);
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.Size = new System.Drawing.Size(140, 30);
            this.buttonScan.TabIndex = 11;
            this.buttonScan.Text = "Scan for FLV files";
            this.buttonScan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonScan.Click += new System.EventHandler(this.buttonScan_Click);
            // 
            // buttonFeedback
            // 
            this.buttonFeedback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonFeedback.Image = global::MyTubePlayer.Properties.Resources.mail;
            this.buttonFeedback.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonFeedback.Location = new System.Drawing.Point(162, 380);
            this.buttonFeedback.Name = "buttonFeedback";
            this.buttonFeedback.Size = new System.Drawing.Size(120, 30);
            this.buttonFeedback.TabIndex = 12;
            this.buttonFeedback.Text = "Send feedback";
            this.buttonFeedback.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonFeedback.Click += new System.EventHandler(this.buttonFeedback_Click);
            // 
            // buttonSupportedSites
            // 
            this.buttonSupportedSites.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSupportedSites.Image = global::MyTubePlayer.Properties.Resources.button_info;
            this.buttonSupportedSites.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSupportedSites.Location = new System.Drawing.Point(452, 380);
            this.buttonSupportedSites.Name = "buttonSupportedSites";
            this.buttonSupportedSites.Size = new System.Drawing.Size(120, 30);
            this.buttonSupportedSites.TabIndex = 13;
            this.buttonSupportedSites.Text = "Supported sites";
            this.buttonSupportedSites.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSupportedSites.Click += new System.EventHandler(this.buttonSupportedSites_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSettings.Image = global::MyTubePlayer.Properties.Resources.tools;
            this.buttonSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSettings.Location = new System.Drawing.Point(582, 380);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(90, 30);
            this.buttonSettings.TabIndex = 14;
            this.buttonSettings.Text = "Settings";
            this.buttonSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 420);
            this.Controls.Add(this.textBoxURL);
            this.Controls.Add(this.buttonFromBrowser);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.progressBarDownload);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.listViewVideos);
            this.Controls.Add(this.buttonScan);
            this.Controls.Add(this.buttonFeedback);
            this.Controls.Add(this.buttonSupportedSites);
            this.Controls.Add(this.buttonSettings);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "FormMain";
            this.Text = "MyTubePlayer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxURL;
        private System.Windows.Forms.Button buttonFromBrowser;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.ProgressBar progressBarDownload;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.ListView listViewVideos;
        private System.Windows.Forms.ColumnHeader columnTitle;
        private System.Windows.Forms.ColumnHeader columnOrigin;
        private System.Windows.Forms.ColumnHeader columnFile;
        private System.Windows.Forms.Button buttonScan;
        private System.Windows.Forms.Button buttonFeedback;
        private System.Windows.Forms.Button buttonSupportedSites;
        private System.Windows.Forms.Button buttonSettings;
    }
}
