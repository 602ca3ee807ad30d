// Stand-in for the VSTO ribbon classes (Microsoft.Office.Tools.Ribbon) that QualeNex's designer
// code calls, with their names: the controls hold what the designer sets, and a button's Click
// fires when the host presses it. Not Office's ribbon: no XML, no layout, no images drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public enum RibbonControlIdType
    {
        Office = 1
    }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
    }

    public class RibbonFactory
    {
        private readonly List<RibbonBase> m_ribbons = new List<RibbonBase>();

        /// <summary>
        /// The ribbons made with this factory, for the host to show.
        /// </summary>
        public IList<RibbonBase> Ribbons => m_ribbons;
        public RibbonTab CreateRibbonTab() => new RibbonTab();
        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();
        public RibbonButton CreateRibbonButton() => new RibbonButton();
    }

    public class RibbonBase : Component
    {
        private readonly RibbonFactory m_factory;
        private readonly List<RibbonTab> m_tabs = new List<RibbonTab>();

        public RibbonBase(RibbonFactory p_factory)
        {
            m_factory = p_factory;
            p_factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory => m_factory;
        public IList<RibbonTab> Tabs => m_tabs;
        public string Name { get; set; }
        public string RibbonType { get; set; }

        /// <summary>
        /// The stand-in lays nothing out.
        /// </summary>
        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool p_performLayout)
        {
        }
    }

    public abstract class RibbonComponent
    {
        public string Name { get; set; }
        public string Label { get; set; }

        /// <summary>
        /// The stand-in lays nothing out.
        /// </summary>
        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool p_performLayout)
        {
        }

        public void PerformLayout()
        {
        }
    }

    public class RibbonTab : RibbonComponent
    {
        private readonly RibbonControlId m_controlId = new RibbonControlId();
        private readonly List<RibbonGroup> m_groups = new List<RibbonGroup>();

        public RibbonControlId ControlId => m_controlId;
        public IList<RibbonGroup> Groups => m_groups;
    }

    public class RibbonGroup : RibbonComponent
    {
        private readonly List<RibbonComponent> m_items = new List<RibbonComponent>();

        public IList<RibbonComponent> Items => m_items;
    }

    public class RibbonButton : RibbonComponent
    {
        public event RibbonControlEventHandler Click;

        public RibbonControlSize ControlSize { get; set; }
        public string Description { get; set; }
        public Image Image { get; set; }
        public string KeyTip { get; set; }
        public bool ShowImage { get; set; }
        public string SuperTip { get; set; }

        /// <summary>
        /// Called by the host when the user presses the button.
        /// </summary>
        public void PerformClick() => Click?.Invoke(this, new RibbonControlEventArgs());
    }

    public abstract class RibbonCollectionBase
    {
        private readonly RibbonFactory m_factory;

        protected RibbonCollectionBase(RibbonFactory p_factory)
        {
            m_factory = p_factory;
        }

        protected T GetRibbon<T>() where T : RibbonBase => m_factory.Ribbons.OfType<T>().FirstOrDefault();
    }
}
