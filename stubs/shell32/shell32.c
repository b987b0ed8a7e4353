/* Stand-in for shell32.dll's IsUserAnAdmin (ordinal 680) under Mono on Linux: the process
 * counts as an administrator when it runs as root. Mapped by the dllmap in App.config. */
#include <unistd.h>

int IsUserAnAdmin(void)
{
    return geteuid() == 0;
}
