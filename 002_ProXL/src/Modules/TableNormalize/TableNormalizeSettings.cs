using System;
using System.Xml.Serialization;

namespace ProXL.Modules.TableNormalize
{
    /// <summary>
    /// XmlSerializer requires a public parameterless constructor and public read-write properties
    /// for loading and saving. The defaults are the form's: one header row, one label column,
    /// formats kept.
    /// </summary>
    [Serializable]
    [XmlRoot("TableNormalize")]
    public class TableNormalizeSettings
    {
        public int NumRowsInHeader { get; set; } = 1;
        public int ColumnsInHeader { get; set; } = 1;
        public bool TypeOfOutput { get; set; } = true;
        public bool FromCell { get; set; }
    }
}
