/*
 * Holds a serializable set of on/off flags that chooses which organisation fields are written out.
 * XmlSerializer stores it under the root element FormINN, one element per property. It needs
 * public get/set properties and the implicit parameterless constructor.
 */
using System;
using System.Xml.Serialization;

namespace ProXL.Modules.DaData
{
    /// <summary>
    /// Which organisation fields FrmOrganizationByINN writes out. The defaults are the boxes the
    /// form's designer ticks.
    /// </summary>
    [Serializable]
    [XmlRoot("FormINN")]
    public class INNSettings
    {
        /// <summary>
        /// When the XML is read, a flag with no element in the stored data keeps its initializer
        /// value. That means true here, and false for the flags that have no initializer.
        /// </summary>
        public bool INN { get; set; } = true;

        public bool KPP { get; set; } = true;

        public bool OGRN { get; set; } = true;

        public bool OGRNDate { get; set; } = true;

        public bool Type { get; set; } = true;

        public bool FullName { get; set; } = true;

        public bool ShortName { get; set; } = true;

        /// <summary>
        /// Flags without an initializer default to false, so they start unticked.
        /// </summary>
        public bool FullOPF { get; set; }

        public bool ShortOPF { get; set; }

        public bool ManagerFIO { get; set; } = true;

        public bool Post { get; set; } = true;

        public bool FioSurname { get; set; }

        public bool FioName { get; set; }

        public bool FioPatronymic { get; set; }

        public bool AddressValue { get; set; } = true;

        /// <summary>
        /// The property name is also the XML element name. Renaming it would make an already-saved
        /// value load as the default instead.
        /// </summary>
        public bool AddressUnrestrickted { get; set; }

        public bool AddressQC { get; set; }

        public bool AddressSource { get; set; }

        public bool State { get; set; }

        public bool ActualityDate { get; set; }

        public bool RegistrationDate { get; set; }

        public bool Liquidation { get; set; }

        public bool BranchCount { get; set; }

        public bool OKVED { get; set; }

        public bool OKVEDType { get; set; }

        public bool OKPO { get; set; }

        public bool OKATO { get; set; }

        public bool OKTMO { get; set; }

        public bool OKOGU { get; set; }

        public bool OKOPF { get; set; }

        public bool OKFS { get; set; }
    }
}
