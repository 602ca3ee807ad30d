using System;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools.Word;

namespace QualeNex
{
    /// <summary>
    /// The add-in's entry class, created and started by Word's add-in runtime: it keeps Word's
    /// application and the task panes for the Controller, builds the ribbon, creates the Controller
    /// on Startup and hands Office callers a ControllerFacade.
    /// </summary>
    public class SyvonixAddIn : AddInBase
    {
        private static Microsoft.Office.Interop.Word.Application m_context;
        private static CustomTaskPaneCollection m_customTaskPanes;
        private static Controller m_currentController;

        public static Microsoft.Office.Interop.Word.Application Context
        {
            get { return m_context; }
        }

        public static CustomTaskPaneCollection CustomTaskPanes
        {
            get { return m_customTaskPanes; }
        }

        internal static Controller CurrentController
        {
            get { return m_currentController; }
        }

        public SyvonixAddIn(ApplicationFactory p_factory, Microsoft.Office.Interop.Word.Application p_application)
        {
            Globals.Factory = p_factory;
            m_context = p_application;
            m_customTaskPanes = p_factory.CreateCustomTaskPaneCollection();
            Startup += new EventHandler(SyvonixAddIn_Startup);
        }

        protected override RibbonBase[] CreateRibbonObjects()
        {
            Globals.Ribbons = new ThisRibbonCollection(Globals.Factory.GetRibbonFactory());
            return new RibbonBase[] { new Ribbon_QualeNex() };
        }

        protected override object RequestComAddInAutomationService()
        {
            return new ControllerFacade();
        }

        private void SyvonixAddIn_Startup(object sender, EventArgs e)
        {
            m_currentController = new Controller();
            Globals.Ribbons.Ribbon_QualeNex.ControllerFacade = new ControllerFacade();
            // The questions are written into the document before Word saves it.
            Context.DocumentBeforeSave += new Microsoft.Office.Interop.Word.ApplicationEvents4_DocumentBeforeSaveEventHandler(Context_DocumentBeforeSave);
        }

        private void Context_DocumentBeforeSave(Microsoft.Office.Interop.Word.Document p_document, ref bool p_saveAsUI, ref bool p_cancel)
        {
            m_currentController.saveObjects();
        }
    }

    /// <summary>
    /// The add-in's factory and ribbons, as Word's add-in runtime hands them over.
    /// </summary>
    internal sealed class Globals
    {
        private static ApplicationFactory m_factory;
        private static ThisRibbonCollection m_ribbons;

        internal static ApplicationFactory Factory
        {
            get { return m_factory; }
            set { m_factory = value; }
        }

        internal static ThisRibbonCollection Ribbons
        {
            get { return m_ribbons; }
            set { m_ribbons = value; }
        }
    }
}
