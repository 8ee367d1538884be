/*
 * Declares the Office file dialog. Set InitialFileName and FilterIndex, call Show to display it,
 * then read SelectedItems or call Execute to act on the selection.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [DefaultMember("Item"), ComImport, TypeIdentifier, Guid("000C0362-0000-0000-C000-000000000046")]
    public interface FileDialog : _IMsoDispObj
    {
        [DispId(0x60030012)]
        void Execute();
        int FilterIndex { [DispId(0x60030002)] get; [DispId(0x60030002)] [param: In] set; }
        string InitialFileName { [return: MarshalAs(UnmanagedType.BStr)][DispId(0x6003000c)] get; [param: In, MarshalAs(UnmanagedType.BStr)][DispId(0x6003000c)] set; }
        /// <summary>
        /// The paths the user chose; InitialFileName keeps the name the dialog opened with.
        /// </summary>
        FileDialogSelectedItems SelectedItems { [return: MarshalAs(UnmanagedType.Interface)][DispId(0x6003000e)] get; }
        /// <summary>
        /// The returned int tells whether the user confirmed; check it before reading SelectedItems
        /// or calling Execute.
        /// </summary>
        [DispId(0x60030011)]
        int Show();
    }

    /// <summary>
    /// Chosen paths, read one at a time through Item.
    /// </summary>
    [DefaultMember("Item"), ComImport, TypeIdentifier, Guid("000C0363-0000-0000-C000-000000000046")]
    public interface FileDialogSelectedItems : _IMsoDispObj
    {
        /// <summary>
        /// Index is 1-based.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Item([In] int Index);
    }
}
