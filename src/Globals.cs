/*
 * Static access point for the running add-in and its Excel application factory, each stored once:
 * assigning either a second time throws NotSupportedException. Ribbons builds its ribbon
 * collection on first read from the ribbon factory that Factory supplies, then reuses it. Factory
 * must therefore be set before Ribbons is first read, or that read throws on a null factory.
 */
namespace Analytics_Excel_Add_In {
    using Excel = Microsoft.Office.Interop.Excel;
    using System;
    using System.Windows.Forms;
    using Microsoft.Office.Core;
    using Microsoft.Office.Tools.Excel;
    using Microsoft.Office.Tools.Ribbon;
    using Office = Microsoft.Office.Core;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
    internal sealed partial class Globals {
        
        private static ThisAddIn _ThisAddIn;
        
        private static Microsoft.Office.Tools.Excel.ApplicationFactory _factory;
        
        /// <summary>
        /// Private constructor, so only the static members are used.
        /// </summary>
        private Globals() {
        }
        
        internal static ThisAddIn ThisAddIn {
            get {
                return Globals._ThisAddIn;
            }
            set {
                // Assigning null while still unset keeps it unset, so a later non-null assignment
                // still succeeds.
                if ((Globals._ThisAddIn == null)) {
                    Globals._ThisAddIn = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Microsoft.Office.Tools.Excel.ApplicationFactory Factory {
            get {
                return Globals._factory;
            }
            set {
                if ((Globals._factory == null)) {
                    Globals._factory = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }

        internal static ThisRibbonCollection Ribbons {
            get {
                if ((Globals._ThisRibbonCollection == null)) {
                    // Cached here; every later read returns this same collection.
                    Globals._ThisRibbonCollection = new ThisRibbonCollection(Globals.Factory.GetRibbonFactory());
                }
                return Globals._ThisRibbonCollection;
            }
        }
    }
}
