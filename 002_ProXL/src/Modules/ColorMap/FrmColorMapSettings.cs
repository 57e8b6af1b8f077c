/*
 * Edits the color-map settings: which cell data types are checked, and a fill and a font color for
 * each type. The constructor builds the controls, then copies the add-in's color-map settings into
 * eight checkboxes and sixteen swatch labels. Picking a color changes only the clicked label. OK
 * copies every checkbox and swatch back into the settings field inside RunCommand and then closes
 * the form; Cancel closes it without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ProXL.Base;

namespace ProXL.Modules.ColorMap
{
    public partial class FrmColorMapSettings : FrmBase
    {
        /// <summary>
        /// Set in LoadSettings and written to in Ok; it stays null until LoadSettings has run.
        /// </summary>
        private ColorMapSettings settings;

        public FrmColorMapSettings()
        {
            // Must come first, because LoadSettings writes to controls that exist only after
            // InitializeComponent. It also replaces the designer's default swatch color.
            InitializeComponent();
            LoadSettings();
        }

        /// <summary>
        /// Esc reaches this too, since btnCancel is the CancelButton. Swatch picks live only in the
        /// labels, so closing here discards them.
        /// </summary>
        private void Cancel(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared Click handler for all sixteen swatch labels, which is why sender can be cast to
        /// Label. The dialog is not preset to that swatch's color, and cancelling it leaves the
        /// swatch unchanged.
        /// </summary>
        private void SetColor(object sender, EventArgs e)
        {
            if (colDialog.ShowDialog() == DialogResult.Cancel)
                return;

            var l = (Label)sender;
            l.BackColor = colDialog.Color;
        }

        private void LoadSettings()
        {
            settings = Globals.ThisAddIn.Settings.Data.ColorMap;

            chkDate.Checked = settings.CheckDates;
            chkFormula.Checked = settings.CheckFormulas;
            chkText.Checked = settings.CheckText;
            chkNumber.Checked = settings.CheckNumbers;
            chkTime.Checked = settings.CheckTimes;
            chkEmpty.Checked = settings.CheckEmpty;
            chkLogic.Checked = settings.CheckLogic;
            chkError.Checked = settings.CheckErrors;

            // Colors are stored as 32-bit ARGB ints: -1 is 0xFFFFFFFF, which is opaque white,
            // while 0 gives fully transparent black.
            lblFormulaInt.BackColor = Color.FromArgb(settings.ColorFormulasInt);
            lblNumberInt.BackColor = Color.FromArgb(settings.ColorNumbersInt);
            lblTextInt.BackColor = Color.FromArgb(settings.ColorTextInt);
            lblDateInt.BackColor = Color.FromArgb(settings.ColorDatesInt);
            lblTimeInt.BackColor = Color.FromArgb(settings.ColorTimesInt);
            lblEmptyInt.BackColor = Color.FromArgb(settings.ColorEmptyInt);
            lblLogicInt.BackColor = Color.FromArgb(settings.ColorLogicInt);
            lblErrorInt.BackColor = Color.FromArgb(settings.ColorErrorsInt);

            lblFormulaFont.BackColor = Color.FromArgb(settings.ColorFormulasFont);
            lblNumberFont.BackColor = Color.FromArgb(settings.ColorNumbersFont);
            lblTextFont.BackColor = Color.FromArgb(settings.ColorTextFont);
            lblDateFont.BackColor = Color.FromArgb(settings.ColorDatesFont);
            lblTimeFont.BackColor = Color.FromArgb(settings.ColorTimesFont);
            lblEmptyFont.BackColor = Color.FromArgb(settings.ColorEmptyFont);
            lblLogicFont.BackColor = Color.FromArgb(settings.ColorLogicFont);
            lblErrorFont.BackColor = Color.FromArgb(settings.ColorErrorsFont);
        }

        /// <summary>
        /// Close is the lambda's last step, so the form closes only after every field has been
        /// written.
        /// </summary>
        private void Ok(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                settings.CheckDates = chkDate.Checked;
                settings.CheckFormulas = chkFormula.Checked;
                settings.CheckText = chkText.Checked;
                settings.CheckNumbers = chkNumber.Checked;
                settings.CheckTimes = chkTime.Checked;
                settings.CheckEmpty = chkEmpty.Checked;
                settings.CheckLogic = chkLogic.Checked;
                settings.CheckErrors = chkError.Checked;

                // ToArgb keeps the alpha byte, so a swatch loaded from -1 is stored back as -1.
                settings.ColorDatesFont = lblDateFont.BackColor.ToArgb();
                settings.ColorFormulasFont = lblFormulaFont.BackColor.ToArgb();
                settings.ColorTextFont = lblTextFont.BackColor.ToArgb();
                settings.ColorNumbersFont = lblNumberFont.BackColor.ToArgb();
                settings.ColorTimesFont = lblTimeFont.BackColor.ToArgb();
                settings.ColorEmptyFont = lblEmptyFont.BackColor.ToArgb();
                settings.ColorLogicFont = lblLogicFont.BackColor.ToArgb();
                settings.ColorErrorsFont = lblErrorFont.BackColor.ToArgb();

                settings.ColorDatesInt = lblDateInt.BackColor.ToArgb();
                settings.ColorFormulasInt = lblFormulaInt.BackColor.ToArgb();
                settings.ColorTextInt = lblTextInt.BackColor.ToArgb();
                settings.ColorNumbersInt = lblNumberInt.BackColor.ToArgb();
                settings.ColorTimesInt = lblTimeInt.BackColor.ToArgb();
                settings.ColorEmptyInt = lblEmptyInt.BackColor.ToArgb();
                settings.ColorLogicInt = lblLogicInt.BackColor.ToArgb();
                settings.ColorErrorsInt = lblErrorInt.BackColor.ToArgb();

                Close();
            });
        }
    }
}
