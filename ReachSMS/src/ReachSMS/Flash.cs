using System.Windows.Forms;

namespace ReachSMS
{
    /// <summary>
    /// A plain form that ReachSMS_FormClosed creates and closes as the program ends.
    /// </summary>
    public class Flash : Form
    {
        public Flash()
        {
            this.Name = "Flash";
            this.Text = "Reach SMS";
        }
    }
}
