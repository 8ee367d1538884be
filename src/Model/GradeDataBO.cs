namespace Analytics_Excel_Add_In.Model
{
    /// <summary>
    /// This is used to load in the Grades file and store the result
    /// </summary>
    public class GradeDataBO
    {
        /// <summary>
        /// Describes one column of the loaded Grades file by number, name and MaxLength.
        /// </summary>
        public int ColumnNumber { get; set; }
        public string ColumnName { get; set; }
        public int MaxLength { get; set; }

    }
}
