// Stand-in for Excel: opens a CSV file as a workbook, shows it and loads the add-in.
using System;
using System.Windows.Forms;

namespace ExcelHost
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var excel = new ExcelApplication();
            if (args.Length > 0)
                excel.Workbooks.Open(args[0]);
            else
                excel.Workbooks.Add(Type.Missing);
            using (var window = new HostWindow(excel))
            {
                window.Shown += (s, e) => window.LoadAddIn();
                Application.Run(window);
                window.UnloadAddIn();
            }
        }
    }
}
