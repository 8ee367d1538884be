using System.Collections.Generic;
using Analytics_Excel_Add_In.Model;

namespace Analytics_Excel_Add_In.Forms
{
    /// <summary>
    /// Broadsheet: one row per pupil and one column per qualification, its header naming the
    /// qualification; each grade cell from the first to the last qualification column gives a GradeBO.
    /// </summary>
    public partial class frmBroadsheet : frmPrepData
    {
        public frmBroadsheet()
        {
            InitializeComponent();
            SetUpGradeData(FormConstants.FormTitle_Broadsheet, OBRIREXDataSheetType.GradeDataBroadSheet, "First Qualification", "Last Qualification");
        }

        protected override IEnumerable<string[]> PrepareRow(int row)
        {
            string stuID = ReadMapped(row, (int)GradeDataColMap.StuID, GradeColumns[0].MaxLength);
            string stuName = ReadMapped(row, (int)GradeDataColMap.StuName, GradeColumns[1].MaxLength);

            for (int column = ColumnOf((int)GradeDataColMap.FirstQual); column <= ColumnOf((int)GradeDataColMap.LastQual); column++)
            {
                string grade = Read(row, column, GradeColumns[3].ColumnName, GradeColumns[3].MaxLength);
                if (grade != "")
                {
                    yield return GradeRow(new GradeBO(stuID, stuName, Read(HeaderRow, column, GradeColumns[2].ColumnName, GradeColumns[2].MaxLength), grade));
                }
            }
        }
    }
}
