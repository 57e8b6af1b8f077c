// Part of the Excel stand-in (Microsoft.Office.Interop.Excel): the enums the project's code uses,
// with Excel's values.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Each enum declares only the members listed, with Excel's values. Excel's own enums hold
    /// more; for example, XlFindLookIn also has xlFormulas and xlComments, so code naming a missing
    /// member does not build against this stub.
    /// </summary>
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

    public enum XlInsertShiftDirection
    {
        xlShiftDown = -4121,
        xlShiftToRight = -4161,
    }

    public enum XlDeleteShiftDirection
    {
        xlShiftToLeft = -4159,
        xlShiftUp = -4162,
    }

    public enum XlLinkType
    {
        xlLinkTypeExcelLinks = 1,
        xlLinkTypeOLELinks = 2,
    }

    public enum XlPictureAppearance
    {
        xlPrinter = 2,
        xlScreen = 1,
    }

    public enum XlCopyPictureFormat
    {
        xlBitmap = 2,
        xlPicture = -4147,
    }

    public enum XlPasteType
    {
        xlPasteAll = -4104,
        xlPasteValues = -4163,
    }

    public enum XlPasteSpecialOperation
    {
        xlPasteSpecialOperationNone = -4142,
    }

    public enum XlSheetVisibility
    {
        xlSheetVisible = -1,
        xlSheetHidden = 0,
        xlSheetVeryHidden = 2,
    }

    public enum XlReferenceType
    {
        xlAbsolute = 1,
        xlAbsRowRelColumn = 2,
        xlRelRowAbsColumn = 3,
        xlRelative = 4,
    }

    public enum XlSearchOrder
    {
        xlByRows = 1,
        xlByColumns = 2,
    }

    public enum XlSearchDirection
    {
        xlNext = 1,
        xlPrevious = 2,
    }

    public enum XlFindLookIn
    {
        xlValues = -4163,
    }

    public enum XlLookAt
    {
        xlWhole = 1,
        xlPart = 2,
    }

    public enum XlEnableSelection
    {
        xlNoRestrictions = 0,
        xlUnlockedCells = 1,
        xlNoSelection = -4142,
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3,
    }

    public enum XlFileFormat
    {
        xlOpenXMLWorkbook = 51,
        xlOpenXMLWorkbookMacroEnabled = 52,
    }

    public enum XlFixedFormatType
    {
        xlTypePDF = 0,
        xlTypeXPS = 1,
    }

    public enum XlFixedFormatQuality
    {
        xlQualityStandard = 0,
        xlQualityMinimum = 1,
    }

    public enum XlListObjectSourceType
    {
        xlSrcRange = 1,
    }

    public enum XlYesNoGuess
    {
        xlGuess = 0,
        xlYes = 1,
        xlNo = 2,
    }

    public enum XlColorIndex
    {
        xlColorIndexAutomatic = -4105,
    }

    public enum XlPattern
    {
        xlPatternNone = -4142,
        xlPatternSolid = 1,
    }

    public enum XlDirection
    {
        xlUp = -4162,
        xlDown = -4121,
        xlToLeft = -4159,
        xlToRight = -4161,
    }

    public enum XlUnderlineStyle
    {
        xlUnderlineStyleNone = -4142,
        xlUnderlineStyleSingle = 2,
        xlUnderlineStyleDouble = -4119,
        xlUnderlineStyleSingleAccounting = 4,
        xlUnderlineStyleDoubleAccounting = 5,
    }
}
