// Part of the Excel stand-in (Microsoft.Office.Interop.Excel): a workbook's names, kept in the
// ClosedXML workbook's defined names, and its cell styles: Excel's built-in ones, which can't be
// deleted, and those added, which the stand-in keeps while the workbook is open (ClosedXML keeps no
// named styles, so a saved file doesn't hold them).
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using ClosedXML.Excel;

    public interface Names : IEnumerable
    {
        int Count { get; }
        Name Item(object Index);
        Name Add(object Name, object RefersTo, object Visible = null);
    }

    public class NamesClass : Names
    {
        private readonly XLWorkbook _workbook;

        internal NamesClass(XLWorkbook workbook)
        {
            _workbook = workbook;
        }

        private List<Name> List => _workbook.DefinedNames.Select(d => (Name)new NameClass(d)).ToList();

        public int Count => List.Count;

        /// <summary>
        /// By number from 1, or by name.
        /// </summary>
        public Name Item(object Index) =>
            (Index is string name ? List.FirstOrDefault(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase)) : List.ElementAtOrDefault(Convert.ToInt32(Index) - 1))
            ?? throw XlError.Invalid();

        /// <summary>
        /// RefersTo as Excel takes it: "=Лист1!$A$1:$B$2".
        /// </summary>
        public Name Add(object Name, object RefersTo, object Visible = null)
        {
            var name = _workbook.DefinedNames.Add((string)Name, ((string)RefersTo).TrimStart('='));
            name.Visible = !(Visible is false);
            return new NameClass(name);
        }

        public IEnumerator GetEnumerator() => List.GetEnumerator();
    }

    public interface Name
    {
        string Name { get; }
        dynamic RefersToLocal { get; }
        bool Visible { get; }
        string Comment { get; }
        void Delete();
    }

    public class NameClass : Name
    {
        private readonly IXLDefinedName _name;

        internal NameClass(IXLDefinedName name)
        {
            _name = name;
        }

        public string Name => _name.Name;

        public dynamic RefersToLocal => "=" + _name.RefersTo;

        public bool Visible => _name.Visible;

        public string Comment => _name.Comment ?? "";

        public void Delete() => _name.Delete();
    }

    public interface Styles : IEnumerable
    {
        int Count { get; }
        Style Item(object Index);
        Style Add(string Name, object BasedOn = null);
    }

    public class StylesClass : Styles
    {
        /// <summary>
        /// Excel's built-in cell styles, by their Russian names.
        /// </summary>
        private static readonly string[] BuiltIn = new[]
            {
                "Обычный", "Плохой", "Хороший", "Нейтральный", "Вычисление", "Контрольная ячейка", "Пояснение", "Ввод",
                "Связанная ячейка", "Примечание", "Вывод", "Текст предупреждения", "Заголовок 1", "Заголовок 2",
                "Заголовок 3", "Заголовок 4", "Название", "Итог", "Финансовый", "Финансовый [0]", "Денежный", "Денежный [0]", "Процентный",
            }
            .Concat(Enumerable.Range(1, 6).Select(i => "Акцент" + i))
            .Concat(from p in new[] { 20, 40, 60 } from i in Enumerable.Range(1, 6) select $"{p}% - Акцент{i}")
            .ToArray();

        private readonly List<string> _custom;

        internal StylesClass(List<string> custom)
        {
            _custom = custom;
        }

        private List<Style> List => BuiltIn.Select(n => (Style)new StyleClass(n, null)).Concat(_custom.Select(n => new StyleClass(n, _custom))).ToList();

        public int Count => List.Count;

        public Style Item(object Index) =>
            (Index is string name ? List.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)) : List.ElementAtOrDefault(Convert.ToInt32(Index) - 1))
            ?? throw XlError.Invalid();

        /// <summary>
        /// Excel's error for a name that a style has.
        /// </summary>
        public Style Add(string Name, object BasedOn = null)
        {
            if (List.Any(s => string.Equals(s.Name, Name, StringComparison.OrdinalIgnoreCase)))
            {
                throw XlError.Invalid();
            }
            _custom.Add(Name);
            return new StyleClass(Name, _custom);
        }

        public IEnumerator GetEnumerator() => List.GetEnumerator();
    }

    public interface Style
    {
        string Name { get; }
        bool BuiltIn { get; }
        dynamic Delete();
    }

    public class StyleClass : Style
    {
        // The workbook's added styles; null for a built-in one.
        private readonly List<string> _custom;

        internal StyleClass(string name, List<string> custom)
        {
            Name = name;
            _custom = custom;
        }

        public string Name { get; }

        public bool BuiltIn => _custom == null;

        public dynamic Delete() => BuiltIn ? throw XlError.Invalid() : _custom.Remove(Name);
    }
}
