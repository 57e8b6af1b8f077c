// Stand-in for the VSTO runtime (Microsoft.Office.Tools): the base of ThisAddIn and its task panes.
// VSTO is not on these machines. The host (stubs/ExcelHost) creates the add-in with a factory and a
// service provider that hands out Excel's Application, as VSTO does, then calls Start and Stop.
namespace Microsoft.Office.Tools
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Microsoft.Office.Tools.Ribbon;

    public class AddInBase : Component
    {
        private readonly IServiceProvider _serviceProvider;

        protected AddInBase(Excel.ApplicationFactory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            _serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        public CustomTaskPaneCollection CustomTaskPanes { get; } = new CustomTaskPaneCollection();

        protected T GetHostItem<T>(Type type, string primaryCookie) => (T)_serviceProvider.GetService(type);

        protected virtual void Initialize()
        {
        }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);

        protected virtual void OnShutdown() => Shutdown?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// The object the add-in offers to other programs; none unless the add-in overrides it.
        /// </summary>
        protected virtual object RequestComAddInAutomationService() => null;

        /// <summary>
        /// Every ribbon class of the add-in's assembly, as VSTO finds them.
        /// </summary>
        protected virtual IRibbonExtension[] CreateRibbonObjects()
        {
            Type[] types;
            try
            {
                types = GetType().Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // Types built on WPF don't load under Mono; the others do.
                types = ex.Types;
            }
            return types.Where(t => t != null && typeof(RibbonBase).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => (IRibbonExtension)Activator.CreateInstance(t, true)).ToArray();
        }

        /// <summary>
        /// Called by the host: initialises the add-in and raises Startup.
        /// </summary>
        public void Start()
        {
            Initialize();
            FinishInitialization();
        }

        /// <summary>
        /// Called by the host when it closes: raises Shutdown.
        /// </summary>
        public void Stop() => OnShutdown();

        /// <summary>
        /// Called by the host to show the add-in's ribbons.
        /// </summary>
        public IRibbonExtension[] GetRibbons() => CreateRibbonObjects();

        /// <summary>
        /// Called by the host: the add-in's automation object.
        /// </summary>
        public object GetAutomationObject() => RequestComAddInAutomationService();
    }

    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>
    {
        private readonly List<CustomTaskPane> _panes = new List<CustomTaskPane>();

        public CustomTaskPane Add(UserControl control, string title)
        {
            var pane = new CustomTaskPane(control, title);
            _panes.Add(pane);
            return pane;
        }

        public bool Remove(CustomTaskPane customTaskPane) => _panes.Remove(customTaskPane);

        public IEnumerator<CustomTaskPane> GetEnumerator() => _panes.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// A control that the host docks at the side of its window while Visible.
    /// </summary>
    public class CustomTaskPane
    {
        private bool _visible;

        internal CustomTaskPane(UserControl control, string title)
        {
            Control = control;
            Title = title;
        }

        public UserControl Control { get; }

        public string Title { get; }

        public int Width { get; set; } = 250;

        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler VisibleChanged;
    }
}

namespace Microsoft.Office.Tools.Excel
{
    using Microsoft.Office.Tools.Ribbon;

    /// <summary>
    /// Stand-in for VSTO's factory of Excel add-in objects; the host creates it.
    /// </summary>
    public class ApplicationFactory
    {
        private readonly RibbonFactory _ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory() => _ribbonFactory;
    }
}
