/* Stand-in for a mivenia Windows service, for tries and tests: it runs until it is stopped.
   The build makes one copy under each service's exe name in stubs/service/bin. It is native,
   so that Mono names its process after the file, as the status light expects. */
#include <unistd.h>

int main(void)
{
    int fd;

    /* Hand back the starter's files (a test runner waits for its output pipes to close). */
    for (fd = 0; fd < 256; fd++)
        close(fd);
    for (;;)
        pause();
}
