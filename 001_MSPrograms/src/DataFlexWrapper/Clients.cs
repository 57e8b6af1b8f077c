namespace MS.DataFlexWrapper.Clients
{
    using System;

    public enum OrganizationType
    {
        /// <summary>
        /// A legal entity.
        /// </summary>
        Company,

        /// <summary>
        /// An individual entrepreneur.
        /// </summary>
        Person,
    }

    /// <summary>
    /// An organisation or an individual entrepreneur as the organisation service gives it; what the
    /// service does not know is null.
    /// </summary>
    public class Client
    {
        public string Inn { get; set; }

        public string Kpp { get; set; }

        public string Ogrn { get; set; }

        public DateTime? OgrN_Date { get; set; }

        public OrganizationType? CompanyType { get; set; }

        public int? BranchCount { get; set; }

        public ClientName Name { get; set; }

        /// <summary>
        /// The entrepreneur's name; null for a company.
        /// </summary>
        public PersonName IpName { get; set; }

        public string Okato { get; set; }

        public string Oktmo { get; set; }

        public string Okpo { get; set; }

        public string Okogu { get; set; }

        public string Okfs { get; set; }

        public string Okved { get; set; }

        public string OkveD_Type { get; set; }

        public ClientAddress Address { get; set; }

        public ClientState State { get; set; }

        public ClientManager Manager { get; set; }

        public ClientOpf Opf { get; set; }
    }

    public class ClientName
    {
        public string FullName { get; set; }

        public string ShortName { get; set; }
    }

    public class PersonName
    {
        public string Surname { get; set; }

        public string Name { get; set; }

        public string Patronymic { get; set; }
    }

    public class ClientAddress
    {
        public string Value { get; set; }

        public string UnrestrictedValue { get; set; }

        /// <summary>
        /// The address as the register writes it.
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// How sure the service is of the address.
        /// </summary>
        public string Qc { get; set; }
    }

    public class ClientState
    {
        public DateTime? ActualityDate { get; set; }

        public DateTime? RegistrationDate { get; set; }

        public DateTime? LiquidationDate { get; set; }

        public string Status { get; set; }
    }

    public class ClientManager
    {
        public string Name { get; set; }

        public string Post { get; set; }
    }

    /// <summary>
    /// The legal form.
    /// </summary>
    public class ClientOpf
    {
        public string Code { get; set; }

        public string Full { get; set; }

        public string Short { get; set; }
    }
}
