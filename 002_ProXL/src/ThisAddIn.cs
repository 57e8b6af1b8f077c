namespace ProXL
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using MS.Programs;
    using MS.Programs.Exceptions;

    public partial class ThisAddIn
    {
        /// <summary>
        /// The user's settings; a file that can't be read leaves the defaults, after a message.
        /// </summary>
        internal Settings<SettingsData.Settings> Settings { get; private set; }

        /// <summary>
        /// The program as the maker's library knows it: licence, about, feedback, error reports.
        /// </summary>
        internal Program Program { get; private set; }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            Program = new Program(ProgramType.ProXL, typeof(ThisAddIn).Assembly.GetName().Version);
            Settings = new Settings<SettingsData.Settings>(Path.Combine("ProXL", "Settings.xml"));
            try
            {
                Settings.Load();
            }
            catch (SettingsException ex)
            {
                MessageBox.Show(ex.Message, @"Ошибка");
            }
        }

        private AddInUtilities _utilities;

        /// <summary>
        /// The worksheet functions, the object the add-in offers Excel.
        /// </summary>
        protected override object RequestComAddInAutomationService() => _utilities ?? (_utilities = new AddInUtilities());

        private void InternalStartup()
        {
            this.Startup += new EventHandler(ThisAddIn_Startup);
        }
    }
}
