/* Stand-in for the Windows spooler (winspool.drv) off Windows, built to libwinspool.drv.so, the
 * file name Mono loads for RawPrinter's DllImport. The spooler calls that RawPrinter makes hand
 * each document to CUPS as a raw job for the named printer. */
#include <cups/cups.h>
#include <stdlib.h>
#include <string.h>

typedef struct
{
    char *name;
    int job;
} printer_t;

typedef struct
{
    const char *doc_name;
    const char *output_file;
    const char *datatype;
} doc_info_1_t;

int OpenPrinterA(const char *name, void **handle, void *defaults)
{
    cups_dest_t *dest = cupsGetNamedDest(CUPS_HTTP_DEFAULT, name, NULL);
    printer_t *printer;

    if (dest == NULL)
        return 0;
    cupsFreeDests(1, dest);
    printer = calloc(1, sizeof(printer_t));
    printer->name = strdup(name);
    *handle = printer;
    return 1;
}

unsigned int StartDocPrinterA(void *handle, unsigned int level, doc_info_1_t *info)
{
    printer_t *printer = handle;

    printer->job = cupsCreateJob(CUPS_HTTP_DEFAULT, printer->name, info->doc_name, 0, NULL);
    if (printer->job == 0)
        return 0;
    if (cupsStartDocument(CUPS_HTTP_DEFAULT, printer->name, printer->job, info->doc_name, CUPS_FORMAT_RAW, 1) != HTTP_STATUS_CONTINUE)
        return 0;
    return printer->job;
}

int StartPagePrinter(void *handle)
{
    return 1;
}

int WritePrinter(void *handle, const void *buffer, unsigned int count, unsigned int *written)
{
    *written = 0;
    if (cupsWriteRequestData(CUPS_HTTP_DEFAULT, buffer, count) != HTTP_STATUS_CONTINUE)
        return 0;
    *written = count;
    return 1;
}

int EndPagePrinter(void *handle)
{
    return 1;
}

int EndDocPrinter(void *handle)
{
    printer_t *printer = handle;

    return cupsFinishDocument(CUPS_HTTP_DEFAULT, printer->name) == IPP_STATUS_OK;
}

int ClosePrinter(void *handle)
{
    printer_t *printer = handle;

    free(printer->name);
    free(printer);
    return 1;
}
