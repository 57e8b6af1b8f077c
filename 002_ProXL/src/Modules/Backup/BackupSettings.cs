using System;
using System.Xml.Serialization;

namespace ProXL.Modules.Backup
{
    /// <summary>
    /// The module's section of the user settings; its form adds the options it keeps.
    /// </summary>
    [Serializable]
    [XmlRoot("Backup")]
    public class BackupSettings
    {
        /// <summary>
        /// The folder the copies go to.
        /// </summary>
        public string Folder { get; set; } = "";

        /// <summary>
        /// The minutes between two copies.
        /// </summary>
        public int Interval { get; set; } = 10;
    }
}
