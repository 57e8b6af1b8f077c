using System;
using System.Drawing;
using System.Xml.Serialization;

namespace ProXL.Modules.CrossSelection
{
    /// <summary>
    /// The module's section of the user settings; its form adds the options it keeps.
    /// </summary>
    [Serializable]
    [XmlRoot("CrossSelection")]
    public class CrossSelectionSettings
    {
        /// <summary>
        /// The fill of the active cell's row and column, from Color.ToArgb.
        /// </summary>
        public int HighlightColor { get; set; } = Color.LightGreen.ToArgb();
    }
}
