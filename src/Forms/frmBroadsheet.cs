using System.Windows.Forms;

namespace Analytics_Excel_Add_In.Forms
{
    // PLACEHOLDER until the form is written.
    public partial class frmBroadsheet : Form
    {
        public frmBroadsheet()
        {
        }
    }
}
