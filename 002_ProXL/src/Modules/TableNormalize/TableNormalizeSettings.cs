using System;
using System.Xml.Serialization;

namespace ProXL.Modules.TableNormalize
{
    /// <summary>
    /// XmlSerializer requires a public parameterless constructor and public read-write properties
    /// for loading and saving.
    /// </summary>
    [Serializable]
    [XmlRoot("TableNormalize")]
    public class TableNormalizeSettings
    {
        public int NumRowsInHeader { get; set; }
        public int ColumnsInHeader { get; set; }
        public bool TypeOfOutput { get; set; }
        public bool FromCell { get; set; }
    }
}
