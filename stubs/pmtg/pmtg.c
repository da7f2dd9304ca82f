/*
 * STAND-IN for the GERTEC MT720 terminal server library (Dll\pmtg.dll), not the real one.
 * It exports every function ValroDor.GERTECMT720Dynamic binds. mt_startserver listens on
 * 127.0.0.1, port PMTG_PORT (environment, default 6550); each TCP connection is a terminal in
 * the first free slot (its ID). What the program displays is written to the connection, and the
 * bytes it sends are the keys: a newline is Enter (13), ESC (27) the cancel key. A person can be a
 * terminal with `nc 127.0.0.1 6550`. Printer, serial, card and setup calls do nothing.
 * Build: gcc -shared -fPIC -pthread -o pmtg.dll pmtg.c
 */
#include <arpa/inet.h>
#include <errno.h>
#include <netinet/in.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

#define SLOTS 255

typedef struct { uint32_t ip[SLOTS]; } TTABSOCK;

static int listener = -1;
static int slots[SLOTS];
static uint32_t slotip[SLOTS];
static char editstring[SLOTS][256];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t acceptthread;

static void closeslot(int id)
{
    close(slots[id]);
    slots[id] = -1;
    slotip[id] = 0;
}

static void *acceptloop(void *arg)
{
    struct sockaddr_in addr;
    socklen_t len;
    int fd, id;
    (void)arg;
    for (;;) {
        len = sizeof(addr);
        fd = accept(listener, (struct sockaddr *)&addr, &len);
        if (fd < 0)
            return NULL;
        pthread_mutex_lock(&lock);
        for (id = 0; id < SLOTS && slots[id] >= 0; id++)
            ;
        if (id < SLOTS) {
            slots[id] = fd;
            slotip[id] = addr.sin_addr.s_addr;
            editstring[id][0] = 0;
        } else
            close(fd);
        pthread_mutex_unlock(&lock);
    }
}

int mt_startserver(void *mywhnd, int connecmsg, int commumsg)
{
    struct sockaddr_in addr;
    const char *port = getenv("PMTG_PORT");
    int one = 1, id;
    if (listener >= 0)
        return 0;
    for (id = 0; id < SLOTS; id++)
        slots[id] = -1;
    listener = socket(AF_INET, SOCK_STREAM, 0);
    setsockopt(listener, SOL_SOCKET, SO_REUSEADDR, &one, sizeof(one));
    memset(&addr, 0, sizeof(addr));
    addr.sin_family = AF_INET;
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    addr.sin_port = htons((unsigned short)(port ? atoi(port) : 6550));
    if (bind(listener, (struct sockaddr *)&addr, sizeof(addr)) != 0 || listen(listener, 16) != 0) {
        close(listener);
        listener = -1;
        return -1;
    }
    pthread_create(&acceptthread, NULL, acceptloop, NULL);
    return 0;
}

int mt_finishserver(void)
{
    int id;
    if (listener < 0)
        return 0;
    shutdown(listener, SHUT_RDWR);
    close(listener);
    pthread_join(acceptthread, NULL);
    listener = -1;
    pthread_mutex_lock(&lock);
    for (id = 0; id < SLOTS; id++)
        if (slots[id] >= 0)
            closeslot(id);
    pthread_mutex_unlock(&lock);
    return 0;
}

/* The connected terminals; a terminal that hung up leaves its slot. */
TTABSOCK mt_connectlist(void)
{
    TTABSOCK table;
    char c;
    ssize_t n;
    int id;
    pthread_mutex_lock(&lock);
    for (id = 0; id < SLOTS; id++) {
        if (listener >= 0 && slots[id] >= 0) {
            n = recv(slots[id], &c, 1, MSG_PEEK | MSG_DONTWAIT);
            if (n == 0 || (n < 0 && errno != EAGAIN && errno != EWOULDBLOCK))
                closeslot(id);
        }
        table.ip[id] = slotip[id];
    }
    pthread_mutex_unlock(&lock);
    return table;
}

static int sendtext(int ID, const char *text)
{
    int ret = -1;
    if (ID < 0 || ID >= SLOTS)
        return -1;
    pthread_mutex_lock(&lock);
    if (slots[ID] >= 0 && send(slots[ID], text, strlen(text), MSG_NOSIGNAL) >= 0)
        ret = 0;
    pthread_mutex_unlock(&lock);
    return ret;
}

int mt_dispstr(int ID, const char *str) { return sendtext(ID, str); }
int mt_dispch(int ID, char ch) { char s[2] = { ch, 0 }; return sendtext(ID, s); }
int mt_formfeed(int ID) { return sendtext(ID, "\r\n"); }
int mt_linefeed(int ID) { return sendtext(ID, "\r\n"); }
int mt_carret(int ID) { return sendtext(ID, "\r"); }
int mt_backspace(int ID) { return sendtext(ID, "\b"); }
int mt_gotoxy(int ID, int lin, int col) { return lin > 0 ? sendtext(ID, "\r\n") : 0; }
int mt_gotoxyref(int ID, int lin, int col) { return mt_gotoxy(ID, lin, col); }
int mt_dispclrln(int ID, int lin) { return sendtext(ID, "\r\n"); }

/* One key typed on the terminal: 1 with the key in buf, 0 when none waits, -1 when it is gone. */
int mt_getkey(int ID, char *buf)
{
    char c;
    ssize_t n;
    int ret = -1;
    buf[0] = 0;
    if (ID < 0 || ID >= SLOTS)
        return -1;
    pthread_mutex_lock(&lock);
    while (slots[ID] >= 0) {
        n = recv(slots[ID], &c, 1, MSG_DONTWAIT);
        if (n == 1 && c == '\r')
            continue;
        if (n == 1) {
            buf[0] = c == '\n' ? 13 : c;
            buf[1] = 0;
            ret = 1;
        } else if (n < 0 && (errno == EAGAIN || errno == EWOULDBLOCK))
            ret = 0;
        else
            closeslot(ID);
        break;
    }
    pthread_mutex_unlock(&lock);
    return ret;
}

int mt_seteditstring(int ID, const char *str, unsigned int onoff, unsigned int password)
{
    if (ID < 0 || ID >= SLOTS)
        return -1;
    strncpy(editstring[ID], str ? str : "", sizeof(editstring[ID]) - 1);
    return 0;
}

int mt_reqeditstring(int ID) { return 0; }

int mt_geteditstring(int ID, char *buftecla)
{
    if (ID < 0 || ID >= SLOTS)
        return -1;
    strcpy(buftecla, editstring[ID]);
    return (int)strlen(buftecla);
}

static char ntoa[16];
char *mt_inet_ntoa(uint32_t oip) { struct in_addr a; a.s_addr = oip; strcpy(ntoa, inet_ntoa(a)); return ntoa; }
char *mt_inet_ntoa_inv(uint32_t oip) { return mt_inet_ntoa(htonl(oip)); }
uint32_t mt_inet_addr(const char *oip) { return inet_addr(oip); }
uint32_t mt_inet_addr_inv(const char *oip) { return ntohl(inet_addr(oip)); }
char *mt_ipfromid(int ID) { return mt_inet_ntoa(ID >= 0 && ID < SLOTS ? slotip[ID] : 0); }
/* A string handed to managed code as string is freed by the marshaller: return a copy. */
char *mt_gethostip(char *oip) { if (oip) strcpy(oip, "127.0.0.1"); return strdup("127.0.0.1"); }
unsigned short mt_version(void) { return 0x21; }

int mt_sendlive(int ID) { return 0; }
int mt_restart(int ID) { return 0; }
int mt_reset(int ID) { return 0; }
int mt_ftpmode(int ID) { return 0; }
int mt_sendconfig(int ID, void *config) { return 0; }
int mt_reqconfig(int ID) { return 0; }
int mt_getconfig(int ID, void *config) { return 0; }
int mt_sendexconfig(int ID, void *config) { return 0; }
int mt_reqexconfig(int ID) { return 0; }
int mt_getexconfig(int ID, void *config) { return 0; }
int mt_setenablekey(int ID, unsigned int onoff) { return 0; }
int mt_getenablekey(int ID) { return 1; }
int mt_setcapslock(int ID, unsigned int onoff) { return 0; }
int mt_getcapslock(int ID) { return 0; }
int mt_setnumlock(int ID, unsigned int onoff) { return 0; }
int mt_getnumlock(int ID) { return 1; }
int mt_programkbd(int ID, const char *codigo) { return 0; }
int mt_setbeep(int ID, unsigned int onoff) { return 0; }
int mt_setbeepkey(int ID, unsigned int onoff) { return 0; }
int mt_setenableserial(int ID, unsigned char com, unsigned int onoff) { return 0; }
int mt_getenableserial(int ID, unsigned char com) { return 0; }
int mt_sendbinserial(int ID, unsigned char com, unsigned char *bin, unsigned char tam) { return 0; }
int mt_getserial(int ID, int *sercom, char *buf) { if (buf) buf[0] = 0; return 0; }
int mt_sendconfigserial(int ID, void *config) { return 0; }
int mt_reqconfigserial(int ID, unsigned char com) { return 0; }
int mt_getconfigserial(int ID, void *config) { return 0; }
int mt_settermserial(int ID, unsigned char com, unsigned char term, unsigned int onoff) { return 0; }
int mt_sendsetcard(int ID, unsigned int onoff) { return 0; }
int mt_reqgetcard(int ID) { return 0; }
int mt_getcardbuf(int ID, void *cardbuf) { return 0; }
int mt_sendinitprn(int ID) { return 0; }
int mt_reqgetstatusprn(int ID) { return 0; }
int mt_sendbinprn(int ID, unsigned char *bin, unsigned char tam) { return 0; }
