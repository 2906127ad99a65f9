/*
 * Stand-in for the Windows and vendor libraries the program imports, built from this one source
 * under each name Mono looks for beside the exe:
 *   libwinspool.Drv.so   the print spooler API, over the real CUPS (libcups)
 *   libDriverUninstall.so  the vendor's driver uninstaller: deletes the CUPS queue
 *   libhprtio_api.so     the vendor's USB device library: the device list from the file that
 *                        HPRT_DEVICE_LIST names, one device a line, Model;SN;USB;COM
 *   libuser32.so         ReleaseCapture and SendMessage, plain stand-ins returning true
 */
#include <cups/cups.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>

typedef struct { char name[256]; } printer_handle;

/* PRINTER_INFO_2 as PrinterHelper declares it. */
typedef struct {
    char *pServerName, *pPrinterName, *pShareName, *pPortName, *pDriverName, *pComment, *pLocation;
    void *pDevMode;
    char *pSepFile, *pPrintProcessor, *pDatatype, *pParameters;
    void *pSecurityDescriptor;
    uint32_t Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status, cJobs, AveragePPM;
} printer_info_2;

static int open_printer(const char *name, void **handle)
{
    cups_dest_t *dest = name ? cupsGetNamedDest(CUPS_HTTP_DEFAULT, name, NULL) : NULL;
    if (!dest) {
        *handle = NULL;
        return 0;
    }
    cupsFreeDests(1, dest);
    printer_handle *h = calloc(1, sizeof *h);
    snprintf(h->name, sizeof h->name, "%s", name);
    *handle = h;
    return 1;
}

int OpenPrinterA(const char *name, void **handle, void *defaults) { return open_printer(name, handle); }

int OpenPrinterW(const uint16_t *name, void **handle, void *defaults)
{
    char utf8[256];
    size_t n = 0;
    for (; name && *name && n + 4 < sizeof utf8; name++) {
        uint32_t c = *name;
        if (c < 0x80) utf8[n++] = c;
        else if (c < 0x800) { utf8[n++] = 0xC0 | c >> 6; utf8[n++] = 0x80 | (c & 0x3F); }
        else { utf8[n++] = 0xE0 | c >> 12; utf8[n++] = 0x80 | (c >> 6 & 0x3F); utf8[n++] = 0x80 | (c & 0x3F); }
    }
    utf8[n] = 0;
    return open_printer(name ? utf8 : NULL, handle);
}

int ClosePrinter(void *handle) { free(handle); return 1; }

static int active_jobs(const char *name)
{
    cups_job_t *jobs;
    int n = cupsGetJobs(&jobs, name, 0, CUPS_WHICHJOBS_ACTIVE);
    cupsFreeJobs(n, jobs);
    return n < 0 ? 0 : n;
}

int GetPrinter(void *handle, int level, unsigned char *buf, int size, int *needed)
{
    printer_handle *h = handle;
    if (!h || level != 2) return 0;
    *needed = sizeof(printer_info_2) + strlen(h->name) + 1;
    if (!buf || size < *needed) return 0;
    cups_dest_t *dest = cupsGetNamedDest(CUPS_HTTP_DEFAULT, h->name, NULL);
    if (!dest) return 0;
    const char *state = cupsGetOption("printer-state", dest->num_options, dest->options);
    printer_info_2 *info = (printer_info_2 *)buf;
    memset(info, 0, sizeof *info);
    info->pPrinterName = (char *)(buf + sizeof *info);
    strcpy(info->pPrinterName, h->name);
    /* IPP printer-state: 3 idle, 4 processing, 5 stopped. */
    info->Status = state && atoi(state) == 4 ? 0x400 : state && atoi(state) == 5 ? 0x1 : 0;
    info->cJobs = active_jobs(h->name);
    cupsFreeDests(1, dest);
    return 1;
}

int EnumJobs(void *handle, int first, int count, int level, void *buf, int size, int *needed, int *returned)
{
    printer_handle *h = handle;
    if (!h) return 0;
    *returned = active_jobs(h->name);
    *needed = *returned * 64;
    return 1;
}

int PrinterProperties(void *hwnd, void *handle) { return 1; }
int DocumentPropertiesA(void *hwnd, void *handle, const char *name, void *out, void *in, int mode) { return 1; }
int GetJob(void *handle) { return 1; }

int UnInstallDriver(const char *printer)
{
    void *handle;
    if (!open_printer(printer, &handle)) return 1;
    ClosePrinter(handle);
    pid_t pid = fork();
    if (pid == 0) {
        execlp("lpadmin", "lpadmin", "-x", printer, (char *)NULL);
        _exit(127);
    }
    int status = 0;
    if (pid < 0 || waitpid(pid, &status, 0) < 0) return 1;
    return WIFEXITED(status) ? WEXITSTATUS(status) : 1;
}

int GetUsbDescList(unsigned char *buf, int buflen)
{
    const char *path = getenv("HPRT_DEVICE_LIST");
    FILE *f = path ? fopen(path, "rb") : NULL;
    if (!f) return 0;
    int n = fread(buf, 1, buflen, f);
    fclose(f);
    return n;
}

int ReleaseCapture(void) { return 1; }
int SendMessage(void *hwnd, int msg, int wparam, int lparam) { return 1; }
