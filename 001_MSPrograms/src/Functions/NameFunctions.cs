using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace MS.Functions
{
    /// <summary>
    /// Russian full names ("Фамилия Имя Отчество") and phrases declined into the six cases (1
    /// именительный ... 6 предложный) by the endings of their words, with no dictionary: the common
    /// patterns of surnames, names, patronymics, nouns and adjectives in the singular.
    /// </summary>
    public static class NameFunctions
    {
        /// <summary>
        /// An ending and what takes its place in the cases 2 to 6.
        /// </summary>
        private class Rule
        {
            internal Rule(string ending, string forms)
            {
                Ending = ending;
                Forms = forms.Split(' ').Select(f => f == "-" ? "" : f).ToArray();
            }

            internal string Ending { get; }

            internal string[] Forms { get; }
        }

        private static Rule[] Rules(params string[] rules) => rules.Select(r => r.Split(':')).Select(r => new Rule(r[0], r[1])).ToArray();

        /// <summary>
        /// Words that keep their form in every case: surnames in -о, -е, -и, -у, -ю, -ых, -их.
        /// </summary>
        private static readonly Regex Indeclinable = new Regex("(о|е|и|у|ю|ых|их|ё)$");

        private static readonly Rule[] MaleSurnames = Rules(
            "ский:ского скому ского ским ском", "цкий:цкого цкому цкого цким цком", "кий:кого кому кого ким ком", "ой:ого ому ого ым ом", "ый:ого ому ого ым ом", "ий:его ему его им ем",
            "ов:ова ову ова овым ове", "ев:ева еву ева евым еве", "ёв:ёва ёву ёва ёвым ёве", "ин:ина ину ина иным ине", "ын:ына ыну ына ыным ыне",
            "ь:я ю я ем е", "й:я ю я ем е", "а:ы е у ой е", "я:и е ю ей е");

        private static readonly Rule[] FemaleSurnames = Rules(
            "ская:ской ской скую ской ской", "цкая:цкой цкой цкую цкой цкой", "ая:ой ой ую ой ой", "ова:овой овой ову овой овой", "ева:евой евой еву евой евой",
            "ёва:ёвой ёвой ёву ёвой ёвой", "ина:иной иной ину иной иной", "ына:ыной ыной ыну ыной ыной", "а:ы е у ой е", "я:и е ю ей е");

        private static readonly Rule[] MaleNames = Rules("ий:ия ию ия ием ии", "й:я ю я ем е", "ь:я ю я ем е", "а:ы е у ой е", "я:и е ю ей е");

        private static readonly Rule[] FemaleNames = Rules("ия:ии ии ию ией ии", "а:ы е у ой е", "я:и е ю ей е", "ь:и и ь ью и");

        private static readonly Rule[] Patronymics = Rules("ич:ича ичу ича ичем иче", "на:ны не ну ной не");

        /// <summary>
        /// Adjectives and nouns of the common patterns.
        /// </summary>
        private static readonly Rule[] Words = Rules(
            "ский:ского скому ский ским ском", "кий:кого кому кий ким ком", "ний:него нему ний ним нем", "ший:шего шему ший шим шем", "щий:щего щему щий щим щем",
            "чий:чего чему чий чим чем", "ый:ого ому ый ым ом", "ой:ого ому ой ым ом", "ая:ой ой ую ой ой", "яя:ей ей юю ей ей", "ое:ого ому ое ым ом", "ее:его ему ее им ем",
            "ость:ости ости ость остью ости", "ие:ия ию ие ием ии", "ия:ии ии ию ией ии", "ий:ия ию ий ием ии", "й:я ю й ем е", "ь:я ю ь ем е",
            "а:ы е у ой е", "я:и е ю ей е", "о:а у о ом е", "е:я ю е ем е");

        /// <summary>
        /// The word's form in the case (0 to 5) by the first rule its ending fits; a word ending in
        /// a consonant takes the endings of a masculine noun (animate ones for names); after г, к,
        /// х, ж, ш, ч, щ the Ы of an ending is И, and after ж, ш, ч, щ, ц an unstressed О is Е.
        /// </summary>
        private static string Decline(string word, int c, Rule[] rules, bool consonant, bool animate)
        {
            if (c == 0 || word.Length < 2)
            {
                return word;
            }
            string lower = word.ToLowerInvariant();
            var rule = rules.FirstOrDefault(r => lower.EndsWith(r.Ending));
            string result;
            if (rule != null)
            {
                string stem = lower.Substring(0, lower.Length - rule.Ending.Length);
                string ending = rule.Forms[c - 1];
                char last = stem.LastOrDefault();
                if ("гкхжшчщ".IndexOf(last) >= 0 && ending.StartsWith("ы"))
                {
                    ending = "и" + ending.Substring(1);
                }
                if ("жшчщц".IndexOf(last) >= 0 && ending == "ой" && rule.Ending == "а")
                {
                    ending = "ей";
                }
                result = stem + ending;
            }
            else if (consonant && Regex.IsMatch(lower, "[бвгджзклмнпрстфхцчшщ]$"))
            {
                string ending = new[] { "а", "у", animate ? "а" : "", "жшчщц".IndexOf(lower.Last()) >= 0 ? "ем" : "ом", "е" }[c - 1];
                result = (ending == "" || !Stems.TryGetValue(lower, out string stem) ? lower : stem) + ending;
            }
            else
            {
                return word;
            }
            return Case(word, result);
        }

        /// <summary>
        /// Words whose vowel drops or whose ё changes before an ending: Павел, Павла.
        /// </summary>
        private static readonly Dictionary<string, string> Stems = new Dictionary<string, string> { { "павел", "павл" }, { "лев", "льв" }, { "пётр", "петр" } };

        /// <summary>
        /// The new form written as the word was: in capitals, or with a capital first letter.
        /// </summary>
        private static string Case(string word, string form) =>
            word.All(ch => !char.IsLetter(ch) || char.IsUpper(ch)) && word.Count(char.IsLetter) > 1 ? form.ToUpperInvariant()
            : char.IsUpper(word[0]) ? char.ToUpperInvariant(form[0]) + form.Substring(1) : form;

        private static string[] Parts(string fio) => (fio ?? "").Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

        private static string Part(string fio, int index) => Parts(fio).ElementAtOrDefault(index) ?? "";

        public static string GetSurname(string fio) => Part(fio, 0);

        public static string GetName(string fio) => Part(fio, 1);

        public static string GetPatronymic(string fio) => Part(fio, 2);

        /// <summary>
        /// Men's names that end in -а or -я, as women's names do.
        /// </summary>
        private static readonly string[] MaleNamesInA = { "никита", "илья", "фома", "кузьма", "лука", "савва", "данила", "гаврила", "фока", "ерёма" };

        /// <summary>
        /// True for a woman: by the patronymic (-на), else by the name (-а, -я and not one of the
        /// men's names in -а).
        /// </summary>
        public static bool IsFemale(string fio)
        {
            string patronymic = GetPatronymic(fio).ToLowerInvariant(), name = GetName(fio).ToLowerInvariant();
            if (patronymic.EndsWith("ич") || patronymic.EndsWith("оглы"))
            {
                return false;
            }
            if (patronymic.EndsWith("на") || patronymic.EndsWith("кызы"))
            {
                return true;
            }
            return Regex.IsMatch(name, "[ая]$") && !MaleNamesInA.Contains(name);
        }

        /// <summary>
        /// "Мужской" or "Женский".
        /// </summary>
        public static string GetGender(string fio) => IsFemale(fio) ? "Женский" : "Мужской";

        /// <summary>
        /// The full name in the case (1 to 6): a man's or a woman's, the gender told by
        /// IsFemale; a surname that doesn't decline (Шевченко, Черных; a woman's in a consonant)
        /// stays as it is.
        /// </summary>
        public static string DeclensionFIO(string fio, int caseNumber)
        {
            int c = CaseIndex(caseNumber);
            var parts = Parts(fio);
            if (parts.Length == 0)
            {
                throw new ArgumentException("Пустое ФИО");
            }
            bool female = IsFemale(fio);
            string surname = parts[0];
            parts[0] = Indeclinable.IsMatch(surname.ToLowerInvariant()) ? surname : Decline(surname, c, female ? FemaleSurnames : MaleSurnames, !female, true);
            if (parts.Length > 1)
            {
                parts[1] = Decline(parts[1], c, female ? FemaleNames : MaleNames, !female, true);
            }
            if (parts.Length > 2)
            {
                parts[2] = Decline(parts[2], c, Patronymics, false, true);
            }
            return string.Join(" ", parts);
        }

        /// <summary>
        /// Each word of the phrase in the case by its ending, nouns being taken for inanimate and
        /// singular; a word of no pattern (numbers, Latin, short words) stays as it is.
        /// </summary>
        public static string DeclensionPhrase(string words, int caseNumber)
        {
            int c = CaseIndex(caseNumber);
            string previous = "";
            return Regex.Replace(words ?? "", @"[\p{IsCyrillic}-]{3,}", m =>
            {
                // A noun in -ь after an adjective in -ая or -яя is feminine: it takes a woman's
                // name's endings (область, области, областью).
                string lower = m.Value.ToLowerInvariant();
                var rules = Regex.IsMatch(previous, "(ая|яя)$") && lower.EndsWith("ь") ? FemaleNames : Words;
                previous = lower;
                return Particles.Contains(lower) ? m.Value : Decline(m.Value, c, rules, true, false);
            });
        }

        /// <summary>
        /// Prepositions and conjunctions, which don't decline.
        /// </summary>
        private static readonly HashSet<string> Particles = new HashSet<string>(Regex.Split("для при над под без или что как про через перед между возле около после кроме либо чтобы", " "));

        /// <summary>
        /// The full name set out by the pattern: F the surname, I the name, O the patronymic; a
        /// letter followed by "." gives the initial ("I.O. F" gives "И.И. Иванов"); the other
        /// characters stay as they are.
        /// </summary>
        public static string FormatFIO(string fio, string pattern)
        {
            var text = new StringBuilder();
            for (int i = 0; i < (pattern ?? "").Length; i++)
            {
                int index = "FIO".IndexOf(pattern[i]);
                if (index < 0)
                {
                    text.Append(pattern[i]);
                    continue;
                }
                string part = Part(fio, index);
                if (i + 1 < pattern.Length && pattern[i + 1] == '.')
                {
                    text.Append(part == "" ? "" : part.Substring(0, 1) + ".");
                    i++;
                }
                else
                {
                    text.Append(part);
                }
            }
            return text.ToString().Trim();
        }

        private static int CaseIndex(int caseNumber) =>
            caseNumber >= 1 && caseNumber <= 6 ? caseNumber - 1 : throw new ArgumentOutOfRangeException(nameof(caseNumber), "Падеж — число от 1 до 6");
    }
}
