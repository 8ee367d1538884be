/*
 * Declares the parts of Office's CommandBars and Excel's Application COM interfaces that the
 * add-in calls. TypeIdentifier with each Office GUID makes an interface equivalent to the type of
 * that GUID, so objects Excel hands out can be cast to these declarations. The empty interfaces
 * only rebuild the inheritance chain. Object parameters marked MarshalAs Struct travel as
 * VARIANTs.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("000C0300-0000-0000-C000-000000000046")]
    public interface _IMsoDispObj
    {
    }

    [ComImport, TypeIdentifier, Guid("000C0301-0000-0000-C000-000000000046")]
    public interface _IMsoOleAccDispObj : _IMsoDispObj
    {
    }

    [ComImport, TypeIdentifier, Guid("618736E0-3C3D-11CF-810C-00AA00389B71")]
    public interface IAccessible
    {
    }

    /// <summary>
    /// Index is a command bar's name, such as "Worksheet Menu Bar", or its 1-based position.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("000C0302-0000-0000-C000-000000000046")]
    public interface CommandBars : _IMsoDispObj
    {
        /// <summary>
        /// IndexerName keeps the COM name Item for the indexer, and DispId 0 marks it as the
        /// default member. Index goes as a VARIANT, so either a string or an int can be passed.
        /// </summary>
        [IndexerName("Item")]
        CommandBar this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)] get; }
    }

    [ComImport, TypeIdentifier, Guid("000C0304-0000-0000-C000-000000000046")]
    public interface CommandBar : _IMsoOleAccDispObj
    {
        /// <summary>
        /// Returns the first control that fits Type and Id, or null. Recursive also searches the
        /// pop-up menus of the bar.
        /// </summary>
        [DispId(0x60030010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl FindControl([Optional, In, MarshalAs(UnmanagedType.Struct)] object Type, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Id, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Tag, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Visible, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Recursive);
    }
}

namespace Microsoft.Office.Interop.Excel
{
    using Microsoft.Office.Core;
    using System;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("000208D5-0000-0000-C000-000000000046")]
    public interface Application
    {
        Microsoft.Office.Interop.Excel.Workbooks Workbooks { [DispId(0x23c)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        Microsoft.Office.Interop.Excel.Workbook ActiveWorkbook { [DispId(0x134)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Comes back as a plain IDispatch object, so callers cast it to the sheet interface they
        /// expect.
        /// </summary>
        object ActiveSheet { [DispId(0x133)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        Microsoft.Office.Core.CommandBars CommandBars { [DispId(0x59f)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        Microsoft.Office.Interop.Excel.WorksheetFunction WorksheetFunction { [DispId(0x5a0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The handle of Excel's main window.
        /// </summary>
        int Hwnd { [DispId(0x783)] get; }
        /// <summary>
        /// FileDialog is an indexed property in Excel, which C# cannot declare, so its getter is
        /// written as the get_FileDialog method.
        /// </summary>
        [DispId(0x6ac)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Core.FileDialog get_FileDialog([In] MsoFileDialogType fileDialogType);
    }

    /// <summary>
    /// Empty: all of its members come from _Workbook.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("00020819-0000-0000-C000-000000000046")]
    public interface Workbook : _Workbook
    {
    }
}
