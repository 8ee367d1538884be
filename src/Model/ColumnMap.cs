namespace Analytics_Excel_Add_In.Model
{
    /// <summary>
    /// Used to show the UI the available columns in our data set
    /// </summary>
    public class ColumnMap
    {
        /// <summary>
        /// InUsedRange marks whether this column falls inside the sheet's used range.
        /// </summary>
        public int Column { get; set; }
        public bool InUsedRange { get; set; }
    }
}
