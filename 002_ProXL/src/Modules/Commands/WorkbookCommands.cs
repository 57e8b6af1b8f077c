/*
 * Workbook-wide commands for an Excel add-in, run through Interop on the workbook or sheet list
 * passed in. They break or refresh external links, list every cell comment on a new sheet, build a
 * first sheet that links to every other sheet, delete empty sheets, reorder sheets by name or tab
 * colour, and replace charts with pictures. The methods share no state; image and visibility work
 * for each sheet is passed to WorksheetCommands, and most bulk edits run inside XlUtils.DoFast or
 * XlUtils.DoNoAlerts.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ProXL.Utils;
using MS.Functions;
using MS.DataFlexWrapper;
using System.Reflection;
using System.Drawing;
using Color = System.Drawing.Color;


namespace ProXL.Modules.Commands
{
    static class WorkbookCommands
    {
        public static void BreakLinks(Excel.Workbook workbook)
        {
            // Check if the workbook has any external links
            Array externalLinks = (Array)workbook.LinkSources(Excel.XlLinkType.xlLinkTypeExcelLinks);

            // LinkSources gives null when the workbook has no Excel links, so the method does
            // nothing then.
            if (externalLinks == null) return;

            XlUtils.DoFast(() =>
            {

                // Break each link
                foreach (object link in externalLinks)
                {
                    // Each entry is a source path, and BreakLink takes it as a string, so the
                    // link's formulas are replaced by their current values.
                    workbook.BreakLink(link.ToString(), Excel.XlLinkType.xlLinkTypeExcelLinks);
                }
            });
        }

        public static void UpdateLinks(Excel.Workbook workbook)
        {
            var app = workbook.Application;
            // Check if the workbook has any external links
            Array externalLinks = (Array)workbook.LinkSources(Excel.XlLinkType.xlLinkTypeExcelLinks);

            if (externalLinks == null) return;

            // Update each link
            foreach (object link in externalLinks)
            {
                // A source the user has open already gives its values as they are, and is left open
                // with its edits.
                if (app.Workbooks.Cast<Excel.Workbook>().Any(w => w.FullName == link.ToString())) continue;
                // Opening a closed source with links left un-updated lets Excel refresh this
                // workbook's values from it.
                app.Workbooks.Open(link.ToString(), false, false);
                // The Workbooks collection is looked up by the name FileName() gives for the path,
                // and the source closes without saving.
                app.Workbooks[link.ToString().FileName()].Close(false);
            }
        }

        public static void CommentsToSheet(Excel.Workbook workbook)
        {
            XlUtils.DoFast(() =>
            {
                // The new sheet is added after the last one, so the list goes to the end of the
                // workbook.
                Excel.Worksheet existingSheet = workbook.Worksheets[workbook.Worksheets.Count] as Excel.Worksheet;

                Excel.Worksheet newSheet = workbook.Worksheets.Add(After: existingSheet) as Excel.Worksheet;

                newSheet.Columns["D:D"].ColumnWidth = 21.5;
                newSheet.Columns["E:E"].ColumnWidth = 44.5;
                newSheet.Columns["F:F"].ColumnWidth = 11;
                newSheet.Columns["B:B"].ColumnWidth = 14.88;

                newSheet.Range["A1:F1"].Interior.Color = 6723891;
                newSheet.Range["A1:F1"].Font.Bold = true;
                newSheet.Range["A1:F1"].Font.Color = 16777215;

                var row = 1;
                newSheet.Cells[row, 1] = "№";
                newSheet.Cells[row, 2] = "Лист";
                newSheet.Cells[row, 3] = "Адрес";
                newSheet.Cells[row, 4] = "Автор";
                newSheet.Cells[row, 5] = "Комментарий";
                newSheet.Cells[row, 6] = "Ссылка";


                foreach (Excel.Worksheet sheet in workbook.Worksheets)
                {
                    if (sheet.Name == newSheet.Name) continue;
                    foreach (Excel.Comment comment in sheet.Comments)
                    {

                        // Each comment gets its own row. The column F formula builds a link from
                        // the same row's sheet name (RC[-4]) and address (RC[-3]), so the link
                        // follows any edit to those two cells.
                        row++;
                        // Row 1 holds the headers, so the running number is row - 1. For example,
                        // the third comment goes to row 4 and is numbered 3.
                        newSheet.Cells[row, 1] = row - 1;
                        newSheet.Cells[row, 2] = sheet.Name;
                        // A comment's Parent is its cell, and this gives an absolute A1 address
                        // such as $C$5.
                        newSheet.Cells[row, 3] = ((Excel.Range)comment.Parent).Address[Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing];
                        newSheet.Cells[row, 4] = comment.Author;
                        // The text is read from the comment shape's AlternativeText.
                        newSheet.Cells[row, 5] = comment.Shape.AlternativeText;

                        ((Excel.Range)newSheet.Cells[row, 6]).FormulaR1C1 = "=HYPERLINK(\"[" + workbook.Name + "]'\"&RC[-4]&\"'!\"&RC[-3],\"Перейти\")";
                    }
                }
            });
        }

        public static void CreateContentWorkbook(Excel.Workbook workbook)
        {

            if (XlUtils.SheetExists("Оглавление"))
            {
                // Any answer but Yes returns before the workbook is changed.
                if (MessageBox.Show("Старый лист с оглавлением будет удален.\nХотите продолжить?", "Подтвержите действие", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                XlUtils.DoNoAlerts(() =>
                {
                    (workbook.Sheets["Оглавление"] as Excel.Worksheet).Delete();
                });
            }

            XlUtils.DoFast(() =>
            {

                Excel.Worksheet newSheet = workbook.Sheets.Add(Before: workbook.Sheets[1]) as Excel.Worksheet;
                // The name is free only because any old sheet with it was deleted above; Excel
                // refuses duplicate sheet names.
                newSheet.Name = "Оглавление";

                newSheet.Cells[1, 1] = "Оглавление";
                newSheet.Cells[3, 1] = "№ п/п";
                newSheet.Cells[3, 2] = "Лист";

                foreach (Excel.Worksheet sheet in workbook.Sheets)
                {
                    if (sheet.Name == newSheet.Name) continue;
                    // The new sheet is index 1, so rows follow tab order. For example, the sheet
                    // at index 2 goes to row 4 and is numbered 1, just under the headers in row 3.
                    newSheet.Cells[2 + sheet.Index, 1].Value = sheet.Index - 1;
                    newSheet.Cells[2 + sheet.Index, 2].Value = sheet.Name;
                    // The empty address makes the link point inside the workbook. The quotes
                    // around the name let sheet names with spaces resolve.
                    newSheet.Hyperlinks.Add((Excel.Range)newSheet.Cells[2 + sheet.Index, 2], "", "'" + sheet.Name + "'!A1");
                }



                ((Excel.Range)newSheet.Cells[1, 1]).Font.Bold = true;
                ((Excel.Font)((Excel.Range)newSheet.Cells[1, 1]).Font).Size = (int)((Excel.Range)newSheet.Cells[1, 1]).Font.Size + 3;
                newSheet.Range["A3:B3"].Font.Bold = true;


                ((Excel.Range)newSheet.Columns["B:B"]).EntireColumn.AutoFit();

                newSheet.Activate();
            });
        }

        public static void SheetsEmptyDelete(Excel.Workbook workbook)
        {
            var sheetsToDel = new List<Excel.Worksheet>();
            foreach (Excel.Worksheet sheet in workbook.Sheets)
            {
                // An empty sheet still reports A1 as its used range, one cell. The value check
                // below keeps a sheet whose only content is in that single cell; for example, a
                // sheet filled only at B2 has a used range of B2 with a value and stays.
                if ((int)sheet.UsedRange.CountLarge == 1)
                {
                    if (sheet.UsedRange.Cells[1, 1].Value is null)
                    {
                        sheetsToDel.Add(sheet);
                    }
                }
            }

            // A workbook keeps at least one sheet: when every sheet is empty, the first stays.
            if (sheetsToDel.Count == workbook.Sheets.Count) sheetsToDel.RemoveAt(0);

            // If the list is empty, SheetsDelete has nothing to remove.
            SheetsDelete(sheetsToDel);
        }

        public static void SheetsDelete(List<Excel.Worksheet> worksheets)
        {
            XlUtils.DoFast(() =>
            {
                foreach (var sheet in worksheets)
                {
                    XlUtils.DoNoAlerts(() =>
                    {
                        // Each sheet is deleted on its own inside DoNoAlerts, all within one
                        // DoFast call.
                        sheet.Delete();
                    });
                }
            });
        }

        public static void ImagesDelete(List<Excel.Worksheet> worksheets)
        {
            foreach (var sheet in worksheets)
            {
                // The same WorksheetCommands call is made for each sheet in turn, in list order.
                WorksheetCommands.ImagesDelete(sheet);
            }

        }

        public static void ChangeSheetVisibility(List<Excel.Worksheet> worksheets, Excel.XlSheetVisibility visibility)
        {
            foreach (var sheet in worksheets)
            {
                WorksheetCommands.ChangeSheetVisibility(sheet, visibility);
            }
        }

        public static void SortWorksheetsAsc(Excel.Workbook workbook)
        {
            var list = new List<dynamic>();

            foreach (dynamic worksheet in workbook.Worksheets)
            {
                list.Add(worksheet);
            }

            // The first sorted sheet stays where it is, and each next one is moved right after the
            // one before it. For example, tabs C, A, B: B goes after A, giving C, A, B; then C
            // goes after B, giving A, B, C.
            list = list.OrderBy(x => x.Name).ToList();

            for (int i = 1; i < list.Count; i++)
            {
                list[i].Move(After: list[i - 1]);
            }

        }

        public static void SortWorksheetsDesc(Excel.Workbook workbook)
        {
            var list = new List<dynamic>();

            foreach (dynamic worksheet in workbook.Worksheets)
            {
                list.Add(worksheet);
            }

            // The same move chain as in SortWorksheetsAsc, applied to names in descending order.
            list = list.OrderByDescending(x => x.Name).ToList();

            for (int i = 1; i < list.Count; i++)
            {
                list[i].Move(After: list[i - 1]);
            }
        }

        public static void SortWorksheetsByColor(Excel.Workbook workbook)
        {
            var list = new List<dynamic>();

            foreach (dynamic worksheet in workbook.Worksheets)
            {
                list.Add(worksheet);
            }

            // Sheets are ordered by the numeric tab colour value, highest first, so tabs with the
            // same colour end up next to each other. A tab without a colour gives False and goes last.
            list = list.OrderByDescending(x => x.Tab.Color is bool ? -1d : x.Tab.Color).ToList();

            // The same move chain as in SortWorksheetsAsc, so the first sheet in colour order
            // anchors the rest.
            for (int i = 1; i < list.Count; i++)
            {
                list[i].Move(After: list[i - 1]);
            }
        }

        public static async void ChartToImg(Excel.Workbook workbook)
        {

                // Screen updating is switched off for the whole conversion and restored in the
                // finally block, even when a step throws.
                workbook.Application.ScreenUpdating = false;

            try
            {
                foreach (Excel.Worksheet sheet in workbook.Worksheets)
                {
                    var chartObjects = sheet.ChartObjects(Type.Missing) as Excel.ChartObjects;

                    // The charts are listed first: deleting from the live collection while it is
                    // walked would skip the chart after each one deleted.
                    foreach(Excel.ChartObject chartObj in chartObjects.Cast<Excel.ChartObject>().ToList())
                    {
                        // The chart goes to the clipboard as a picture and is pasted back with its
                        // top-left corner at the chart's top-left cell.
                        chartObj.CopyPicture(Excel.XlPictureAppearance.xlPrinter, Excel.XlCopyPictureFormat.xlPicture);
                        var cell = sheet.Range[chartObj.TopLeftCell.Address[Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing]];
                        sheet.Paste(cell);

                        // The await returns control to the caller, so the caller carries on while
                        // charts are still being replaced; the rest of the loop resumes after each
                        // 100 ms pause.
                        await Task.Delay(100);

                        // The chart is deleted only after its picture has been pasted.
                        chartObj.Delete();
                    }
                }
            }
            finally
            {
                workbook.Application.ScreenUpdating = true;
            }

        }
    }
}
