/*
 * Runs Excel commands on the user's selection: per-cell text and formula transforms, deleting
 * empty or hidden rows and columns, swapping two selected areas, merging cells while keeping their
 * text, turning link formulas into values, pasting a picture of a range, and fitting a shape into
 * its cell. Per-cell commands pass a RangeActions method to an XlUtils iteration helper, and most
 * structural edits run inside XlUtils.DoFast. Commands that need a given selection check its Areas
 * first and throw ArgumentException with a message for the user before changing anything.
 */
namespace ProXL.Modules.Commands
{
  using System;
  using System.IO;

  using Microsoft.Office.Core;
  using Microsoft.Office.Interop.Excel;
  using ProXL.Utils;

  internal static class RangeCommands
  {
    public static void ShowAllRelation(Range range)
    {
      XlUtils.DoForEachVisibleFormulas(range, RangeActions.ShowAllRelation);
    }

    public static void PastOnlyValue(Range range)
    {
      XlUtils.DoForEachVisibleFormulas(range, RangeActions.PastOnlyValue);
    }

    public static void FormulaToComment(Range range)
    {
      XlUtils.DoForEachVisibleFormulas(range, RangeActions.FormulaToComment);
    }

    public static void TextUCase(Range range)
    {
      XlUtils.DoForEachVisibleConstants(range, RangeActions.TextUCase);
    }

    public static void TextLCase(Range range)
    {
      XlUtils.DoForEachVisibleConstants(range, RangeActions.TextLCase);
    }

    public static void TextLikeSentense(Range range)
    {
      XlUtils.DoForEachVisibleConstants(range, RangeActions.TextLikeSentense);
    }

    public static void TextUCaseFirst(Range range)
    {
      XlUtils.DoForEachVisibleConstants(range, RangeActions.TextUCaseFirst);
    }

    public static void TextChangeCase(Range range)
    {
      XlUtils.DoForEachVisibleConstants(range, RangeActions.TextChangeCase);
    }

    public static void DeleteDoubleSpace(Range range)
    {
      XlUtils.DoForEachVisibleConstants(range, RangeActions.DeleteDoubleSpace);
    }

    public static void DeleteEmptyRows(Range range)
    {
      int rowStart = range.Row;
      int rowEnd = rowStart + range.Rows.Count - 1;

      XlUtils.DoFast(() =>
      {
        // Rows are walked from the bottom up, so deleting a row cannot shift rows that have not
        // been checked yet.
        for (int row = rowEnd; row >= rowStart; row--)
        {
          // This converts the sheet row number into the range's 1-based row index; for a range
          // starting at row 5, sheet row 7 becomes index 3.
          Range r = range.Rows[row - rowStart + 1] as Range;
          RangeActions.DeleteRowIfEmpty(r);
        }
      });
    }

    public static void DeleteEmptyColumns(Range range)
    {
      int columnStart = range.Column;
      int columnEnd = columnStart + range.Columns.Count - 1;

      XlUtils.DoFast(() =>
      {
        // Columns are walked from right to left for the same reason as rows: a deletion cannot
        // shift columns that have not been checked yet.
        for (int column = columnEnd; column >= columnStart; column--)
        {
          Range r = range.Columns[column - columnStart + 1] as Range;
          RangeActions.DeleteColumnIfEmpty(r);
        }
      });
    }

    public static void InterchangeColumns(Range range)
    {
      Application app = range.Application;
      if (range.Areas.Count is not 2)
      {
        throw new ArgumentException("Необходимо выбрать две области столбцов");
      }

      // An area spans whole columns only if its row count equals the sheet's row count.
      if (range.Areas[1].Rows.Count != app.Rows.Count || range.Areas[2].Rows.Count != app.Rows.Count)
      {
        throw new ArgumentException("Необходимо выделять столбцы целиком");
      }

      XlUtils.DoFast(() =>
      {
        Range area1 = range.Areas[1];
        Range area2 = range.Areas[2];
        int width = area1.Columns.Count;
        int left = area1.Column;
        int right = area2.Column;
        // The gap is the number of columns between the areas; for area1 C:D and area2 G:H, left is
        // 3, width 2 and right 7, so space is 2 (E:F).
        int space = right - left - width;

        // Offsetting area2 back by space + width, 4 in the example, lands on area1's first column,
        // so area2 is inserted in front of area1.
        Range columnRigth = area2.Offset[0, -1 * (space + width)].EntireColumn;

        area2.Cut();
        columnRigth.Insert(XlInsertShiftDirection.xlShiftToRight);

        // Area1 is offset forward by the same distance, so it is cut and inserted past the gap
        // columns.
        Range columnLeft = area1.Offset[0, space + width].EntireColumn;

        area1.Cut();
        columnLeft.Insert(XlInsertShiftDirection.xlShiftToRight);
      });
    }

    public static void InterchangeRows(Range range)
    {
      Application app = range.Application;
      if (range.Areas.Count is not 2)
      {
        throw new ArgumentException("Необходимо выбрать две области строк");
      }

      if (range.Areas[1].Columns.Count != app.Columns.Count || range.Areas[2].Columns.Count != app.Columns.Count)
      {
        throw new ArgumentException("Необходимо выбрать строки целиком");
      }

      XlUtils.DoFast(() =>
      {
        Range area1 = range.Areas[1];
        Range area2 = range.Areas[2];
        int height = area1.Rows.Count;
        int top = area1.Row;
        int down = area2.Row;
        // Rows use the same arithmetic as columns; for area1 rows 3:4 and area2 rows 7:8, space is
        // 2.
        int space = down - top - height;

        Range rowDown = area2.Offset[-1 * (space + height), 0].EntireRow;

        area2.Cut();
        rowDown.Insert(XlInsertShiftDirection.xlShiftDown);

        Range rowTop = area1.Offset[space + height, 0].EntireRow;

        area1.Cut();
        rowTop.Insert(XlInsertShiftDirection.xlShiftDown);
      });
    }

    public static void InterchangeRange(Range range)
    {
      if (range.Areas.Count is not 2)
      {
        throw new ArgumentException("Необходимо выбрать две области ячеек");
      }

      if (range.Areas[1].Columns.Count != range.Areas[2].Columns.Count || range.Areas[1].Rows.Count != range.Areas[2].Rows.Count)
      {
        throw new ArgumentException("Необходимо выбрать одинаковые по размеру диапазоны");
      }

      XlUtils.DoFast(() =>
      {
        Range area1 = range.Areas[1];
        Range area2 = range.Areas[2];
        // Both values are read before either write; otherwise area1 would receive its own values
        // back. Writing Value puts results in place of any formulas.
        object value1 = area1.Value;
        object value2 = area2.Value;
        area2.Value = value1;
        area1.Value = value2;
      });
    }

    public static void MergeRangeSaveText(Range range, string delimiter)
    {
      if (range.Areas.Count is > 1)
      {
        throw new ArgumentException("Необходимо выбрать одну область ячеек");
      }

      string result = string.Empty;
      foreach (Range cell in range)
      {
        // The displayed Text of each cell is joined with a delimiter after every cell; cells "a"
        // and "b" with ";" give "a;b;".
        result += cell.Text + delimiter;
      }

      // Dropping the final delimiter turns "a;b;" into "a;b".
      result = result.Substring(0, result.Length - delimiter.Length);
      range.Merge();
      // The joined text goes into the merged range's top-left cell.
      range.Cells[1, 1].Value = result;
    }

    public static void UnlinkRange(Range range)
    {
      Workbook workbook = range.Worksheet.Parent as Workbook;
      // A null result means the workbook has no Excel links, so there is nothing to unlink.
      var links = (Array)workbook.LinkSources(XlLinkType.xlLinkTypeExcelLinks);
      if (links is null)
      {
        return;
      }

      try
      {
        range = range.SpecialCells(XlCellType.xlCellTypeFormulas);
      }
      catch (System.Runtime.InteropServices.COMException)
      {
        // Excel raises an error, not null, when the range has no formula cells.
        return;
      }
      if (range is null)
      {
        return;
      }

      XlUtils.DoFast(() =>
      {
        foreach (object link in links)
        {
          // Each cell is passed the file-name part of each link path, so every formula cell is
          // visited once per link.
          FileInfo file = new(link.ToString());
          foreach (Range cell in range)
          {
            RangeActions.PastOnlyValue(cell, file.Name);
          }
        }
      });
    }

    public static void PrintScreen(Range range)
    {
      if (range.Areas.Count is > 1)
      {
        throw new ArgumentException("Необходимо выбрать одну область ячеек");
      }

      // The range is copied as a picture of how it looks on screen and pasted just to its right; a
      // failed paste is shown in a message box and not rethrown.
      range.CopyPicture(XlPictureAppearance.xlScreen, XlCopyPictureFormat.xlPicture);
      try
      {
        range.Offset[0, range.Columns.Count].PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationNone);
      }
      catch (Exception ex)
      {
        System.Windows.Forms.MessageBox.Show(ex.Message, "Скриншот");
      }
    }

    public static void DeleteFilteredRows(Range range)
    {
      int rowEnd = 0;
      // Rows are scanned from the bottom; rowEnd holds the lowest row of the current run of hidden
      // rows, and 0 means no run is open.
      for (int row = range.Rows.Count; row >= 1; row--)
      {
        Range r = range.Rows[row] as Range;
        if ((bool)r.Hidden)
        {
          if (rowEnd is 0)
          {
            rowEnd = row;
          }

          continue;
        }

        // A visible row closes the run below it; with rows 3 and 4 hidden and row 2 visible, the
        // address "3:4" is deleted relative to the range.
        if (rowEnd is not 0)
        {
          var rowStart = row + 1;
          range.Range[$"{rowStart}:{rowEnd}"].EntireRow.Delete();
          rowEnd = 0;
        }
      }

      // A run that reaches the range's first row has no visible row above it.
      if (rowEnd is not 0)
      {
        range.Range[$"1:{rowEnd}"].EntireRow.Delete();
      }
    }

    public static void ImageToCell(Microsoft.Office.Interop.Excel.Shape img)
    {
      Range cell = img.TopLeftCell;
      // Both scales are reset to the picture's original size before it is fitted to the cell.
      img.ScaleHeight(1, MsoTriState.msoTrue);
      img.ScaleWidth(1, MsoTriState.msoTrue);
      img.Left = (float)cell.Left + 5;
      img.Top = (float)cell.Top + 5;
      img.Width = (float)cell.Width - 10;
      // The picture sits 5 points inside the cell; if less than 10 points of height are left, its
      // height is shrunk to fit and it is centered across, otherwise it is centered down the cell.
      if ((float)cell.Height - img.Height < 10)
      {
        img.Height = (float)cell.Height - 10;
        img.Left = (float)cell.Left + ((float)cell.Width / 2) - (img.Width / 2);
      }
      else
      {
        img.Top = (float)cell.Top + ((float)cell.Height / 2) - (img.Height / 2);
      }
    }
  }
}
