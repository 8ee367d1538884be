// Stand-in for the Office tools runtime's ribbon object model (Microsoft.Office.Tools.Ribbon).
// The controls only hold their state and raise Click and Load; the host program draws them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
        public RibbonControlEventArgs(RibbonControl control) { Control = control; }
        public RibbonControl Control { get; private set; }
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public class RibbonControl
    {
        public RibbonControl() { Visible = true; Enabled = true; }
        public string Name { get; set; }
        public string Label { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// These three do nothing in this stub, unlike the public RibbonControl, where
        /// SuspendLayout and ResumeLayout pause and resume its layout logic. Here the host redraws
        /// only when RibbonBase.PerformLayout raises LayoutPerformed.
        /// </summary>
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonButton : RibbonControl
    {
        public string OfficeImageId { get; set; }
        public bool ShowImage { get; set; }
        public string SuperTip { get; set; }
        public string ScreenTip { get; set; }
        public event RibbonControlEventHandler Click;

        /// <summary>What the host does when the user clicks the button.</summary>
        public void PerformClick()
        {
            if (Enabled && Click != null)
                Click(this, new RibbonControlEventArgs(this));
        }
    }

    public class RibbonLabel : RibbonControl
    {
    }

    public class RibbonSeparator : RibbonControl
    {
    }

    public class RibbonGroup : RibbonControl
    {
        public RibbonGroup() { Items = new List<RibbonControl>(); }
        public IList<RibbonControl> Items { get; private set; }
    }

    public class RibbonTab : RibbonControl
    {
        public RibbonTab() { Groups = new List<RibbonGroup>(); }
        public IList<RibbonGroup> Groups { get; private set; }
    }

    public class RibbonFactory
    {
        internal readonly List<RibbonBase> Ribbons = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonSeparator CreateRibbonSeparator() { return new RibbonSeparator(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
        public RibbonLabel CreateRibbonLabel() { return new RibbonLabel(); }
    }

    public class RibbonBase : Component
    {
        /// <summary>
        /// Unlike the public RibbonBase, this constructor adds the ribbon to its factory's list.
        /// RibbonCollectionBase.GetRibbon finds it in that list.
        /// </summary>
        public RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            Tabs = new List<RibbonTab>();
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; private set; }
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public IList<RibbonTab> Tabs { get; private set; }
        public event RibbonUIEventHandler Load;

        /// <summary>Raised by PerformLayout: the host redraws the tab.</summary>
        public event EventHandler LayoutPerformed;

        public void PerformLayout()
        {
            if (LayoutPerformed != null)
                LayoutPerformed(this, EventArgs.Empty);
        }

        /// <summary>Called by the host once it shows the ribbon.</summary>
        public void OnLoad()
        {
            if (Load != null)
                Load(this, new RibbonUIEventArgs());
        }
    }

    public class RibbonCollectionBase
    {
        private readonly RibbonFactory _factory;

        protected RibbonCollectionBase(RibbonFactory factory) { _factory = factory; }

        /// <summary>The ribbon of that type that the factory made for the host.</summary>
        protected T GetRibbon<T>() where T : RibbonBase
        {
            return _factory.Ribbons.OfType<T>().FirstOrDefault();
        }
    }
}

namespace Microsoft.Office.Tools.Excel
{
    using Microsoft.Office.Tools.Ribbon;

    public class ApplicationFactory
    {
        private readonly RibbonFactory _ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory() { return _ribbonFactory; }
    }
}
