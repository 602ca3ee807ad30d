// Stand-in for the part of the VSTO runtime (Microsoft.Office.Tools, Microsoft.Office.Tools.Word)
// that QualeNex calls, with its names: the add-in base class that the host loads and starts, the
// custom task panes the host docks, and the factory that wraps a Word document as a host item.
// Not the VSTO runtime: no manifest, no COM registration, no security checks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools.Word;

namespace Microsoft.Office.Tools
{
    public abstract class AddInBase
    {
        private object m_automationObject;

        public event EventHandler Startup;

        /// <summary>
        /// What the add-in hands other Office callers (COMAddIn.Object).
        /// </summary>
        public object AutomationObject => m_automationObject;

        protected virtual object RequestComAddInAutomationService() => null;
        protected virtual RibbonBase[] CreateRibbonObjects() => new RibbonBase[0];

        /// <summary>
        /// Loads the add-in class of an assembly as the runtime does: creates it for the Word
        /// application and the factory, builds its ribbons, asks its automation object, raises Startup.
        /// </summary>
        public static AddInBase load(Assembly p_assembly, ApplicationFactory p_factory, Microsoft.Office.Interop.Word.Application p_application)
        {
            Type l_type = p_assembly.GetTypes().First(l_candidate => l_candidate.IsSubclassOf(typeof(AddInBase)));
            AddInBase l_addIn = (AddInBase)Activator.CreateInstance(l_type, p_factory, p_application);
            l_addIn.CreateRibbonObjects();
            l_addIn.m_automationObject = l_addIn.RequestComAddInAutomationService();
            l_addIn.Startup?.Invoke(l_addIn, EventArgs.Empty);
            return l_addIn;
        }
    }

    public class CustomTaskPane
    {
        private bool m_visible;

        public event EventHandler VisibleChanged;

        internal CustomTaskPane(UserControl p_control, string p_title)
        {
            Control = p_control;
            Title = p_title;
        }

        public UserControl Control { get; }
        public string Title { get; }
        public MsoCTPDockPosition DockPosition { get; set; }
        public int Width { get; set; }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; VisibleChanged?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>
    {
        private readonly List<CustomTaskPane> m_panes;

        internal CustomTaskPaneCollection(List<CustomTaskPane> p_panes)
        {
            m_panes = p_panes;
        }

        public CustomTaskPane Add(UserControl control, string title)
        {
            CustomTaskPane l_pane = new CustomTaskPane(control, title);
            m_panes.Add(l_pane);
            return l_pane;
        }

        public IEnumerator<CustomTaskPane> GetEnumerator() => m_panes.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Microsoft.Office.Tools.Word
{
    /// <summary>
    /// The host item over a Word document: its controls and parts are the document's own.
    /// </summary>
    public class Document
    {
        private readonly Microsoft.Office.Interop.Word.Document m_document;

        internal Document(Microsoft.Office.Interop.Word.Document p_document)
        {
            m_document = p_document;
        }

        public ContentControls ContentControls => m_document.ContentControls;
        public CustomXMLParts CustomXMLParts => m_document.CustomXMLParts;
    }

    /// <summary>
    /// One per Word window: its ribbon factory, and the task panes of every collection it made,
    /// which the host docks.
    /// </summary>
    public class ApplicationFactory
    {
        private readonly RibbonFactory m_ribbonFactory = new RibbonFactory();
        private readonly List<CustomTaskPane> m_customTaskPanes = new List<CustomTaskPane>();

        public IList<CustomTaskPane> CustomTaskPanes => m_customTaskPanes;
        public Document GetVstoObject(Microsoft.Office.Interop.Word.Document p_document) => new Document(p_document);
        public RibbonFactory GetRibbonFactory() => m_ribbonFactory;
        public CustomTaskPaneCollection CreateCustomTaskPaneCollection() => new CustomTaskPaneCollection(m_customTaskPanes);
    }
}
