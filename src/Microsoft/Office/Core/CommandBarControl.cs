/*
 * Declares the Enabled property of an Office command bar control, marshalled as a VARIANT_BOOL so
 * it converts to and from bool.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("000C0308-0000-0000-C000-000000000046"), TypeIdentifier]
    [ComImport]
    public interface CommandBarControl : _IMsoOleAccDispObj, IAccessible
    {
        bool Enabled { [return: MarshalAs(UnmanagedType.VariantBool)] [DispId(0x6004000a)] get; [DispId(0x6004000a)] [param: In, MarshalAs(UnmanagedType.VariantBool)] set; }
    }
}
