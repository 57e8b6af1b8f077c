/*
 * Lets the user pick the cross-highlight colour and writes it into the shared add-in settings when
 * OK is pressed.
 */
using System;
using System.Drawing;
using ProXL.Base;

namespace ProXL.Modules.CrossSelection
{
    /// <summary>
    /// The colour of the cross, kept in the settings and taken by the next cross.
    /// </summary>
    public partial class FrmCrossSelectionSettings : FrmBase
    {
        /// <summary>
        /// Holds the add-in's own settings object, so a change made here is seen by everything else
        /// that reads it.
        /// </summary>
        private readonly CrossSelectionSettings _settings = Globals.ThisAddIn.Settings.Data.CrossSelection;

        public FrmCrossSelectionSettings()
        {
            InitializeComponent();
            // The colour is stored as an ARGB integer and turned back into a Color for the swatch.
            lblColor.BackColor = Color.FromArgb(_settings.HighlightColor);
        }

        private void Cancel(object sender, EventArgs e)
        {
            Close();
        }

        private void SetColor(object sender, EventArgs e)
        {
            RunCommand(() => PickColor(lblColor));
        }

        private void Ok(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                // Cancel never reaches this line, so the stored colour stays unchanged.
                _settings.HighlightColor = lblColor.BackColor.ToArgb();
                Close();
            });
        }
    }
}
