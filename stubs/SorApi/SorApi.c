/*
 * Stand-in for the maker's native SorApi.dll, which can't be had: a small reader and writer of
 * SOR trace files for SorInternal.SorDeliver (DllImport "SorApi.dll": readSor, writeSor).
 * Built with gcc into libSorApi.so beside the assemblies, where Mono finds it for SorApi.dll.
 * It reads and writes the layout that 002_analysis/src/AnalysisUtil.cs reads: little-endian
 * numbers, a block found at the last occurrence of its name and zero byte, offsets from the name.
 * The structures below match SorDeliver.cs byte for byte (Pack 1).
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_EVENT_POS 50
#define OTDR_MAX_DATA_LEN (1 << 18)

#pragma pack(push, 1)
typedef enum { eKEStart, eKEEnd, eKEAttn, eKEGain, eKEReflect, eKEMShape, eKEGhost, eKENotSure, eKEMacroBending } EventType;

typedef struct {
    int32_t eType;
    uint32_t iSLI, iELI;
    int32_t iEL, iER, iAC, iCL;
    int32_t Posi_Tread_Number;
    int32_t Tread_Location[25];
} Event;

typedef struct {
    uint8_t cFilterType, cWaveletBasis;
    int32_t iDestLevel, iSpin;
    uint8_t cLPType;
    int32_t iCutoffFre;
    double Q, R;
} FilterInfo;

typedef struct {
    uint32_t iRD, iWL, iPW, iAT, iTDN, iBasePower, iSORTime;
    uint16_t MapRevisionNo;
    float fIOR, fBC, fLT, fRT, fET, fDPS;
    uint8_t cLC, cUD, cKEN, cKEEI;
    int32_t iTL, iGAC;
    uint32_t iFL;
    int32_t pDA;
    uint32_t iEIM;
    Event aKE[MAX_EVENT_POS];
    int32_t Ghost_Event_Number;
    uint32_t Ghost_Event_Start_Index[MAX_EVENT_POS];
    uint8_t Ghost_Type[MAX_EVENT_POS];
    int16_t iSample;
    uint32_t iNPP;
    int32_t iPKpow;
    uint32_t iIDN, iInjectIndex, iReceiveIndex, iNoiseLevel;
    FilterInfo mFilterInfo;
    uint8_t cUT;
    float fRTLossMax, fLTMax, fRTMax, fTLoss, fTORL, fTORLValue;
} ScanResult;

typedef struct {
    int32_t markAIndex, markBIndex, invalidDataNum, sorVersion;
    int32_t pKpow, iTemperatue, iSample, iNPP;
    uint8_t sFactoryName[32], sModuleVersion[32], sAlgVersion[32];
} AdditionalParam;
#pragma pack(pop)

/* Kilometres of one data-spacing unit at group index 1.4677, as AnalysisUtil computes distance. */
#define KM_PER_SPACING 2.0426e-9
#define EVENT_SIZE 44

typedef struct {
    const uint8_t *buf;
    long len;
    int bad;
} Reader;

static uint32_t rd(Reader *r, long off, int n)
{
    uint32_t v = 0;
    if (off < 0 || off + n > r->len) {
        r->bad = 1;
        return 0;
    }
    for (int i = n - 1; i >= 0; i--)
        v = (v << 8) | r->buf[off + i];
    return v;
}

/* The block's offset: the last occurrence of its name with the zero byte (the Map block lists
   the names first); with more than two UserName blocks the second is taken, as AnalysisUtil does. */
static long find_block(const uint8_t *buf, long len, const char *name)
{
    size_t n = strlen(name) + 1;
    long found = -1;
    int count = 0;
    for (long i = 0; i + (long)n <= len; i++) {
        if (memcmp(buf + i, name, n) == 0) {
            count++;
            if (count <= 2 || strcmp(name, "UserName") != 0)
                found = i;
            i += n - 1;
        }
    }
    return found;
}

static EventType event_type(const uint8_t *code, int index)
{
    if (code[1] == 'E')
        return eKEEnd;
    if (index == 0)
        return eKEStart;
    if (code[0] == '1' || code[0] == '2')
        return eKEReflect;
    return eKEAttn;
}

static int parse(Reader *r, ScanResult *sr, AdditionalParam *ad, uint32_t *dbData, uint32_t *volData)
{
    long fxd = find_block(r->buf, r->len, "FxdParams");
    long gen = find_block(r->buf, r->len, "GenParams");
    long sup = find_block(r->buf, r->len, "SupParams");
    long key = find_block(r->buf, r->len, "KeyEvents");
    long usr = find_block(r->buf, r->len, "UserName");
    long dat = find_block(r->buf, r->len, "DataPts");
    if (r->len < 6 || memcmp(r->buf, "Map", 4) != 0 || fxd < 0 || gen < 0 || sup < 0 || key < 0 || usr < 0 || dat < 0)
        return 0;

    uint32_t version = rd(r, 4, 2);
    ad->sorVersion = (int32_t)version;

    sr->iSORTime = rd(r, fxd + 10, 4);
    sr->iPW = rd(r, fxd + 28, 2);
    uint32_t spacing = rd(r, fxd + 30, 4);
    double groupIndex = rd(r, fxd + 38, 4) / 100000.0;
    sr->fIOR = (float)groupIndex;
    /* The report prints the backscatter and the reflectance threshold with their sign flipped. */
    sr->fBC = -(int16_t)rd(r, fxd + 42, 2) / 10.0f;
    sr->iAT = rd(r, fxd + 48, 2);
    sr->iRD = rd(r, fxd + 54, 4);
    sr->fLT = rd(r, fxd + 68, 2) / 1000.0f;
    uint16_t reflect = (uint16_t)rd(r, fxd + 70, 2);
    if (version == 0xC8 || version == 0xC9)
        reflect += 1000;
    sr->fRT = reflect / 1000.0f;
    sr->fET = rd(r, fxd + 72, 2) / 1000.0f;
    sr->iWL = rd(r, gen + 18, 2);
    if (groupIndex <= 0)
        return 0;
    /* Metres per point: ReadSor makes point i's distance in km fDPS * i / 1000. */
    sr->fDPS = (float)(spacing * KM_PER_SPACING * (1.4677 / groupIndex) * 1000.0);

    for (int i = 0; i < 31 && sup + 10 + i < r->len && r->buf[sup + 10 + i]; i++)
        ad->sFactoryName[i] = r->buf[sup + 10 + i];

    uint32_t total = rd(r, dat + 8, 4);
    uint32_t points = rd(r, dat + 14, 4);
    uint32_t scale = rd(r, dat + 18, 2);
    if (points > OTDR_MAX_DATA_LEN || dat + 20 + 2L * points > r->len || scale == 0)
        return 0;
    uint32_t max = 0;
    for (uint32_t i = 0; i < points; i++) {
        volData[i] = rd(r, dat + 20 + 2L * i, 2);
        if (volData[i] > max)
            max = volData[i];
    }
    for (uint32_t i = 0; i < points; i++)
        dbData[i] = (uint32_t)((max - volData[i]) * 1000.0 / scale + 0.5);
    sr->iTDN = points;

    uint32_t cumCount = rd(r, usr + 9, 2);
    int hasCumu = cumCount != 0x20;
    sr->cKEEI = hasCumu ? (uint8_t)rd(r, usr + 11, 2) : 0;
    int count = (int16_t)rd(r, key + 10, 2);
    if (count < 0)
        count = 0;
    if (count > MAX_EVENT_POS)
        count = MAX_EVENT_POS;
    sr->cKEN = (uint8_t)count;
    for (int i = 0; i < count; i++) {
        long rec = key + 12 + (long)i * EVENT_SIZE;
        Event *ev = &sr->aKE[i];
        uint32_t time = rd(r, rec + 2, 4);
        if (rec + 20 > r->len)
            return 0;
        ev->iAC = (int16_t)rd(r, rec + 6, 2);
        ev->iEL = (int16_t)rd(r, rec + 8, 2);
        ev->iER = (int32_t)rd(r, rec + 10, 4);
        ev->eType = event_type(r->buf + rec + 14, i);
        /* Travel times and the data spacing share one time base: 10000 spacing units a point. */
        if (spacing > 0) {
            ev->iSLI = (uint32_t)(time * 10000.0 / spacing + 0.5);
            ev->iELI = (uint32_t)(rd(r, rec + 28, 4) * 10000.0 / spacing + 0.5);
        }
        ev->iCL = hasCumu ? (int32_t)rd(r, usr + 13 + 4L * i, 4) : 0;
    }

    if (version >= 0xCC) {
        long p = usr + 13 + 4L * cumCount;
        for (uint32_t n = 0; n < cumCount && !r->bad; n++)
            p += 4 + 4L * rd(r, p, 4);
        p += 4 + 10L * rd(r, p, 4);
        p += 2 + 2L * rd(r, p, 2);
        uint32_t a = rd(r, p, 4), b = rd(r, p + 4, 4);
        /* A cursor beyond the trace is reset to 0. */
        ad->markAIndex = (int32_t)(a < points && a <= total ? a : 0);
        ad->markBIndex = (int32_t)(b < points && b <= total ? b : 0);
        if (version >= 0xCE)
            sr->iGAC = (int32_t)rd(r, p + 8, 4);
    }
    return !r->bad;
}

void readSor(const char *filePath, ScanResult *sr, AdditionalParam *ad, uint32_t *dbData, uint32_t *volData)
{
    memset(sr, 0, sizeof *sr);
    memset(ad, 0, sizeof *ad);
    FILE *f = fopen(filePath, "rb");
    if (!f)
        return;
    uint8_t *buf = NULL;
    long len = -1;
    if (fseek(f, 0, SEEK_END) == 0 && (len = ftell(f)) >= 0 && fseek(f, 0, SEEK_SET) == 0) {
        buf = malloc(len > 0 ? len : 1);
        if (buf && fread(buf, 1, len, f) != (size_t)len)
            len = -1;
    }
    fclose(f);
    Reader r = { buf, len, 0 };
    if (!buf || len < 0 || !parse(&r, sr, ad, dbData, volData)) {
        memset(sr, 0, sizeof *sr);
        memset(ad, 0, sizeof *ad);
    }
    free(buf);
}

/* ---- writing ---- */

typedef struct {
    uint8_t *buf;
    long len, cap;
} Writer;

static void put(Writer *w, const void *data, long n)
{
    if (w->len + n > w->cap) {
        while (w->len + n > w->cap)
            w->cap = w->cap ? w->cap * 2 : 4096;
        w->buf = realloc(w->buf, w->cap);
    }
    if (data)
        memcpy(w->buf + w->len, data, n);
    else
        memset(w->buf + w->len, 0, n);
    w->len += n;
}

static void put_n(Writer *w, uint32_t v, int n)
{
    uint8_t b[4];
    for (int i = 0; i < n; i++)
        b[i] = (uint8_t)(v >> (8 * i));
    put(w, b, n);
}

static void set_n(Writer *w, long off, uint32_t v, int n)
{
    for (int i = 0; i < n; i++)
        w->buf[off + i] = (uint8_t)(v >> (8 * i));
}

static void put_str(Writer *w, const char *s)
{
    put(w, s, (long)strlen(s) + 1);
}

static long round_l(double v)
{
    return (long)(v < 0 ? v - 0.5 : v + 0.5);
}

static const char *BLOCKS[] = { "GenParams", "SupParams", "FxdParams", "KeyEvents", "UserName", "LnkParams", "DataPts", "Cksum" };
#define BLOCK_COUNT 8

static void write_block(Writer *w, int block, const ScanResult *sr, const AdditionalParam *ad, const uint32_t *dbData)
{
    uint32_t version = (uint32_t)ad->sorVersion;
    double groupIndex = sr->fIOR > 0 ? sr->fIOR : 1.4677;
    double spacing = sr->fDPS / (KM_PER_SPACING * (1.4677 / groupIndex) * 1000.0);
    uint32_t points = sr->iTDN > OTDR_MAX_DATA_LEN ? OTDR_MAX_DATA_LEN : sr->iTDN;
    int count = sr->cKEN > MAX_EVENT_POS ? MAX_EVENT_POS : sr->cKEN;
    long start = w->len;
    put_str(w, BLOCKS[block]);
    switch (block) {
    case 0: /* GenParams: language, then the wavelength at +18 */
        put(w, "EN", 2);
        put(w, NULL, 6);
        put_n(w, sr->iWL, 2);
        put(w, NULL, 8);
        break;
    case 1: { /* SupParams: seven strings, the supplier first */
        char supplier[33] = { 0 };
        memcpy(supplier, ad->sFactoryName, 32);
        put_str(w, supplier);
        for (int i = 0; i < 6; i++)
            put_str(w, "");
        break;
    }
    case 2: { /* FxdParams */
        long reflect = round_l(sr->fRT * 1000.0);
        if (version == 0xC8 || version == 0xC9)
            reflect -= 1000;
        put(w, NULL, 82);
        set_n(w, start + 10, sr->iSORTime, 4);
        set_n(w, start + 28, sr->iPW, 2);
        set_n(w, start + 30, (uint32_t)round_l(spacing), 4);
        set_n(w, start + 34, points, 4);
        set_n(w, start + 38, (uint32_t)round_l(groupIndex * 100000.0), 4);
        set_n(w, start + 42, (uint32_t)round_l(-sr->fBC * 10.0), 2);
        set_n(w, start + 48, sr->iAT, 2);
        set_n(w, start + 54, sr->iRD, 4);
        set_n(w, start + 68, (uint32_t)round_l(sr->fLT * 1000.0), 2);
        set_n(w, start + 70, (uint32_t)reflect, 2);
        set_n(w, start + 72, (uint32_t)round_l(sr->fET * 1000.0), 2);
        break;
    }
    case 3: /* KeyEvents: 44-byte records */
        put_n(w, (uint32_t)count, 2);
        for (int i = 0; i < count; i++) {
            const Event *ev = &sr->aKE[i];
            int reflective = ev->eType == eKEReflect || ev->eType == eKEStart || ev->eType == eKEGhost || ev->eType == eKEMShape;
            char code[7];
            snprintf(code, sizeof code, "%c%c9999", reflective ? '1' : '0', ev->eType == eKEEnd ? 'E' : 'F');
            long rec = w->len;
            put(w, NULL, EVENT_SIZE);
            set_n(w, rec, (uint32_t)(i + 1), 2);
            set_n(w, rec + 2, (uint32_t)round_l(ev->iSLI * spacing / 10000.0), 4);
            set_n(w, rec + 6, (uint32_t)ev->iAC, 2);
            set_n(w, rec + 8, (uint32_t)ev->iEL, 2);
            set_n(w, rec + 10, (uint32_t)ev->iER, 4);
            memcpy(w->buf + rec + 14, code, 6);
            set_n(w, rec + 28, (uint32_t)round_l(ev->iELI * spacing / 10000.0), 4);
        }
        put(w, NULL, 22);
        break;
    case 4: /* UserName: cumulative losses, empty lists, then the cursors and Igac */
        put_n(w, (uint32_t)count, 2);
        put_n(w, sr->cKEEI, 2);
        for (int i = 0; i < count; i++)
            put_n(w, (uint32_t)sr->aKE[i].iCL, 4);
        for (int i = 0; i < count; i++)
            put_n(w, 0, 4);
        put_n(w, 0, 4);
        put_n(w, 0, 2);
        put_n(w, (uint32_t)ad->markAIndex, 4);
        put_n(w, (uint32_t)ad->markBIndex, 4);
        put_n(w, (uint32_t)sr->iGAC, 4);
        break;
    case 5: /* LnkParams: no landmarks */
        put_n(w, 0, 2);
        break;
    case 6: /* DataPts: dB in thousandths below the highest point, scale factor 1000 */
        put_n(w, points, 4);
        put_n(w, 1, 2);
        put_n(w, points, 4);
        put_n(w, 1000, 2);
        for (uint32_t i = 0; i < points; i++)
            put_n(w, dbData[i] > 65535 ? 0 : 65535 - dbData[i], 2);
        break;
    case 7: { /* Cksum: CRC-16/CCITT of all that comes before it */
        uint16_t crc = 0xFFFF;
        for (long i = 0; i < w->len; i++) {
            crc ^= (uint16_t)(w->buf[i] << 8);
            for (int b = 0; b < 8; b++)
                crc = (uint16_t)(crc & 0x8000 ? (crc << 1) ^ 0x1021 : crc << 1);
        }
        put_n(w, crc, 2);
        break;
    }
    }
}

int writeSor(const char *filePath, ScanResult *sr, AdditionalParam *ad, uint32_t *dbData, uint32_t *volData)
{
    (void)volData;
    Writer w = { NULL, 0, 0 };
    long sizes[BLOCK_COUNT];
    /* The Map block: revision, size, block count, then each block's name, revision and size. */
    put_str(&w, "Map");
    put_n(&w, (uint32_t)ad->sorVersion, 2);
    long mapSize = w.len;
    put_n(&w, 0, 4);
    put_n(&w, BLOCK_COUNT + 1, 2);
    long entries[BLOCK_COUNT];
    for (int b = 0; b < BLOCK_COUNT; b++) {
        put_str(&w, BLOCKS[b]);
        put_n(&w, (uint32_t)ad->sorVersion, 2);
        entries[b] = w.len;
        put_n(&w, 0, 4);
    }
    set_n(&w, mapSize, (uint32_t)w.len, 4);
    /* Each block's size goes into the map before the checksum, which covers the map too. */
    for (int b = 0; b < BLOCK_COUNT; b++) {
        long start = w.len;
        if (b == BLOCK_COUNT - 1) {
            sizes[b] = (long)strlen(BLOCKS[b]) + 1 + 2;
            for (int i = 0; i < BLOCK_COUNT; i++)
                set_n(&w, entries[i], (uint32_t)sizes[i], 4);
        }
        write_block(&w, b, sr, ad, dbData);
        sizes[b] = w.len - start;
    }
    FILE *f = fopen(filePath, "wb");
    int ok = f && fwrite(w.buf, 1, w.len, f) == (size_t)w.len;
    if (f && fclose(f) != 0)
        ok = 0;
    free(w.buf);
    return ok;
}
