namespace ProXL.Controls
{
    using System;
    using System.Windows.Forms;
    using ProXL.Utils;

    /// <summary>
    /// The forms' box for a range address: entering it takes the address of Excel's current
    /// selection, which the user may then edit.
    /// </summary>
    public class RefEdit : TextBox
    {
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            string address = XlUtils.GetSelectionRange();
            if (address != string.Empty)
            {
                Text = address;
            }
        }
    }
}
