namespace Anywhere_Zenritro_for_Outlook
{
    partial class ZenriTro
    {
        internal Microsoft.Office.Tools.Ribbon.RibbonSplitButton splitButtonNewMeeting1;
        internal Microsoft.Office.Tools.Ribbon.RibbonSplitButton splitButtonNewMeeting2;
        internal Microsoft.Office.Tools.Ribbon.RibbonSplitButton splitButtonNewMeeting3;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonNewMeeting1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonNewMeeting2;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonNewMeeting3;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button2;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button3;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button4;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button5;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button6;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button7;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button8;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button9;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button10;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button11;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button12;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button13;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button14;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button15;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button16;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button17;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button18;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button19;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button20;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button21;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonSetting;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CheckForUpdatesButton;
    }

    partial class ThisRibbonCollection
    {
        internal ZenriTro ZenriTro
        {
            get { return this.GetRibbon<ZenriTro>(); }
        }
    }
}
