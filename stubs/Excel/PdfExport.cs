// Part of the Excel stand-in (Microsoft.Office.Interop.Excel): the PDF of
// Workbook.ExportAsFixedFormat. Excel prints the sheets with their look; the stand-in writes only
// their cell texts, each at its column's place, one line a row, with PdfPig and a TrueType font of
// this machine.
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using UglyToad.PdfPig.Content;
    using UglyToad.PdfPig.Core;
    using UglyToad.PdfPig.Writer;

    internal static class PdfExport
    {
        private const double Margin = 36, FontSize = 9, LineHeight = 12;

        /// <summary>
        /// Each sheet from a new page.
        /// </summary>
        internal static void Write(IEnumerable<WorksheetClass> sheets, string path)
        {
            var builder = new PdfDocumentBuilder();
            var font = builder.AddTrueTypeFont(File.ReadAllBytes(FontFile()));
            foreach (var sheet in sheets)
            {
                var rows = sheet.XL.CellsUsed(c => !c.IsEmpty()).ToLookup(c => c.Address.RowNumber);
                int last = rows.Count == 0 ? 0 : rows.Max(r => r.Key);
                var page = builder.AddPage(PageSize.A4);
                double y = page.PageSize.Height - Margin;
                for (int r = 1; r <= last; r++)
                {
                    if (y < Margin + LineHeight)
                    {
                        page = builder.AddPage(PageSize.A4);
                        y = page.PageSize.Height - Margin;
                    }
                    y -= LineHeight;
                    foreach (var cell in rows[r])
                    {
                        double x = Margin + sheet.ColumnsWidth(1, cell.Address.ColumnNumber - 1);
                        if (x < page.PageSize.Width - Margin)
                        {
                            page.AddText((string)new RangeClass(sheet, cell.Address).Text, FontSize, new PdfPoint(x, y), font);
                        }
                    }
                }
            }
            File.WriteAllBytes(path, builder.Build());
        }

        /// <summary>
        /// DejaVu Sans or Arial where there is one, else the first TrueType font found.
        /// </summary>
        private static string FontFile() =>
            new[] { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts" }
                .Where(d => d != "" && Directory.Exists(d))
                .SelectMany(d => Directory.EnumerateFiles(d, "*.ttf", SearchOption.AllDirectories))
                .OrderBy(f => new[] { "dejavusans.ttf", "arial.ttf" }.Contains(Path.GetFileName(f).ToLowerInvariant()) ? 0 : 1)
                .FirstOrDefault() ?? throw XlError.Invalid();
    }
}
