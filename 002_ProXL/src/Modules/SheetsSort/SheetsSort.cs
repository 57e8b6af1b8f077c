// FrmSheetsManager imports this namespace; the sheets are sorted by WorkbookCommands.SortWorksheets*,
// so it holds nothing.
namespace ProXL.Modules.SheetsSort
{
}
