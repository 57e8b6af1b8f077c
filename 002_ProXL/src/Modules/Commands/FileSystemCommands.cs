namespace ProXL.Modules.Commands
{
    using System.IO;
    using System.Windows.Forms;
    using MS.Functions;
    using ProXL.Exceptions;

    internal static class FileSystemCommands
    {
        /// <summary>
        /// Puts the full name of the active workbook on the clipboard.
        /// </summary>
        public static void CopyFileLink()
        {
            Clipboard.SetText(Globals.ThisAddIn.Application.ActiveWorkbook.FullName);
        }

        /// <summary>
        /// Opens the file's folder with the system's file manager.
        /// </summary>
        public static void OpenFileFolder(string fullName)
        {
            string folder = Path.GetDirectoryName(fullName);
            if (string.IsNullOrEmpty(folder))
            {
                throw new ModuleException("Книга ещё не сохранена");
            }
            ShellFunctions.Open(folder);
        }
    }
}
