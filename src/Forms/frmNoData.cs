using System;
using System.Windows.Forms;

namespace Analytics_Excel_Add_In.Forms
{
    /// <summary>
    /// Shown by the Data buttons when the active sheet holds no data.
    /// </summary>
    public partial class frmNoData : Form
    {
        public frmNoData()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
