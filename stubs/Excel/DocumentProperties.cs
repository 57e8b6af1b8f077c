// Part of the Excel stand-in: Workbook.BuiltinDocumentProperties, read from the ClosedXML workbook's
// properties. It implements the Office types that the project declares (Microsoft.Office.Core).
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using ClosedXML.Excel;
    using Core = Microsoft.Office.Core;

    internal class DocumentPropertiesClass : Core.DocumentProperties
    {
        private readonly Dictionary<string, Func<object>> _properties;

        internal DocumentPropertiesClass(XLWorkbook workbook)
        {
            _properties = new Dictionary<string, Func<object>>(StringComparer.OrdinalIgnoreCase)
            {
                ["Creation date"] = () => workbook.Properties.Created,
                ["Last save time"] = () => workbook.Properties.Modified,
            };
        }

        /// <summary>
        /// By name; Excel's error for a name it doesn't have or a property that holds no value (a
        /// workbook never printed has no "Last print date").
        /// </summary>
        public Core.DocumentProperty this[object Index] =>
            _properties.TryGetValue(Convert.ToString(Index), out var value) ? new DocumentPropertyClass(value) : throw XlError.Invalid();

        public IEnumerator GetEnumerator() => _properties.Values.GetEnumerator();
    }

    internal class DocumentPropertyClass : Core.DocumentProperty
    {
        private readonly Func<object> _value;

        internal DocumentPropertyClass(Func<object> value)
        {
            _value = value;
        }

        public object Value
        {
            get => _value() ?? throw XlError.Invalid();
            set => throw new NotSupportedException();
        }
    }
}
