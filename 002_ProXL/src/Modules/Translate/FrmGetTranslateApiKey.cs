using System;
using System.Diagnostics;
using System.Windows.Forms;
using MS.Programs;
using ProXL.Base;
using ProXL.SettingsData;

namespace ProXL.Modules.Translate
{
    /// <summary>
    /// Форма для работы с ключом API
    /// </summary>
    public partial class FrmGetTranslateApiKey : FrmBase
    {
        private readonly Settings<Settings> _settings;

        /// <summary>
        /// Конструктор
        /// </summary>
        public FrmGetTranslateApiKey()
        {
            InitializeComponent();
            // The key is read once when the form opens. Ok writes the edited text back to this
            // settings object, and Cancel leaves it unchanged.
            _settings = Globals.ThisAddIn.Settings;
            txtApiKey.Text = _settings.Data.TranslateApiKey;
        }

        private void GetApiKey_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                MS.Functions.ShellFunctions.Open("https://translate-keys.example/lk/yandex-translate.php");
            });
        }

        private void Ok(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                // The text is stored without the spaces and line breaks pasted around it, empty
                // or not.
                _settings.Data.TranslateApiKey = txtApiKey.Text.Trim();
                Close();
            });
        }

        private void Cancel(object sender, EventArgs e)
        {
            Close();
        }
    }
}
