using System;

namespace Analytics_Excel_Add_In.Model
{
    /// <summary>
    /// Stores whether the row or col is hidden or not
    /// Note:
    /// Range.Hidden, even when returning false can still be a row spanning several but with 1 hidden. 
    /// However setting the value to false will unhide all
    /// Setting to true will just hide the first row
    /// </summary>
    public class HiddenRowCol
    {
        /// <summary>
        /// Holds the state of one row or column only, not of a range spanning several.
        /// </summary>
        public bool Hidden { get; set; }

        public HiddenRowCol(bool hidden)
        {
            Hidden = hidden;
        }
    }
}
