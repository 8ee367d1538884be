/*
 * Grade List preparation: each nonblank data row yields exactly one output row of Student ID,
 * Student Name, qualification and grade, each read from its picked column and cut to the matching
 * GradeColumns MaxLength.
 */
using System.Collections.Generic;
using Analytics_Excel_Add_In.Model;

namespace Analytics_Excel_Add_In.Forms
{
    /// <summary>
    /// Grade List: each data row holds one grade of a pupil and gives one GradeBO.
    /// </summary>
    public partial class frmGradeList : frmPrepData
    {
        public frmGradeList()
        {
            InitializeComponent();
            // The third and fourth combos take their labels from GradeColumns, the same names the
            // output headers use.
            SetUpGradeData(FormConstants.FormTitle_GradeList, OBRIREXDataSheetType.GradeDataResultList, GradeColumns[2].ColumnName, GradeColumns[3].ColumnName);
        }

        protected override IEnumerable<string[]> PrepareRow(int row)
        {
            yield return GradeRow(new GradeBO(ReadMapped(row, (int)GradeDataColumns.StuID, GradeColumns[0].MaxLength),
                ReadMapped(row, (int)GradeDataColumns.StuName, GradeColumns[1].MaxLength),
                ReadMapped(row, (int)GradeDataColumns.Qualification, GradeColumns[2].MaxLength),
                ReadMapped(row, (int)GradeDataColumns.Grade, GradeColumns[3].MaxLength)));
        }
    }
}
