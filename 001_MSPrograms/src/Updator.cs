/*
 * Fetches an XML list of versions over HTTP and reports whether any listed version is newer than
 * the running one. CheckUpdate calls LoadVersions, which rebuilds Versions. NewVersions then
 * filters and sorts that list each time it is read. Version holds one parsed entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml;

namespace MS.Programs
{
    internal class Updator
    {
        private readonly string _urlUpdate;
        private readonly Version _currentVersion;
        /// <summary>
        /// Static, so every Updator reuses one client.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();

        public List<Version> NewVersions => Versions.Where(i => i.Major > _currentVersion.Major || (i.Major == _currentVersion.Major && i.Minor > _currentVersion.Minor) || (i.Major == _currentVersion.Major && i.Minor == _currentVersion.Minor && i.Build > _currentVersion.Build) || (i.Major == _currentVersion.Major && i.Minor == _currentVersion.Minor && i.Build == _currentVersion.Build && i.Revision > _currentVersion.Revision)).OrderByDescending(i => i.Major).ThenByDescending(i => i.Minor).ThenByDescending(i => i.Build).ThenByDescending(i => i.Revision).ToList();
        public List<Version> Versions { get; private set; } = new List<Version>();

        public Updator(Version version, string urlUpdate)
        {
            _currentVersion = version;
            _urlUpdate = urlUpdate;
        }

        /// <summary>
        /// Returns false both when loading fails (network, HTTP status, malformed XML or number)
        /// and when nothing newer exists, so callers can't tell these apart.
        /// </summary>
        public async Task<bool> CheckUpdate()
        {
            try
            {
                await LoadVersions();
            }
            catch (Exception)
            {
                return false;
            }

            if (NewVersions.Count > 0)
                return true;

            return false;
        }

        private async Task LoadVersions()
        {
            // Cleared first, so a failed load leaves an empty or partial list rather than old
            // data.
            Versions = new List<Version>();

            var response = await _httpClient.GetAsync(_urlUpdate);
            if (!response.IsSuccessStatusCode)
                throw new Exception("Не удалось получить информацию об обновлениях");

            string xml = await response.Content.ReadAsStringAsync();

            XmlDocument updateXml = new XmlDocument();
            updateXml.LoadXml(xml);

            foreach (XmlNode item in updateXml.DocumentElement.SelectNodes("Version"))
            {
                var version = new Version
                {
                    Name = item.Attributes["name"].Value,
                    Description = item.SelectSingleNode("Description").InnerText,
                    Link = item.SelectSingleNode("Link").InnerText
                };
                // Number needs at least three dot-separated parts or indexing throws; a fourth is
                // optional, and Revision stays 0 without it, e.g. "2.1.5" gives 2.1.5.0.
                var numbers = item.SelectSingleNode("Number").InnerText.Split('.');
                version.Major = int.Parse(numbers[0]);
                version.Minor = int.Parse(numbers[1]);
                version.Build = int.Parse(numbers[2]);
                if (numbers.Length > 3)
                    version.Revision = int.Parse(numbers[3]);

                // An unparseable date leaves Date as DateTime.MinValue instead of failing the
                // load.
                DateTime.TryParse(item.SelectSingleNode("Date").InnerText, out version.Date);

                Versions.Add(version);
            }

        }

    }

    class Version
    {
        internal string Name;

        internal int Major;
        internal int Minor;
        internal int Build;
        internal int Revision;
        internal string Text
        {
            get
            {
                // Always four parts, so 2.1.5 shows as 2.1.5.0.
                return $"{Major}.{Minor}.{Build}.{Revision}";
            }
        }

        internal DateTime Date;
        internal string Description;
        internal string Link;
    }
}
