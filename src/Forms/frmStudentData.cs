using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Analytics_Excel_Add_In.ExcelAddInWS;

namespace Analytics_Excel_Add_In.Forms
{
    /// <summary>
    /// Pupil Attainment Data: one combo per entry of the profile, numbered by its ColumnNumber; each
    /// data row gives one row of the profile's columns in profile order.
    /// </summary>
    public partial class frmStudentData : frmPrepData
    {
        private List<StudentDataFilterRowBO> _profile;

        public frmStudentData(List<StudentDataFilterRowBO> studentDataProfile)
        {
            InitializeComponent();
            _profile = studentDataProfile;

            // The ribbon shows the form only when it is not disposed here.
            if (_profile.Count == 0)
            {
                MessageBox.Show("The profile holds no student data columns to prepare.", "Pupil Attainment Data");
                Dispose();
                return;
            }

            SetUp(FormConstants.FormTitle_StudentData, FormConstants.PrepDataProgress_StudentData, OBRIREXDataSheetType.StudentData,
                CommonMethods.GetAutoMatchNameForStudentDataColumn, _profile.Select(m => m.FilterName),
                _profile.Select(m => new KeyValuePair<int, string>(m.ColumnNumber, m.FilterName)));
        }

        protected override IEnumerable<string[]> PrepareRow(int row)
        {
            yield return _profile.Select(m => ReadMapped(row, m.ColumnNumber, m.MaxLength)).ToArray();
        }
    }
}
