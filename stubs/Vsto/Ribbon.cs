// Stand-in for VSTO's ribbon (Microsoft.Office.Tools.Ribbon): the controls keep what the designer
// sets; the host shows them as menus and raises Click when one is chosen (PerformClick).
namespace Microsoft.Office.Tools.Ribbon
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using Microsoft.Office.Core;

    public interface IRibbonExtension
    {
    }

    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
        public RibbonControlEventArgs(RibbonControl control)
        {
            Control = control;
        }

        public RibbonControl Control { get; }
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public abstract class RibbonBase : Component, IRibbonExtension
    {
        protected RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
        }

        public RibbonFactory Factory { get; }

        public string Name { get; set; }

        public string RibbonType { get; set; }

        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        /// <summary>
        /// Load is raised here only through PerformLoad, which VSTO's RibbonBase does not have; in
        /// VSTO, Office raises Load itself when the ribbon is loaded.
        /// </summary>
        public event RibbonUIEventHandler Load;

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        /// <summary>
        /// Called by the host once the ribbon is shown.
        /// </summary>
        public void PerformLoad() => Load?.Invoke(this, new RibbonUIEventArgs());
    }

    public class RibbonFactory
    {
        public RibbonTab CreateRibbonTab() => new RibbonTab();

        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();

        public RibbonMenu CreateRibbonMenu() => new RibbonMenu();

        public RibbonButton CreateRibbonButton() => new RibbonButton();

        public RibbonSplitButton CreateRibbonSplitButton() => new RibbonSplitButton();

        public RibbonSeparator CreateRibbonSeparator() => new RibbonSeparator();
    }

    public abstract class RibbonComponent
    {
        public string Name { get; set; }

        public string Label { get; set; }

        public object Tag { get; set; }

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        public void PerformLayout()
        {
        }
    }

    public class RibbonTab : RibbonComponent
    {
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public abstract class RibbonControl : RibbonComponent
    {
        public bool Enabled { get; set; } = true;

        public Image Image { get; set; }

        public bool ShowImage { get; set; }

        public RibbonControlSize ControlSize { get; set; } = RibbonControlSize.RibbonControlSizeRegular;

        public string Description { get; set; }

        public string ScreenTip { get; set; }

        public string SuperTip { get; set; }
    }

    public class RibbonButton : RibbonControl
    {
        /// <summary>
        /// As with Load, Click fires here only through PerformClick, which VSTO's RibbonButton does
        /// not have; in VSTO, Office raises Click when the user presses the button.
        /// </summary>
        public event RibbonControlEventHandler Click;

        /// <summary>
        /// Called by the host when the user chooses the button.
        /// </summary>
        public void PerformClick() => Click?.Invoke(this, new RibbonControlEventArgs(this));
    }

    public class RibbonSplitButton : RibbonButton
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonMenu : RibbonControl
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonSeparator : RibbonControl
    {
    }
}
