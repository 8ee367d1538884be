using System.Windows.Forms;

namespace Analytics_Excel_Add_In.Forms
{
    // PLACEHOLDER until the form is written.
    public partial class frmStudentData : Form
    {
        public frmStudentData(System.Collections.Generic.List<Analytics_Excel_Add_In.ExcelAddInWS.StudentDataFilterRowBO> studentDataProfile)
        {
        }
    }
}
