/*
 * Stand-in for MagTek's XML MICR driver mtxmlmcr.dll (the check/ID/card reader's native driver),
 * which can't be had here. It answers the entry points 009 (SCMagTekControl) calls from a device
 * state file that a test or example writes, named by the environment variable MTXMLMCR_STATE:
 * one "key=value" a line:
 *   device=STX.STX001                          the name of the connected reader (no file: none)
 *   DeviceCapabilities=<MSR>T</MSR>...         the inner XML of each QueryInfo answer
 *   DeviceStatus=..., DeviceUsage=...
 *   MSRInfo.TrackData1=..., MSRInfo.CardType=...   a card waiting in the swipe (DocFeed MSR)
 *   DocInfo.MICRTransit=..., image=/path.jpg       a check or ID waiting in the feeder
 * Documents (options, DocInfo) are passed as text, one "Section.Key[#index]=value" a line.
 * Lengths follow the driver's convention: in, the buffer's size; out, the length of the value
 * (or, with MICR_ST_OVERFLOW, the size it needs).
 * Build: gcc -shared -fPIC -o libmtxmlmcr.dll.so mtxmlmcr.c (the name Mono looks for "mtxmlmcr.dll" under)
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { OK = 0, BAD_PARAMETER = 2, OVERFLOW_ = 5, DEVICE_NOT_FOUND = 6, KEY_NOT_FOUND = 17, NOT_OPEN = 26 };
#define BIG 65536

static int opened;

/* Reads the state file's value for key into out; returns 1 when found. */
static int state(const char *key, char *out, size_t size)
{
    const char *path = getenv("MTXMLMCR_STATE");
    FILE *f = path ? fopen(path, "r") : NULL;
    char line[BIG];
    size_t n = strlen(key);
    int found = 0;
    if (!f) return 0;
    while (!found && fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (strncmp(line, key, n) == 0 && line[n] == '=') {
            snprintf(out, size, "%s", line + n + 1);
            found = 1;
        }
    }
    fclose(f);
    return found;
}

/* Copies value into a caller's buffer of *len characters, or reports the size needed. */
static int give(const char *value, char *buf, int *len)
{
    int need = (int)strlen(value);
    if (!buf || !len) return BAD_PARAMETER;
    if (need + 1 > *len) { *len = need + 1; return OVERFLOW_; }
    memcpy(buf, value, need + 1);
    *len = need;
    return OK;
}

/* Finds "name=" at a line's start in a document and copies its value. */
static int doc_value(const char *doc, const char *name, char *buf, int *len)
{
    size_t n = strlen(name);
    const char *p = doc;
    char value[BIG];
    while (p && *p) {
        if (strncmp(p, name, n) == 0 && p[n] == '=') {
            size_t v = strcspn(p + n + 1, "\n");
            if (v >= sizeof value) v = sizeof value - 1;
            memcpy(value, p + n + 1, v);
            value[v] = 0;
            return give(value, buf, len);
        }
        p = strchr(p, '\n');
        if (p) p++;
    }
    return KEY_NOT_FOUND;
}

/* Sets "name=value" in an options document held in the caller's buffer. */
static int doc_set(char *doc, const char *name, const char *value, int *actual)
{
    char out[BIG] = "";
    size_t n = strlen(name);
    const char *p = doc;
    while (p && *p) {
        const char *end = strchr(p, '\n');
        size_t l = end ? (size_t)(end - p + 1) : strlen(p);
        if (!(strncmp(p, name, n) == 0 && p[n] == '='))
            strncat(out, p, l);
        p += l;
    }
    snprintf(out + strlen(out), sizeof out - strlen(out), "%s=%s\n", name, value);
    strcpy(doc, out);
    *actual = (int)strlen(out);
    return OK;
}

static int is_device(const char *name)
{
    char dev[256];
    return name && state("device", dev, sizeof dev) && strcmp(dev, name) == 0;
}

int MTMICROpenDevice(const char *name)
{
    if (!is_device(name)) return DEVICE_NOT_FOUND;
    opened = 1;
    return OK;
}

int MTMICRCloseDevice(const char *name)
{
    if (!opened || !is_device(name)) return NOT_OPEN;
    opened = 0;
    return OK;
}

int MTMICRQueryInfo(const char *name, const char *query, char *buf, int *len)
{
    char inner[BIG], xml[BIG + 512];
    if (!opened || !is_device(name)) return NOT_OPEN;
    if (!state(query, inner, sizeof inner)) return KEY_NOT_FOUND;
    snprintf(xml, sizeof xml, "<QueryInfo><%s>%s</%s></QueryInfo>", query, inner, query);
    return give(xml, buf, len);
}

int MTMICRSetValue(char *options, const char *section, const char *key, const char *value, int *actual)
{
    char name[512];
    snprintf(name, sizeof name, "%s.%s", section, key);
    return doc_set(options, name, value, actual);
}

int MTMICRSetIndexValue(char *options, const char *section, const char *key, int index, const char *value, int *actual)
{
    char name[512];
    snprintf(name, sizeof name, "%s.%s#%d", section, key, index);
    return doc_set(options, name, value, actual);
}

int MTMICRGetValue(const char *doc, const char *section, const char *key, char *buf, int *len)
{
    char name[512];
    snprintf(name, sizeof name, "%s.%s", section, key);
    return doc_value(doc, name, buf, len);
}

int MTMICRGetIndexValue(const char *doc, const char *section, const char *key, int index, char *buf, int *len)
{
    char name[512];
    snprintf(name, sizeof name, "%s.%s#%d", section, key, index);
    return doc_value(doc, name, buf, len);
}

/* Feeds the waiting document: builds its DocInfo from the state, as the options ask. */
int MTMICRProcessCheck(const char *name, const char *options, char *buf, int *len)
{
    static const char *msr[] = { "MSRInfo.TrackData1", "MSRInfo.TrackData2", "MSRInfo.TrackData3", "MSRInfo.MPData", "MSRInfo.CardType" };
    static const char *micr[] = { "DocInfo.MICRTransit", "DocInfo.MICRAcct", "DocInfo.MICRSerNum" };
    char feed[64], value[BIG], info[BIG] = "", image[1024];
    int i, found = 0, len_feed = sizeof feed;
    if (!opened || !is_device(name)) return NOT_OPEN;
    if (doc_value(options, "ProcessOptions.DocFeed", feed, &len_feed) != OK) return BAD_PARAMETER;
    if (strcmp(feed, "MSR") == 0) {
        for (i = 0; i < 5; i++)
            if (state(msr[i], value, sizeof value)) {
                found = 1;
                snprintf(info + strlen(info), sizeof info - strlen(info), "%s=%s\n", msr[i], value);
            }
    } else {
        for (i = 0; i < 3; i++)
            if (state(micr[i], value, sizeof value)) {
                found = 1;
                snprintf(info + strlen(info), sizeof info - strlen(info), "%s=%s\n", micr[i], value);
            }
        if (state("image", image, sizeof image)) {
            FILE *f = fopen(image, "rb");
            long size = 0;
            if (f) { fseek(f, 0, SEEK_END); size = ftell(f); fclose(f); }
            snprintf(info + strlen(info), sizeof info - strlen(info), "ImageInfo.ImageSize#1=%ld\nImageInfo.ImageURL#1=%s\n", size, image);
        }
    }
    /* 15: no document waiting to be processed */
    snprintf(value, sizeof value, "CommandStatus.ReturnCode=%d\n%s", found ? 0 : 15, info);
    return give(value, buf, len);
}

int MTMICRGetImage(const char *name, const char *image_id, unsigned char *buf, int *len)
{
    FILE *f;
    long size;
    if (!opened || !is_device(name)) return NOT_OPEN;
    f = fopen(image_id, "rb");
    if (!f) return 14; /* no image found */
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    rewind(f);
    if (size > *len) { fclose(f); *len = (int)size; return OVERFLOW_; }
    *len = (int)fread(buf, 1, size, f);
    fclose(f);
    return OK;
}

int MTMICRSendCommand(const char *name, const char *command, char *buf, int *len)
{
    char answer[512];
    if (!opened || !is_device(name)) return NOT_OPEN;
    snprintf(answer, sizeof answer, "CommandStatus.ReturnCode=0\nCommandStatus.Command=%s\n", command);
    return give(answer, buf, len);
}
