using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ProXL.Modules.TableTrasform
{
    /// <summary>
    /// Serialized as XML under the root "TableTransform", so renaming properties changes the stored
    /// element names.
    /// </summary>
    [Serializable]
    [XmlRoot("TableTransform")]
    public class TableTransformSettings
    {
        /// <summary>
        /// Данные читаются по строкам, а не по столбцам
        /// </summary>
        public bool ReadByRows { get; set; }

        /// <summary>
        /// Данные выводятся по строкам, а не по столбцам
        /// </summary>
        public bool PrintByRows { get; set; }

        /// <summary>
        /// Определяет формат вывода данных
        /// </summary>
        public bool TypeOfOutPut { get; set; }
    }
}
