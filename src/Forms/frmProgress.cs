/*
 * Shows a small, top-most window with no control box, whose label shows the caller's message.
 */
using System.Windows.Forms;

namespace Analytics_Excel_Add_In.Forms
{
    public partial class frmProgress : Form
    {
        

        public frmProgress(string formMessage)
        {
            InitializeComponent();
            lblTitle.Text = formMessage;
        }

       
    }
}
