namespace Analytics_Excel_Add_In.Model
{
    /// <summary>
    /// Used for our combo boxes to show a UI but we need an int
    /// Really would be better using enums but we can;t load them into a combo
    /// </summary>
    public class intUIBO
    {
        /// <summary>
        /// Value is what code reads back, and Text is what the combo shows.
        /// </summary>
        public int Value { get; set; }
        public string Text { get; set; }
    }
}
