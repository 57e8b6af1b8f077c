// Part of the Excel stand-in (Microsoft.Office.Interop.Excel): the enums the project's code uses,
// with Excel's values.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlReferenceStyle
    {
        xlA1 = 1,
        xlR1C1 = -4150,
    }

    public enum XlCellType
    {
        xlCellTypeConstants = 2,
        xlCellTypeFormulas = -4123,
        xlCellTypeVisible = 12,
    }
}
