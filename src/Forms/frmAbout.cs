using System;
using System.Windows.Forms;

namespace Analytics_Excel_Add_In.Forms
{
    public partial class frmAbout : Form
    {
        /// <summary>
        /// Names the add-in and shows the version of this assembly, which support asks for.
        /// </summary>
        public frmAbout()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + typeof(frmAbout).Assembly.GetName().Version;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The ribbon was disabled when the form opened; every way out of the form hands it back.
            Globals.Ribbons.OBRIREXRibbon.SetAllRibbonButtons(RibbonLoadingType.FormClosing);
        }
    }
}
