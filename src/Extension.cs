using System;
using System.Windows.Forms;

namespace Analytics_Excel_Add_In
{
    public static class Extension
    {
        /// <summary>
        /// Returns the integer value associated with the params text field name.
        /// Column Number for 1st param : 1,2,3,4...
        /// </summary>
        /// <param name="combo"></param>
        /// <returns></returns>
        public static int GetComboID(this ComboBox combo)
        {
            // A name like "cmb_3" gives 3; only the second '_'-separated part is read.
            string[] parts = combo.Name.Split('_');

            int result = -1;
            if (parts.GetUpperBound(0) > 0)
            {
                // No underscore or a non-integer part gives -1.
                if (!int.TryParse(parts[1], out result))
                    result = -1;
            }

            return result;
        }
    }

    /// <summary>
    /// On paste, the text is trimmed before the base control handles it. The trimmed text is
    /// written back, so the clipboard keeps it afterwards.
    /// </summary>
    public class MyMaskedTextbox : MaskedTextBox
    {
        private const int WM_PASTE = 0x0302;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PASTE && Clipboard.ContainsText())
            {
                string txt = Clipboard.GetText();
                if (!string.IsNullOrEmpty(txt))
                {
                    // Modify text, e.g, replace "\r\n" etc..
                    txt = txt.Trim();

                    Clipboard.SetText(txt);
                }
            }
            base.WndProc(ref m);
        }

    }
}
