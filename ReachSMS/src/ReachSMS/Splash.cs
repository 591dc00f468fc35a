using System;
using System.Windows.Forms;

namespace ReachSMS
{
    /// <summary>
    /// Shows the product name briefly, then hides itself and opens the main window. It stays the
    /// application's main form, so Application.Run returns when ReachSMS calls Application.Exit.
    /// </summary>
    public partial class Splash : Form
    {
        public Splash()
        {
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.Hide();
            ReachSMS objReachSMS = new ReachSMS();
            objReachSMS.Show();
        }
    }
}
