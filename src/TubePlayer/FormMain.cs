using System;
using System.Data;
using System.Windows.Forms;
using MyTubePlayer;
using TubePlayer.Classes;

namespace TubePlayer
{
    /// <summary>
    /// The main window: the list of videos that VideosDB holds, and the commands on them.
    /// </summary>
    public partial class FormMain : Form
    {
        private VideosDB _videoDB = new VideosDB();

        public FormMain()
        {
            InitializeComponent();
            ShowVideos();
        }

        private void ShowVideos()
        {
            listViewVideos.Items.Clear();
            foreach (DataRow row in _videoDB.Videos.Rows)
            {
                listViewVideos.Items.Add(new ListViewItem(new string[] { row["Title"].ToString(), row["Origin"].ToString(), row["Path"].ToString() }));
            }
        }

        private void buttonSupportedSites_Click(object sender, EventArgs e)
        {
            using (SupportedSites form = new SupportedSites())
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Shows the settings in a property grid and saves them when it closes.
        /// </summary>
        private void buttonSettings_Click(object sender, EventArgs e)
        {
            using (Form form = new Form())
            {
                PropertyGrid grid = new PropertyGrid();
                grid.Dock = DockStyle.Fill;
                grid.SelectedObject = SettingsBuilder.settings;
                form.Text = "Settings";
                form.Controls.Add(grid);
                form.ShowDialog(this);
            }
            SettingsBuilder.Save();
        }
    }
}
