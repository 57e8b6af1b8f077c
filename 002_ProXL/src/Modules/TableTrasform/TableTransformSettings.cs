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
        /// Cuando el informe es por filas la lectura de los datos se realizará por filas y no por columnas
        /// </summary>
        public bool ReadByRows { get; set; }

        /// <summary>
        /// Cuando el informe es por filas la impresión de los datos se realizará por filas y no por columnas
        /// </summary>
        public bool PrintByRows { get; set; }

        /// <summary>
        /// Determina el formato de salida de los datos
        /// </summary>
        public bool TypeOfOutPut { get; set; }
    }
}
