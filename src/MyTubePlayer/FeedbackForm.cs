/*
 * Window where the user types a message; Send passes the text to a statistics object that is
 * disposed at once, ignores any error from that, and closes the window either way.
 */
using System;
using System.Windows.Forms;

namespace MyTubePlayer
{
    public partial class FeedbackForm : Form
    {
        public FeedbackForm()
        {
            InitializeComponent();
        }

        private void btSend_Click(object sender, EventArgs e)
        {
            try
            {
                using (var stat = new Statistics.DownloadStatistics())
                {
                    stat.SaveFeedback(tbMessage.Text);
                }
            }
            catch
            {
            }
            this.Close();
        }
    }
}
