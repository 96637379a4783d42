// Stand-in for Microsoft.Office.Tools.Ribbon and Microsoft.Office.Core.RibbonControlSize (Visual
// Studio Tools for Office): only the members the add-in calls. The Outlook stand-in raises Load
// and Click, as Outlook does.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular = 0, RibbonControlSizeLarge = 1 }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public enum RibbonControlIdType { Custom = 0, Office = 1 }

    public class RibbonControlEventArgs : EventArgs
    {
        public RibbonControl Control { get; internal set; }
    }

    public class RibbonUIEventArgs : EventArgs { }

    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
        public string OfficeId { get; set; }
    }

    public class RibbonPosition
    {
        public string OfficeId { get; private set; }

        public RibbonPosition AfterOfficeId(string officeId)
        {
            return new RibbonPosition { OfficeId = officeId };
        }
    }

    /// <summary>A ribbon control: its name, label and visibility, and its Click.</summary>
    public class RibbonControl : Component
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public bool Visible { get; set; } = true;
        public bool ShowImage { get; set; }
        public Image Image { get; set; }
        public Microsoft.Office.Core.RibbonControlSize ControlSize { get; set; }
        public RibbonPosition Position { get; set; }
        public event RibbonControlEventHandler Click;

        /// <summary>What Outlook does when the user clicks the control.</summary>
        public void RaiseClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs { Control = this });
        }

        /// <summary>
        /// These do nothing in this stub. In Visual Studio Tools for Office they suspend and resume
        /// the control's layout logic.
        /// </summary>
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonButton : RibbonControl { }
    public class RibbonSeparator : RibbonControl { }

    public class RibbonSplitButton : RibbonControl
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonMenu : RibbonControl
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonGroup : RibbonControl
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonTab : RibbonControl
    {
        public RibbonControlId ControlId { get; } = new RibbonControlId();
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonOfficeMenu
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    /// <summary>Creates the controls, and keeps the ribbons made with it.</summary>
    public class RibbonFactory
    {
        internal readonly List<RibbonBase> Ribbons = new List<RibbonBase>();

        public RibbonPosition RibbonPosition { get; } = new RibbonPosition();
        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
        public RibbonSplitButton CreateRibbonSplitButton() { return new RibbonSplitButton(); }
        public RibbonSeparator CreateRibbonSeparator() { return new RibbonSeparator(); }
        public RibbonMenu CreateRibbonMenu() { return new RibbonMenu(); }
    }

    public class RibbonBase : Component
    {
        public RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; private set; }
        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public RibbonOfficeMenu OfficeMenu { get; } = new RibbonOfficeMenu();
        public string RibbonType { get; set; }
        public string Name { get; set; }
        public event RibbonUIEventHandler Load;

        /// <summary>What Outlook does when it shows the ribbon.</summary>
        public void RaiseLoad()
        {
            Load?.Invoke(this, new RibbonUIEventArgs());
        }

        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
    }

    /// <summary>Base of the add-in's Globals.Ribbons collection.</summary>
    public class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;

        public RibbonCollectionBase(RibbonFactory factory)
        {
            this.factory = factory;
        }

        protected T GetRibbon<T>() where T : RibbonBase
        {
            return factory.Ribbons.OfType<T>().FirstOrDefault();
        }
    }
}
