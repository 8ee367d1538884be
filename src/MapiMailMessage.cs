/*
 * Sends a mail through Simple MAPI. The caller fills Subject, Body and Recipients. ShowDialog then
 * copies the recipients into an unmanaged array of MapiRecipDesc, points a MapiMessage at it and
 * calls MAPISendMail, which opens the mail client's window for the message. The array and the
 * strings marshaled into it live only for that call and are released in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Analytics_Excel_Add_In
{
    /// <summary>
    /// A mail message handed to the user's mail client through Simple MAPI (MAPISendMail), which
    /// shows it to the user to review and send.
    /// </summary>
    public class MapiMailMessage
    {
        private const int MAPI_TO = 1;
        private const int MAPI_LOGON_UI = 0x1;
        private const int MAPI_DIALOG = 0x8;

        public MapiMailMessage(string subject)
        {
            Subject = subject;
            Recipients = new List<string>();
        }

        public string Subject { get; set; }
        public string Body { get; set; }
        public List<string> Recipients { get; private set; }

        /// <summary>
        /// Hands the message to the mail client with its dialog; returns the MAPI result code.
        /// </summary>
        public int ShowDialog()
        {
            int recipSize = Marshal.SizeOf(typeof(MapiRecipDesc));
            // One block holds all recipient structures back to back, and entry i sits at offset i
            // * recipSize; with 24-byte entries the third starts at byte 48.
            IntPtr recips = Marshal.AllocHGlobal(recipSize * Recipients.Count);
            try
            {
                for (int i = 0; i < Recipients.Count; i++)
                {
                    var recip = new MapiRecipDesc { recipClass = MAPI_TO, name = Recipients[i], address = "SMTP:" + Recipients[i] };
                    // false because the block is fresh memory with no earlier strings to free.
                    Marshal.StructureToPtr(recip, recips + i * recipSize, false);
                }

                var message = new MapiMessage { subject = Subject, noteText = Body, recipCount = Recipients.Count, recips = recips };
                // MAPI_LOGON_UI lets the client ask for a logon when there is no session, and
                // MAPI_DIALOG makes it show the message for editing instead of sending it at once;
                // zero is success.
                return MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, MAPI_LOGON_UI | MAPI_DIALOG, 0);
            }
            finally
            {
                // DestroyStructure frees the ANSI copies of name and address that StructureToPtr
                // allocated; freeing the block alone would leak them.
                for (int i = 0; i < Recipients.Count; i++)
                    Marshal.DestroyStructure(recips + i * recipSize, typeof(MapiRecipDesc));
                Marshal.FreeHGlobal(recips);
            }
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr uiParam, MapiMessage message, int flags, int reserved);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }
    }
}
