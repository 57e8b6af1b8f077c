/*
 * Gives WinForms an owner window from Excel's active window, reading the handle on every Handle
 * access instead of caching it.
 */
namespace ProXL.Utils
{
    using ProXL.Exceptions;
    using System;
    using System.Windows.Forms;

    internal class WinHwnd : IWin32Window
    {
        public IntPtr Handle
        {
            get
            {
                if (Globals.ThisAddIn.Application.ActiveWindow == null)
                {
                    // FrmShow catches this ModuleException and shows its message.
                    throw new ModuleException("Необходимо открыть хотябы один документ Excel");
                }
                return (IntPtr)Globals.ThisAddIn.Application.ActiveWindow.Hwnd;
            }
        }
    }
}
