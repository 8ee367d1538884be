using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Analytics_Excel_Add_In;
using ExcelHost;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Analytics.Tests
{
    /// <summary>
    /// Excel's stand-in with the add-in loaded, once for all tests (the add-in is set-once per process,
    /// as in Excel), on a UI thread of its own, with settings folders of its own. Message boxes are
    /// closed as they open and their texts kept in MessageBoxes.
    /// </summary>
    public static class Host
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "addin-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly List<string> MessageBoxes = new List<string>();
        private static ExcelApplication _excel;
        private static HostWindow _window;

        public static ExcelApplication Excel { get { Start(); return _excel; } }
        public static HostWindow Window { get { Start(); return _window; } }

        private static void Start()
        {
            if (_window != null)
                return;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "local"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "roaming"));
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                var excel = new ExcelApplication();
                excel.Workbooks.Add(Type.Missing);
                var window = new HostWindow(excel);
                window.Shown += (s, e) => { window.LoadAddIn(); _excel = excel; _window = window; ready.Set(); };
                var closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) => CloseMessageBoxes();
                closer.Start();
                Application.Run(window);
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!ready.WaitOne(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("Excel's stand-in did not start.");
        }

        public static string LocalFolder { get { return Globals.ThisAddIn.CONST_LOCALSAVEPATH; } }
        public static string RoamingFolder { get { return Globals.ThisAddIn.CONST_ROAMINGSAVEPATH; } }
        public static OBRIREXRibbon Ribbon { get { return Globals.Ribbons.OBRIREXRibbon; } }

        private static void CloseMessageBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                lock (MessageBoxes)
                    MessageBoxes.Add(box.Text + ": " + text);
                box.Close();
            }
        }

        public static void Ui(Action action) { Window.Invoke(action); }
        public static T Ui<T>(Func<T> func) { return (T)Window.Invoke(func); }

        /// <summary>Runs the action on the UI thread without waiting for it (for modal windows).</summary>
        public static void UiLater(Action action) { Window.BeginInvoke(action); }

        /// <summary>Waits until the condition, checked on the UI thread, holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Ui(condition))
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Condition not met.");
                Thread.Sleep(50);
            }
        }

        /// <summary>The open form of that type, waiting for it to open.</summary>
        public static T Form<T>() where T : Form
        {
            WaitFor(() => Application.OpenForms.OfType<T>().Any());
            return Ui(() => Application.OpenForms.OfType<T>().Last());
        }

        /// <summary>Opens the CSV text as a new active workbook.</summary>
        public static HostWorkbook Open(string csv)
        {
            string path = Path.Combine(Root, Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(path, csv);
            return Ui(() => Excel.Workbooks.Open(path));
        }

        /// <summary>Clicks the ribbon button as the user does in the host's tab.</summary>
        public static void Click(Microsoft.Office.Tools.Ribbon.RibbonButton button)
        {
            UiLater(button.PerformClick);
        }

        /// <summary>Replaces the settings file and starts the add-in's settings and ribbon again, as at Excel's start.</summary>
        public static void Restart(AddInSettings settings)
        {
            Ui(() =>
            {
                foreach (string folder in new[] { LocalFolder, RoamingFolder })
                    File.Delete(Path.Combine(folder, "settings.jsn"));
                if (settings != null)
                    AppSettings<AddInSettings>.Save(settings);
                RunStart();
            });
        }

        /// <summary>Runs the add-in's start again (on the UI thread), on the settings files as they are.</summary>
        public static void RunStart()
        {
            typeof(ThisAddIn).GetMethod("ThisAddIn_Startup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Globals.ThisAddIn, new object[] { null, EventArgs.Empty });
        }

        /// <summary>The host's tab as the user sees it: the names of the visible groups and buttons, and the enabled buttons.</summary>
        public static string[] Tab(bool enabledOnly = false)
        {
            return Ui(() => Window.Ribbon.Items.Cast<ToolStripItem>().Where(i => i.Name != "" && (!enabledOnly || i.Enabled)).Select(i => i.Name).ToArray());
        }
    }
}
