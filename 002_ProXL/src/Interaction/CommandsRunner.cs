/*
 * Maps the add-in's public command methods onto actions in the running Excel instance. Each Show*
 * method builds a form and passes it to FrmShow, and the other public methods wrap their work in a
 * lambda for RunCommand. Both gates first read Globals.ThisAddIn.Program; when its hash code is
 * zero they call ShowFormActivate(null) and run nothing. Errors escaping a command are shown in a
 * message box and passed to SendErrorReport. Two fields keep the last color map and cross
 * selection manager, so starting one again first stops the previous one.
 */
namespace ProXL.Interaction
{
    using ProXL.Modules.ColorDuplicate;
    using ProXL.Modules.ColorMap;
    using ProXL.Modules.ColorRange;
    using ProXL.Modules.Commands;
    using ProXL.Modules.CrossSelection;
    using ProXL.Modules.DaData;
    using ProXL.Modules.FillEmptyCells;
    using ProXL.Modules.GetCurrency;
    using ProXL.Modules.HideRows;
    using ProXL.Modules.InsertEmpty;
    using ProXL.Modules.ManagerBooks;
    using ProXL.Modules.ManagerNames;
    using ProXL.Modules.ManagerSheets;
    using ProXL.Modules.ManagerStyles;
    using ProXL.Modules.MergeSaveText;
    using ProXL.Modules.MoneyInWord;
    using ProXL.Modules.RangeHold;
    using ProXL.Modules.SheetsImport;
    using ProXL.Modules.SplitIntoSheets;
    using ProXL.Modules.TableMatching;
    using ProXL.Modules.TableNormalize;
    using ProXL.Modules.TableTrasform;
    using ProXL.Modules.Translate;
    using ProXL.Modules.UniqueList;
    using ProXL.Modules.UseFormulas;
    using ProXL.Utils;
    using System;
    using System.Windows.Forms;

    internal class CommandsRunner
    {
        /// <summary>
        /// The color map started last by ColorMap, kept so a later start or ColorMapOff can call
        /// Off on it; null until the first start.
        /// </summary>
        private ColorMapManager _colorMap;
        /// <summary>
        /// The cross selection started last, bound to the worksheet that was active when it
        /// started; Stop is called on it before it is replaced.
        /// </summary>
        private CrossSelectionManager _crossSelection;

        /// <summary>
        /// Builds a new WinHwnd on every read. The Excel window handle is only read when a form
        /// asks for Handle, so a missing window surfaces as a ModuleException inside FrmShow.
        /// </summary>
        private IWin32Window Hwnd => new WinHwnd();

        public void ShowHoldFormulas() => FrmShow(new FrmRangeHold());

        public void ShowMoneyInWordsRu() => FrmShow(new FrmMoneyInWord());

        public void ShowFrmCurrency() => FrmShow(new FrmCurrency());

        public void ShowFrmTranslateRange() => FrmShow(new FrmTranslateRange());

        public void ShowFrmGetTranslateApiKey() => FrmShow(new FrmGetTranslateApiKey());

        public void ShowFrmUseFormulas() => FrmShow(new FrmUseFormulas());

        /// <summary>
        /// These three forms take their own section of the shared Settings.Data object;
        /// Form_FormClosed calls Settings.Save once the form closes.
        /// </summary>
        public void ShowFrmSplitIntoSheets() => FrmShow(new FrmSplitIntoSheets(Globals.ThisAddIn.Settings.Data.SplitIntoSheets));

        public void ShowFrmTrasformTable() => FrmShow(new FrmTrasformTable(Globals.ThisAddIn.Settings.Data.TableTransform));

        public void ShowFrmNormalizeTable() => FrmShow(new FrmNormalizeTable(Globals.ThisAddIn.Settings.Data.TableNormalize));

        public void ShowFrmMatching() => FrmShow(new FrmMatching());

        public void ShowFrmCrossSelectionSettings() => FrmShow(new FrmCrossSelectionSettings());

        public void ShowFrmColorMapSettings() => FrmShow(new FrmColorMapSettings());

        public void ShowFrmColorRange() => FrmShow(new FrmColorRange());

        public void ShowFrmMergeSaveText() => FrmShow(new FrmMergeSaveText());

        public void ShowFrmOrganizationByINN() => FrmShow(new FrmOrganizationByINN(Globals.ThisAddIn.Settings.Data.FormINN));

        public void ShowFrmFillEmptyCells() => FrmShow(new FrmFillEmptyCells());

        public void ShowFrmInsertEmptyRows() => FrmShow(new FrmInsertEmptyRows());

        public void ShowFrmInsertEmptyColumns() => FrmShow(new FrmInsertEmptyColumns());

        public void ShowFrmUniqueList() => FrmShow(new FrmUniqueList());

        public void ShowFrmColorDuplicate() => FrmShow(new FrmColorDuplicate());

        public void ShowFrmHideRows() => FrmShow(new FrmHideRows());

        public void ShowFrmBooksManager() => FrmShow(new FrmBooksManager());

        public void ShowFrmSheetsManager() => FrmShow(new FrmSheetsManager());

        public void ShowFrmStylesManager() => FrmShow(new FrmStylesManager());

        public void ShowFrmNamesManager() => FrmShow(new FrmNamesManager());

        public void ShowFrmBackup() => FrmShow(new ProXL.Modules.Backup.FrmBackup());

        public void ShowFrmSheetsImport() => FrmShow(new FrmSheetsImport());

        /// <summary>
        /// Unlike the Show* methods this goes through RunCommand, so it acts at once with no form.
        /// </summary>
        public void CopyFileLink() => RunCommand(() => FileSystemCommands.CopyFileLink());

        /// <summary>
        /// Runs the command synchronously on the calling thread. Any exception from action is shown
        /// by its message and sent to SendErrorReport and is not rethrown, so callers never see a
        /// failure.
        /// </summary>
        private void RunCommand(Action action)
        {
            var program = Globals.ThisAddIn.Program;
            // A program whose hash code is zero blocks every command: ShowFormActivate(null) runs
            // instead and action is never invoked.
            if (program.GetHashCode() == 0)
            {
                program.ShowFormActivate(null);
                return;
            }

            try
            {
                action();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                program.SendErrorReport(ex);
            }
        }

        /// <summary>
        /// Shows the form modeless, owned by Excel's active window, and hooks its close so settings
        /// get saved. The caller constructs the form before this gate runs, so its constructor runs
        /// even when the zero-hash check returns early, and constructor exceptions fall outside
        /// this try.
        /// </summary>
        private void FrmShow(Form form)
        {
            var program = Globals.ThisAddIn.Program;
            if (program.GetHashCode() == 0)
            {
                program.ShowFormActivate(null);
                return;
            }

            try
            {
                // Show reads Hwnd.Handle; with no active Excel window that throws ModuleException
                // before the FormClosed handler is attached.
                form.Show(Hwnd);
                // Subscribed after Show returns; Show does not block, so the handler is in place
                // before the user can close the form.
                form.FormClosed += Form_FormClosed;
            }
            catch (ProXL.Exceptions.ModuleException ex)
            {
                MessageBox.Show(ex.Message, @"Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                program.SendErrorReport(ex);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                program.SendErrorReport(ex);
            }
        }

        /// <summary>
        /// Saves all add-in settings whenever any form opened by FrmShow closes, whether or not
        /// anything changed, then unhooks itself from that form.
        /// </summary>
        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.ThisAddIn.Settings.Save();

            if (sender is Form form)
            {
                form.FormClosed -= Form_FormClosed;
            }
        }

        /// <summary>
        /// Returns true, after showing an error box, when the current selection is not a cell range
        /// (for example a shape or chart). Callers return early on true, so the following "as
        /// Range" cast does not produce null.
        /// </summary>
        private bool ShowMsgIfNotRangeSelection()
        {
            if (XlUtils.TypeName(Globals.ThisAddIn.Application.Selection) != XlUtils.SelectionType.Range)
            {
                MessageBox.Show(@"Необходимо выбрать диапазон", @"ProXL", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            return false;
        }

        public void A1R1C1() => RunCommand(() => ExcelCommands.A1R1C1(Globals.ThisAddIn.Application));

        /// <summary>
        /// Breaks external links only after an explicit Yes; No or closing the dialog leaves the
        /// workbook untouched.
        /// </summary>
        public void UnlinkWorkBooks() => RunCommand(() =>
        {
            if (MessageBox.Show("Все ссылки на другие книги будут удалены из этого файла, а формулы, ссылающиеся на другие книги будут заменены на значения.\nОперацию нельзя отменить.\nХотите продолжить?", @"Подтвердите действие", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            WorkbookCommands.BreakLinks(Globals.ThisAddIn.Application.ActiveWorkbook);
        });

        public void UpdateLinks() => RunCommand(() => WorkbookCommands.UpdateLinks(Globals.ThisAddIn.Application.ActiveWorkbook));

        public void CommentsToSheet() => RunCommand(() => WorkbookCommands.CommentsToSheet(Globals.ThisAddIn.Application.ActiveWorkbook));

        public void HideAllRelation() => RunCommand(() => WorksheetCommands.ClearArrows(Globals.ThisAddIn.Application.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet));

        public void ShowAllRelation() => RunCommand(() =>
        {
            if (ShowMsgIfNotRangeSelection())
            {
                return;
            }
            RangeCommands.ShowAllRelation(Globals.ThisAddIn.Application.Selection as Microsoft.Office.Interop.Excel.Range);
        });

        public void PasteOnlyValues() => RunCommand(() =>
        {
            if (ShowMsgIfNotRangeSelection())
            {
                return;
            }
            RangeCommands.PastOnlyValue(Globals.ThisAddIn.Application.Selection as Microsoft.Office.Interop.Excel.Range);
        });

        public void TextUCase() => RunCommand(() =>
        {
            if (ShowMsgIfNotRangeSelection())
            {
                return;
            }
            RangeCommands.TextUCase(Globals.ThisAddIn.Application.Selection as Microsoft.Office.Interop.Excel.Range);
        });

        public void TextLCase() => RunCommand(() =>
        {
            if (ShowMsgIfNotRangeSelection())
            {
                return;
            }
            RangeCommands.TextLCase(Globals.ThisAddIn.Application.Selection as Microsoft.Office.Interop.Excel.Range);
        });

        public void TextLikeSentense() => RunCommand(() =>
        {
            if (ShowMsgIfNotRangeSelection())
            {
                return;
            }
            RangeCommands.TextLikeSentense(Globals.ThisAddIn.Application.Selection as Microsoft.Office.Interop.Excel.Range);
        });

        public void TextUCaseFirst() => RunCommand(() =>
        {
            if (ShowMsgIfNotRangeSelection())
            {
                return;
            }
            RangeCommands.TextUCaseFirst(Globals.ThisAddIn.Application.Selection as Microsoft.Office.Interop.Excel.Range);
        });

        public void TextChangeCase() => RunCommand(() =>
        {
            if (ShowMsgIfNotRangeSelection())
            {
                return;
            }
            RangeCommands.TextChangeCase(Globals.ThisAddIn.Application.Selection as Microsoft.Office.Interop.Excel.Range);
        });

        public void FormulaToComment() => RunCommand(() =>
        {
            if (ShowMsgIfNotRangeSelection())
            {
                return;
            }
            RangeCommands.FormulaToComment(Globals.ThisAddIn.Application.Selection as Microsoft.Office.Interop.Excel.Range);
        });

        /// <summary>
        /// Works on the sheet's UsedRange rather than the selection, so no range check is made; on
        /// a chart sheet the pattern match fails and the command silently does nothing.
        /// </summary>
        public void DeleteEmptyRows() => RunCommand(() =>
        {
            if (Globals.ThisAddIn.Application.ActiveSheet is Microsoft.Office.Interop.Excel.Worksheet sheet)
            {
                RangeCommands.DeleteEmptyRows(sheet.UsedRange);
            }
        });

        public void DeleteEmptyColumns() => RunCommand(() =>
        {
            if (Globals.ThisAddIn.Application.ActiveSheet is Microsoft.Office.Interop.Excel.Worksheet sheet)
            {
                RangeCommands.DeleteEmptyColumns(sheet.UsedRange);
            }
        });

        /// <summary>
        /// An ArgumentException from the swap is shown here under its own title and is not
        /// reported; any other exception still reaches RunCommand, which reports it.
        /// </summary>
        public void InterchangeColumns() => RunCommand(() =>
        {
            if (ShowMsgIfNotRangeSelection())
            {
                return;
            }
            try
            {
                RangeCommands.InterchangeColumns(Globals.ThisAddIn.Application.Selection as Microsoft.Office.Interop.Excel.Range);
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message, @"Ошибка исходных данных", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        });

        public void InterchangeRows() => RunCommand(() =>
        {
            if (ShowMsgIfNotRangeSelection())
            {
                return;
            }
            try
            {
                RangeCommands.InterchangeRows(Globals.ThisAddIn.Application.Selection as Microsoft.Office.Interop.Excel.Range);
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message, @"Ошибка исходных данных", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        });

        public void InterchangeRange() => RunCommand(() =>
        {
            if (ShowMsgIfNotRangeSelection())
            {
                return;
            }
            try
            {
                RangeCommands.InterchangeRange(Globals.ThisAddIn.Application.Selection as Microsoft.Office.Interop.Excel.Range);
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message, @"Ошибка исходных данных", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        });

        public void DeleteDoubleSpace() => RunCommand(() =>
        {
            if (ShowMsgIfNotRangeSelection())
            {
                return;
            }
            RangeCommands.DeleteDoubleSpace(Globals.ThisAddIn.Application.Selection as Microsoft.Office.Interop.Excel.Range);
        });

        public void PrintScreen() => RunCommand(() =>
        {
            if (ShowMsgIfNotRangeSelection())
            {
                return;
            }
            RangeCommands.PrintScreen(Globals.ThisAddIn.Application.Selection as Microsoft.Office.Interop.Excel.Range);
        });

        public void UnlinkRange() => RunCommand(() =>
        {
            if (ShowMsgIfNotRangeSelection())
            {
                return;
            }
            RangeCommands.UnlinkRange(Globals.ThisAddIn.Application.Selection as Microsoft.Office.Interop.Excel.Range);
        });

        /// <summary>
        /// With no workbook open, ActiveWorkbook is null and the resulting exception is shown and
        /// reported by RunCommand.
        /// </summary>
        public void OpenCurrentFolder() => RunCommand(() => FileSystemCommands.OpenFileFolder(Globals.ThisAddIn.Application.ActiveWorkbook.FullName));

        /// <summary>
        /// Restarts the color map: the previous manager is turned off first, so at most one manager
        /// created here is active at a time. It only runs when the active sheet is a worksheet.
        /// </summary>
        public void ColorMap() => RunCommand(() =>
        {
            if (Globals.ThisAddIn.Application.ActiveSheet is Microsoft.Office.Interop.Excel.Worksheet)
            {
                _colorMap?.Off();
                _colorMap = new ColorMapManager();
                _colorMap.On();
            }
        });

        /// <summary>
        /// Called directly, outside RunCommand, so it skips the hash gate and any exception from
        /// Off reaches the caller; it does nothing if ColorMap never ran.
        /// </summary>
        public void ColorMapOff() => _colorMap?.Off();

        /// <summary>
        /// The manager is tied to the worksheet active at this moment; this runner does not rebind
        /// it when the user switches sheets, so a new call is needed.
        /// </summary>
        public void CrossSelectionEnabled() => RunCommand(() =>
        {
            if (Globals.ThisAddIn.Application.ActiveSheet is Microsoft.Office.Interop.Excel.Worksheet worksheet)
            {
                _crossSelection?.Stop();
                _crossSelection = new CrossSelectionManager(worksheet);
                _crossSelection.Start();
            }
        });

        /// <summary>
        /// Like ColorMapOff, this bypasses RunCommand and does nothing before the first start.
        /// </summary>
        public void CrossSelectionDisabled() => _crossSelection?.Stop();

        public void ChartToImg() => RunCommand(() => WorkbookCommands.ChartToImg(Globals.ThisAddIn.Application.ActiveWorkbook));

        /// <summary>
        /// Reads ActiveSheet through ActiveWorkbook. On a chart sheet the click does nothing.
        /// </summary>
        public void DeleteFilteredRows() => RunCommand(() =>
        {
            if (Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet is Microsoft.Office.Interop.Excel.Worksheet sheet)
            {
                RangeCommands.DeleteFilteredRows(sheet.UsedRange);
            }
        });

        /// <summary>
        /// Converts shapes to in-cell images: first the shapes in the current selection, and if
        /// reading or converting those throws, every shape on the active sheet instead.
        /// </summary>
        public void ImageToCell() => RunCommand(() =>
        {
            var sheet = Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            var range = Globals.ThisAddIn.Application.Selection;
            try
            {
                // When the selection is a cell range rather than shapes, reading ShapeRange
                // typically throws and control moves to the catch.
                foreach (Microsoft.Office.Interop.Excel.Shape shape in (Microsoft.Office.Interop.Excel.ShapeRange)range.ShapeRange)
                {
                    RangeCommands.ImageToCell(shape);
                }
            }
            catch
            {
                // sheet is null when the active sheet is not a worksheet, so the fallback throws
                // there and RunCommand reports the exception.
                foreach (Microsoft.Office.Interop.Excel.Shape shape in sheet.Shapes)
                {
                    RangeCommands.ImageToCell(shape);
                }
            }
        });
    }
}
