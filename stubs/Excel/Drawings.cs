// Part of the Excel stand-in (Microsoft.Office.Interop.Excel): shapes, charts and the clipboard's
// pictures. Pictures are ClosedXML's. Charts ClosedXML doesn't keep, so the stand-in reads where
// they stand when a file is opened and keeps them itself; it draws no chart: a copied chart or range
// becomes a plain picture of its size (a range's with its texts).
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using ClosedXML.Excel;
    using ClosedXML.Excel.Drawings;
    using DocumentFormat.OpenXml.Packaging;
    using Microsoft.Office.Core;
    using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;

    public interface Shape
    {
        string Name { get; set; }
        MsoShapeType Type { get; }
        string AlternativeText { get; }
        Range TopLeftCell { get; }
        float Left { get; set; }
        float Top { get; set; }
        float Width { get; set; }
        float Height { get; set; }
        void ScaleWidth(float Factor, MsoTriState RelativeToOriginalSize, object Scale = null);
        void ScaleHeight(float Factor, MsoTriState RelativeToOriginalSize, object Scale = null);
        void Delete();
    }

    public class ShapeClass : Shape
    {
        public virtual string Name
        {
            get => null;
            set => throw XlError.Invalid();
        }

        public virtual MsoShapeType Type => MsoShapeType.msoComment;

        public virtual string AlternativeText => "";

        public virtual Range TopLeftCell => null;

        public virtual float Left { get; set; }

        public virtual float Top { get; set; }

        public virtual float Width { get; set; }

        public virtual float Height { get; set; }

        public virtual void ScaleWidth(float Factor, MsoTriState RelativeToOriginalSize, object Scale = null) => throw XlError.Invalid();

        public virtual void ScaleHeight(float Factor, MsoTriState RelativeToOriginalSize, object Scale = null) => throw XlError.Invalid();

        public virtual void Delete() => throw XlError.Invalid();
    }

    /// <summary>
    /// A picture of the sheet, in points as Excel measures (ClosedXML counts pixels: 1 px = 0.75 pt).
    /// Its proportions stay when one side is set.
    /// </summary>
    public class PictureShape : ShapeClass
    {
        private readonly WorksheetClass _sheet;
        private readonly IXLPicture _picture;

        internal PictureShape(WorksheetClass sheet, IXLPicture picture)
        {
            _sheet = sheet;
            _picture = picture;
        }

        public override string Name
        {
            get => _picture.Name;
            set => _picture.Name = value;
        }

        public override MsoShapeType Type => MsoShapeType.msoPicture;

        /// <summary>
        /// The file or web address the picture came from, for one AddPicture2 put in.
        /// </summary>
        internal string Source => _sheet.PictureSources.TryGetValue(_picture, out string source) ? source : null;

        public override Range TopLeftCell => new RangeClass(_sheet, _picture.TopLeftCell.Address);

        private Point Offset => _picture.GetOffset(XLMarkerPosition.TopLeft);

        public override float Left
        {
            get => (float)(_sheet.ColumnsWidth(1, _picture.TopLeftCell.Address.ColumnNumber - 1) + Offset.X * 0.75);
            set => MoveTo(value, Top);
        }

        public override float Top
        {
            get => (float)(_sheet.RowsHeight(1, _picture.TopLeftCell.Address.RowNumber - 1) + Offset.Y * 0.75);
            set => MoveTo(Left, value);
        }

        public override float Width
        {
            get => _picture.Width * 0.75f;
            set => Resize(value / 0.75 / _picture.Width);
        }

        public override float Height
        {
            get => _picture.Height * 0.75f;
            set => Resize(value / 0.75 / _picture.Height);
        }

        private void Resize(double factor)
        {
            _picture.Width = (int)Math.Round(_picture.Width * factor);
            _picture.Height = (int)Math.Round(_picture.Height * factor);
        }

        /// <summary>
        /// To a point of the sheet: the cell it falls in and the offset within it.
        /// </summary>
        private void MoveTo(double left, double top)
        {
            // Running totals: the columns (rows) before the one the point falls in.
            int column = 1, row = 1;
            double x = 0, y = 0;
            while (column < Area.MaxColumn && x + _sheet.ColumnsWidth(column, column) <= left)
            {
                x += _sheet.ColumnsWidth(column, column);
                column++;
            }
            while (row < Area.MaxRow && y + _sheet.RowsHeight(row, row) <= top)
            {
                y += _sheet.RowsHeight(row, row);
                row++;
            }
            _picture.MoveTo(_sheet.XL.Cell(row, column), (int)Math.Round((left - x) / 0.75), (int)Math.Round((top - y) / 0.75));
        }

        public override void ScaleWidth(float Factor, MsoTriState RelativeToOriginalSize, object Scale = null) => _picture.ScaleWidth(Factor, RelativeToOriginalSize == MsoTriState.msoTrue);

        public override void ScaleHeight(float Factor, MsoTriState RelativeToOriginalSize, object Scale = null) => _picture.ScaleHeight(Factor, RelativeToOriginalSize == MsoTriState.msoTrue);

        public override void Delete() => _picture.Delete();

        /// <summary>
        /// Puts an image on the sheet with its top-left corner on the cell.
        /// </summary>
        internal static void Paste(WorksheetClass sheet, Image image, IXLCell cell)
        {
            var stream = new MemoryStream();
            image.Save(stream, ImageFormat.Png);
            stream.Position = 0;
            var picture = sheet.XL.AddPicture(stream, XLPictureFormat.Png);
            picture.MoveTo(cell);
        }

        /// <summary>
        /// The range as a picture: its grid and the texts of its cells.
        /// </summary>
        internal static Image Of(RangeClass range)
        {
            var a = range.Blocks[0];
            var image = new Bitmap(Math.Max(1, Math.Min(4000, (int)((double)range.Width / 0.75))), Math.Max(1, Math.Min(4000, (int)((double)range.Height / 0.75))));
            using (var g = Graphics.FromImage(image))
            using (var font = new System.Drawing.Font(FontFamily.GenericSansSerif, 8))
            {
                g.Clear(System.Drawing.Color.White);
                for (int r = a.R1; r <= Math.Min(a.R2, a.R1 + 200); r++)
                {
                    for (int c = a.C1; c <= Math.Min(a.C2, a.C1 + 100); c++)
                    {
                        var cell = new RectangleF((float)(range.Sheet.ColumnsWidth(a.C1, c - 1) / 0.75), (float)(range.Sheet.RowsHeight(a.R1, r - 1) / 0.75),
                            (float)(range.Sheet.ColumnsWidth(c, c) / 0.75), (float)(range.Sheet.RowsHeight(r, r) / 0.75));
                        g.DrawRectangle(Pens.LightGray, cell.X, cell.Y, cell.Width, cell.Height);
                        g.DrawString(range.Sheet.XL.Cell(r, c).GetFormattedString(), font, Brushes.Black, cell);
                    }
                }
            }
            return image;
        }
    }

    /// <summary>
    /// The shapes selected, when shapes are the selection.
    /// </summary>
    public interface ShapeRange : IEnumerable
    {
    }

    public interface Shapes : IEnumerable
    {
        int Count { get; }
        Shape AddPicture2(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height, MsoPictureCompress Compress = MsoPictureCompress.msoPictureCompressDocDefault);
    }

    /// <summary>
    /// The sheet's pictures and charts.
    /// </summary>
    public class ShapesClass : Shapes
    {
        private readonly WorksheetClass _sheet;

        internal ShapesClass(WorksheetClass sheet)
        {
            _sheet = sheet;
        }

        private List<Shape> List => _sheet.XL.Pictures.Select(p => (Shape)new PictureShape(_sheet, p)).Concat(_sheet.Charts).ToList();

        public int Count => List.Count;

        public IEnumerator GetEnumerator() => List.GetEnumerator();

        /// <summary>
        /// A picture from a file, kept in the workbook, at the place and size given. A web address
        /// is not fetched (these machines have no web): it is kept as the picture's source, and the
        /// picture is a blank frame.
        /// </summary>
        public Shape AddPicture2(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height, MsoPictureCompress Compress = MsoPictureCompress.msoPictureCompressDocDefault)
        {
            var image = new MemoryStream();
            if (Filename.StartsWith("http://") || Filename.StartsWith("https://"))
            {
                using (var frame = new Bitmap(100, 100))
                {
                    using (var g = Graphics.FromImage(frame))
                    {
                        g.Clear(System.Drawing.Color.White);
                        g.DrawRectangle(Pens.Gray, 0, 0, 99, 99);
                    }
                    frame.Save(image, ImageFormat.Png);
                }
                image.Position = 0;
            }
            else
            {
                image = new MemoryStream(File.ReadAllBytes(Filename));
            }
            var picture = _sheet.XL.AddPicture(image).MoveTo(_sheet.XL.Cell(1, 1));
            _sheet.PictureSources[picture] = Filename;
            var shape = new PictureShape(_sheet, picture) { Left = Left, Top = Top };
            shape.Width = Width;
            shape.Height = Height;
            return shape;
        }
    }

    public interface ChartObjects : IEnumerable
    {
        int Count { get; }
    }

    public class ChartObjectsClass : ChartObjects
    {
        private readonly WorksheetClass _sheet;

        internal ChartObjectsClass(WorksheetClass sheet)
        {
            _sheet = sheet;
        }

        public int Count => _sheet.Charts.Count;

        /// <summary>
        /// Live, by position, as Excel's: a chart deleted on the way moves the next one into its place.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < _sheet.Charts.Count; i++)
            {
                yield return _sheet.Charts[i];
            }
        }
    }

    public interface ChartObject
    {
        string Name { get; }
        Range TopLeftCell { get; }
        dynamic CopyPicture(XlPictureAppearance Appearance = XlPictureAppearance.xlScreen, XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture);
        dynamic Delete();
    }

    /// <summary>
    /// A chart as the stand-in keeps it: its name, the cell it starts on and its size.
    /// </summary>
    public class ChartObjectClass : ShapeClass, ChartObject
    {
        private readonly WorksheetClass _sheet;
        private readonly IXLRange _topLeft;
        private readonly string _name;

        internal ChartObjectClass(WorksheetClass sheet, string name, int row, int column, float width, float height)
        {
            _sheet = sheet;
            _name = name;
            _topLeft = sheet.XL.Range(row, column, row, column);
            Width = width;
            Height = height;
        }

        public override string Name => _name;

        public override MsoShapeType Type => MsoShapeType.msoChart;

        public override Range TopLeftCell => new RangeClass(_sheet, _topLeft.RangeAddress.FirstAddress);

        public dynamic CopyPicture(XlPictureAppearance Appearance = XlPictureAppearance.xlScreen, XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture)
        {
            var image = new Bitmap(Math.Max(1, (int)(Width / 0.75)), Math.Max(1, (int)(Height / 0.75)));
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(System.Drawing.Color.White);
                g.DrawRectangle(Pens.Gray, 0, 0, image.Width - 1, image.Height - 1);
                g.DrawString(_name, SystemFonts.DefaultFont, Brushes.Black, 4, 4);
            }
            ((ApplicationClass)_sheet.Application).Picture = image;
            return true;
        }

        dynamic ChartObject.Delete()
        {
            Delete();
            return true;
        }

        public override void Delete() => _sheet.Charts.Remove(this);

        /// <summary>
        /// The charts of each sheet of an .xlsx file, from its drawings.
        /// </summary>
        internal static void Read(WorkbookClass workbook, string path)
        {
            using (var document = SpreadsheetDocument.Open(path, false))
            {
                foreach (var (sheet, _, anchors) in Anchors(document))
                {
                    var target = workbook.SheetList.First(s => s.Name == sheet);
                    foreach (var anchor in anchors)
                    {
                        int c1 = int.Parse(anchor.FromMarker.ColumnId.Text) + 1, r1 = int.Parse(anchor.FromMarker.RowId.Text) + 1;
                        int c2 = int.Parse(anchor.ToMarker.ColumnId.Text) + 1, r2 = int.Parse(anchor.ToMarker.RowId.Text) + 1;
                        target.Charts.Add(new ChartObjectClass(target, NameOf(anchor), r1, c1, (float)target.ColumnsWidth(c1, c2 - 1), (float)target.RowsHeight(r1, r2 - 1)));
                    }
                }
            }
        }

        /// <summary>
        /// ClosedXML writes back the charts it read: those deleted since are taken out of the file.
        /// A picture read from the file and deleted loses its image but, when another picture is
        /// added, keeps its anchor in ClosedXML's file: such anchors are taken out too.
        /// </summary>
        internal static void Write(WorkbookClass workbook, string path)
        {
            using (var document = SpreadsheetDocument.Open(path, true))
            {
                foreach (var (sheet, drawing, anchors) in Anchors(document))
                {
                    var kept = workbook.SheetList.FirstOrDefault(s => s.Name == sheet)?.Charts.Select(c => c.Name).ToList();
                    foreach (var anchor in anchors.Where(a => kept == null || !kept.Contains(NameOf(a))))
                    {
                        anchor.Remove();
                    }
                    var images = drawing.DrawingsPart.Parts.Select(p => p.RelationshipId).ToList();
                    foreach (var blip in drawing.Descendants<DocumentFormat.OpenXml.Drawing.Blip>().Where(b => b.Embed != null && !images.Contains(b.Embed.Value)).ToList())
                    {
                        blip.Ancestors().First(a => a.Parent is Xdr.WorksheetDrawing).Remove();
                    }
                    drawing.Save();
                }
            }
        }

        private static string NameOf(Xdr.TwoCellAnchor anchor) => anchor.Descendants<Xdr.NonVisualDrawingProperties>().FirstOrDefault()?.Name ?? "Диаграмма";

        private static IEnumerable<(string Sheet, Xdr.WorksheetDrawing Drawing, List<Xdr.TwoCellAnchor> Charts)> Anchors(SpreadsheetDocument document)
        {
            var part = document.WorkbookPart;
            foreach (var sheet in part.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>())
            {
                var drawing = (part.GetPartById(sheet.Id) as WorksheetPart)?.DrawingsPart?.WorksheetDrawing;
                if (drawing != null)
                {
                    yield return (sheet.Name, drawing, drawing.Elements<Xdr.TwoCellAnchor>().Where(a => a.Descendants<DocumentFormat.OpenXml.Drawing.Charts.ChartReference>().Any()).ToList());
                }
            }
        }
    }
}
