/*
 * Declares the Office and Excel COM types the add-in calls: file dialog kinds, worksheet
 * functions, and the sheet, workbook, worksheet and range objects. Guid and TypeIdentifier let the
 * runtime treat each interface as the same type as the COM interface with that Guid. Each DispId
 * picks which member of that interface a call reaches. The enum values travel to Office as plain
 * numbers, so they must equal Office's own.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Runtime.InteropServices;

    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoFileDialogType")]
    public enum MsoFileDialogType
    {
        /// <summary>
        /// Declared out of numeric order; only the values matter, so a folder picker is 4 wherever
        /// it appears.
        /// </summary>
        msoFileDialogFilePicker = 3,
        msoFileDialogFolderPicker = 4,
        msoFileDialogOpen = 1,
        msoFileDialogSaveAs = 2
    }
}

namespace Microsoft.Office.Interop.Excel
{
    using Microsoft.Office.Core;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatched through IDispatch, so each call reaches Excel's worksheet function by its DispId.
    /// </summary>
    [Guid("00020845-0000-0000-C000-000000000046"), TypeIdentifier, ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface WorksheetFunction
    {

        /// <summary>
        /// Counts non-empty values across up to 30 arguments; from C# the optional ones can be left
        /// out and go as Type.Missing, so CountA(range) counts one range. The result is a double
        /// and needs converting before use as an integer count.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x40a9)]
        double CountA([MarshalAs(UnmanagedType.Struct)] object Arg1, [MarshalAs(UnmanagedType.Struct), Optional] object Arg2, [MarshalAs(UnmanagedType.Struct), Optional] object Arg3, [MarshalAs(UnmanagedType.Struct), Optional] object Arg4, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg5, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg6, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg7, [MarshalAs(UnmanagedType.Struct), Optional] object Arg8, [MarshalAs(UnmanagedType.Struct), Optional] object Arg9, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg10, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg11, [MarshalAs(UnmanagedType.Struct), Optional] object Arg12, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg13, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg14, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg15, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg16, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg17, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg18, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg19, [MarshalAs(UnmanagedType.Struct), Optional] object Arg20, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg21, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg22, [MarshalAs(UnmanagedType.Struct), Optional] object Arg23, [MarshalAs(UnmanagedType.Struct), Optional] object Arg24, [MarshalAs(UnmanagedType.Struct), Optional] object Arg25, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg26, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg27, [MarshalAs(UnmanagedType.Struct), Optional] object Arg28, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Arg29, [MarshalAs(UnmanagedType.Struct), Optional] object Arg30);
    }

    [Guid("000208D7-0000-0000-C000-000000000046"), TypeIdentifier, ComImport]
    public interface Sheets : IEnumerable
    {

        /// <summary>
        /// Index takes a 1-based position or a sheet name; the item comes back as object and must
        /// be cast to a worksheet type before use.
        /// </summary>
        [IndexerName("_Default")]
        object this[[MarshalAs(UnmanagedType.Struct), In] object Index] { [DispId(0)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

    /// <summary>
    /// Excel's calculation modes; the values, negative ones included, must go to Excel unchanged.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlCalculation")]
    public enum XlCalculation
    {
        xlCalculationAutomatic = -4105,
        xlCalculationManual = -4135,
        xlCalculationSemiautomatic = 2
    }

    [ComImport, Guid("000208DA-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface _Workbook
    {
        [DispId(0x130), LCIDConversion(0)]
        void Activate();
        object ActiveSheet { [DispId(0x133)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// All three arguments are optional; any left out are passed as Type.Missing and Excel
        /// applies its own defaults.
        /// </summary>
        [LCIDConversion(3), DispId(0x115)]
        void Close([MarshalAs(UnmanagedType.Struct), Optional, In] object SaveChanges, [MarshalAs(UnmanagedType.Struct), Optional, In] object Filename, [Optional, In, MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);
        string Name { [DispId(110)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Sheets covers every kind of sheet while Worksheets covers worksheets only, so one index
        /// can name different sheets in each.
        /// </summary>
        Microsoft.Office.Interop.Excel.Sheets Sheets { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x1e5)] get; }
        Microsoft.Office.Interop.Excel.Sheets Worksheets { [DispId(0x1ee)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [Guid("000208D8-0000-0000-C000-000000000046"), TypeIdentifier, ComImport]
    public interface _Worksheet
    {
        [DispId(0x130), LCIDConversion(0)]
        void Activate();
        /// <summary>
        /// The sheet's 1-based position among the workbook's sheets.
        /// </summary>
        int Index { [DispId(0x1e6), LCIDConversion(0)] get; }
        string Name { [DispId(110)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(110)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        Microsoft.Office.Interop.Excel.Range Cells { [DispId(0xee)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        Microsoft.Office.Interop.Excel.Range Columns { [DispId(0xf1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Named Range: one argument such as "A1" or "A1:C3", or two cells giving opposite corners
        /// of the block.
        /// </summary>
        [IndexerName("Range")]
        Microsoft.Office.Interop.Excel.Range this[[MarshalAs(UnmanagedType.Struct), In] object Cell1, [MarshalAs(UnmanagedType.Struct), In, Optional] object Cell2] { [DispId(0xc5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        Microsoft.Office.Interop.Excel.Range Rows { [DispId(0x102)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Spans the first to the last used cell, which need not start at A1.
        /// </summary>
        Microsoft.Office.Interop.Excel.Range UsedRange { [DispId(0x19c), LCIDConversion(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [Guid("000208DB-0000-0000-C000-000000000046"), TypeIdentifier, ComImport]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// Creates and returns a new workbook; with Template left out it is blank.
        /// </summary>
        [LCIDConversion(1), DispId(0xb5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Excel.Workbook Add([MarshalAs(UnmanagedType.Struct), In, Optional] object Template);
        [IndexerName("_Default")]
        Microsoft.Office.Interop.Excel.Workbook this[[MarshalAs(UnmanagedType.Struct), In] object Index] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020846-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Range : IEnumerable
    {
        /// <summary>
        /// 1-based number of the range's first column; for B2:D4 it is 2, and Row below gives 2 as
        /// well.
        /// </summary>
        int Column { [DispId(240), MethodImpl(MethodImplOptions.PreserveSig)] get; }
        Microsoft.Office.Interop.Excel.Range Columns { [DispId(0xf1), MethodImpl(MethodImplOptions.PreserveSig)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Number of cells, so 6 for A1:B3; use Rows.Count or Columns.Count for a single dimension.
        /// </summary>
        int Count { [DispId(0x76), MethodImpl(MethodImplOptions.PreserveSig)] get; }
        /// <summary>
        /// Default item, 1-based and relative to the range's top-left cell: on a range starting at
        /// C5, [1, 1] is C5 and [2, 3] is E6.
        /// </summary>
        [IndexerName("_Default")]
        object this[[MarshalAs(UnmanagedType.Struct), In, Optional] object RowIndex, [MarshalAs(UnmanagedType.Struct), Optional, In] object ColumnIndex] { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0)] [return: MarshalAs(UnmanagedType.Struct)] get; [param: MarshalAs(UnmanagedType.Struct), Optional, In] [MethodImpl(MethodImplOptions.PreserveSig), DispId(0)] set; }
        int Row { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x101)] get; }
        Microsoft.Office.Interop.Excel.Range Rows { [DispId(0x102), MethodImpl(MethodImplOptions.PreserveSig)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Value is exposed as get and set methods because it takes an optional data type argument;
        /// SpecialName marks them as its accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), SpecialName, DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Value([MarshalAs(UnmanagedType.Struct), In, Optional] object RangeValueDataType);
        [MethodImpl(MethodImplOptions.PreserveSig), SpecialName, DispId(6)]
        void set_Value([MarshalAs(UnmanagedType.Struct), In, Optional] object RangeValueDataType, [MarshalAs(UnmanagedType.Struct), In, Optional] object value);
        /// <summary>
        /// Like Value but without Currency and Date conversion, so dates come back as doubles; for
        /// a multi-cell range it holds a 1-based two-dimensional object array.
        /// </summary>
        object Value2 { [DispId(0x56c), MethodImpl(MethodImplOptions.PreserveSig)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x56c), MethodImpl(MethodImplOptions.PreserveSig)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
    }
}
