/*
 * Declares the part of Office's COM type library that the add-in uses: document properties, file
 * dialogs and several enums. Each interface is ComImport with Office's GUID and TypeIdentifier, so
 * the runtime treats it as the same type as the Office interface of that identity, and calls reach
 * the live COM object. Members carry Office's DispIds, and DispId 0 marks the default member that
 * DefaultMember names. Strings cross as BSTR, object values as VARIANT and returned objects as
 * interface pointers. Warning 1591, about public members without XML comments, is turned off for
 * the whole file.
 */
#pragma warning disable 1591

namespace Microsoft.Office.Core
{
/// <summary>
/// Collection of a workbook's document properties; being IEnumerable, it can be walked with foreach
/// through the COM enumerator.
/// </summary>
[global::System.Runtime.InteropServices.ComImportAttribute()]
[global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
[global::System.Runtime.InteropServices.GuidAttribute("2DF8D04D-5BFA-101B-BDE5-00AA0044DE52")]
public interface DocumentProperties : System.Collections.IEnumerable {
    
    /// <summary>
    /// Default indexer at DispId 0. Index is marshalled as a VARIANT, so either a property name or
    /// a number can be passed.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(0)]
    global::Microsoft.Office.Core.DocumentProperty this[
        [global::System.Runtime.InteropServices.InAttribute()]
        [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
            // InternalCall leaves the body to the runtime's COM dispatch. LCIDConversion(1) means
            // the unmanaged getter takes a locale ID right after Index, and the runtime fills it
            // in.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.LCIDConversionAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
}

/// <summary>
/// A single document property. DefaultMember and DispId 0 make Value the member that late-bound
/// callers get when they use the object itself.
/// </summary>
[global::System.Runtime.InteropServices.ComImportAttribute()]
[global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
[global::System.Reflection.DefaultMemberAttribute("Value")]
[global::System.Runtime.InteropServices.GuidAttribute("2DF8D04E-5BFA-101B-BDE5-00AA0044DE52")]
public interface DocumentProperty {
    
    /// <summary>
    /// Exchanged as a VARIANT in both directions. LCIDConversion(0) on each accessor puts the
    /// locale ID first, ahead of the value.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(0)]
    object Value {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.LCIDConversionAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.LCIDConversionAttribute(0)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        set;
    }
}

[global::System.Runtime.InteropServices.ComImportAttribute()]
[global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
[global::System.Reflection.DefaultMemberAttribute("Item")]
[global::System.Runtime.InteropServices.GuidAttribute("000C0362-0000-0000-C000-000000000046")]
public interface FileDialog : Microsoft.Office.Core._IMsoDispObj {
    
    /// <summary>
    /// Caption of the dialog window, read and written as a BSTR.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610809348)]
    string Title {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [param: global::System.Runtime.InteropServices.InAttribute()]
        [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// Text shown on the dialog's action button.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610809350)]
    string ButtonName {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [param: global::System.Runtime.InteropServices.InAttribute()]
        [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// Path or file name that the dialog starts from.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610809356)]
    string InitialFileName {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        [param: global::System.Runtime.InteropServices.InAttribute()]
        [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// Read-only; holds the paths chosen once Show has returned.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610809358)]
    global::Microsoft.Office.Core.FileDialogSelectedItems SelectedItems {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// Read-only default member at DispId 0, returned as a BSTR.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(0)]
    string Item {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
    }

    /// <summary>
    /// Shows the dialog modally. It returns an int rather than a bool: in Office, -1 means the
    /// action button was pressed and 0 means the dialog was cancelled.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispIdAttribute(1610809361)]
    int Show();
}

/// <summary>
/// Paths picked in a FileDialog. They can be enumerated or read one at a time through Item.
/// </summary>
[global::System.Runtime.InteropServices.ComImportAttribute()]
[global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
[global::System.Reflection.DefaultMemberAttribute("Item")]
[global::System.Runtime.InteropServices.GuidAttribute("000C0363-0000-0000-C000-000000000046")]
public interface FileDialogSelectedItems : Microsoft.Office.Core._IMsoDispObj, System.Collections.IEnumerable {
    
    /// <summary>
    /// Index counts from 1, as in other Office collections, so with two files chosen the valid
    /// values are 1 and 2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispIdAttribute(0)]
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
    string Item(
        [global::System.Runtime.InteropServices.In()] int Index);
}

/// <summary>
/// Kinds of file dialog, numbered as in Office. 3 picks files without opening them, and 4 picks
/// folders.
/// </summary>
[global::System.Runtime.InteropServices.TypeIdentifierAttribute("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoFileDialogType")]
public enum MsoFileDialogType
{
    msoFileDialogOpen = 1,
    
    msoFileDialogSaveAs = 2,
    
    msoFileDialogFilePicker = 3,
    
    msoFileDialogFolderPicker = 4,
}

/// <summary>
/// Picture compression choice. -1 defers to the document's own setting instead of forcing
/// compression on or off.
/// </summary>
[global::System.Runtime.InteropServices.TypeIdentifierAttribute("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPictureCompress")]
public enum MsoPictureCompress
{
    msoPictureCompressDocDefault = -1,
    
    msoPictureCompressFalse = 0,
    
    msoPictureCompressTrue = 1,
}

/// <summary>
/// Base of the Office dispatch objects; no member of it is called, so none is declared.
/// </summary>
[global::System.Runtime.InteropServices.ComImportAttribute()]
[global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
[global::System.Runtime.InteropServices.GuidAttribute("000C0300-0000-0000-C000-000000000046")]
public interface _IMsoDispObj {
}

[global::System.Runtime.InteropServices.TypeIdentifierAttribute("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTriState")]
public enum MsoTriState
{
    /// <summary>
    /// True is -1 in Office, as in VBA; msoCTrue (1) is the C-style true.
    /// </summary>
    msoTrue = -1,
    
    msoFalse = 0,
    
    msoCTrue = 1,
    
    /// <summary>
    /// Returned when a property differs across the selected items, so reading a tri-state can yield
    /// neither true nor false.
    /// </summary>
    msoTriStateMixed = -2,
    
    /// <summary>
    /// Meaningful only when setting a value: it flips the current state instead of naming one.
    /// </summary>
    msoTriStateToggle = -3,
}

/// <summary>
/// Ribbon control size as Office numbers it: 0 is regular and 1 is large.
/// </summary>
[global::System.Runtime.InteropServices.TypeIdentifierAttribute("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.RibbonControlSize")]
public enum RibbonControlSize
{
    RibbonControlSizeRegular = 0,
    
    RibbonControlSizeLarge = 1,
}

[global::System.Runtime.InteropServices.TypeIdentifierAttribute("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoShapeType")]
public enum MsoShapeType
{
    /// <summary>
    /// Only the kinds the add-in tells apart are declared; the values are Office's.
    /// </summary>
    msoChart = 3,
    
    msoComment = 4,
    
    msoPicture = 13,
}
}
