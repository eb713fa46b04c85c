/* Stand-in for Windows' kernel32.dll, part of the Visual Studio stand-in: only the three calls
   with which the add-in reads the debuggee's memory, over Linux's process_vm_readv.
   A process handle is the process id. */
#define _GNU_SOURCE
#include <signal.h>
#include <stdint.h>
#include <sys/uio.h>

intptr_t OpenProcess(uint32_t desiredAccess, int inheritHandle, uint32_t processId)
{
    return kill(processId, 0) == 0 ? processId : 0;
}

int ReadProcessMemory(intptr_t process, const void *baseAddress, void *buffer, size_t size, size_t *bytesRead)
{
    struct iovec local = { buffer, size };
    struct iovec remote = { (void *)baseAddress, size };
    ssize_t count = process_vm_readv((pid_t)process, &local, 1, &remote, 1, 0);
    *bytesRead = count < 0 ? 0 : count;
    return count == (ssize_t)size;
}

int CloseHandle(intptr_t object)
{
    return 1;
}
