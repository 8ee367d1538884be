namespace Analytics_Excel_Add_In.Model
{
    /// <summary>
    /// This is for a particular Excel Cell coordinate
    /// </summary>
    public class CellCoord
    {
        /// <summary>
        /// Plain holder for a row and column pair; neither value is validated.
        /// </summary>
        public int Row { get; set; }
        public int Column { get; set; }
    }
}
