using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Analytics_Excel_Add_In
{
    public partial class ThisAddIn
    {
        private const string CONST_SAVEFOLDER = "OBRIREX";

        public AddInSettings Settings { get; set; }
        public IWin32Window ThisWindow { get; set; }

        /// <summary>
        /// True while the settings are read, so that profiles keep their stored default flag.
        /// </summary>
        public bool IsLoading { get; set; }

        /// <summary>
        /// Whether the proxy settings are offered and used for the web service.
        /// </summary>
        public bool AllowProxySettings { get { return true; } }

        public string CONST_LOCALSAVEPATH { get; private set; }
        public string CONST_ROAMINGSAVEPATH { get; private set; }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            CONST_LOCALSAVEPATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), CONST_SAVEFOLDER);
            CONST_ROAMINGSAVEPATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), CONST_SAVEFOLDER);
            Directory.CreateDirectory(CONST_LOCALSAVEPATH);
            Directory.CreateDirectory(CONST_ROAMINGSAVEPATH);

            IsLoading = true;
            Settings = AppSettings<AddInSettings>.Load();
            IsLoading = false;

            ThisWindow = new ArbitraryWindow(new IntPtr(Application.Hwnd));
            Globals.Ribbons.OBRIREXRibbon.SetAllRibbonButtons(RibbonLoadingType.RibbonInitialise);
        }

        private void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
        }

        private Excel._Worksheet ActiveSheet
        {
            get { return (Excel._Worksheet)Application.ActiveSheet; }
        }

        /// <summary>
        /// True when the active sheet holds any value.
        /// </summary>
        public bool CanPrepData()
        {
            return CheckRangeHasValues(ActiveSheet.UsedRange);
        }

        /// <summary>
        /// The cells of the active sheet's used rows in this column (1-based).
        /// </summary>
        public Excel.Range GetColumnRange(int column)
        {
            Excel.Range used = ActiveSheet.UsedRange;
            return ActiveSheet[ActiveSheet.Cells[used.GetFirstRow(), column], ActiveSheet.Cells[used.GetLastRow(), column]];
        }

        public bool CheckRangeHasValues(Excel.Range range)
        {
            return Application.WorksheetFunction.CountA(range) > 0;
        }

        /// <summary>
        /// True when any cell of the range holds a digit.
        /// </summary>
        public bool CheckRangeHasNumberInCells(Excel.Range range)
        {
            object value = range.Value2;
            object[,] values = value as object[,] ?? new object[,] { { value } };
            return values.Cast<object>().Any(cell => cell != null && CommonMethods.val_TextContainsNumber(cell.ToString()));
        }
    }
}
