/*
 * STAND-IN for the pump concentrator's native library (Dll\lanbefen.dll), not the real one.
 * It exports every function JalroLio.LANBEFENDT433Raw binds. The concentrator is any TCP peer
 * that C_OpenSocket2 connects to and that writes one sale record per line (see GetSalePAFResult
 * for the layout), e.g. `nc -l 127.0.0.1 1771`; while it is down, every C_GetSalePAF tries to
 * connect again. Pump commands are accepted and do nothing.
 * Build: gcc -shared -fPIC -o lanbefen.dll lanbefen.c
 */
#include <arpa/inet.h>
#include <errno.h>
#include <netinet/in.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

static int sock = -1;
static char peerip[64];     /* the concentrator of the last C_OpenSocket2, reconnected to */
static int peerport = 0;
static char pending[65536]; /* received bytes not yet taken as sales */
static size_t pendinglen = 0;
static char record[4096];   /* the record C_GetSalePAF returns */

static int opensocket(const char *ip, int port);

int C_OpenSocket2(const char *ip, int port)
{
    strncpy(peerip, ip, sizeof(peerip) - 1);
    peerport = port;
    if (sock >= 0)
        close(sock);
    sock = -1;
    pendinglen = 0;
    return opensocket(ip, port);
}

static int opensocket(const char *ip, int port)
{
    struct sockaddr_in addr;
    sock = socket(AF_INET, SOCK_STREAM, 0);
    memset(&addr, 0, sizeof(addr));
    addr.sin_family = AF_INET;
    addr.sin_port = htons((unsigned short)port);
    if (sock < 0 || inet_pton(AF_INET, ip, &addr.sin_addr) != 1 || connect(sock, (struct sockaddr *)&addr, sizeof(addr)) != 0) {
        if (sock >= 0)
            close(sock);
        sock = -1;
        return -1;
    }
    return 0;
}

int C_OpenSocket(const char *ip) { return C_OpenSocket2(ip, 1771); }

int C_CloseSocket(void)
{
    peerport = 0;
    if (sock >= 0)
        close(sock);
    sock = -1;
    return 0;
}

/* Takes whatever the concentrator sent since the last call, without waiting. */
static void receive(void)
{
    ssize_t n;
    if (sock < 0 && peerport > 0)
        opensocket(peerip, peerport);
    while (sock >= 0 && pendinglen < sizeof(pending)) {
        n = recv(sock, pending + pendinglen, sizeof(pending) - pendinglen, MSG_DONTWAIT);
        if (n > 0)
            pendinglen += (size_t)n;
        else {
            if (n == 0 || (errno != EAGAIN && errno != EWOULDBLOCK)) {
                close(sock);
                sock = -1;
            }
            break;
        }
    }
}

/* The oldest complete record still waiting, or "" when there is none. */
const char *C_GetSalePAF(void)
{
    char *end;
    size_t len;
    receive();
    record[0] = 0;
    end = memchr(pending, '\n', pendinglen);
    if (end != NULL) {
        len = (size_t)(end - pending);
        if (len >= sizeof(record))
            len = sizeof(record) - 1;
        memcpy(record, pending, len);
        record[len] = 0;
        if (len > 0 && record[len - 1] == '\r')
            record[len - 1] = 0;
    }
    return record;
}

/* Drops the record C_GetSalePAF returned. */
void C_NextSale(void)
{
    char *end = memchr(pending, '\n', pendinglen);
    size_t len;
    if (end == NULL)
        return;
    len = (size_t)(end - pending) + 1;
    memmove(pending, pending + len, pendinglen - len);
    pendinglen -= len;
}

const char *C_readState(void) { return sock >= 0 ? "CONECTADO" : "DESCONECTADO"; }
const char *C_Visualize(void) { return ""; }
const char *C_GetClock(void) { return ""; }
const char *C_SendReceiveText(const char *comando) { return ""; }
int C_OpenSerial(int np) { return -1; }
int C_CloseSerial(void) { return 0; }
int C_AutoPump(const char *bico) { return 0; }
int C_BlockPump(const char *bico) { return 0; }
int C_FreePump(const char *bico) { return 0; }
int C_StopPump(const char *bico) { return 0; }
int C_PresetPump(const char *bico, const char *cash) { return 0; }
int C_SetPrice(const char *bico, const char *preco) { return 0; }
int C_ReadTotalsCash(const char *bico) { return 0; }
int C_ReadTotalsVolume(const char *bico) { return 0; }
unsigned int C_SetClock(char par) { return 0; }
