namespace ProXL.Modules.Commands
{
    using System.Linq;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Excel;
    using ProXL.Utils;

    internal static class WorksheetCommands
    {
        /// <summary>
        /// Removes the dependency arrows. A chart sheet (null) has none.
        /// </summary>
        public static void ClearArrows(Worksheet worksheet)
        {
            worksheet?.ClearArrows();
        }

        /// <summary>
        /// Deletes the pictures of the sheet; charts and other shapes stay.
        /// </summary>
        public static void ImagesDelete(Worksheet worksheet)
        {
            foreach (var shape in worksheet.Shapes.Cast<Shape>().Where(s => s.Type == MsoShapeType.msoPicture).ToList())
            {
                shape.Delete();
            }
        }

        public static void ChangeSheetVisibility(Worksheet worksheet, XlSheetVisibility visibility)
        {
            worksheet.Visible = visibility;
        }

        /// <summary>
        /// Every formula of the sheet, hidden or not, becomes its value.
        /// </summary>
        public static void DeleteFormulas(Worksheet worksheet)
        {
            Range formulas;
            try
            {
                formulas = worksheet.UsedRange.SpecialCells(XlCellType.xlCellTypeFormulas);
            }
            catch (COMException)
            {
                // Excel raises an error when the sheet has no formulas.
                return;
            }

            XlUtils.DoFast(() =>
            {
                foreach (Range cell in formulas)
                {
                    RangeActions.PastOnlyValue(cell);
                }
            });
        }
    }
}
