/*
 * Stand-in for the user's mail client behind Simple MAPI (MAPI32.DLL on Windows).
 *
 * Mono loads this library as libMAPI32.DLL.so for the add-in's [DllImport("MAPI32.DLL")].
 * MAPISendMail, which with MAPI_DIALOG would open the message in the mail client for the user
 * to review and send, writes it instead as a .eml file (recipients, subject, body) into the
 * folder that the environment variable MAPI_OUTBOX names.
 */
#define _DEFAULT_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define SUCCESS_SUCCESS 0
#define MAPI_E_FAILURE 2

/* Simple MAPI's structures; ULONG and FLAGS are 32 bits. */
typedef struct {
    uint32_t ulReserved;
    uint32_t ulRecipClass; /* MAPI_ORIG 0, MAPI_TO 1, MAPI_CC 2, MAPI_BCC 3 */
    char *lpszName;
    char *lpszAddress;
    uint32_t ulEIDSize;
    void *lpEntryID;
} MapiRecipDesc;

typedef struct {
    uint32_t ulReserved;
    char *lpszSubject;
    char *lpszNoteText;
    char *lpszMessageType;
    char *lpszDateReceived;
    char *lpszConversationID;
    uint32_t flFlags;
    MapiRecipDesc *lpOriginator;
    uint32_t nRecipCount;
    MapiRecipDesc *lpRecips;
    uint32_t nFileCount;
    void *lpFiles;
} MapiMessage;

/* Writes the recipients of one class as a header line, "SMTP:" prefixes dropped. */
static void write_recipients(FILE *f, const char *header, uint32_t recipClass, const MapiMessage *m)
{
    int first = 1;
    for (uint32_t i = 0; i < m->nRecipCount; i++) {
        const MapiRecipDesc *r = &m->lpRecips[i];
        if (r->ulRecipClass != recipClass)
            continue;
        const char *address = r->lpszAddress ? r->lpszAddress : r->lpszName;
        if (address && strncasecmp(address, "SMTP:", 5) == 0)
            address += 5;
        fputs(first ? header : ", ", f);
        if (r->lpszName && address && strcmp(r->lpszName, address) != 0)
            fprintf(f, "%s <%s>", r->lpszName, address);
        else
            fputs(address ? address : "", f);
        first = 0;
    }
    if (!first)
        fputs("\r\n", f);
}

uint32_t MAPISendMail(uintptr_t lhSession, uintptr_t ulUIParam, MapiMessage *lpMessage, uint32_t flFlags, uint32_t ulReserved)
{
    const char *outbox = getenv("MAPI_OUTBOX");
    if (!outbox || !*outbox) {
        fputs("MAPISendMail: MAPI_OUTBOX names no folder, the message is not written\n", stderr);
        return MAPI_E_FAILURE;
    }
    if (!lpMessage)
        return MAPI_E_FAILURE;

    char path[4096];
    snprintf(path, sizeof path, "%s/mail-XXXXXX.eml", outbox);
    int fd = mkstemps(path, 4);
    if (fd < 0)
        return MAPI_E_FAILURE;
    FILE *f = fdopen(fd, "w");
    if (!f) {
        close(fd);
        return MAPI_E_FAILURE;
    }

    char date[64];
    time_t now = time(NULL);
    strftime(date, sizeof date, "%a, %d %b %Y %H:%M:%S %z", localtime(&now));
    fprintf(f, "Date: %s\r\n", date);
    write_recipients(f, "To: ", 1, lpMessage);
    write_recipients(f, "Cc: ", 2, lpMessage);
    write_recipients(f, "Bcc: ", 3, lpMessage);
    fprintf(f, "Subject: %s\r\n", lpMessage->lpszSubject ? lpMessage->lpszSubject : "");
    /* Marks the message as a draft, as the mail client's review dialog holds it. */
    fputs("X-Unsent: 1\r\nMIME-Version: 1.0\r\nContent-Type: text/plain; charset=utf-8\r\n\r\n", f);

    /* The body's line ends become CRLF, as a .eml file holds them. */
    for (const char *p = lpMessage->lpszNoteText; p && *p; p++) {
        if (*p == '\n' && (p == lpMessage->lpszNoteText || p[-1] != '\r'))
            fputc('\r', f);
        fputc(*p, f);
    }
    fputs("\r\n", f);

    return fclose(f) == 0 ? SUCCESS_SUCCESS : MAPI_E_FAILURE;
}
