using Microsoft.Office.Interop.Excel;
using System;

namespace ProXL.Interfaces
{
    /// <summary>
    ///  Описание всех методов
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IAddInUtilities
    {
        #region TIN
        /// <summary>
        /// Возвращает адрес организации по ИНН ({0}) по данным ФНС России через сервис DaData.ru, Пример: «Адресация по ИНН (Адрес по ИНН) ({0}; из источника)» 
        /// <para>INN - ИНН юридического или физического лица (10 или 12 цифр)</para>
        /// </summary>
        object AddressByINN(string INN);

        /// <summary>
        /// Возвращает полное название организации по ИНН ({0}) по данным ФНС России через сервис DaData.ru 
        /// <para>INN - ИНН юридического или физического лица (10 или 12 цифр)</para>
        /// </summary>
        object FullNameByINN(string INN);

        /// <summary>
        /// Возвращает КПП по ИНН ({0}) российской организации по данным ФНС России через сервис DaData.ru 
        /// <para>INN - ИНН юридического лица (10 или 12 цифр)</para>
        /// </summary>
        object KPPByINN(string INN);

        /// <summary>
        /// Возвращает информацию о руководителе организации по ИНН ({0}) по данным ФНС России через сервис DaData.ru ({1})
        /// <para>INN - ИНН юридического или физического лица (10 или 12 цифр)</para>
        /// <para>typeOfOutput - 0 (для ФИО) или 1 (полный вывод данных по руководителю организации)</para>
        /// </summary>
        object ManagerByINN(string INN, int typeOfOutput);

        /// <summary>
        /// Возвращает ОГРН(ИП) по ИНН {0} через сервис DaData.ru по данным ФНС России (Записей найдено: {1})
        /// <para>INN - ИНН юридического или физического лица (10 или 12 цифр)</para>
        /// <para>typeOfOutput - 0 (для краткого вывода) или 1 (для полного вывода всех найденных данных в строку через “;”)</para>
        /// </summary>
        object OGRNByINN(string INN, int typeOfOutput);

        /// <summary>
        /// Возвращает основной код ОКВЭД2 по ИНН (ОКВЭД2 для ИНН №{0} по данным ФНС России через сервис DaData.ru)
        /// <para>INN - ИНН юридического или физического лица (10 или 12 цифр)</para>
        /// </summary>
        object OKVEDByINN(string INN);

        /// <summary>
        /// Возвращает полное название организации по ИНН ({0}) по данным ФНС России через сервис DaData.ru
        /// <para>INN - ИНН юридического или физического лица (10 или 12 цифр)</para>
        /// </summary>
        object OrganizationByINN(string INN);

        /// <summary>
        /// Возвращает сокращенное название организации по ИНН ({0}) по данным ФНС России через сервис DaData.ru
        /// <para>INN - ИНН юридического или физического лица (10 или 12 цифр)</para>
        /// </summary>
        object ShortNameByINN(string INN);
        #endregion

        #region VALUE
        /// <summary>
        /// Возвращает дату и время (в международном формате «{0:yyyy-MM-dd HH-mm-ss}») сохранения текущей версии документа {1})
        /// </summary>
        object SaveDate();

        /// <summary>
        /// Возвращает текущую дату и время ГЛОНАСС (0:yyyy-MM-dd HH:mm:ss)
        /// </summary>
        object DateTodayStat();

        /// <summary>
        /// Возвращает дату создания документа ({0:yyyy-MM-dd HH-mm-ss}) по данным файловой системы
        /// </summary>
        object CreationDate();

        /// <summary>
        /// Возвращает текущую дату и время ГЛОНАСС для печати на бланках в формате «{0:dd.MM.yyyy HH:mm}» (сейчас {1:dd.MM.yyyy HH:mm})
        /// </summary>
        object PrintDate();

        /// <summary>
        /// Возвращает денежную сумму ({0}) словами в соответствии с заданными (или выбранными по умолчанию) параметрами
        /// <para>amount - текущее значение для записи суммы прописью</para>
        /// <para>currency - КОД (по классификатору ОКВ) или условное обозначения валюты, например "RUB"</para>
        /// <para>caseNumber - падеж числительного от 1 до 6 (1 - Именительный(кто? что?), </para>
        /// <para>2 - Родительный(кого? чего?), 3 - Дательный(кому? чему?), 4 - Винительный(кого? что?), 5 - Творительный(кем?, чем?), 6 - Предложный(о ком? о чем?))</para>
        /// <para>amountShow - добавлять сумму (числительное) перед прописной ценой (true или false)</para>
        /// <para>fractionInWords - записывает дробную часть числа словами (true или false)</para>
        /// <para>showEmptyFraction - прописывает 00 при нулевой дробной части (true или false)</para>
        /// <para>braceShow - добавляет сумму прописью в скобках после основного значения (true или false)</para>
        /// <para>uppercase - первая буква суммы прописью заглавная(при расположении вначале предложения true или в середине false)</para>
        /// </summary>
        object MoneyInWords(string amount, string currency = "RUR", int caseNumber = 1, bool amountShow = true, bool fractionInWords = false, bool showEmptyFraction = false, bool braceShow = true, bool uppercase = true);

        /// <summary>
        /// Возвращает количество ({0}) словами в соответствии с заданными (или выбранными по умолчанию) параметрами
        /// <para>number - текущее значение для записи суммы прописью</para>
        /// <para>type — Предназначение суммы прописью, варианты: integer - рублей, kopeck - копеек, measure - единица измерения, free - не определено</para>
        /// <para>caseNumber - падеж числительного от 1 до 6 (1 - Именительный(кто? что?), </para>
        /// <para>2 - Родительный(кого? чего?), 3 - Дательный(кому? чему?), 4 - Винительный(кого? что?), 5 - Творительный(кем?, чем?), 6 - Предложный(о ком? о чем?))</para>
        /// <para>amountShow - добавлять сумму (числительное) перед прописной ценой (true или false)</para>
        /// <para>braceShow - добавляет сумму прописью в скобках после основного значения (true или false)</para>
        /// <para>uppercase - первая буква суммы прописью заглавная(при расположении вначале предложения true или в середине false)</para>
        /// </summary>
        object ThingInWords(string number, string type, int caseNumber = 1, bool amountShow = true, bool braceShow = true, bool uppercase = true);

        /// <summary>
        /// Возвращает количество ({0}) словами в соответствии с заданными (или выбранными по умолчанию) параметрами
        /// <para>number - текущее значение для записи суммы прописью</para>
        /// <para>one - первая форма слова в единственном числе (см. ниже)</para>
        /// <para>two - вторая форма — слово от двух до четырёх </para>
        /// <para>five - третья форма — слово от пяти и больше</para>
        /// <para>gender - род слова, 0 - мужской 1 - женский 2 - средний</para>
        /// <para>caseNumber - падеж числительного от 1 до 6 (1 - Именительный(кто? что?), </para>
        /// <para>2 - Родительный(кого? чего?), 3 - Дательный(кому? чему?), 4 - Винительный(кого? что?), 5 - Творительный(кем?, чем?), 6 - Предложный(о ком? о чем?))</para>
        /// <para>amountShow - добавлять сумму (числительное) перед прописной ценой (true или false)</para>
        /// <para>braceShow - добавляет сумму прописью в скобках после основного значения (true или false)</para>
        /// <para>uppercase - первая буква суммы прописью заглавная(при расположении вначале предложения true или в середине false)</para>
        /// </summary>
        object ThingInWordsCustom(string number, string one = "", string two = "", string five = "", int gender = 1, int caseNumber = 1, bool amountShow = true, bool braceShow = true, bool uppercase = true);
        
        /// <summary>
        /// Склоняет ФИО в заданный падеж
        /// <para>fio - ФИО</para>
        /// <para>caseNumber - падеж числительного от 1 до 6 (1 - Именительный(кто? что?), </para>
        /// <para>2 - Родительный(кого? чего?), 3 - Дательный(кому? чему?), 4 - Винительный(кого? что?), 5 - Творительный(кем?, чем?), 6 - Предложный(о ком? о чем?))</para>
        /// </summary>
        object DeclensionFIO(string fio, int caseNumber);

        /// <summary>
        /// Склоняет текст в заданный падеж
        /// <para>words - текст для склонения</para>
        /// <para>caseNumber - падеж числительного от 1 до 6 (1 - Именительный(кто? что?), </para>
        /// <para>2 - Родительный(кого? чего?), 3 - Дательный(кому? чему?), 4 - Винительный(кого? что?), 5 - Творительный(кем?, чем?), 6 - Предложный(о ком? о чем?))</para>
        /// </summary>
        object DeclensionPhrase(string words, int caseNumber);

        /// <summary>
        /// Возвращает пол физ.лица по отчеству
        /// <para>fio - ФИО</para>
        /// </summary>
        object GetGender(string fio);

        /// <summary>
        /// Возвращает фамилию
        /// <para>fio - ФИО</para>
        /// </summary>
        object GetSurname(string fio);
        /// <summary>
        /// Возвращает имя
        /// <para>fio - ФИО</para>
        /// </summary>
        object GetName(string fio);
        /// <summary>
        /// Возвращает отчество
        /// <para>fio - ФИО</para>
        /// </summary>
        object GetPatronymic(string fio);

        /// <summary>
        /// Форматирование ФИО по маске, например для получения «И.И. Иванов» задайте маску F I.I. S
        /// <para>fio - ФИО</para>
        /// <para>pattern - F отображается фамилия, I – имя, O – отчество</para>
        /// </summary>
        object FormatFIO(string fio, string pattern);

        /// <summary>
        /// Выводит время словами по заданной маске
        /// <para>time - Время для работы</para>
        /// <para>mask - Маска вывода</para>
        /// </summary>
        object TimeInWord(System.DateTime time, string mask);

        /// <summary>
        /// Выводит дату словами
        /// <para>date - Дата для работы</para>
        /// <para>caseNumber - Падеж числительного в диапазоне от 1 до 6</para>
        /// <para>uppercase - Первая буква прописью заглавная (при расположении вначале предложения true или в середине false)</para>
        /// </summary>
        object DateInWord(System.DateTime date, int caseNumber = 1, bool braceShow = true, bool uppercase = true);

        /// <summary>
        /// Возвращает дату и время преобразования числа ({0}) из формата века 1900 (число дней после 01.01.1900) в понятную запись даты и времени
        /// </summary>
        object ExctractDate(string text);

        /// <summary>
        /// Возвращает слово-анаграмму (transposition of the letters)
        /// </summary>
        object InversionText(string txt);

        /// <summary>
        /// Генератор пароля заданной длины с буквами, цифрами и спецсимволами при включенном параметре includsymbol 
        /// </summary>
        object GeneratePassword(int length = 8, bool includsymbol = false);

        /// <summary>
        /// Возвращает случайное число в заданных границах
        /// </summary>
        object RandomBetween(int lower, int upper);

        /// <summary>
        /// Возвращает значение пользователя, вошедшего в Excel
        /// </summary>
        object UserName();

        #endregion

        #region DOCUMENT

        /// <summary>
        /// Возвращает название текущего листа
        /// </summary>
        object WorksheetName();

        /// <summary>
        /// Возвращает текущее имя документа Excel
        /// </summary>
        object WorkbookName();

        /// <summary>
        /// Возвращает полное имя текущего документа Excel
        /// </summary>
        object WorkbookFullName();

        /// <summary>
        /// Проверяет открыт ли лист ({0}) в текущей книге (Excel)
        /// </summary>
        object SheetExists(string name);

        /// <summary>
        /// Проверяет наличие директории по заданному пути
        /// </summary>
        object DirectoryExists(string path);

        /// <summary>
        /// Возвращает дату создания директории по заданному пути
        /// </summary>
        object DirectoryCreationTime(string path);

        /// <summary>
        /// Возвращает полное имя директории по заданному пути
        /// </summary>
        object DirectoryFullName(string path);

        /// <summary>
        /// Возвращает имя директории по заданному пути
        /// </summary>
        object DirectoryName(string path);

        /// <summary>
        /// Возвращает перечень папок верхнего уровня директории по заданному пути, список разделен “;”
        /// </summary>
        object SubFolders(string path);

        /// <summary>
        /// Проверяет наличие файла по заданному пути
        /// </summary>
        object FileExists(string fileName);

        /// <summary>
        /// Возвращает дату создания файла по заданному пути
        /// </summary>
        object FileCreationTime(string fileName);

        /// <summary>
        /// Возвращает расширение файла по заданному пути
        /// </summary>
        object FileExtension(string fileName);

        /// <summary>
        /// Возвращает полное имя файла по заданному пути
        /// </summary>
        object FileFullName(string fileName);

        /// <summary>
        /// Возвращает имя файла по заданному пути
        /// </summary>
        object FileName(string fileName);

        /// <summary>
        /// Возвращает директорию файла по заданному пути
        /// </summary>
        object FileDirectoryName(string fileName);

        /// <summary>
        /// Возвращает перечень файлов в директории по заданному пути, список разделен “;”
        /// </summary>
        object Files(string path);
        #endregion

        #region RANGE
        /// <summary>
        /// Возвращает ссылку на первую ячейку колонки диапазона
        /// <para>range - диапазон</para>
        /// </summary>
        object FirstInColumn(Range range);

        /// <summary>
        /// Возвращает ссылку на первую ячейку строки диапазона
        /// <para>range - диапазон</para>
        /// </summary>
        object FirstInRow(Range range);

        /// <summary>
        /// Возвращает ссылку на последнюю ячейку колонки диапазона
        /// <para>range - диапазон</para>
        /// </summary>
        object LastInColumn(Range range);

        /// <summary>
        /// Возвращает ссылку на последнюю ячейку строки диапазона
        /// <para>range - диапазон</para>
        /// </summary>
        object LastInRow(Range range);

        /// <summary>
        /// Вставляет изображение по заданному адресу в диапазон
        /// <para>range - любой видимый диапазон</para>
        /// <para>source - HTTPS адрес или локальная папка к файлу изображения</para>
        /// </summary>
        object Image(Range range, string source);

        /// <summary>
        /// Возвращает иерархические связи между записями в таблице с помощью команды «Структура»  
        /// </summary>
        object ColoumnOutlineLevel(Range range);

        /// <summary>
        /// Возвращает иерархические связи между записями в таблице с помощью команды «Структура»  
        /// </summary>
        object RowOutlineLevel(Range range);

        /// <summary>
        /// Выводит тип данных текущей ячейки
        /// </summary>
        object TypeCell(Range cell);

        /// <summary>
        /// Ищет текст по регулярному выражению в указанной ячейке и возвращает первое найденное значение
        /// </summary>
        object RegexToCell(Range cell, string text);

        /// <summary>
        /// This interface is COM-visible, so early-bound COM clients depend on the order of its
        /// members; insert new members only at the end, and never reorder or remove existing ones.
        /// </summary>
        object RemoveWrongCyrillic(string text);

        /// <summary>
        /// Like every member here, this returns object rather than string. That lets the
        /// implementation hand back a text result or any other value to the caller through COM.
        /// </summary>
        object RemoveWrongLatin(string text);

        /// <summary>
        /// Проверяет вхождение текста в по регулярному выражению
        /// </summary>
        object IsMatch(string text, string pattern);

        /// <summary>
        /// Возвращает количество столбцов
        /// </summary>
        object ColumnsCount(Range range = null);

        /// <summary>
        /// Возвращает количество строк
        /// </summary>
        object RowsCount(Range range = null);

        /// <summary>
        /// Возвращает, сколько раз в диапазоне встречается определенный символ
        /// <para>text - исходный текст</para>
        /// <para>symbol - символ (не может быть более одного)</para>
        /// </summary>
        object SymbolCount(string text, string symbol);

        /// <summary>
        /// Возвращает часть текста до символа по порядку
        /// <para>text - исходный текст</para>
        /// <para>separator - разделитель</para>
        /// <para>number - порядковый номер разделителя</para>
        /// </summary>
        object Substring(string text, string separator, long number);

        /// <summary>
        /// Возвращает комментарии ячейки
        /// </summary>
        object GetComment(Range range);

        /// <summary>
        /// The parameter is a plain string, so a COM client passes cell text here, not a Range; any
        /// cell lookup has to happen on the caller's side.
        /// </summary>
        object VehicalNumber(string text);

        /// <summary>
        /// Суммирует значения ячеек диапазона по цвету шрифта
        /// <para>range</para>
        /// <para>cellTarget – ячейка с определенным цветом шрифта, по умолчанию 0</para>
        /// <para>cellTarget – может быть RGB(0;255;0);(0x0000ff) Excel.ColorIndex.xlColorindexAutomatic</para>
        /// </summary>
        object FontColorSum(Range range, Range cellTarget);

        /// <summary>
        /// Суммирует значения ячеек диапазона по цвету заливки
        /// <para>range</para>
        /// <para>cellTarget – ячейка с определенным цветом шрифта, по умолчанию 0</para>
        /// <para>cellTarget – может быть RGB(0;255;0);(0x0000ff) Excel.ColorIndex.xlColorindexAutomatic</para>
        /// </summary>
        object InteriorColorSum(Range range, Range cellTarget);

        /// <summary>
        /// Подсчитывает количество ячеек диапазона по цвету шрифта
        /// <para>range</para>
        /// <para>cellTarget – ячейка с определенным цветом шрифта, по умолчанию 0</para>
        /// <para>cellTarget – может быть RGB(0;255;0);(0x0000ff) Excel.ColorIndex.xlColorindexAutomatic</para>
        /// </summary>
        object FontColorCount(Range range, Range cellTarget);

        /// <summary>
        /// Подсчитывает количество ячеек диапазона по цвету заливки
        /// <para>range</para>
        /// <para>cellTarget – ячейка с определенным цветом шрифта, по умолчанию 0</para>
        /// <para>cellTarget – может быть RGB(0;255;0);(0x0000ff) Excel.ColorIndex.xlColorindexAutomatic</para>
        /// </summary>
        object InteriorColorCount(Range range, Range cellTarget);

        /// <summary>
        /// Возвращает случайную ячейку в заданном диапазоне
        /// </summary>
        object GetRandomCell(Range range);

        /// <summary>
        /// Возвращает количество уникальных значений
        /// <para>range</para>
        /// <para>onlyVisible – учитывать только видимые ячейки</para>
        /// </summary>
        object UniqCount(Range range, bool onlyVisible = false);

        /// <summary>
        /// Объединяет значения ячеек в одну строку
        /// </summary>
        object ConcatenateRange(Range range, string separator = "");

        /// <summary>
        /// Проверяет наличие формулы
        /// </summary>
        object HasFormula(Range range);

        /// <summary>
        /// Возвращает формулу
        /// </summary>
        object GetFormula(Range range, bool R1C1 = false);

        /// <summary>
        /// Возвращает формулу Локали
        /// </summary>
        object GetFormulaLocal(Range range, bool R1C1 = false);
        #endregion

        #region STRING
        /// <summary>
        /// Takes the text as a string, unlike the Range-based members above, so it works on a value
        /// alone and cannot read cell formatting.
        /// </summary>
        object ExtractText(string txt);

        /// <summary>
        /// Выводит все числа в указанном тексте
        /// </summary>
        object ExtractNumbers(string txt);

        /// <summary>
        /// Возвращает все русские буквы и слова из указанного текста
        /// </summary>
        object ExtractCirillic(string text);

        /// <summary>
        /// Возвращает все английские буквы и слова из указанного текста
        /// </summary>
        object ExtractLatin(string text);

        /// <summary>
        /// Проверяет указанный текст и выводит его, если текст является Email адресом
        /// </summary>
        object EmailFromText(string row, string divider = "; ");

        /// <summary>
        /// Проверяет указанный текст и выводит его, если текст является номером телефона
        /// </summary>
        object PhoneFromText(string row, string divider = "; ");

        /// <summary>
        /// Возвращает домен из указанного адреса
        /// </summary>
        object DomainFromUrl(string url);

        /// <summary>
        /// Выводит целую часть после указанного в тексте символа
        /// </summary>
        object TextStart(string text, string find, int start = 0);

        /// <summary>
        /// Выводит целую часть до указанного в тексте символа
        /// </summary>
        object TextEnd(string text, string find, int start = 0);

        /// <summary>
        /// Возвращает курс валюты на заданную дату
        /// </summary>
        object GetCurrency(DateTime? date, string currency = "USD", bool forOne = false);
        
        /// <summary>
        /// Возвращает курсы валюты за период
        /// </summary>
        object GetCurrencyPeriod(DateTime? dateFrom, DateTime? dateTo, string currency = "USD");

        /// <summary>
        /// Возвращает число, умноженное на ставку налога в процентах
        /// </summary>
        object VAT(decimal number, bool only_VAT = false, decimal rate = 0.2m);

        /// <summary>
        /// Возвращает номер квартала для заданной даты
        /// </summary>
        object NumberQuarter(DateTime date);

        /// <summary>
        /// Возвращает адрес ссылки гиперссылки
        /// </summary>
        object GetHyperlinkAddress(Range range);

        /// <summary>
        /// Транслитерация текста с русского на английский
        /// </summary>
        object Translit(string text);

        /// <summary>
        /// Переводит текст на заданный язык
        /// <para>text - исходный текст</para>
        /// <para>language - язык перевода</para>
        /// <para>sourcelanguage - язык исходного текста</para>
        /// </summary>
        object Translate(string text, string language, string sourcelanguage = null);

        /// <summary>
        /// Переводит текст на английский язык
        /// </summary>
        object TranslateEn(string text);

        /// <summary>
        /// Переводит текст с английского на русский язык
        /// </summary>
        object TranslateEnRu(string text);

        /// <summary>
        /// Переводит текст на русский язык
        /// </summary>
        object TranslateRu(string text);

        /// <summary>
        /// Переводит текст с русского на английский язык
        /// </summary>
        object TranslateRuEn(string text);

        /// <summary>
        /// Возвращает QR код, преобразуя его в изображение
        /// </summary>
        object QR(Range range, string text, int size = 300);

        /// <summary>
        /// Возвращает текст страницы по адресу между заданными тегами
        /// </summary>
        object TextFromURL(string url, string teg_start = "", string teg_end = "");

        /// <summary>
        /// Проверяет является ли текст Email-адресом
        /// </summary>
        object IsEmail(string email);

        /// <summary>
        /// Проверяет является ли текст ИНН без отсылки к ФНС
        /// </summary>
        object IsValidINN(string text);

        /// <summary>
        /// Проверка ОГРН (ОГРНИП) без отсылки к ФНС
        /// </summary>
        object IsValidOGRN(string text);

        /// <summary>
        /// Проверка СНИЛС
        /// </summary>
        object IsValidSNILS(string text);

        /// <summary>
        /// Проверяет является ли текст русским
        /// </summary>
        object IsCyrillic(string text);

        /// <summary>
        /// Проверяет является ли текст английским
        /// </summary>
        object IsLatin(string text);

        /// <summary>
        /// Проверяет доступность указанной книги (Excel)
        /// </summary>
        object IsBookOpen(string name);

        /// <summary>
        /// Проверяет заполнение шрифта жирного начертания
        /// </summary>
        object IsBold(Range range);

        /// <summary>
        /// Проверяет заполнение шрифта курсива
        /// </summary>
        object IsItalic(Range range);

        /// <summary>
        /// Проверяет заполнение шрифта подчеркнутого
        /// </summary>
        object IsUnderline(Range range);

        /// <summary>
        /// Возвращает значение цвета шрифта в RGB
        /// </summary>
        object GetFontColorRGB(Range range);

        /// <summary>
        /// Возвращает значение цвета заливки в RGB
        /// </summary>
        object GetInteriorColorRGB(Range range);

        /// <summary>
        /// Возвращает размер шрифта ячейки
        /// </summary>
        object GetFontSize(Range range);

        /// <summary>
        /// Возвращает название шрифта
        /// </summary>
        object GetFontName(Range range);

        /// <summary>
        /// Возвращает информацию по маске формата ячейки
        /// </summary>
        object GetNumberFormat(Range range);

        /// <summary>
        /// Возвращает ISBN13 книги по заданному коду
        /// </summary>
        object ISBN13(Range range, string code);

        /// <summary>
        /// Возвращает ISMN нотного издания по заданному коду
        /// </summary>
        object ISMN(Range range, string code);

        /// <summary>
        /// Возвращает ISSN газеты, журнала по заданному коду
        /// </summary>
        object ISSN(Range range, string code);

        /// <summary>
        /// Возвращает значение отступа в ячейках
        /// </summary>
        object GetIndentValue(Range cell);

        #endregion
    }
}
