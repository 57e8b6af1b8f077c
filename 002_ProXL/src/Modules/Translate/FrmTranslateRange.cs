/*
 * A dialog that collects a cell range, a source language (or auto-detect) and a target language
 * for translation. The constructor reads the API key from the add-in settings and pre-fills the
 * range box with the current selection. It then starts filling both language lists with a delay.
 * OK runs CheckForm and then Translate through RunCommand, and Cancel closes the form directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using ProXL.Base;
using ProXL.Utils;
// ReSharper disable IdentifierTypo StringLiteralTypo CommentTypo
namespace ProXL.Modules.Translate
{
    /// <summary>
    /// Работа с формой для перевода текста в ячейках
    /// </summary>
    public partial class FrmTranslateRange : FrmBase
    {
        /// <summary>
        /// Readonly, so only the constructor can replace this empty default with the key from the
        /// settings.
        /// </summary>
        private readonly string _apiKey = string.Empty;

        /// <summary>
        /// Maps language code to Russian display name, and each entry becomes one item in both
        /// combo boxes. A few names appear twice under different codes (he/iw, yi/ji, id/in), so
        /// the user sees duplicate names.
        /// </summary>
        private readonly Dictionary<string, string> _langs = new Dictionary<string, string>
        {
            {"ru", "Русский"}, {"en", "Английский"}, {"ab", "Абхазский"}, {"az", "Азербайджанский"},
            {"ay", "Аймарский"}, {"sq", "Албанский"}, {"am", "Амхарский"}, {"ar", "Арабский"}, {"an", "Арагонский"},
            {"hy", "Армянский"}, {"as", "Ассамский"}, {"aa", "Афарский"}, {"af", "Африкаанс"}, {"eu", "Баскский"},
            {"ba", "Башкирский"}, {"be", "Белорусский"}, {"bn", "Бенгальский"}, {"my", "Бирманский"},
            {"bi", "Бислама"},
            {"bh", "Бихарский"}, {"bg", "Болгарский"}, {"br", "Бретонский"},
            {"dz", "Бхутани"}, {"cy", "Валлийский (Уэльский"}, {"wa", "Валлон"}, {"hu", "Венгерский"},
            {"vo", "Волапюк"}, {"wo", "Волоф"}, {"vi", "Вьетнамский"}, {"ht", "Гаитянский Креольски"},
            {"gl", "Галисийский"}, {"kl", "Гренландский"}, {"el", "Греческий"}, {"ka", "Грузинский"},
            {"gn", "Гуарани"}, {"gu", "Гуджарати"}, {"gd", "Гэльский (Шотландски"}, {"gv", "Гэльский (язык жител"},
            {"da", "Датский"},
            {"he", "Еврейский"}, {"iw", "Еврейский"}, {"zu", "Зулусский"}, {"yi", "Идиш"}, {"ji", "Идиш"}, {"io", "Идо"},
            {"id", "Индонезийский"}, {"in", "Индонезийский"}, {"ia", "Интерлингва"}, {"ie", "Интерлингва"},
            {"iu", "Инуктитут"}, {"ik", "Инупиак"}, {"ga", "Ирландский"}, {"is", "Исландский"}, {"es", "Испанский"},
            {"it", "Итальянский"}, {"yo", "Йоруба"}, {"kk", "Казахский"}, {"km", "Камбоджийский"}, {"kn", "Каннада"},
            {"ca", "Каталонский"}, {"ks", "Кашмирский (Кашмири)"}, {"qu", "Кечуа"}, {"rw", "Киняруанда (Руанда)"},
            {"ky", "Киргизский"}, {"rn", "Кирунди (Рунди)"}, {"zh", "Китайский"}, {"ko", "Корейский"},
            {"co", "Корсиканский"}, {"xh", "Коса"}, {"ku", "Курдский"}, {"lo", "Лаосский"}, {"lv", "Латвийски(Латышски"},
            {"la", "Латинский"}, {"li", "Лимбургский (Лимбург"}, {"ln", "Лингала"}, {"lt", "Литовский"},
            {"mk", "Македонский"},
            {"mg", "Малагасийский"}, {"ms", "Малайский"}, {"ml", "Малаялам"}, {"mt", "Мальтийский"},
            {"mi", "Маорийский"}, {"mr", "Маратхский"}, {"mo", "Молдавский"}, {"mn", "Монгольский"},
            {"na", "Науруанский"}, {"de", "Немецкий"}, {"ne", "Непальский"}, {"nl", "Нидерландский"},
            {"no", "Норвежский"}, {"oc", "Окситанский"}, {"or", "Ория"}, {"om", "Оромо (Афан, Галла)"},
            {"pa", "Пенджабский (Панджаб"}, {"pl", "Польский"}, {"pt", "Португальский"}, {"ps", "Пушту (Пушто)"},
            {"rm", "Ретороманский"}, {"ro", "Румынский"}, {"sm", "Самоанский"}, {"sg", "Сангро"},
            {"sa", "Санскритский"},
            {"ss", "Свати"}, {"st", "Северный сото"}, {"sh", "Сербо-Хорватский"}, {"sr", "Сербский"},
            {"si", "Сингальский (Сингале"}, {"sd", "Синдхи"}, {"sk", "Словацкий"}, {"sl", "Словенский"},
            {"so", "Сомалийский"}, {"sw", "Суахили"}, {"su", "Сунданский"}, {"ii", "Сычуань И"}, {"tl", "Тагальский"},
            {"tg", "Таджикский"}, {"th", "Тайский"}, {"ta", "Тамильский"}, {"tt", "Татарский"}, {"te", "Телугу"},
            {"bo", "Тибетский"}, {"ti", "Тигринья"}, {"to", "Тонга (Тонганский)"}, {"tn", "Тсвана (Сетсвана)"},
            {"ts", "Тсонга"},
            {"tr", "Турецкий"}, {"tk", "Туркменский"}, {"uz", "Узбекский"}, {"ug", "Уйгурский"}, {"uk", "Украинский"},
            {"ur", "Урду"},
            {"fo", "Фарерский"}, {"fa", "Фарси"}, {"fj", "Фиджи"}, {"fi", "Финский"}, {"fr", "Французский"},
            {"fy", "Фризский"}, {"ha", "Хауса"}, {"hi", "Хинди"}, {"hr", "Хорватский"}, {"tw", "Чви (Тви)"},
            {"cs", "Чешский"}, {"sv", "Шведский"}, {"sn", "Шона"}, {"eo", "Эсперанто"}, {"et", "Эстонский"},
            {"jv", "Яванский"}, {"ja", "Японский"}
        };

        /// <summary>
        /// Конструтор
        /// </summary>
        public FrmTranslateRange()
        {
            InitializeComponent();
            // "Text" and "Value" match the property names of the anonymous items created in
            // LoadList.
            cboLangFrom.DisplayMember = "Text";
            cboLangFrom.ValueMember = "Value";
            cboLangTo.DisplayMember = "Text";
            cboLangTo.ValueMember = "Value";
            // The key is read once here, so a key changed in settings while the form is open is
            // not used.
            _apiKey = Globals.ThisAddIn.Settings.Data.TranslateApiKey;
            refRange.Text = XlUtils.GetSelectionRange();
            // LoadList is async void and is not awaited, so the lists are still empty when the
            // constructor returns.
            LoadList();
        }

        private void Cancel(object sender, EventArgs e)
        {
            Close();
        }

        private void LangAutoCheckedChanged(object sender, EventArgs e)
        {
            // Disabling the source list matches CheckForm, which skips the source-language check
            // when auto-detect is on.
            RunCommand(() => { cboLangFrom.Enabled = !chkLangAuto.Checked; });
        }

        private void Ok(object sender, EventArgs e)
        {
            RunCommand(Translate);
        }

        /// <summary>
        /// Checks run in order, and the first failure shows its message and returns false. For
        /// example, with auto-detect off and neither list chosen, only the source-language message
        /// appears. A checked "whole sheet" box skips validation of the typed range.
        /// </summary>
        private bool CheckForm()
        {
            if (!chkLangAuto.Checked && cboLangFrom.SelectedIndex == -1)
            {
                MessageFormFillError("Выберите исходный язык");
                return false;
            }

            if (cboLangTo.SelectedIndex == -1)
            {
                MessageFormFillError("Выберите язык на который необходимо перевести текст");
                return false;
            }

            if (!chkWholeSheet.Checked && !XlUtils.IsRange(refRange.Text))
            {
                MessageFormFillError("Укажите корректный диапазон ячеек");
                return false;
            }

            return true;
        }

        private async void LoadList()
        {
            // The delay lets the form appear first. The continuation resumes on the UI thread
            // captured by await, so adding items to the combo boxes here is allowed.
            await Task.Delay(500); // задержка для обновления формы
            foreach (var langsValue in _langs)
            {
                // A new anonymous object is created for each list. Nothing is preselected, so
                // SelectedIndex stays -1 until the user chooses.
                cboLangFrom.Items.Add(new {Text = langsValue.Value, Value = langsValue.Key});
                cboLangTo.Items.Add(new {Text = langsValue.Value, Value = langsValue.Key});
            }
        }

        protected override void OnHelpButtonClicked(CancelEventArgs e)
        {
            // The base help handling runs inside RunCommand, like the other handlers of this form.
            RunCommand(() => { base.OnHelpButtonClicked(e); });
        }
    }
}
