/*
 * Stand-in for the device's CoreDll.dll (Windows CE), built as stubs/libCoreDll.so.
 * Only KernelIoControl with IOCTL_HAL_GET_DEVICEID is served: the preset ID is this
 * machine's /etc/machine-id, hex-decoded, and the platform ID is empty.
 */
#include <errno.h>
#include <stdio.h>
#include <string.h>

#define IOCTL_HAL_GET_DEVICEID 0x01010054
#define ERROR_NOT_SUPPORTED 50
#define ERROR_INSUFFICIENT_BUFFER 122
#define CABECERA 20

int KernelIoControl(int dwIoControlCode, void *lpInBuf, int nInBufSize,
                    unsigned char *lpOutBuf, int nOutBufSize, int *lpBytesReturned)
{
    unsigned char id[64];
    int largo = 0, byte;
    int campos[5];
    FILE *arch;

    if (dwIoControlCode != IOCTL_HAL_GET_DEVICEID) {
        errno = ERROR_NOT_SUPPORTED;
        return 0;
    }
    arch = fopen("/etc/machine-id", "r");
    if (arch == NULL)
        return 0; /* errno queda como lo dejo fopen */
    while (largo < (int)sizeof(id) && fscanf(arch, "%2x", &byte) == 1)
        id[largo++] = (unsigned char)byte;
    fclose(arch);

    campos[0] = CABECERA + largo; /* dwSize */
    campos[1] = CABECERA;         /* dwPresetIDOffset */
    campos[2] = largo;            /* dwPresetIDBytes */
    campos[3] = CABECERA + largo; /* dwPlatformIDOffset */
    campos[4] = 0;                /* dwPlatformIDBytes */
    if (nOutBufSize < campos[0]) {
        if (nOutBufSize >= 4)
            memcpy(lpOutBuf, campos, 4);
        errno = ERROR_INSUFFICIENT_BUFFER;
        return 0;
    }
    memcpy(lpOutBuf, campos, CABECERA);
    memcpy(lpOutBuf + CABECERA, id, largo);
    *lpBytesReturned = campos[0];
    return 1;
}
