/* Stand-in for the maker's DorleLorLIB USB printer library, built to libDorleLorLIB.so, the file
 * name Mono loads for DorleLorIO's DllImport. The USB bus is the folder named by USB_STANDIN_DIR
 * (unset: nothing attached); each file in it is an attached printer, its name the hardware ID
 * after "USBPRINT\", and the bytes written to the printer are appended to that file. */
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static char device[4096];
static char device_id[256];

/* Opens the attached printer whose name starts with printer (NULL: the first one found). */
int Open_DorleLorUsbDevice(const char *printer)
{
    const char *folder = getenv("USB_STANDIN_DIR");
    DIR *dir;
    struct dirent *entry;
    int found = 0;

    if (folder == NULL || (dir = opendir(folder)) == NULL)
        return 0;
    while (!found && (entry = readdir(dir)) != NULL)
    {
        if (entry->d_name[0] == '.')
            continue;
        if (printer == NULL || strncmp(entry->d_name, printer, strlen(printer)) == 0)
        {
            snprintf(device, sizeof(device), "%s/%s", folder, entry->d_name);
            snprintf(device_id, sizeof(device_id), "USBPRINT\\%s", entry->d_name);
            found = 1;
        }
    }
    closedir(dir);
    return found;
}

/* Mono frees the returned string. */
char *Get_PrtHardwareID(void)
{
    return strdup(device_id);
}

int Write_UsbPrtDevice(const unsigned char *data, unsigned int length, unsigned int *written, unsigned int timeout)
{
    FILE *file = device[0] ? fopen(device, "ab") : NULL;

    *written = 0;
    if (file == NULL)
        return 0;
    *written = fwrite(data, 1, length, file);
    fclose(file);
    return *written == length;
}
