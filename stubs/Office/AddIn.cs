// Stand-in for Microsoft.Office.Tools.Outlook (Visual Studio Tools for Office): the add-in's base
// class and the factory behind Globals.Factory. The Outlook stand-in loads the add-in through
// Start and LoadRibbons, and unloads it through Stop.
using System;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools.Outlook
{
    public class Factory
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory()
        {
            return ribbonFactory;
        }
    }

    public class OutlookAddInBase
    {
        public OutlookAddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
        }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected virtual void Initialize() { }
        protected virtual void FinishInitialization() { }
        protected virtual void OnStartup() { Startup?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnShutdown() { Shutdown?.Invoke(this, EventArgs.Empty); }

        /// <summary>The host object; for Outlook the running Application.</summary>
        protected T GetHostItem<T>(Type type, string cookie)
        {
            return (T)Activator.CreateInstance(type);
        }

        /// <summary>Creates each ribbon class of the add-in's assembly, as Office does.</summary>
        protected virtual RibbonBase[] CreateRibbonObjects()
        {
            return GetType().Assembly.GetTypes()
                .Where(t => typeof(RibbonBase).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => (RibbonBase)Activator.CreateInstance(t, true))
                .ToArray();
        }

        public void Start()
        {
            Initialize();
            FinishInitialization();
        }

        public RibbonBase[] LoadRibbons()
        {
            return CreateRibbonObjects();
        }

        public void Stop()
        {
            OnShutdown();
        }
    }
}
