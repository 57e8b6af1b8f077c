using System;
using System.Xml.Serialization;

namespace ProXL.Modules.SearchPanel
{
    /// <summary>
    /// The module's section of the user settings; its form adds the options it keeps.
    /// </summary>
    [Serializable]
    [XmlRoot("SearchPanel")]
    public class SearchPanelSettings
    {
        /// <summary>
        /// Upper and lower case letters differ.
        /// </summary>
        public bool MatchCase { get; set; }

        /// <summary>
        /// The text is the whole of the cell, not a part of it.
        /// </summary>
        public bool WholeCell { get; set; }
    }
}
