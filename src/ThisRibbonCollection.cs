/*
 * Gives typed access to the add-in's OBRIREXRibbon through the collection that Globals.Ribbons
 * builds.
 */
namespace Analytics_Excel_Add_In {
    using Excel = Microsoft.Office.Interop.Excel;
    using System.Windows.Forms;
    using Microsoft.Office.Core;
    using Microsoft.Office.Tools.Excel;
    using Microsoft.Office.Tools.Ribbon;
    using Office = Microsoft.Office.Core;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
    internal sealed partial class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase {
        
        /// <summary>
        /// GetRibbon from RibbonCollectionBase looks up the ribbon of that type in this collection;
        /// the lookup runs on every read, as nothing is cached here.
        /// </summary>
        internal OBRIREXRibbon OBRIREXRibbon {
            get {
                return this.GetRibbon<OBRIREXRibbon>();
            }
        }
    }
}
