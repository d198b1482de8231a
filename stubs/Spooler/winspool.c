/*
 * Stand-in for winspool.Drv, the Windows print spooler API that
 * MilaNo.CommonMethod.RawPrinterHelperCap (002_SmartAccess/src/MilaNo/CommonMethod.cs) imports:
 *     OpenPrinterA, StartDocPrinterA, StartPagePrinter, WritePrinter, EndPagePrinter,
 *     EndDocPrinter, ClosePrinter.
 * Built as libwinspool.Drv.so beside LotusBillingLogin.exe (stubs/native.targets); Mono 6.8
 * finds that file for the name "winspool.Drv" without any <dllmap>.
 *
 * A plain printer: every printer name opens (the name must not be empty). Each document is
 * collected between StartDocPrinter and EndDocPrinter and then appended in one write, exactly
 * the bytes WritePrinter was given, to the printer's file
 *     $LOTUS_SPOOL_DIR/<printer name>        (LOTUS_SPOOL_DIR unset or empty: /tmp/spool)
 * where every character of the name but letters, digits, '.', '-', '_' and ' ' becomes '_'
 * (e.g. \\server\POS 80 -> __server_POS 80). The folder is created when missing. When the
 * document's DOC_INFO_1 names an output file (pOutputFile), the document goes to that file
 * instead, as Windows' "print to file" does. Data types accepted: NULL, "RAW", "TEXT".
 *
 * Layouts follow the C# declarations, Win32 on a 64-bit Linux (StdCall is the only convention
 * there): BOOL is a 32-bit int, DWORD a 32-bit unsigned, HANDLE a pointer,
 *     DOCINFOACAP (Sequential, Ansi, three LPStr) = struct { char *pDocName, *pOutputFile, *pDataType; }
 * passed by pointer. A failing call returns 0 and sets errno to the Win32 error code, which
 * Mono hands to Marshal.GetLastWin32Error() for SetLastError=true imports.
 */
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/file.h>
#include <sys/stat.h>
#include <sys/types.h>
#include <unistd.h>
#include <pthread.h>

#define SPOOL_EXPORT __attribute__((visibility("default")))

typedef int BOOL;
typedef uint32_t DWORD;

typedef struct {
    char *pDocName;
    char *pOutputFile;
    char *pDataType;
} DOC_INFO_1A;

#define ERROR_INVALID_HANDLE      6
#define ERROR_NOT_ENOUGH_MEMORY   8
#define ERROR_WRITE_FAULT        29
#define ERROR_INVALID_PARAMETER  87
#define ERROR_INVALID_LEVEL     124
#define ERROR_INVALID_PRINTER_NAME 1801
#define ERROR_INVALID_DATATYPE  1804
#define ERROR_SPL_NO_STARTDOC   3003
#define ERROR_SPL_NO_ADDJOB     3004

#define PRINTER_MAGIC 0x4C505254u /* "LPRT" */

typedef struct {
    uint32_t magic;
    char *path;          /* the printer's spool file */
    int in_doc;
    int in_page;
    char *doc_path;      /* where the open document goes (printer file or pOutputFile) */
    unsigned char *buf;  /* the open document's bytes */
    size_t len, cap;
} Printer;

static DWORD next_job = 1;
static pthread_mutex_t job_lock = PTHREAD_MUTEX_INITIALIZER;

static const char *spool_dir(void)
{
    const char *d = getenv("LOTUS_SPOOL_DIR");
    return (d != NULL && *d != '\0') ? d : "/tmp/spool";
}

/* mkdir -p */
static int make_dirs(const char *dir)
{
    char *p, *tmp = strdup(dir);
    if (tmp == NULL)
        return -1;
    for (p = tmp + 1; *p; p++) {
        if (*p == '/') {
            *p = '\0';
            if (mkdir(tmp, 0777) != 0 && errno != EEXIST) { free(tmp); return -1; }
            *p = '/';
        }
    }
    if (mkdir(tmp, 0777) != 0 && errno != EEXIST) { free(tmp); return -1; }
    free(tmp);
    return 0;
}

static Printer *printer_of(void *h)
{
    Printer *p = (Printer *)h;
    if (p == NULL || p->magic != PRINTER_MAGIC)
        return NULL;
    return p;
}

/* Appends the document to its file in one write, holding an exclusive lock. */
static int flush_doc(Printer *p)
{
    int fd, rc = 0;
    size_t off = 0;
    fd = open(p->doc_path, O_WRONLY | O_CREAT | O_APPEND, 0666);
    if (fd < 0)
        return -1;
    flock(fd, LOCK_EX);
    while (off < p->len) {
        ssize_t n = write(fd, p->buf + off, p->len - off);
        if (n < 0) {
            if (errno == EINTR) continue;
            rc = -1;
            break;
        }
        off += (size_t)n;
    }
    flock(fd, LOCK_UN);
    if (close(fd) != 0)
        rc = -1;
    return rc;
}

static void end_doc(Printer *p)
{
    free(p->buf);
    free(p->doc_path);
    p->buf = NULL;
    p->doc_path = NULL;
    p->len = p->cap = 0;
    p->in_doc = 0;
    p->in_page = 0;
}

SPOOL_EXPORT BOOL OpenPrinterA(const char *pPrinterName, void **phPrinter, void *pDefault)
{
    const char *dir = spool_dir();
    Printer *p;
    size_t i, n;
    char *name;
    (void)pDefault;
    if (phPrinter == NULL) { errno = ERROR_INVALID_PARAMETER; return 0; }
    *phPrinter = NULL;
    if (pPrinterName == NULL || *pPrinterName == '\0') { errno = ERROR_INVALID_PRINTER_NAME; return 0; }
    n = strlen(pPrinterName);
    name = malloc(n + 1);
    p = calloc(1, sizeof *p);
    if (name == NULL || p == NULL) { free(name); free(p); errno = ERROR_NOT_ENOUGH_MEMORY; return 0; }
    for (i = 0; i < n; i++) {
        char c = pPrinterName[i];
        int ok = (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9')
                 || c == '.' || c == '-' || c == '_' || c == ' ';
        name[i] = ok ? c : '_';
    }
    name[n] = '\0';
    if (strcmp(name, ".") == 0 || strcmp(name, "..") == 0)
        memset(name, '_', n);
    p->path = malloc(strlen(dir) + 1 + n + 1);
    if (p->path == NULL) { free(name); free(p); errno = ERROR_NOT_ENOUGH_MEMORY; return 0; }
    strcpy(p->path, dir);
    strcat(p->path, "/");
    strcat(p->path, name);
    free(name);
    if (make_dirs(dir) != 0) {
        free(p->path); free(p);
        errno = ERROR_INVALID_PRINTER_NAME;
        return 0;
    }
    p->magic = PRINTER_MAGIC;
    *phPrinter = p;
    return 1;
}

/* Returns the job number (non-zero) like Windows; the C# side reads it as a BOOL. */
SPOOL_EXPORT DWORD StartDocPrinterA(void *hPrinter, DWORD Level, const DOC_INFO_1A *pDocInfo)
{
    Printer *p = printer_of(hPrinter);
    DWORD job;
    if (p == NULL) { errno = ERROR_INVALID_HANDLE; return 0; }
    if (Level != 1) { errno = ERROR_INVALID_LEVEL; return 0; }
    if (pDocInfo == NULL) { errno = ERROR_INVALID_PARAMETER; return 0; }
    if (p->in_doc) { errno = ERROR_INVALID_PARAMETER; return 0; }
    if (pDocInfo->pDataType != NULL && strcasecmp(pDocInfo->pDataType, "RAW") != 0
        && strcasecmp(pDocInfo->pDataType, "TEXT") != 0) {
        errno = ERROR_INVALID_DATATYPE;
        return 0;
    }
    p->doc_path = strdup(pDocInfo->pOutputFile != NULL && *pDocInfo->pOutputFile != '\0'
                         ? pDocInfo->pOutputFile : p->path);
    if (p->doc_path == NULL) { errno = ERROR_NOT_ENOUGH_MEMORY; return 0; }
    p->in_doc = 1;
    p->in_page = 0;
    p->len = 0;
    pthread_mutex_lock(&job_lock);
    job = next_job++;
    if (next_job == 0) next_job = 1;
    pthread_mutex_unlock(&job_lock);
    return job;
}

SPOOL_EXPORT BOOL StartPagePrinter(void *hPrinter)
{
    Printer *p = printer_of(hPrinter);
    if (p == NULL) { errno = ERROR_INVALID_HANDLE; return 0; }
    if (!p->in_doc) { errno = ERROR_SPL_NO_STARTDOC; return 0; }
    p->in_page = 1;
    return 1;
}

SPOOL_EXPORT BOOL WritePrinter(void *hPrinter, const void *pBuf, DWORD cbBuf, DWORD *pcWritten)
{
    Printer *p = printer_of(hPrinter);
    if (pcWritten != NULL) *pcWritten = 0;
    if (p == NULL) { errno = ERROR_INVALID_HANDLE; return 0; }
    if (!p->in_doc) { errno = ERROR_SPL_NO_STARTDOC; return 0; }
    if (pcWritten == NULL || (pBuf == NULL && cbBuf != 0)) { errno = ERROR_INVALID_PARAMETER; return 0; }
    if (p->len + cbBuf > p->cap) {
        size_t cap = p->cap ? p->cap : 4096;
        unsigned char *nb;
        while (cap < p->len + cbBuf) cap *= 2;
        nb = realloc(p->buf, cap);
        if (nb == NULL) { errno = ERROR_NOT_ENOUGH_MEMORY; return 0; }
        p->buf = nb;
        p->cap = cap;
    }
    if (cbBuf != 0)
        memcpy(p->buf + p->len, pBuf, cbBuf);
    p->len += cbBuf;
    *pcWritten = cbBuf;
    return 1;
}

SPOOL_EXPORT BOOL EndPagePrinter(void *hPrinter)
{
    Printer *p = printer_of(hPrinter);
    if (p == NULL) { errno = ERROR_INVALID_HANDLE; return 0; }
    if (!p->in_doc) { errno = ERROR_SPL_NO_STARTDOC; return 0; }
    p->in_page = 0;
    return 1;
}

SPOOL_EXPORT BOOL EndDocPrinter(void *hPrinter)
{
    Printer *p = printer_of(hPrinter);
    int rc;
    if (p == NULL) { errno = ERROR_INVALID_HANDLE; return 0; }
    if (!p->in_doc) { errno = ERROR_SPL_NO_STARTDOC; return 0; }
    rc = flush_doc(p);
    end_doc(p);
    if (rc != 0) { errno = ERROR_WRITE_FAULT; return 0; }
    return 1;
}

/* Closing with a document still open ends (prints) that document first. */
SPOOL_EXPORT BOOL ClosePrinter(void *hPrinter)
{
    Printer *p = printer_of(hPrinter);
    int rc = 0;
    if (p == NULL) { errno = ERROR_INVALID_HANDLE; return 0; }
    if (p->in_doc) {
        rc = flush_doc(p);
        end_doc(p);
    }
    p->magic = 0;
    free(p->path);
    free(p);
    if (rc != 0) { errno = ERROR_WRITE_FAULT; return 0; }
    return 1;
}
