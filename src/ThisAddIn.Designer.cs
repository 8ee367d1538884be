namespace Analytics_Excel_Add_In {
    using Excel = Microsoft.Office.Interop.Excel;
    using Microsoft.Office.Tools.Excel;
    using Microsoft.Office.Tools.Ribbon;

    /// <summary>
    /// The generated half of the add-in: the host creates it, and Initialize joins it to Globals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.AddInBase {

        internal Excel.Application Application;

        public ThisAddIn(ApplicationFactory factory, object application) :
                base(factory, application) {
        }

        protected override void Initialize() {
            base.Initialize();
            this.Application = (Excel.Application)this.HostApplication;
            Globals.Factory = this.Factory;
            Globals.ThisAddIn = this;
            this.Startup += new global::System.EventHandler(this.ThisAddIn_Startup);
            this.Shutdown += new global::System.EventHandler(this.ThisAddIn_Shutdown);
        }

        protected override RibbonBase[] CreateRibbonObjects() {
            return new RibbonBase[] { new OBRIREXRibbon() };
        }
    }

    internal sealed partial class Globals {

        private static ThisRibbonCollection _ThisRibbonCollection;
    }

    internal sealed partial class ThisRibbonCollection {

        internal ThisRibbonCollection(RibbonFactory factory) :
                base(factory) {
        }
    }
}
