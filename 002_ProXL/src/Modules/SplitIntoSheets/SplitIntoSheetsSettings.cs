namespace ProXL.Modules.SplitIntoSheets
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Public parameterless construction and public read/write properties are required so
    /// XmlSerializer can save and load these options.
    /// </summary>
    [Serializable]
    [XmlRoot("SplitIntoSheets")]
    public class SplitIntoSheetsSettings
    {
        public int RowsInHeader { set; get; }
        public bool ByColumnValues { set; get; }
        public bool NameByCellValue { set; get; }
        public bool IsCreateNewName { set; get; }
        public bool IsCopyHeader { set; get; }
        /// <summary>
        /// A bool, so only two output types can be chosen.
        /// </summary>
        public bool TypeOfOutPut { set; get; }
    }
}
