// Stand-in for the Office tools runtime's AddInBase: the life cycle that the host drives when it loads
// and unloads an add-in.
using System;
using System.ComponentModel;
using Microsoft.Office.Tools.Excel;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools
{
    public abstract class AddInBase : Component
    {
        protected AddInBase(ApplicationFactory factory, object application)
        {
            Factory = factory;
            HostApplication = application;
        }

        public ApplicationFactory Factory { get; private set; }
        protected object HostApplication { get; private set; }
        public RibbonBase[] Ribbons { get; private set; }
        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected virtual void Initialize() { }

        protected virtual RibbonBase[] CreateRibbonObjects() { return new RibbonBase[0]; }

        /// <summary>What the host does when it loads the add-in: initialise, create and load the ribbons, start.</summary>
        public void Load()
        {
            Initialize();
            Ribbons = CreateRibbonObjects();
            foreach (RibbonBase ribbon in Ribbons)
                ribbon.OnLoad();
            if (Startup != null)
                Startup(this, EventArgs.Empty);
        }

        /// <summary>What the host does when it closes.</summary>
        public void Unload()
        {
            if (Shutdown != null)
                Shutdown(this, EventArgs.Empty);
        }
    }
}
