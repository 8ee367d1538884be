using System;

namespace Analytics_Excel_Add_In.Model
{
    /// <summary>
    /// This represents a grade that is assoicate with a student
    /// We save this to the online database
    /// </summary>
    public class GradeBO
    {
        /// <summary>
        /// Arguments are stored in the order ID, name, qualification, grade, with no checks for
        /// null or empty values.
        /// </summary>
        public GradeBO(String stuID, String stuName, string qual, string grade)
        {
            StudentID = stuID;
            StudentName = stuName;
            Qualification = qual;
            Grade = grade;
        }


        public string StudentID { get; set; }
        public string StudentName { get; set; }
        public string Qualification { get; set; }
        public string Grade { get; set; }

    }
}
