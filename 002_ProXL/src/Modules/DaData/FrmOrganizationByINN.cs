/*
 * Builds a worksheet of organization data from taxpayer numbers (INNs) in a cell range the user
 * picks. The form opens with its checkboxes set from an INNSettings object. Ok_Click reads the
 * range cell by cell, across each row and then down. It paints cells that fail validation red and
 * skips them. For each valid cell it awaits one DaData lookup and writes the checked fields as a
 * row on a newly added sheet. That sheet is then turned into a styled Excel table, and the
 * checkbox states are written back into the same settings object. The select-all and clear-all
 * buttons only flip the checkboxes.
 */
using MS.DataFlexWrapper.Clients;
using MS.Functions;
using System;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using ProXL.Properties;
using ProXL.Base;

namespace ProXL.Modules.DaData
{
    /// <summary>
    /// Dialog with 31 field checkboxes, a range picker and OK/Cancel. The checkboxes both choose
    /// the output columns and mirror the shared INNSettings flags.
    /// </summary>
    public class FrmOrganizationByINN : FrmBase
    {
        /// <summary>
        /// Settings object passed in by the caller and kept by reference. The constructor reads it,
        /// and Ok_Click overwrites its flags after a completed run, so the caller sees the new
        /// choices through the same instance.
        /// </summary>
        private readonly INNSettings _settings;
        /// <summary>
        /// Designer container, disposed in Dispose when not null; InitializeComponent here never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button btn_Ok;
        private CheckBox chkAddressValue;
        private CheckBox chkLiquidation;
        private CheckBox chkOKVED;
        private CheckBox chkOKFS;
        private CheckBox chkOKOGU;
        private CheckBox chkOKPO;
        private CheckBox chkOKTMO;
        private CheckBox chkOKATO;
        private CheckBox chkFioPatronymic;
        private CheckBox chkFioName;
        private CheckBox chkFioSurname;
        private CheckBox chkShortName;
        private CheckBox chkFullName;
        private CheckBox chkType;
        private CheckBox chkOGRNDate;
        private CheckBox chkOGRN;
        private CheckBox chkKPP;
        private CheckBox chkINN;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private CheckBox chkAddressQC;
        private CheckBox chkAddressUnrestrickted;
        private CheckBox chkAddressSource;
        private CheckBox chkActualityDate;
        private CheckBox chkRegistrationDate;
        private GroupBox groupBox6;
        private CheckBox chkState;
        /// <summary>
        /// Range picker whose Text is handed to Excel as a range address in Ok_Click; text Excel
        /// cannot resolve ends the run with a message.
        /// </summary>
        private ProXL.Controls.RefEdit refINN;
        private Label label1;
        private GroupBox groupBox7;
        private CheckBox chkOKOPF;
        private CheckBox chkFullOPF;
        private CheckBox chkShortOPF;
        private GroupBox groupBox8;
        private CheckBox chkManagerFIO;
        private CheckBox chkPost;
        private CheckBox chkBranchCount;
        /// <summary>
        /// Wired to SelectAll_Click, which checks every field box but does not touch _settings.
        /// </summary>
        private Button btnSelectAll;
        /// <summary>
        /// Wired to DeselectAll_Click. If OK is pressed with every box cleared, no data columns are
        /// written for any row.
        /// </summary>
        private Button btnDeselectAll;
        private Label label2;
        /// <summary>
        /// Closes the form through BtnCancel_Click without saving anything to _settings, so earlier
        /// choices stay as they were.
        /// </summary>
        private Button btnCancel;
        private CheckBox chkOKVEDType;

        /// <summary>
        /// Loads each checkbox from the matching flag of the settings object, one assignment per
        /// field, 31 in all.
        /// </summary>
        public FrmOrganizationByINN(INNSettings settings)
        {
            // Must run before the assignments below, because it creates the checkboxes. Its own
            // Checked defaults are then overwritten by the stored settings, so they never reach
            // the user.
            InitializeComponent();
            _settings = settings;

            chkINN.Checked = _settings.INN;
            chkKPP.Checked = _settings.KPP;
            chkOGRN.Checked = _settings.OGRN;
            chkOGRNDate.Checked = _settings.OGRNDate;
            chkType.Checked = _settings.Type;
            chkBranchCount.Checked = _settings.BranchCount;
            chkOKATO.Checked = _settings.OKATO;
            chkOKTMO.Checked = _settings.OKTMO;
            chkOKPO.Checked = _settings.OKPO;
            chkOKOGU.Checked = _settings.OKOGU;
            chkOKFS.Checked = _settings.OKFS;
            chkOKVED.Checked = _settings.OKVED;
            chkOKVEDType.Checked = _settings.OKVEDType;
            chkFullName.Checked = _settings.FullName;
            chkShortName.Checked = _settings.ShortName;
            chkAddressValue.Checked = _settings.AddressValue;
            chkAddressUnrestrickted.Checked = _settings.AddressUnrestrickted;
            chkAddressSource.Checked = _settings.AddressSource;
            chkAddressQC.Checked = _settings.AddressQC;
            chkFioSurname.Checked = _settings.FioSurname;
            chkFioName.Checked = _settings.FioName;
            chkFioPatronymic.Checked = _settings.FioPatronymic;
            chkActualityDate.Checked = _settings.ActualityDate;
            chkRegistrationDate.Checked = _settings.RegistrationDate;
            chkLiquidation.Checked = _settings.Liquidation;
            chkState.Checked = _settings.State;
            chkOKOPF.Checked = _settings.OKOPF;
            chkFullOPF.Checked = _settings.FullOPF;
            chkShortOPF.Checked = _settings.ShortOPF;
            chkManagerFIO.Checked = _settings.ManagerFIO;
            chkPost.Checked = _settings.Post;
        }
        /// <summary>
        /// Runs the whole export: resolve the range, validate and look up each INN, write one
        /// output row per valid INN, build a table, save the settings, warn about bad cells, then
        /// close.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            // The work runs as an async delegate handed to the base form's RunCommandAsync.
            // Exceptions not caught inside it, such as a failed lookup, leave this lambda before
            // the table is built and before the settings are saved.
            RunCommandAsync(async () =>
            {
                // Taken before the new sheet is added. All reads and red marks use this sheet at
                // the range's row and column numbers.
                Excel.Worksheet activeWorksheet = Globals.ThisAddIn.Application.ActiveSheet as Excel.Worksheet;

                Excel.Range oRange;
                try
                {
                    // The address text is resolved through the application object. Any exception,
                    // such as from an empty or malformed address, lands in the catch below.
                    oRange = XlApp.Range[refINN.Text];
                }
                catch
                {
                    MessageBox.Show("Выберете диапозон исходных данных", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // This return comes before any sheet is added or any setting is saved, so a
                    // bad address leaves the workbook and settings unchanged.
                    return;
                }
                // The output sheet is added once the range is read. Adding a sheet also makes it
                // active, so the source sheet is captured first.
                Excel.Worksheet newWorksheet = Globals.ThisAddIn.Application.Sheets.Add() as Excel.Worksheet;
                // Output column cursor for the current row. It starts at 1 and moves one step per
                // checked field, whether the field was written or marked No Data.
                int columnIndex = 1;
                // startRow and startColumn form the reading cursor over the source range. It
                // begins at the range's top-left cell.
                int startRow = oRange.Row;
                int startColumn = oRange.Column;
                // Set by either skip path below and checked once after the table is built, to
                // decide whether to show the warning.
                bool isInvalidInn = false;
                string inn = "0";
                // Starts as the total cell count of the range and drops by one for each skipped
                // cell. The loop's end therefore equals the number of valid INNs, which is also
                // the number of output rows.
                int cellsCount = oRange.Cells.Count;

                // i is the 1-based index of the current valid INN, and its output row is i+1,
                // below the header row. Example: in A1:B2, if only B1 is invalid, A1 goes to row
                // 2. B1 drops cellsCount to 3 and keeps i at 2. A2 goes to row 3 and B2 to row 4,
                // after which i=4 exceeds 3 and the loop ends after exactly four cell visits.
                for (int i = 1; i <= cellsCount; i++)
                {
                    try
                    {
                        // An empty cell has a null Value, so ToString throws and the catch below
                        // treats the cell as invalid, painting it red too.
                        inn = activeWorksheet.Cells[startRow, startColumn].Value.ToString();

                        // Validation is done entirely by TextFunctions.IsValidINN; only text it
                        // accepts is sent to the lookup service.
                        if (!TextFunctions.IsValidINN(inn))
                        {
                            // Marks the run so the closing warning appears, and paints the source
                            // cell red so the user can find it.
                            isInvalidInn = true;

                            ((Excel.Range)activeWorksheet.Cells[startRow, startColumn]).Interior.Color = ColorTranslator.ToOle(Color.Red);

                            // Moves the reading cursor one cell right. Rows are walked left to
                            // right, then down.
                            startColumn++;

                            // Wraps past the range's last column, which is Column + Columns.Count
                            // - 1. For C5:E6 that is 3 + 3 - 1 = 5, so when startColumn reaches 6
                            // it resets to 3 and startRow moves to 6.
                            if (startColumn > oRange.Columns.Count + oRange.Column - 1)
                            {
                                startColumn = oRange.Column;
                                startRow++;
                            }
                            // Shrinking the bound while undoing the loop's i++ keeps i pointing at
                            // the next free output row and still visits every cell once.
                            cellsCount--;
                            i--;
                            continue;
                        }
                    }
                    catch
                    {
                        // Same skip as the invalid branch, for a read that threw. The cell gets
                        // the same red mark and the same cursor and count adjustments.
                        isInvalidInn = true;
                        ((Excel.Range)activeWorksheet.Cells[startRow, startColumn]).Interior.Color = ColorTranslator.ToOle(Color.Red);
                        startColumn++;

                        if (startColumn > oRange.Columns.Count + oRange.Column - 1)
                        {
                            startColumn = oRange.Column;
                            startRow++;
                        }
                        cellsCount--;
                        i--;
                        continue;
                    }
                    // Advances the reading cursor before the lookup, so the next iteration reads
                    // the following cell even though this one has not been written yet.
                    startColumn++;

                    if (startColumn > oRange.Columns.Count + oRange.Column - 1)
                    {
                        startColumn = oRange.Column;
                        startRow++;
                    }

                    // Lookups are awaited one at a time, so rows are filled in source order. This
                    // call is outside any try in the loop, so a thrown lookup error ends the whole
                    // run.
                    var client = await Globals.ThisAddIn.Program.FlexAPI.DaData.GetClientByInnAsync(inn);

                    // Each checked field gets one column, in this code order rather than the
                    // on-screen grouping. The header in row 1 is the checkbox label, rewritten
                    // with the same text on every row.
                    if (chkINN.Checked)
                    {
                        // The header is written first and does not depend on client, so it appears
                        // even when the value read throws, for example on a null client.
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkINN.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Inn;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            // The catch still advances columnIndex, so a failed field fills its
                            // own column with No Data and later fields stay under their headers.
                            columnIndex++;
                        }
                    }

                    if (chkKPP.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkKPP.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Kpp;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkOGRN.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkOGRN.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Ogrn;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkOGRNDate.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkOGRNDate.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.OgrN_Date;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkType.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkType.Text;
                            // Only Company and Person map to a label. Any other CompanyType leaves
                            // the value cell empty, but the column still advances after the
                            // checks.
                            if (client.CompanyType == OrganizationType.Company)
                            {
                                ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "юр. лицо";
                            }
                            if (client.CompanyType == OrganizationType.Person)
                            {
                                ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "индивидуальный предприниматель";
                            }
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkBranchCount.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkBranchCount.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.BranchCount;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    // Name is a nested object. If it is null, reading FullName throws and the
                    // catch writes No Data instead.
                    if (chkFullName.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkFullName.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Name.FullName;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkShortName.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkShortName.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Name.ShortName;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    // The three name-part columns read from IpName. A null IpName sends each of
                    // them to its catch, so all three show No Data.
                    if (chkFioSurname.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkFioSurname.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.IpName.Surname;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkFioName.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkFioName.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.IpName.Name;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkFioPatronymic.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkFioPatronymic.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.IpName.Patronymic;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkOKATO.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkOKATO.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Okato;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkOKTMO.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkOKTMO.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Oktmo;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkOKPO.Checked)
                    {

                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkOKPO.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Okpo;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }


                    if (chkOKOGU.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkOKOGU.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Okogu;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkOKFS.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkOKFS.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Okfs;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkOKVED.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkOKVED.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Okved;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkOKVEDType.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkOKVEDType.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.OkveD_Type;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    // The four address columns all read from client.Address, so a null Address
                    // gives No Data in each of them.
                    if (chkAddressValue.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkAddressValue.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Address.Value;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkAddressUnrestrickted.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkAddressUnrestrickted.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Address.UnrestrictedValue;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkAddressSource.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkAddressSource.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Address.Source;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkAddressQC.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkAddressQC.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Address.Qc;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    // The date and status columns read from client.State; a null State sends each
                    // one to its catch.
                    if (chkActualityDate.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkActualityDate.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.State.ActualityDate;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkRegistrationDate.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkRegistrationDate.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.State.RegistrationDate;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkLiquidation.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkLiquidation.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.State.LiquidationDate;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkState.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkState.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.State.Status.ToString();
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    // Both manager columns read from client.Manager, so a null Manager yields No
                    // Data in each.
                    if (chkManagerFIO.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkManagerFIO.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Manager.Name;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkPost.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkPost.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Manager.Post;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    // The three legal-form columns read from client.Opf, with the same No Data
                    // fallback when it is null.
                    if (chkOKOPF.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkOKOPF.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Opf.Code;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkFullOPF.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkFullOPF.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Opf.Full;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    if (chkShortOPF.Checked)
                    {
                        try
                        {
                            ((Excel.Range)newWorksheet.Cells[1, columnIndex]).Value = chkShortOPF.Text;
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = client.Opf.Short;
                            columnIndex++;
                        }
                        catch
                        {
                            ((Excel.Range)newWorksheet.Cells[i + 1, columnIndex]).Value = "No Data";
                            columnIndex++;
                        }
                    }

                    // Resets the output column so the next valid INN starts its row at column 1.
                    columnIndex = 1;
                }
                // Widths are fitted once, after every row is written, so each column fits its
                // longest value including the No Data markers.
                newWorksheet.UsedRange.Columns.AutoFit();
                // The used range covers the header row plus every written row. With no valid INN
                // and no checked field, the new sheet holds nothing written by this loop.
                Excel.Range tableRange = newWorksheet.UsedRange;
                // Row 1 holds the field labels, so it is the table's header.
                Excel.ListObject listObject = newWorksheet.ListObjects.AddEx(Microsoft.Office.Interop.Excel.XlListObjectSourceType.xlSrcRange, tableRange, Type.Missing, Excel.XlYesNoGuess.xlYes);
                // Table names must be unique in the workbook: a table of this name from an
                // earlier run leaves this one the name Excel gave it.
                try
                {
                    listObject.Name = "Организации";
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                }
                // A built-in Excel table style, applied by its style name.
                listObject.TableStyle = "TableStyleLight9";

                // Settings are saved only when the run gets this far. Closing the form, a bad
                // range or a thrown lookup leaves the previous flags in place.
                _settings.INN = chkINN.Checked;
                _settings.KPP = chkKPP.Checked;
                _settings.OGRN = chkOGRN.Checked;
                _settings.OGRNDate = chkOGRNDate.Checked;
                _settings.Type = chkType.Checked;
                _settings.BranchCount = chkBranchCount.Checked;
                _settings.OKATO = chkOKATO.Checked;
                _settings.OKTMO = chkOKTMO.Checked;
                _settings.OKPO = chkOKPO.Checked;
                _settings.OKOGU = chkOKOGU.Checked;
                _settings.OKFS = chkOKFS.Checked;
                _settings.OKVED = chkOKVED.Checked;
                _settings.OKVEDType = chkOKVEDType.Checked;
                _settings.FullName = chkFullName.Checked;
                _settings.ShortName = chkShortName.Checked;
                _settings.AddressValue = chkAddressValue.Checked;
                _settings.AddressUnrestrickted = chkAddressUnrestrickted.Checked;
                _settings.AddressSource = chkAddressSource.Checked;
                _settings.AddressQC = chkAddressQC.Checked;
                _settings.FioSurname = chkFioSurname.Checked;
                _settings.FioName = chkFioName.Checked;
                _settings.FioPatronymic = chkFioPatronymic.Checked;
                _settings.ActualityDate = chkActualityDate.Checked;
                _settings.RegistrationDate = chkRegistrationDate.Checked;
                _settings.Liquidation = chkLiquidation.Checked;
                _settings.State = chkState.Checked;
                _settings.OKOPF = chkOKOPF.Checked;
                _settings.FullOPF = chkFullOPF.Checked;
                _settings.ShortOPF = chkShortOPF.Checked;
                _settings.ManagerFIO = chkManagerFIO.Checked;
                _settings.Post = chkPost.Checked;

                // Shown after the table exists, so the user sees the result and the red cells on
                // the source sheet together.
                if (isInvalidInn)
                {
                    MessageBox.Show("Были замечены ячейки с неверными ИНН, они были закрашены в красный", "Неверные ИНН", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // Invoke runs CallClose on the thread that owns the form's handle, whichever
                // thread the code resumes on after the awaits.
                Invoke(new CloseForm(CallClose));
            });
        }

        /// <summary>
        /// Delegate type used only to pass CallClose to Invoke.
        /// </summary>
        public delegate void CloseForm();
        /// <summary>
        /// Closes the form; it is called through Invoke at the end of Ok_Click.
        /// </summary>
        private void CallClose()
        {
            Close();
        }
        /// <summary>
        /// Checks all 31 field boxes. The change reaches _settings only if OK is then pressed and
        /// the run completes.
        /// </summary>
        private void SelectAll_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                chkINN.Checked = true;
                chkKPP.Checked = true;
                chkOGRN.Checked = true;
                chkOGRNDate.Checked = true;
                chkType.Checked = true;
                chkBranchCount.Checked = true;
                chkOKATO.Checked = true;
                chkOKTMO.Checked = true;
                chkOKPO.Checked = true;
                chkOKOGU.Checked = true;
                chkOKFS.Checked = true;
                chkOKVED.Checked = true;
                chkOKVEDType.Checked = true;
                chkFullName.Checked = true;
                chkShortName.Checked = true;
                chkAddressValue.Checked = true;
                chkAddressUnrestrickted.Checked = true;
                chkAddressSource.Checked = true;
                chkAddressQC.Checked = true;
                chkFioSurname.Checked = true;
                chkFioName.Checked = true;
                chkFioPatronymic.Checked = true;
                chkActualityDate.Checked = true;
                chkRegistrationDate.Checked = true;
                chkLiquidation.Checked = true;
                chkState.Checked = true;
                chkOKOPF.Checked = true;
                chkFullOPF.Checked = true;
                chkShortOPF.Checked = true;
                chkManagerFIO.Checked = true;
                chkPost.Checked = true;

            });
        }

        /// <summary>
        /// Clears all 31 field boxes. Like select-all, it leaves the saved settings alone until a
        /// completed run.
        /// </summary>
        private void DeselectAll_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                chkINN.Checked = false;
                chkKPP.Checked = false;
                chkOGRN.Checked = false;
                chkOGRNDate.Checked = false;
                chkType.Checked = false;
                chkBranchCount.Checked = false;
                chkOKATO.Checked = false;
                chkOKTMO.Checked = false;
                chkOKPO.Checked = false;
                chkOKOGU.Checked = false;
                chkOKFS.Checked = false;
                chkOKVED.Checked = false;
                chkOKVEDType.Checked = false;
                chkFullName.Checked = false;
                chkShortName.Checked = false;
                chkAddressValue.Checked = false;
                chkAddressUnrestrickted.Checked = false;
                chkAddressSource.Checked = false;
                chkAddressQC.Checked = false;
                chkFioSurname.Checked = false;
                chkFioName.Checked = false;
                chkFioPatronymic.Checked = false;
                chkActualityDate.Checked = false;
                chkRegistrationDate.Checked = false;
                chkLiquidation.Checked = false;
                chkState.Checked = false;
                chkOKOPF.Checked = false;
                chkFullOPF.Checked = false;
                chkShortOPF.Checked = false;
                chkManagerFIO.Checked = false;
                chkPost.Checked = false;
            });
        }

        /// <summary>
        /// Closes without exporting or saving. The button's DialogResult of Cancel is also set in
        /// the designer code.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then defers to the base form for
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with eight group boxes. The column headers written by Ok_Click are these
        /// checkbox Text values, so renaming a label renames its output column. The Checked
        /// defaults set here are replaced by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Ok = new Button();
            this.chkAddressValue = new CheckBox();
            this.chkLiquidation = new CheckBox();
            this.chkOKVED = new CheckBox();
            this.chkOKFS = new CheckBox();
            this.chkOKOGU = new CheckBox();
            this.chkOKPO = new CheckBox();
            this.chkOKTMO = new CheckBox();
            this.chkOKATO = new CheckBox();
            this.chkFioPatronymic = new CheckBox();
            this.chkFioName = new CheckBox();
            this.chkFioSurname = new CheckBox();
            this.chkShortName = new CheckBox();
            this.chkFullName = new CheckBox();
            this.chkType = new CheckBox();
            this.chkOGRNDate = new CheckBox();
            this.chkOGRN = new CheckBox();
            this.chkKPP = new CheckBox();
            this.chkINN = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.chkBranchCount = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.groupBox5 = new GroupBox();
            this.chkAddressQC = new CheckBox();
            this.chkAddressUnrestrickted = new CheckBox();
            this.chkAddressSource = new CheckBox();
            this.chkActualityDate = new CheckBox();
            this.chkRegistrationDate = new CheckBox();
            this.groupBox6 = new GroupBox();
            this.chkState = new CheckBox();
            this.label1 = new Label();
            this.refINN = new ProXL.Controls.RefEdit();
            this.groupBox7 = new GroupBox();
            this.chkOKOPF = new CheckBox();
            this.chkFullOPF = new CheckBox();
            this.chkShortOPF = new CheckBox();
            this.groupBox8 = new GroupBox();
            this.chkManagerFIO = new CheckBox();
            this.chkPost = new CheckBox();
            this.btnSelectAll = new Button();
            this.btnDeselectAll = new Button();
            this.label2 = new Label();
            this.btnCancel = new Button();
            this.chkOKVEDType = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.AutoSize = true;
            this.btn_Ok.Location = new Point(697, 423);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new Size(64, 23);
            this.btn_Ok.TabIndex = 0;
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new EventHandler(this.Ok_Click);
            // 
            // chkAddressValue
            // 
            this.chkAddressValue.AutoSize = true;
            this.chkAddressValue.Checked = true;
            this.chkAddressValue.CheckState = CheckState.Checked;
            this.chkAddressValue.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkAddressValue.Location = new Point(6, 19);
            this.chkAddressValue.Name = "chkAddressValue";
            this.chkAddressValue.Size = new Size(134, 17);
            this.chkAddressValue.TabIndex = 2;
            this.chkAddressValue.Text = "Адрес одной строкой";
            this.chkAddressValue.UseVisualStyleBackColor = true;
            // 
            // chkLiquidation
            // 
            this.chkLiquidation.AutoSize = true;
            this.chkLiquidation.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkLiquidation.Location = new Point(6, 75);
            this.chkLiquidation.Name = "chkLiquidation";
            this.chkLiquidation.Size = new Size(115, 17);
            this.chkLiquidation.TabIndex = 3;
            this.chkLiquidation.Text = "Дата ликвидации";
            this.chkLiquidation.UseVisualStyleBackColor = true;
            // 
            // chkOKVED
            // 
            this.chkOKVED.AutoSize = true;
            this.chkOKVED.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkOKVED.Location = new Point(131, 51);
            this.chkOKVED.Name = "chkOKVED";
            this.chkOKVED.Size = new Size(86, 17);
            this.chkOKVED.TabIndex = 5;
            this.chkOKVED.Text = "Код ОКВЭД";
            this.chkOKVED.UseVisualStyleBackColor = true;
            // 
            // chkOKFS
            // 
            this.chkOKFS.AutoSize = true;
            this.chkOKFS.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkOKFS.Location = new Point(131, 29);
            this.chkOKFS.Name = "chkOKFS";
            this.chkOKFS.Size = new Size(81, 17);
            this.chkOKFS.TabIndex = 6;
            this.chkOKFS.Text = "Код ОКФС";
            this.chkOKFS.UseVisualStyleBackColor = true;
            // 
            // chkOKOGU
            // 
            this.chkOKOGU.AutoSize = true;
            this.chkOKOGU.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkOKOGU.Location = new Point(13, 97);
            this.chkOKOGU.Name = "chkOKOGU";
            this.chkOKOGU.Size = new Size(85, 17);
            this.chkOKOGU.TabIndex = 7;
            this.chkOKOGU.Text = "Код ОКОГУ";
            this.chkOKOGU.UseVisualStyleBackColor = true;
            // 
            // chkOKPO
            // 
            this.chkOKPO.AutoSize = true;
            this.chkOKPO.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkOKPO.Location = new Point(13, 74);
            this.chkOKPO.Name = "chkOKPO";
            this.chkOKPO.Size = new Size(79, 17);
            this.chkOKPO.TabIndex = 8;
            this.chkOKPO.Text = "Код ОКПО";
            this.chkOKPO.UseVisualStyleBackColor = true;
            // 
            // chkOKTMO
            // 
            this.chkOKTMO.AutoSize = true;
            this.chkOKTMO.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkOKTMO.Location = new Point(13, 51);
            this.chkOKTMO.Name = "chkOKTMO";
            this.chkOKTMO.Size = new Size(87, 17);
            this.chkOKTMO.TabIndex = 9;
            this.chkOKTMO.Text = "Код ОКТМО";
            this.chkOKTMO.UseVisualStyleBackColor = true;
            // 
            // chkOKATO
            // 
            this.chkOKATO.AutoSize = true;
            this.chkOKATO.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkOKATO.Location = new Point(13, 29);
            this.chkOKATO.Name = "chkOKATO";
            this.chkOKATO.Size = new Size(85, 17);
            this.chkOKATO.TabIndex = 10;
            this.chkOKATO.Text = "Код ОКАТО";
            this.chkOKATO.UseVisualStyleBackColor = true;
            // 
            // chkFioPatronymic
            // 
            this.chkFioPatronymic.AutoSize = true;
            this.chkFioPatronymic.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkFioPatronymic.Location = new Point(6, 68);
            this.chkFioPatronymic.Name = "chkFioPatronymic";
            this.chkFioPatronymic.Size = new Size(73, 17);
            this.chkFioPatronymic.TabIndex = 11;
            this.chkFioPatronymic.Text = "Отчество";
            this.chkFioPatronymic.UseVisualStyleBackColor = true;
            // 
            // chkFioName
            // 
            this.chkFioName.AutoSize = true;
            this.chkFioName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkFioName.Location = new Point(6, 45);
            this.chkFioName.Name = "chkFioName";
            this.chkFioName.Size = new Size(48, 17);
            this.chkFioName.TabIndex = 12;
            this.chkFioName.Text = "Имя";
            this.chkFioName.UseVisualStyleBackColor = true;
            // 
            // chkFioSurname
            // 
            this.chkFioSurname.AutoSize = true;
            this.chkFioSurname.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkFioSurname.Location = new Point(6, 22);
            this.chkFioSurname.Name = "chkFioSurname";
            this.chkFioSurname.Size = new Size(75, 17);
            this.chkFioSurname.TabIndex = 13;
            this.chkFioSurname.Text = "Фамилия";
            this.chkFioSurname.UseVisualStyleBackColor = true;
            // 
            // chkShortName
            // 
            this.chkShortName.AutoSize = true;
            this.chkShortName.Checked = true;
            this.chkShortName.CheckState = CheckState.Checked;
            this.chkShortName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkShortName.Location = new Point(6, 45);
            this.chkShortName.Name = "chkShortName";
            this.chkShortName.Size = new Size(145, 17);
            this.chkShortName.TabIndex = 16;
            this.chkShortName.Text = "Краткое наименование";
            this.chkShortName.UseVisualStyleBackColor = true;
            // 
            // chkFullName
            // 
            this.chkFullName.AutoSize = true;
            this.chkFullName.Checked = true;
            this.chkFullName.CheckState = CheckState.Checked;
            this.chkFullName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkFullName.Location = new Point(6, 22);
            this.chkFullName.Name = "chkFullName";
            this.chkFullName.Size = new Size(141, 17);
            this.chkFullName.TabIndex = 17;
            this.chkFullName.Text = "Полное наименование";
            this.chkFullName.UseVisualStyleBackColor = true;
            // 
            // chkType
            // 
            this.chkType.AutoSize = true;
            this.chkType.Checked = true;
            this.chkType.CheckState = CheckState.Checked;
            this.chkType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkType.Location = new Point(13, 138);
            this.chkType.Name = "chkType";
            this.chkType.Size = new Size(113, 17);
            this.chkType.TabIndex = 18;
            this.chkType.Text = "Тип организации";
            this.chkType.UseVisualStyleBackColor = true;
            // 
            // chkOGRNDate
            // 
            this.chkOGRNDate.AutoSize = true;
            this.chkOGRNDate.Checked = true;
            this.chkOGRNDate.CheckState = CheckState.Checked;
            this.chkOGRNDate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkOGRNDate.Location = new Point(13, 115);
            this.chkOGRNDate.Name = "chkOGRNDate";
            this.chkOGRNDate.Size = new Size(124, 17);
            this.chkOGRNDate.TabIndex = 19;
            this.chkOGRNDate.Text = "Дата выдачи ОГРН";
            this.chkOGRNDate.UseVisualStyleBackColor = true;
            // 
            // chkOGRN
            // 
            this.chkOGRN.AutoSize = true;
            this.chkOGRN.Checked = true;
            this.chkOGRN.CheckState = CheckState.Checked;
            this.chkOGRN.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkOGRN.Location = new Point(13, 92);
            this.chkOGRN.Name = "chkOGRN";
            this.chkOGRN.Size = new Size(55, 17);
            this.chkOGRN.TabIndex = 20;
            this.chkOGRN.Text = "ОГРН";
            this.chkOGRN.UseVisualStyleBackColor = true;
            // 
            // chkKPP
            // 
            this.chkKPP.AutoSize = true;
            this.chkKPP.Checked = true;
            this.chkKPP.CheckState = CheckState.Checked;
            this.chkKPP.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkKPP.Location = new Point(13, 69);
            this.chkKPP.Name = "chkKPP";
            this.chkKPP.Size = new Size(49, 17);
            this.chkKPP.TabIndex = 21;
            this.chkKPP.Text = "КПП";
            this.chkKPP.UseVisualStyleBackColor = true;
            // 
            // chkINN
            // 
            this.chkINN.AutoSize = true;
            this.chkINN.Checked = true;
            this.chkINN.CheckState = CheckState.Checked;
            this.chkINN.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkINN.Location = new Point(13, 46);
            this.chkINN.Name = "chkINN";
            this.chkINN.Size = new Size(50, 17);
            this.chkINN.TabIndex = 22;
            this.chkINN.Text = "ИНН";
            this.chkINN.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkBranchCount);
            this.groupBox1.Controls.Add(this.chkOGRNDate);
            this.groupBox1.Controls.Add(this.chkINN);
            this.groupBox1.Controls.Add(this.chkKPP);
            this.groupBox1.Controls.Add(this.chkType);
            this.groupBox1.Controls.Add(this.chkOGRN);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.groupBox1.Location = new Point(12, 79);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(200, 186);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Основные данные";
            // 
            // chkBranchCount
            // 
            this.chkBranchCount.AutoSize = true;
            this.chkBranchCount.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkBranchCount.Location = new Point(13, 161);
            this.chkBranchCount.Name = "chkBranchCount";
            this.chkBranchCount.Size = new Size(138, 17);
            this.chkBranchCount.TabIndex = 23;
            this.chkBranchCount.Text = "Количество филиалов";
            this.chkBranchCount.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkFullName);
            this.groupBox2.Controls.Add(this.chkShortName);
            this.groupBox2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.groupBox2.Location = new Point(231, 79);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(167, 186);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Наименование";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkFioSurname);
            this.groupBox3.Controls.Add(this.chkFioName);
            this.groupBox3.Controls.Add(this.chkFioPatronymic);
            this.groupBox3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.groupBox3.Location = new Point(636, 169);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(214, 96);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "ФИО ИП";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkOKATO);
            this.groupBox4.Controls.Add(this.chkOKTMO);
            this.groupBox4.Controls.Add(this.chkOKPO);
            this.groupBox4.Controls.Add(this.chkOKOGU);
            this.groupBox4.Controls.Add(this.chkOKVEDType);
            this.groupBox4.Controls.Add(this.chkOKVED);
            this.groupBox4.Controls.Add(this.chkOKFS);
            this.groupBox4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.groupBox4.Location = new Point(12, 281);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(386, 136);
            this.groupBox4.TabIndex = 26;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Коды статистики";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkAddressQC);
            this.groupBox5.Controls.Add(this.chkAddressUnrestrickted);
            this.groupBox5.Controls.Add(this.chkAddressSource);
            this.groupBox5.Controls.Add(this.chkAddressValue);
            this.groupBox5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.groupBox5.Location = new Point(417, 79);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(200, 186);
            this.groupBox5.TabIndex = 27;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Адрес";
            // 
            // chkAddressQC
            // 
            this.chkAddressQC.AutoSize = true;
            this.chkAddressQC.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkAddressQC.Location = new Point(6, 92);
            this.chkAddressQC.Name = "chkAddressQC";
            this.chkAddressQC.Size = new Size(138, 17);
            this.chkAddressQC.TabIndex = 6;
            this.chkAddressQC.Text = "Код проверки адреса ";
            this.chkAddressQC.UseVisualStyleBackColor = true;
            // 
            // chkAddressUnrestrickted
            // 
            this.chkAddressUnrestrickted.AutoSize = true;
            this.chkAddressUnrestrickted.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkAddressUnrestrickted.Location = new Point(6, 42);
            this.chkAddressUnrestrickted.Name = "chkAddressUnrestrickted";
            this.chkAddressUnrestrickted.Size = new Size(160, 17);
            this.chkAddressUnrestrickted.TabIndex = 3;
            this.chkAddressUnrestrickted.Text = "Aдрес полный с индексом";
            this.chkAddressUnrestrickted.UseVisualStyleBackColor = true;
            // 
            // chkAddressSource
            // 
            this.chkAddressSource.AutoSize = true;
            this.chkAddressSource.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkAddressSource.Location = new Point(6, 69);
            this.chkAddressSource.Name = "chkAddressSource";
            this.chkAddressSource.Size = new Size(172, 17);
            this.chkAddressSource.TabIndex = 8;
            this.chkAddressSource.Text = "Одной строкой как в ЕГРЮЛ";
            this.chkAddressSource.UseVisualStyleBackColor = true;
            // 
            // chkActualityDate
            // 
            this.chkActualityDate.AutoSize = true;
            this.chkActualityDate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkActualityDate.Location = new Point(6, 29);
            this.chkActualityDate.Name = "chkActualityDate";
            this.chkActualityDate.Size = new Size(167, 17);
            this.chkActualityDate.TabIndex = 4;
            this.chkActualityDate.Text = "Дата последних изменений";
            this.chkActualityDate.UseVisualStyleBackColor = true;
            // 
            // chkRegistrationDate
            // 
            this.chkRegistrationDate.AutoSize = true;
            this.chkRegistrationDate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkRegistrationDate.Location = new Point(6, 51);
            this.chkRegistrationDate.Name = "chkRegistrationDate";
            this.chkRegistrationDate.Size = new Size(119, 17);
            this.chkRegistrationDate.TabIndex = 7;
            this.chkRegistrationDate.Text = "Дата регистрации";
            this.chkRegistrationDate.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chkState);
            this.groupBox6.Controls.Add(this.chkActualityDate);
            this.groupBox6.Controls.Add(this.chkRegistrationDate);
            this.groupBox6.Controls.Add(this.chkLiquidation);
            this.groupBox6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.groupBox6.ForeColor = SystemColors.ControlText;
            this.groupBox6.Location = new Point(636, 281);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(214, 136);
            this.groupBox6.TabIndex = 28;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Состояние";
            // 
            // chkState
            // 
            this.chkState.AutoSize = true;
            this.chkState.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkState.Location = new Point(6, 98);
            this.chkState.Name = "chkState";
            this.chkState.Size = new Size(131, 17);
            this.chkState.TabIndex = 8;
            this.chkState.Text = "Статус организации ";
            this.chkState.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(179, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "Выберите диапазон ячеек с ИНН ";
            // 
            // refINN
            // 
            this.refINN.Location = new Point(202, 16);
            this.refINN.Name = "refINN";
            this.refINN.Size = new Size(309, 20);
            this.refINN.TabIndex = 29;
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = SystemColors.Control;
            this.groupBox7.Controls.Add(this.chkOKOPF);
            this.groupBox7.Controls.Add(this.chkFullOPF);
            this.groupBox7.Controls.Add(this.chkShortOPF);
            this.groupBox7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.groupBox7.Location = new Point(415, 281);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(200, 136);
            this.groupBox7.TabIndex = 29;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Организационно-правовая форма";
            // 
            // chkOKOPF
            // 
            this.chkOKOPF.AutoSize = true;
            this.chkOKOPF.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkOKOPF.Location = new Point(6, 29);
            this.chkOKOPF.Name = "chkOKOPF";
            this.chkOKOPF.Size = new Size(90, 17);
            this.chkOKOPF.TabIndex = 4;
            this.chkOKOPF.Text = "Код ОКОПФ";
            this.chkOKOPF.UseVisualStyleBackColor = true;
            // 
            // chkFullOPF
            // 
            this.chkFullOPF.AutoSize = true;
            this.chkFullOPF.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkFullOPF.Location = new Point(6, 51);
            this.chkFullOPF.Name = "chkFullOPF";
            this.chkFullOPF.Size = new Size(145, 17);
            this.chkFullOPF.TabIndex = 7;
            this.chkFullOPF.Text = "Полное название ОПФ";
            this.chkFullOPF.UseVisualStyleBackColor = true;
            // 
            // chkShortOPF
            // 
            this.chkShortOPF.AutoSize = true;
            this.chkShortOPF.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkShortOPF.Location = new Point(6, 75);
            this.chkShortOPF.Name = "chkShortOPF";
            this.chkShortOPF.Size = new Size(149, 17);
            this.chkShortOPF.TabIndex = 3;
            this.chkShortOPF.Text = "Краткое название ОПФ";
            this.chkShortOPF.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.chkManagerFIO);
            this.groupBox8.Controls.Add(this.chkPost);
            this.groupBox8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.groupBox8.Location = new Point(636, 79);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(214, 75);
            this.groupBox8.TabIndex = 26;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Руководитель";
            // 
            // chkManagerFIO
            // 
            this.chkManagerFIO.AutoSize = true;
            this.chkManagerFIO.Checked = true;
            this.chkManagerFIO.CheckState = CheckState.Checked;
            this.chkManagerFIO.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkManagerFIO.Location = new Point(6, 19);
            this.chkManagerFIO.Name = "chkManagerFIO";
            this.chkManagerFIO.Size = new Size(126, 17);
            this.chkManagerFIO.TabIndex = 13;
            this.chkManagerFIO.Text = "ФИО руководителя";
            this.chkManagerFIO.UseVisualStyleBackColor = true;
            // 
            // chkPost
            // 
            this.chkPost.AutoSize = true;
            this.chkPost.Checked = true;
            this.chkPost.CheckState = CheckState.Checked;
            this.chkPost.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkPost.Location = new Point(6, 42);
            this.chkPost.Name = "chkPost";
            this.chkPost.Size = new Size(157, 17);
            this.chkPost.TabIndex = 12;
            this.chkPost.Text = "Должность руководителя";
            this.chkPost.UseVisualStyleBackColor = true;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new Point(622, 14);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new Size(111, 23);
            this.btnSelectAll.TabIndex = 31;
            this.btnSelectAll.Text = "Отметить все";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new EventHandler(this.SelectAll_Click);
            // 
            // btnDeselectAll
            // 
            this.btnDeselectAll.Location = new Point(739, 14);
            this.btnDeselectAll.Name = "btnDeselectAll";
            this.btnDeselectAll.Size = new Size(111, 23);
            this.btnDeselectAll.TabIndex = 32;
            this.btnDeselectAll.Text = "Снять все";
            this.btnDeselectAll.UseVisualStyleBackColor = true;
            this.btnDeselectAll.Click += new EventHandler(this.DeselectAll_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 53);
            this.label2.Name = "label2";
            this.label2.Size = new Size(240, 13);
            this.label2.TabIndex = 33;
            this.label2.Text = "Выберите данные, которые хотите загрузить:";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(775, 423);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // chkOKVEDType
            // 
            this.chkOKVEDType.AutoSize = true;
            this.chkOKVEDType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.chkOKVEDType.Location = new Point(131, 74);
            this.chkOKVEDType.Name = "chkOKVEDType";
            this.chkOKVEDType.Size = new Size(172, 17);
            this.chkOKVEDType.TabIndex = 4;
            this.chkOKVEDType.Text = "Версия справочника ОКВЭД";
            this.chkOKVEDType.UseVisualStyleBackColor = true;
            // 
            // FrmOrganizationByINN
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(872, 462);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnDeselectAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.refINN);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Ok);
            this.Name = "FrmOrganizationByINN";
            this.Text = "Загрузка информации по организациям на основе данных ИНН";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
