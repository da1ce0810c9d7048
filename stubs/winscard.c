/*
 * winscard.c - a stand-in for the PC/SC service (winscard.dll).
 *
 * The machines this project is built and tested on have no smart card readers
 * and no cards, so this small library takes their place. It is not a driver and
 * talks to no device. Mono loads it as libwinscard.so for DllImport("winscard.dll").
 * It exports only the functions that 010 ModWinScard.cs declares, with the
 * parameter types declared there (32-bit int handles and lengths, Windows style).
 *
 * It shows a fixed set of readers, each holding one card:
 *   "RALNONO ACR1251U PICC Interface 0"     MifareClassic 1K (contactless)
 *   "RALNONO ACR1251U PICC Interface 1"     Acos3 (contactless)
 *   "RALNONO ACR1251U 1SAM ICC Interface 0" Acos6Sam (SAM slot)
 * Each card is a plain memory: every answer is computed from the commands the
 * card has received in this process, apart from the card's fixed identity
 * (serial number, version, size) which is the small table `identity` below.
 * Escape commands (SCardControl) keep the values they are given per reader.
 * Every exchange is appended, in hex, to the file named by the environment
 * variable WINSCARD_STANDIN_LOG when it is set.
 * Build: gcc -shared -fPIC -O2 -o out/libwinscard.so stubs/winscard.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>

#define S_OK 0
#define E_INVALID_HANDLE ((int)0x80100003)
#define E_INVALID_PARAMETER ((int)0x80100004)
#define E_INSUFFICIENT_BUFFER ((int)0x80100008)
#define E_UNKNOWN_READER ((int)0x80100009)
#define E_PROTO_MISMATCH ((int)0x8010000F)
#define E_INVALID_VALUE ((int)0x80100011)
#define E_NO_MEMORY ((int)0x80100006)
#define E_NOT_SUPPORTED 0x32 /* ERROR_NOT_SUPPORTED: a control code the reader does not know */

#define PROTO_T0 1
#define PROTO_T1 2
#define SHARE_DIRECT 3
#define DISP_LEAVE 0
#define STATE_POWERED 4
#define STATE_SPECIFIC 6
#define STATE_IGNORE 0x01
#define STATE_CHANGED 0x02
#define STATE_UNKNOWN 0x04
#define STATE_PRESENT 0x20

#define CONTROL_CODE 0x003136B0u /* SCARD_CTL_CODE(3500), the code 005 Acr1251u uses */
#define FIRMWARE_TEXT "STANDIN-WINSCARD 1.0"

/* ---- readers and cards ---- */
enum { MIFARE, ACOS3, SAM, NREADERS };

static const struct {
    const char *name;
    const char *atr; /* hex */
    int protocol;    /* the protocol the card prefers */
} readers[NREADERS] = {
    /* PC/SC part 3 contactless ATR; bytes 13-14 = 00 01 is what 006 reads as Mifare 1K */
    { "RALNONO ACR1251U PICC Interface 0", "3B8F8001804F0CA000000306030001000000006A", PROTO_T1 },
    /* 8-byte contactless ATR with byte 4 = 0x41: 006 then asks 80 14 for the ACOS version */
    { "RALNONO ACR1251U PICC Interface 1", "3B83800141030040", PROTO_T1 },
    /* T=0 contact ATR */
    { "RALNONO ACR1251U 1SAM ICC Interface 0", "3BBE1100004106010A00000000000000009000", PROTO_T0 },
};

/* The cards' fixed identity: the answer to (card, CLA, INS, P1) and, when file is not -1,
 * only while that file is selected. Data is cut or padded to Le; the status word follows. */
#define ACOS3_SERIAL "0A03000000000001"
#define ACOS3_VERSION "41434F5303010000"  /* "ACOS" 03 ...: byte 4 = 3 is what 006 checks */
#define ACOS3_ISSUER_CODE "41434F5354455354" /* "ACOSTEST": security file FF03 record 0 until written */
#define SAM_VERSION "41434F5306010A00"    /* "ACOS" 06 ...: what 004 CExplorerTool checks */
static const struct {
    int card, cla, ins, p1, file;
    const char *data;
    int sw1, sw2;
} identity[] = {
    { MIFARE, 0xFF, 0xCA, 0x00, -1, "04A1B2C3", 0x90, 0x00 },       /* card UID */
    { ACOS3, 0xFF, 0xCA, 0x00, -1, "08A30001", 0x90, 0x00 },        /* card UID */
    { ACOS3, 0x80, 0x14, 0x00, -1, ACOS3_SERIAL, 0x90, 0x00 },      /* get card info: serial */
    { ACOS3, 0x80, 0x14, 0x05, -1, "", 0x90, 0x20 },                /* EEPROM size in SW: 32 KB */
    { ACOS3, 0x80, 0x14, 0x06, -1, ACOS3_VERSION, 0x90, 0x00 },     /* card version */
    { ACOS3, 0x80, 0xB2, 0x00, 0xFF00, ACOS3_SERIAL, 0x90, 0x00 },  /* MCU file FF00 record 0 */
    { ACOS3, 0x80, 0xB2, 0x01, 0xFF00, ACOS3_VERSION, 0x90, 0x00 }, /* MCU file FF00 record 1 */
    { SAM, 0x80, 0x14, 0x00, -1, "0A06000000000001", 0x90, 0x00 },  /* serial number */
    { SAM, 0x80, 0x14, 0x05, -1, "", 0x90, 0x40 },                  /* EEPROM size in SW: 64 KB */
    { SAM, 0x80, 0x14, 0x06, -1, SAM_VERSION, 0x90, 0x00 },         /* card version */
    { SAM, 0x80, 0x14, 0x07, -1, "060000000001", 0x90, 0x00 },      /* card ID number */
};

/* ---- state (one process) ---- */
#define MAX_CTX 64
#define MAX_CARD 64
#define MAX_CELLS 4096
#define CELL_SIZE 256

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int next_handle = 0x1000;
static int contexts[MAX_CTX];
static struct { int handle, reader, protocol, share; } cards[MAX_CARD];
static long selected[NREADERS];                  /* file selected on each card */
static struct { int used, reader; long file; int p1, p2, len; unsigned char d[CELL_SIZE]; } cells[MAX_CELLS];
static struct { int len; unsigned char d[CELL_SIZE]; } escapes[NREADERS][256]; /* escape values */
static struct { int len; unsigned char d[CELL_SIZE]; } pending[NREADERS]; /* data announced by 61 xx */
static int pin_fails[NREADERS][256];             /* wrong VERIFYs / SUBMIT CODEs per PIN id */

static int hex_to_bytes(const char *hex, unsigned char *out)
{
    int n = 0;
    for (; hex[0] && hex[1]; hex += 2) {
        unsigned v;
        sscanf(hex, "%2x", &v);
        out[n++] = (unsigned char)v;
    }
    return n;
}

static void log_line(const char *reader, const char *what, const unsigned char *b, int n)
{
    const char *path = getenv("WINSCARD_STANDIN_LOG");
    FILE *f;
    if (!path || !*path || !(f = fopen(path, "a")))
        return;
    fprintf(f, "[%s] %s", reader, what);
    for (int i = 0; i < n; i++)
        fprintf(f, " %02X", b[i]);
    fputc('\n', f);
    fclose(f);
}

static void random_bytes(unsigned char *out, int n)
{
    FILE *f = fopen("/dev/urandom", "rb");
    int got = f ? (int)fread(out, 1, (size_t)n, f) : 0;
    if (f)
        fclose(f);
    for (int i = got; i < n; i++)
        out[i] = (unsigned char)rand();
}

static int find_context(int h)
{
    for (int i = 0; h && i < MAX_CTX; i++)
        if (contexts[i] == h)
            return i;
    return -1;
}

static int find_card(int h)
{
    for (int i = 0; h && i < MAX_CARD; i++)
        if (cards[i].handle == h)
            return i;
    return -1;
}

static int find_reader(const char *name)
{
    for (int i = 0; name && i < NREADERS; i++)
        if (strcmp(name, readers[i].name) == 0)
            return i;
    return -1;
}

/* Active protocol for a request: the card's own one if asked for, else another one asked for. */
static int choose_protocol(int reader, int share, int pref, int *active)
{
    if (share < 1 || share > SHARE_DIRECT)
        return E_INVALID_VALUE;
    if (share == SHARE_DIRECT && (pref & (PROTO_T0 | PROTO_T1)) == 0) {
        *active = 0;
        return S_OK;
    }
    if (pref & readers[reader].protocol)
        *active = readers[reader].protocol;
    else if (pref & (PROTO_T0 | PROTO_T1))
        *active = (pref & PROTO_T0) ? PROTO_T0 : PROTO_T1;
    else
        return E_PROTO_MISMATCH;
    return S_OK;
}

/* Multi-string of all reader names, ending in a double NUL; returns its length. */
static int reader_list(char *out)
{
    int n = 0;
    for (int i = 0; i < NREADERS; i++) {
        size_t l = strlen(readers[i].name) + 1;
        if (out)
            memcpy(out + n, readers[i].name, l);
        n += (int)l;
    }
    if (out)
        out[n] = '\0';
    return n + 1;
}

/* ---- card memory ---- */
static int cell_find(int reader, long file, int p1, int p2, int create)
{
    int free_slot = -1;
    for (int i = 0; i < MAX_CELLS; i++) {
        if (cells[i].used && cells[i].reader == reader && cells[i].file == file &&
            cells[i].p1 == p1 && cells[i].p2 == p2)
            return i;
        if (!cells[i].used && free_slot < 0)
            free_slot = i;
    }
    if (!create || free_slot < 0)
        return -1;
    cells[free_slot].used = 1, cells[free_slot].reader = reader, cells[free_slot].file = file;
    cells[free_slot].p1 = p1, cells[free_slot].p2 = p2, cells[free_slot].len = 0;
    return free_slot;
}

/* Copies n bytes of src (length len) to out, padding with zeros. */
static int fit(unsigned char *out, const unsigned char *src, int len, int n)
{
    memset(out, 0, (size_t)n);
    memcpy(out, src, (size_t)(len < n ? len : n));
    return n;
}

static unsigned long be32(const unsigned char *b)
{
    return ((unsigned long)b[0] << 24) | ((unsigned long)b[1] << 16) | ((unsigned long)b[2] << 8) | b[3];
}

/* Value block commands FF D7 00 blk Lc op ...; values are 4 bytes, big-endian. */
static int value_op(int reader, int blk, const unsigned char *data, int lc)
{
    long file = selected[reader];
    int c = cell_find(reader, file, 0, blk, 0), target = blk;
    unsigned char cur[4] = { 0 };
    unsigned long value;
    if (c >= 0)
        fit(cur, cells[c].d, cells[c].len, 4);
    value = be32(cur);
    if (lc == 2 && data[0] == 0x03) /* copy: the value goes to block data[1] */
        target = data[1];
    else if (lc == 5 && data[0] <= 0x02) /* store, increment, decrement */
        value = data[0] == 0x00 ? be32(data + 1) : data[0] == 0x01 ? value + be32(data + 1) : value - be32(data + 1);
    else
        return 0;
    if ((c = cell_find(reader, file, 0, target, 1)) < 0)
        return -1;
    for (int i = 0; i < 4; i++)
        cells[c].d[i] = (unsigned char)(value >> (24 - 8 * i));
    cells[c].len = 4;
    return 1;
}

/* ---- the SAM's created files ----
 * CREATE FILE (00 E0, an FCP 62 len TLVs) records the file under the current DF (the MF, FDB 3F,
 * under none) and selects it; a second file of the same id in one DF answers 6A 89. A SELECT of a
 * created file answers 61 len, and GET RESPONSE then gives its FCP as 6F len TLVs. GET DATA file
 * count and file information (80 14 01 / 80 14 02 index) count and describe the files created
 * under the current DF: FDB, DCB, id, size (or record length and count), SFI, LCSI, from the FCP.
 * Activate, deactivate, terminate (00 44 / 00 04 / 00 E6 / 00 E8 with an id) set the LCSI;
 * delete (00 E4 with an id) forgets the file and its children, clear card (80 30) all files. */
#define MAX_FILES 128
static struct { int used, reader; long id, parent; int lcsi, len; unsigned char fcp[CELL_SIZE]; } files[MAX_FILES];
static long current_df[NREADERS]; /* the DF files are created in and counted under */
static int fcp_of[NREADERS];      /* the created file last selected, -1 if none */

/* The value of tag in a 62/6F template p of len bytes, and its length in *n; NULL if absent. */
static const unsigned char *fcp_tag(const unsigned char *p, int len, int tag, int *n)
{
    for (int i = 2; i + 1 < len && i + 2 + p[i + 1] <= len; i += 2 + p[i + 1])
        if (p[i] == tag) {
            *n = p[i + 1];
            return p + i + 2;
        }
    *n = 0;
    return NULL;
}

/* A created file of this id: under parent (-2: the current DF, then any). */
static int file_find(int reader, long id, long parent)
{
    for (int pass = parent == -2 ? 0 : 1; pass < 2; pass++)
        for (int i = 0; i < MAX_FILES; i++)
            if (files[i].used && files[i].reader == reader && files[i].id == id &&
                (pass ? parent < -1 || files[i].parent == parent : files[i].parent == current_df[reader]))
                return i;
    return -1;
}

static void file_select(int reader, int f)
{
    int n;
    const unsigned char *fdb = fcp_tag(files[f].fcp, files[f].len, 0x82, &n);
    selected[reader] = files[f].id, fcp_of[reader] = f;
    current_df[reader] = n && (fdb[0] == 0x3F || fdb[0] == 0x38) ? files[f].id : files[f].parent;
}

/* Forgets file f and the files under it (f < 0: all files). */
static void file_forget(int reader, int f)
{
    if (f >= 0)
        files[f].used = 0;
    for (int i = 0; i < MAX_FILES; i++)
        if (files[i].used && files[i].reader == reader && (f < 0 || files[i].parent == files[f].id))
            f < 0 ? (void)(files[i].used = 0) : file_forget(reader, i);
    fcp_of[reader] = -1;
}

/* The answer to a file command on the SAM's created files, or -1 to answer by the plain rules. */
static int sam_files(int reader, int cla, int ins, int p1, int p2, const unsigned char *data, int lc, int le, unsigned char *out)
{
    int f, n, k = 0;
    const unsigned char *v;
    long id = lc == 2 ? (data[0] << 8) | data[1] : -1;
    if (cla == 0x00 && ins == 0xE0 && lc > 2 && data[0] == 0x62 && (v = fcp_tag(data, lc, 0x83, &n)) && n == 2) {
        long parent = (v = fcp_tag(data, lc, 0x82, &n)) && v[0] == 0x3F ? -1 : current_df[reader];
        v = fcp_tag(data, lc, 0x83, &n);
        id = (v[0] << 8) | v[1];
        if (file_find(reader, id, parent) >= 0)
            k = 0x6A89; /* file id already exists */
        for (f = 0; !k && f < MAX_FILES && files[f].used; f++)
            ;
        if (!k && f == MAX_FILES)
            k = 0x6A84; /* not enough memory space */
        if (!k) {
            files[f].used = 1, files[f].reader = reader, files[f].id = id, files[f].parent = parent;
            memcpy(files[f].fcp, data, (size_t)lc);
            files[f].len = lc;
            v = fcp_tag(data, lc, 0x8A, &n);
            files[f].lcsi = n ? v[0] : 0;
            file_select(reader, f);
            k = 0x9000;
        }
        out[0] = (unsigned char)(k >> 8), out[1] = (unsigned char)k;
        return 2;
    }
    if (cla == 0x00 && ins == 0xA4 && p1 == 0x00 && id >= 0) { /* SELECT by id */
        fcp_of[reader] = -1;
        if ((f = file_find(reader, id, -2)) < 0)
            return -1;
        file_select(reader, f);
        out[0] = 0x61, out[1] = (unsigned char)files[f].len;
        return 2;
    }
    if (cla == 0x00 && ins == 0xC0 && (f = fcp_of[reader]) >= 0) { /* GET RESPONSE: the FCP as 6F */
        unsigned char fci[CELL_SIZE];
        memcpy(fci, files[f].fcp, (size_t)files[f].len);
        fci[0] = 0x6F;
        n = fit(out, fci, files[f].len, le ? le : files[f].len);
    } else if (cla == 0x80 && ins == 0x14 && p1 == 0x01) { /* file count under the current DF */
        for (f = 0; f < MAX_FILES; f++)
            k += files[f].used && files[f].reader == reader && files[f].parent == current_df[reader];
        out[0] = 0x90, out[1] = (unsigned char)k;
        return 2;
    } else if (cla == 0x80 && ins == 0x14 && p1 == 0x02) { /* information of file p2 there */
        unsigned char info[8] = { 0 };
        for (f = 0; f < MAX_FILES; f++)
            if (files[f].used && files[f].reader == reader && files[f].parent == current_df[reader] && k++ == p2)
                break;
        if (f == MAX_FILES) {
            out[0] = 0x6A, out[1] = 0x82; /* file not found */
            return 2;
        }
        v = fcp_tag(files[f].fcp, files[f].len, 0x82, &n);
        info[0] = n > 0 ? v[0] : 0, info[1] = n > 1 ? v[1] : 0;
        if (n == 5)
            info[4] = v[3], info[5] = v[4]; /* record length, number of records */
        info[2] = (unsigned char)(files[f].id >> 8), info[3] = (unsigned char)files[f].id;
        if ((v = fcp_tag(files[f].fcp, files[f].len, 0x80, &n)) && n == 2)
            info[4] = v[0], info[5] = v[1]; /* size */
        v = fcp_tag(files[f].fcp, files[f].len, 0x88, &n);
        info[6] = n ? v[0] : 0, info[7] = (unsigned char)files[f].lcsi;
        n = fit(out, info, 8, le ? le : 8);
    } else {
        if (cla == 0x00 && p1 == 0x00 && id >= 0 && (f = file_find(reader, id, -2)) >= 0) {
            if (ins == 0x44 || ins == 0x04 || ins == 0xE6 || ins == 0xE8) /* (de)activate, terminate */
                files[f].lcsi = ins == 0x44 ? 0x05 : ins == 0x04 ? 0x04 : 0x0C;
            else if (ins == 0xE4) /* delete */
                file_forget(reader, f);
        } else if (cla == 0x80 && ins == 0x30) { /* clear card */
            file_forget(reader, -1);
            current_df[reader] = 0x3F00;
        }
        return -1;
    }
    out[n++] = 0x90;
    out[n++] = 0x00;
    return n;
}

/* Holds the len bytes in pending[reader] back: answers 61 len; GET RESPONSE then returns them. */
static int hold_back(int reader, int len, unsigned char *out)
{
    pending[reader].len = len;
    fcp_of[reader] = -1; /* GET RESPONSE now gives this data, not a selected file's FCP */
    out[0] = 0x61, out[1] = (unsigned char)len;
    return 2;
}

/* Computes the card's answer to one APDU; returns its length (out holds at least 260 bytes). */
static int card_answer(int reader, const unsigned char *a, int n, unsigned char *out)
{
    unsigned char buf[CELL_SIZE];
    int cla, ins, p1, p2, lc = 0, le = 0, len = 0, c, pin, rec;
    long store;
    const unsigned char *data = a + 5;
    if (n < 4)
        goto wrong_length;
    cla = a[0], ins = a[1], p1 = a[2], p2 = a[3];
    if (n == 5)
        le = a[4];
    else if (n > 5) {
        lc = a[4];
        if (n < 5 + lc || n > 6 + lc)
            goto wrong_length;
        if (n == 6 + lc)
            le = a[5 + lc];
    }

    for (size_t i = 0; i < sizeof identity / sizeof identity[0]; i++) {
        if (identity[i].card != reader || identity[i].cla != cla || identity[i].ins != ins ||
            identity[i].p1 != p1 || (identity[i].file >= 0 && identity[i].file != selected[reader]))
            continue;
        len = hex_to_bytes(identity[i].data, buf);
        len = fit(out, buf, len, le ? le : len);
        out[len++] = (unsigned char)identity[i].sw1;
        out[len++] = (unsigned char)identity[i].sw2;
        return len;
    }

    if (reader == SAM && (c = sam_files(reader, cla, ins, p1, p2, data, lc, le, out)) >= 0)
        return c;

    /* CHANGE PIN keeps the new PIN per PIN id (Acos6Sam: P2); the Acos3 keeps its codes as the
     * records of its security file FF03 (code type in P1: 07 the issuer code, record 0; 06 the PIN,
     * record 1, which CHANGE PIN writes; AC1-AC5 01-05, records 5-9). A VERIFY or SUBMIT CODE that
     * differs from a kept code answers 63Cx, x = tries left of 3. */
    pin = reader == ACOS3 ? (ins == 0x24 ? 0x06 : p1) : p2;
    store = reader == ACOS3 ? 0xFF03 : -2, rec = reader != ACOS3 ? pin : pin == 0x07 ? 0 : pin == 0x06 ? 1 : pin + 4;
    if (reader == ACOS3 && (c = cell_find(reader, store, 0, 0, 1)) >= 0 && !cells[c].len)
        cells[c].len = hex_to_bytes(ACOS3_ISSUER_CODE, cells[c].d);
    if (reader != MIFARE && ins == 0x24 && (c = cell_find(reader, store, rec, 0, 1)) >= 0) {
        memcpy(cells[c].d, data, (size_t)lc);
        cells[c].len = lc, pin_fails[reader][pin] = 0;
    } else if (reader != MIFARE && ins == 0x20 && (c = cell_find(reader, store, rec, 0, 0)) >= 0) {
        if (cells[c].len != lc || memcmp(cells[c].d, data, (size_t)lc)) {
            pin_fails[reader][pin] += pin_fails[reader][pin] < 3;
            out[0] = 0x63, out[1] = (unsigned char)(0xC0 + 3 - pin_fails[reader][pin]);
            return 2;
        }
        pin_fails[reader][pin] = 0;
    }

    if (reader == SAM) {
        /* Commands that compute data (mutual authenticate, generate key, encrypt, decrypt,
         * prepare authentication or transaction, get key) hold it back: 61 len, then GET RESPONSE
         * returns it (pending); the stand-in holds no keys, so the data is fresh random bytes
         * (len = Lc for encrypt and decrypt). */
        static const unsigned char held_ins[] = { 0x82, 0x88, 0x74, 0x76, 0x78, 0x7C, 0xCA };
        static const int held_len[] = { 8, 16, -1, -1, 16, 11, 28 };
        for (size_t i = 0; i < sizeof held_ins && !(ins == 0x82 && lc != 16); i++)
            if (ins == held_ins[i]) {
                random_bytes(pending[reader].d, held_len[i] < 0 ? lc : held_len[i]);
                return hold_back(reader, held_len[i] < 0 ? lc : held_len[i], out);
            }
    }

    switch (ins) {
    case 0xA4: /* SELECT: remember the file (a 2-byte id as is, a name folded to a number) */
        if (lc == 2) {
            selected[reader] = (data[0] << 8) | data[1];
            /* Acos3: a user file defined in a record of FF04 (file id at bytes 4-5) answers 91 <record> */
            for (c = 0; reader == ACOS3 && data[0] != 0xFF && c < MAX_CELLS; c++)
                if (cells[c].used && cells[c].reader == ACOS3 && cells[c].file == 0xFF04 && cells[c].len >= 6 &&
                    cells[c].d[4] == data[0] && cells[c].d[5] == data[1]) {
                    out[0] = 0x91, out[1] = (unsigned char)cells[c].p1;
                    return 2;
                }
        }
        else if (lc > 0) {
            unsigned long h = (unsigned long)lc;
            for (int i = 0; i < lc; i++)
                h = h * 257 + data[i];
            selected[reader] = 0x10000 + (long)(h & 0x3FFFFFFFUL);
        }
        break;
    case 0xE4: /* Acos3 INQUIRE ACCOUNT: 61 19, then GET RESPONSE gives MAC (not computed: zeros), the
                * transaction type and balance (FF05 record 0), ATREF (record 5 and the counter in record 1),
                * the maximum balance (record 4), TTREF-C and TTREF-D (records 6, 7) */
        if (reader == ACOS3 && cla == 0x80) {
            static const int from[][3] = { { 0, 0, 4 }, { 5, 0, 4 }, { 1, 0, 2 }, { 4, 0, 3 }, { 6, 0, 4 }, { 7, 0, 4 } };
            memset(pending[reader].d, 0, 25);
            for (int i = 0, at = 4; i < 6; at += from[i++][2])
                if ((c = cell_find(reader, 0xFF05, from[i][0], 0, 0)) >= 0)
                    fit(pending[reader].d + at, cells[c].d, cells[c].len, from[i][2]);
            return hold_back(reader, 25, out);
        }
        len = fit(out, buf, 0, le);
        break;
    case 0xE6: /* Acos3 DEBIT asking for a certificate (P1 01): 61 06, then GET RESPONSE gives it (not computed: zeros) */
        if (reader == ACOS3 && cla == 0x80 && p1 == 0x01) {
            memset(pending[reader].d, 0, 6);
            return hold_back(reader, 6, out);
        }
        len = fit(out, buf, 0, le);
        break;
    case 0xC0: /* GET RESPONSE: the data a 61 xx announced, else Le zero bytes */
        len = fit(out, pending[reader].d, pending[reader].len, le);
        pending[reader].len = 0;
        break;
    case 0x84: /* GET CHALLENGE / start session: fresh random bytes */
        len = le ? le : 8;
        random_bytes(out, len);
        break;
    case 0xD0: case 0xD2: case 0xD6: case 0xDC: /* write / update binary or record */
        if ((c = cell_find(reader, selected[reader], p1, p2, 1)) < 0) {
            out[0] = 0x6A, out[1] = 0x84; /* not enough memory space */
            return 2;
        }
        memcpy(cells[c].d, data, (size_t)lc);
        cells[c].len = lc;
        break;
    case 0xB0: case 0xB2: /* read binary or record: what is stored there, zeros elsewhere */
        c = cell_find(reader, selected[reader], p1, p2, 0);
        len = c >= 0 ? fit(out, cells[c].d, cells[c].len, le ? le : cells[c].len) : fit(out, buf, 0, le);
        break;
    case 0xD7: /* value block store / increment / decrement / copy */
        if (cla == 0xFF && (c = value_op(reader, p2, data, lc)) <= 0) {
            out[0] = c < 0 ? 0x6A : 0x67, out[1] = c < 0 ? 0x84 : 0x00;
            return 2;
        }
        break;
    case 0xB1: /* read value block */
        if (cla == 0xFF) {
            c = cell_find(reader, selected[reader], 0, p2, 0);
            len = fit(out, c >= 0 ? cells[c].d : buf, c >= 0 ? cells[c].len : 0, 4);
            len = le && le < 4 ? le : len;
            break;
        } /* fall through */
    default: /* anything else: Le zero bytes if Le is asked for */
        len = fit(out, buf, 0, le);
        break;
    }
    out[len++] = 0x90;
    out[len++] = 0x00;
    return len;
wrong_length:
    out[0] = 0x67, out[1] = 0x00;
    return 2;
}

/* Computes the reader's answer to an escape frame E0 00 00 cmd len data; returns its length,
 * or -1 if the frame is not one. Answers are E1 00 00 00 len data. */
static int escape_answer(int reader, const unsigned char *in, int n, unsigned char *out)
{
    int cmd, len;
    if (n < 5 || in[0] != 0xE0 || in[1] || in[2])
        return -1;
    cmd = in[3];
    len = in[4] < n - 5 ? in[4] : n - 5;
    memcpy(out, "\xE1\x00\x00\x00", 4);
    if (cmd == 0x18) { /* firmware version */
        len = (int)strlen(FIRMWARE_TEXT);
        memcpy(out + 5, FIRMWARE_TEXT, (size_t)len);
    } else if ((cmd >= 0x42 && cmd <= 0x45) || (cmd >= 0x52 && cmd <= 0x58)) {
        /* peer-to-peer exchanges (ATR/DEP/DSL/RLS/PSL/WUP, initiator message): no peer present;
         * 63 00 where the data starts is what 006 reads as "no target / failed" */
        len = 2;
        out[5] = 0x63, out[6] = 0x00;
    } else if (len > 0) { /* a command that carries data sets that value and echoes it */
        memcpy(escapes[reader][cmd].d, in + 5, (size_t)len);
        escapes[reader][cmd].len = len;
        memcpy(out + 5, in + 5, (size_t)len);
    } else if (escapes[reader][cmd].len > 0) { /* the same command without data gets it */
        len = escapes[reader][cmd].len;
        memcpy(out + 5, escapes[reader][cmd].d, (size_t)len);
    } else { /* nothing set yet: a plain default of one zero byte */
        len = 1;
        out[5] = 0x00;
    }
    out[4] = (unsigned char)len;
    return 5 + len;
}

static void reset_card(int reader)
{
    selected[reader] = 0x3F00; /* the master file, as after a reset */
    current_df[reader] = 0x3F00, fcp_of[reader] = -1;
}

/* ---- exported functions ---- */
int SCardEstablishContext(int scope, int r1, int r2, int *ctx)
{
    int i;
    (void)r1, (void)r2;
    if (!ctx)
        return E_INVALID_PARAMETER;
    if (scope < 0 || scope > 2)
        return E_INVALID_VALUE;
    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_CTX && contexts[i]; i++)
        ;
    if (i < MAX_CTX)
        contexts[i] = *ctx = ++next_handle;
    pthread_mutex_unlock(&lock);
    return i < MAX_CTX ? S_OK : E_NO_MEMORY;
}

int SCardReleaseContext(int ctx)
{
    int rv = E_INVALID_HANDLE, i;
    pthread_mutex_lock(&lock);
    if ((i = find_context(ctx)) >= 0)
        contexts[i] = 0, rv = S_OK;
    pthread_mutex_unlock(&lock);
    return rv;
}

int SCardIsValidContext(int ctx)
{
    int rv;
    pthread_mutex_lock(&lock);
    rv = find_context(ctx) >= 0 ? S_OK : E_INVALID_HANDLE;
    pthread_mutex_unlock(&lock);
    return rv;
}

/* ListReaders: a 0 context is allowed, as on Windows. */
static int check_list_context(int ctx)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = ctx == 0 || find_context(ctx) >= 0;
    pthread_mutex_unlock(&lock);
    return ok;
}

int SCardListReadersA(int ctx, const unsigned char *groups, char *list, int *len)
{
    int need = reader_list(NULL);
    (void)groups;
    if (!len)
        return E_INVALID_PARAMETER;
    if (!check_list_context(ctx))
        return E_INVALID_HANDLE;
    if (list && *len < need) {
        *len = need;
        return E_INSUFFICIENT_BUFFER;
    }
    if (list)
        reader_list(list);
    *len = need;
    return S_OK;
}

/* Hands a multi-string back as a newly allocated char*, for a "ref string" parameter
 * (Mono frees it after copying it into a string). */
static int hand_out(int ctx, const char *text, int len, char **out, int *out_len)
{
    if (!out || !out_len)
        return E_INVALID_PARAMETER;
    if (!check_list_context(ctx))
        return E_INVALID_HANDLE;
    if (!(*out = malloc((size_t)len)))
        return E_NO_MEMORY;
    memcpy(*out, text, (size_t)len);
    *out_len = len;
    return S_OK;
}

int SCardListReaders(int ctx, const char *group, char **list, int *len)
{
    char text[256];
    (void)group;
    return hand_out(ctx, text, reader_list(text), list, len);
}

int SCardListReaderGroups(int ctx, char **groups, int *len)
{
    return hand_out(ctx, "SCard$DefaultReaders\0", 22, groups, len);
}

int SCardConnect(int ctx, const char *reader, int share, int pref, int *card, int *active)
{
    int rv, r = find_reader(reader), i, proto = 0;
    if (!card || !active)
        return E_INVALID_PARAMETER;
    pthread_mutex_lock(&lock);
    if (find_context(ctx) < 0)
        rv = E_INVALID_HANDLE;
    else if (r < 0)
        rv = E_UNKNOWN_READER;
    else if ((rv = choose_protocol(r, share, pref, &proto)) == S_OK) {
        for (i = 0; i < MAX_CARD && cards[i].handle; i++)
            ;
        if (i >= MAX_CARD)
            rv = E_NO_MEMORY;
        else {
            cards[i].handle = *card = ++next_handle;
            cards[i].reader = r;
            cards[i].protocol = *active = proto;
            cards[i].share = share;
            reset_card(r);
        }
    }
    pthread_mutex_unlock(&lock);
    return rv;
}

int SCardReconnect(int card, int share, int pref, int init, int *active)
{
    int rv = E_INVALID_HANDLE, i, proto = 0;
    if (!active)
        return E_INVALID_PARAMETER;
    pthread_mutex_lock(&lock);
    if ((i = find_card(card)) >= 0 &&
        (rv = choose_protocol(cards[i].reader, share, pref, &proto)) == S_OK) {
        cards[i].protocol = *active = proto;
        cards[i].share = share;
        if (init != DISP_LEAVE)
            reset_card(cards[i].reader);
    }
    pthread_mutex_unlock(&lock);
    return rv;
}

/* Disconnect, begin and end transaction: check the handle, apply the disposition. */
static int card_op(int card, int disposition, int close)
{
    int rv = E_INVALID_HANDLE, i;
    pthread_mutex_lock(&lock);
    if ((i = find_card(card)) >= 0) {
        if (disposition != DISP_LEAVE)
            reset_card(cards[i].reader);
        if (close)
            cards[i].handle = 0;
        rv = S_OK;
    }
    pthread_mutex_unlock(&lock);
    return rv;
}

int SCardDisconnect(int card, int disposition) { return card_op(card, disposition, 1); }
int SCardBeginTransaction(int card) { return card_op(card, DISP_LEAVE, 0); }
int SCardEndTransaction(int card, int disposition) { return card_op(card, disposition, 0); }

/* Shared by SCardStatus and SCardState: state, protocol and ATR of a connected card. A direct
   connection reaches the reader only: it reports no card (no ATR). */
static int card_status(int card, int *state, int *protocol, unsigned char *atr, int *atr_len, int *reader)
{
    unsigned char buf[40];
    int rv = E_INVALID_HANDLE, i, n;
    pthread_mutex_lock(&lock);
    if ((i = find_card(card)) >= 0) {
        n = cards[i].share == SHARE_DIRECT ? 0 : hex_to_bytes(readers[cards[i].reader].atr, buf);
        *reader = cards[i].reader;
        if (state)
            *state = cards[i].protocol ? STATE_SPECIFIC : STATE_POWERED;
        if (protocol)
            *protocol = cards[i].protocol;
        rv = S_OK;
        if (atr_len) {
            if (atr && *atr_len < n)
                rv = E_INSUFFICIENT_BUFFER;
            else if (atr)
                memcpy(atr, buf, (size_t)n);
            *atr_len = n;
        }
    }
    pthread_mutex_unlock(&lock);
    return rv;
}

/* szReaderName is marshalled from a C# string, so it is input only and is never written. */
int SCardStatus(int card, const char *reader_name, int *name_len, int *state, int *protocol,
                unsigned char *atr, int *atr_len)
{
    int r = 0, rv = card_status(card, state, protocol, atr, atr_len, &r);
    (void)reader_name;
    if (rv != E_INVALID_HANDLE && name_len)
        *name_len = (int)strlen(readers[r].name) + 1;
    return rv;
}

int SCardState(int card, unsigned int *state, unsigned int *protocol, unsigned char *atr, unsigned int *atr_len)
{
    int r, s = 0, p = 0, n = atr_len ? (int)*atr_len : 0;
    int rv = card_status(card, &s, &p, atr, atr_len ? &n : NULL, &r);
    if (state)
        *state = (unsigned int)s;
    if (protocol)
        *protocol = (unsigned int)p;
    if (atr_len)
        *atr_len = (unsigned int)n;
    return rv;
}

typedef struct { int dwProtocol; int cbPciLength; } ScardIoRequest;
typedef struct {
    const char *RdrName;
    int UserData, RdrCurrState, RdrEventState, ATRLength;
    unsigned char ATRValue[37];
} ScardReaderState;

int SCardGetStatusChange(int ctx, int timeout, ScardReaderState *states, int count)
{
    (void)timeout;
    if (!check_list_context(ctx) || ctx == 0)
        return E_INVALID_HANDLE;
    if (count < 0 || (count > 0 && !states))
        return E_INVALID_PARAMETER;
    for (int i = 0; i < count; i++) {
        int r = find_reader(states[i].RdrName);
        if (states[i].RdrCurrState & STATE_IGNORE)
            continue;
        if (r < 0) {
            states[i].RdrEventState = STATE_UNKNOWN | STATE_CHANGED;
            states[i].ATRLength = 0;
            continue;
        }
        states[i].RdrEventState = STATE_PRESENT | STATE_CHANGED;
        states[i].ATRLength = hex_to_bytes(readers[r].atr, states[i].ATRValue);
    }
    return S_OK;
}

int SCardTransmit(int card, ScardIoRequest *send_pci, const unsigned char *send, int send_len,
                  ScardIoRequest *recv_pci, unsigned char *recv, int *recv_len)
{
    unsigned char out[CELL_SIZE + 8];
    int rv = E_INVALID_HANDLE, i, n = 0, r = 0;
    (void)send_pci;
    if (!send || send_len < 0 || !recv_len)
        return E_INVALID_PARAMETER;
    pthread_mutex_lock(&lock);
    if ((i = find_card(card)) >= 0) {
        r = cards[i].reader;
        n = card_answer(r, send, send_len, out);
        rv = S_OK;
        if (!recv || *recv_len < n)
            rv = E_INSUFFICIENT_BUFFER;
        else
            memcpy(recv, out, (size_t)n);
        *recv_len = n;
        if (recv_pci)
            recv_pci->dwProtocol = cards[i].protocol;
        log_line(readers[r].name, ">", send, send_len);
        log_line(readers[r].name, rv == S_OK ? "<" : "< (not delivered, receive buffer too small)", out, n);
    }
    pthread_mutex_unlock(&lock);
    return rv;
}

int SCardControl(int card, unsigned int code, const unsigned char *in, int in_len,
                 unsigned char *out, int out_len, int *returned)
{
    unsigned char buf[CELL_SIZE + 8];
    char what[48];
    int rv = E_INVALID_HANDLE, i, n = 0, r;
    if ((!in && in_len > 0) || in_len < 0 || !returned)
        return E_INVALID_PARAMETER;
    pthread_mutex_lock(&lock);
    if ((i = find_card(card)) >= 0) {
        r = cards[i].reader;
        if (code != CONTROL_CODE)
            rv = E_NOT_SUPPORTED;
        else if ((n = escape_answer(r, in, in_len, buf)) < 0)
            rv = E_INVALID_PARAMETER;
        else if (!out || out_len < n)
            rv = E_INSUFFICIENT_BUFFER;
        else {
            memcpy(out, buf, (size_t)n);
            rv = S_OK;
        }
        *returned = rv == S_OK ? n : 0;
        snprintf(what, sizeof what, "control %08X >", code);
        log_line(readers[r].name, what, in, in_len);
        if (rv == S_OK)
            log_line(readers[r].name, "control <", buf, n);
        else {
            snprintf(what, sizeof what, "control < error %08X", (unsigned)rv);
            log_line(readers[r].name, what, NULL, 0);
        }
    }
    pthread_mutex_unlock(&lock);
    return rv;
}
