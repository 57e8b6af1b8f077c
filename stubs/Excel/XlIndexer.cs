// Part of the Excel stand-in (Microsoft.Office.Interop.Excel). Excel's indexed properties
// (Address[...], Range[...], Offset[...], ...) can't be declared in C#: each is a property that
// returns this object, whose indexer takes the arguments. Read without an index (Address), it gives
// the value for no arguments.
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Reflection;

    public sealed class XlIndexer
    {
        private readonly Func<object[], object> _get;

        internal XlIndexer(Func<object[], object> get)
        {
            _get = get;
        }

        public dynamic this[object Arg1, object Arg2 = null, object Arg3 = null, object Arg4 = null, object Arg5 = null] =>
            _get(new[] { Arg1, Arg2, Arg3, Arg4, Arg5 });

        public override string ToString() => _get(new object[5])?.ToString();

        public static implicit operator string(XlIndexer indexer) => indexer.ToString();

        /// <summary>
        /// An optional argument left out: null, Type.Missing or Missing.Value.
        /// </summary>
        internal static bool IsMissing(object value) => value == null || value is Missing;
    }
}
