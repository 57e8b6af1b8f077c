using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using MS.DataFlexWrapper;
using MS.Functions;
using MS.Programs.Properties;

namespace MS.Programs
{
    /// <summary>
    /// One of the maker's programs as its users see it: the licence, the about box, feedback, error
    /// reports and updates. The servers' addresses are the library's settings.
    /// </summary>
    public class Program
    {
        private static readonly HttpClient _httpClient = new HttpClient();

        private readonly ProgramType _type;
        private readonly System.Version _version;

        /// <summary>
        /// Set only when the licence server accepts a key.
        /// </summary>
        private bool _activated;

        public Program(ProgramType type, System.Version version)
        {
            _type = type;
            _version = version;
            FlexAPI = new FlexAPI(Settings.Default.UrlFlexAPI);
        }

        public FlexAPI FlexAPI { get; }

        /// <summary>
        /// The licence state: 0 until the licence server has accepted a key.
        /// </summary>
        public override int GetHashCode() => _activated ? 1 : 0;

        public void ShowFormActivate(IWin32Window owner = null)
        {
            using (var form = new FrmActivate(this))
            {
                form.ShowDialog(owner);
            }
        }

        public void ShowFormAbout()
        {
            MessageBox.Show($"{_type}\nВерсия {_version}", "О программе", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void SendError() => ShowFeedback("Нашли ошибку?");

        public void SendIdea() => ShowFeedback("Есть предложение!");

        private void ShowFeedback(string kind)
        {
            using (var form = new FrmFeedback(this, kind))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Sends the exception to the maker without asking; a failure to send is dropped.
        /// </summary>
        public async void SendErrorReport(Exception ex)
        {
            try
            {
                await Post(Settings.Default.UrlErrorReport, new Dictionary<string, string>
                {
                    ["type"] = ex.GetType().FullName,
                    ["message"] = ex.Message,
                    ["stackTrace"] = ex.StackTrace ?? "",
                });
            }
            catch (Exception)
            {
                // An error report must never raise an error of its own.
            }
        }

        /// <summary>
        /// Lists the versions newer than this one from the update feed and offers the newest.
        /// </summary>
        public async Task CheckAndUpdate()
        {
            var updator = new Updator(new Version { Major = _version.Major, Minor = _version.Minor, Build = Math.Max(_version.Build, 0), Revision = Math.Max(_version.Revision, 0) },
                string.Format(Settings.Default.UrlUpdate, _type));
            if (!await updator.CheckUpdate())
            {
                MessageBox.Show("Обновлений нет: у вас последняя версия программы.", "Проверка обновлений", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var newVersions = updator.NewVersions;
            string list = string.Join("\n\n", newVersions.Select(v => $"{v.Name} {v.Text} от {v.Date:dd.MM.yyyy}\n{v.Description}"));
            if (MessageBox.Show($"Доступны новые версии:\n\n{list}\n\nОткрыть страницу загрузки версии {newVersions[0].Text}?", "Проверка обновлений", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ShellFunctions.Open(newVersions[0].Link);
            }
        }

        /// <summary>
        /// Sends the key to the licence server; the program is active only if the server accepts it.
        /// Returns the server's refusal, or null.
        /// </summary>
        internal async Task<string> Activate(string key)
        {
            var response = await Post(Settings.Default.UrlActivate, new Dictionary<string, string> { ["key"] = key });
            string answer = await response.Content.ReadAsStringAsync();
            _activated = response.IsSuccessStatusCode;
            return _activated ? null : answer;
        }

        internal Task<HttpResponseMessage> SendFeedback(string kind, string email, string message) =>
            Post(Settings.Default.UrlFeedback, new Dictionary<string, string> { ["kind"] = kind, ["email"] = email, ["message"] = message });

        private Task<HttpResponseMessage> Post(string url, Dictionary<string, string> fields)
        {
            fields["program"] = _type.ToString();
            fields["version"] = _version.ToString();
            return _httpClient.PostAsync(url, new FormUrlEncodedContent(fields));
        }
    }
}
