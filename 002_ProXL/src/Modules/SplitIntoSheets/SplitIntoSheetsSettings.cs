/*
 * Holds a flat set of public read-write values with no logic, shaped for XmlSerializer, which
 * writes each property as an element named after it under a SplitIntoSheets root.
 */
namespace ProXL.Modules.SplitIntoSheets {
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlRoot("SplitIntoSheets")]
    public class SplitIntoSheetsSettings {
        public int LastChosenSheetIndex { get; set; }
        /// <summary>
        /// Element names follow property names, so renaming Dispay or any other property leaves it
        /// at its default when reading XML written before the rename.
        /// </summary>
        public string Dispay { get; set; }
        public int LastSortMethod { get; set; }
        public bool ByColumnValues { get; set; }
        public int ByColumnColor { get; set; }
        public int ByRowsCount { get; set; }
        public bool ByChoice { get; set; }
        public bool IsCreateNewName { get; set; }
        public bool TypeOfOutPut { get; set; }
        public bool IsCopyHeader { get; set; }
        public int RowsInHeader { get; set; }
        public bool NameByCellValue { get; set; }
        public bool NameByNumbers { get; set; }
        public bool NameByStandart { get; set; }
    }
}
