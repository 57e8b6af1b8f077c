/*
 * Declares the ribbon's drop-down menus and its split button as internal fields, so code anywhere
 * in the add-in's assembly can reach them. InitializeComponent creates and fills them.
 */
namespace ProXL
{
    /// <summary>
    /// The ribbon's menus and split button that InitializeComponent creates, declared as the
    /// designer declares its controls.
    /// </summary>
    public partial class Ribbon
    {
        /// <summary>
        /// Each field holds null until InitializeComponent has assigned it, so reading one earlier,
        /// for example from a field initializer, gives null.
        /// </summary>
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuFunctions;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuFunctionsText;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuFunctionsLogic;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuFunctionsFinance;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuFunctionsDateTime;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuFunctionsMath;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuFunctionsLinks;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuFunctionsStatistic;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuFunctionsInfo;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuFunctionsOther;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuMoneyInWords;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuDeclination;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuTranslate;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu3;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuBacklight;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu1;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu7;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu9;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu2;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuLinks;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu4;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu5;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuManagers;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu6;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuInformation;
        /// <summary>
        /// Unlike the menus above, a ribbon split button has a Click of its own besides the items
        /// in its drop-down, so code may handle both.
        /// </summary>
        internal Microsoft.Office.Tools.Ribbon.RibbonSplitButton sbtnBackup;
    }
}
