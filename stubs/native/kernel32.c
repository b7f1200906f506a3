/* Stand-in for the Windows kernel32.dll entry points the program calls (mapped in App.config):
 * the private-profile (INI file) functions GetPrivateProfileStringA, WritePrivateProfileStringA
 * and GetPrivateProfileSectionNamesA, which really read and write INI files in the Windows
 * format, and GlobalMemoryStatus, filled from Linux's memory figures.
 *
 * Windows rules kept: section and key names match case-insensitively with blanks around them
 * ignored; a value loses its surrounding blanks and one pair of enclosing quotes; a NULL section
 * lists all section names and a NULL key all keys of the section, each ended by NUL plus a final
 * NUL; results are cut to the buffer (return nSize-1 for a value, nSize-2 for a list); writing
 * creates the file, the section and the key as needed, a NULL key deletes the section and a NULL
 * value the key; lines are written with CR LF. Backslashes in file names are read as '/', as
 * MONO_IOMAP does for the rest of the program. Text is passed through byte for byte. */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/sysinfo.h>

typedef struct { char *text; } line_t;
typedef struct { line_t *lines; int count; int bom; } ini_t;

static char *map_path(const char *name)
{
    char *p = strdup(name ? name : "");
    for (char *c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

static void ini_free(ini_t *ini)
{
    for (int i = 0; i < ini->count; i++) free(ini->lines[i].text);
    free(ini->lines);
    ini->lines = NULL;
    ini->count = 0;
}

static void ini_insert(ini_t *ini, int at, const char *text, size_t len)
{
    ini->lines = realloc(ini->lines, (ini->count + 1) * sizeof(line_t));
    memmove(ini->lines + at + 1, ini->lines + at, (ini->count - at) * sizeof(line_t));
    ini->lines[at].text = strndup(text, len);
    ini->count++;
}

static void ini_remove(ini_t *ini, int at)
{
    free(ini->lines[at].text);
    memmove(ini->lines + at, ini->lines + at + 1, (ini->count - at - 1) * sizeof(line_t));
    ini->count--;
}

/* Reads the file into lines (without their CR LF); returns 0 when it cannot be read. */
static int ini_load(const char *file, ini_t *ini)
{
    ini->lines = NULL;
    ini->count = 0;
    ini->bom = 0;
    char *path = map_path(file);
    FILE *f = fopen(path, "rb");
    free(path);
    if (!f) return 0;
    size_t cap = 4096, len = 0;
    char *data = malloc(cap);
    size_t n;
    while ((n = fread(data + len, 1, cap - len, f)) > 0) {
        len += n;
        if (len == cap) data = realloc(data, cap *= 2);
    }
    fclose(f);
    size_t start = 0;
    if (len >= 3 && memcmp(data, "\xEF\xBB\xBF", 3) == 0) { ini->bom = 1; start = 3; }
    for (size_t i = start; i <= len; i++) {
        if (i == len || data[i] == '\n') {
            size_t end = i;
            if (end > start && data[end - 1] == '\r') end--;
            if (i < len || end > start) ini_insert(ini, ini->count, data + start, end - start);
            start = i + 1;
        }
    }
    free(data);
    return 1;
}

static int ini_save(const char *file, const ini_t *ini)
{
    char *path = map_path(file);
    FILE *f = fopen(path, "wb");
    free(path);
    if (!f) return 0;
    if (ini->bom) fputs("\xEF\xBB\xBF", f);
    for (int i = 0; i < ini->count; i++) fprintf(f, "%s\r\n", ini->lines[i].text);
    return fclose(f) == 0;
}

/* Bounds of s without the blanks around it. */
static void trim(const char *s, size_t len, const char **b, size_t *n)
{
    while (len && isspace((unsigned char)*s)) { s++; len--; }
    while (len && isspace((unsigned char)s[len - 1])) len--;
    *b = s;
    *n = len;
}

static int name_equals(const char *a, size_t alen, const char *name)
{
    const char *b;
    size_t blen;
    trim(name, strlen(name), &b, &blen);
    return alen == blen && strncasecmp(a, b, alen) == 0;
}

/* If the line is "[name]", gives the trimmed name and returns 1. */
static int section_of(const char *line, const char **name, size_t *len)
{
    const char *b;
    size_t n;
    trim(line, strlen(line), &b, &n);
    if (n == 0 || *b != '[') return 0;
    const char *close = memchr(b, ']', n);
    if (!close) return 0;
    trim(b + 1, close - b - 1, name, len);
    return 1;
}

/* If the line is "key=value" (no comment), gives the trimmed key and returns 1. */
static int key_of(const char *line, const char **key, size_t *len)
{
    const char *b;
    size_t n;
    trim(line, strlen(line), &b, &n);
    if (n == 0 || *b == ';') return 0;
    const char *eq = memchr(b, '=', n);
    if (!eq) return 0;
    trim(b, eq - b, key, len);
    return 1;
}

/* Index of the first line of the section (the header), or -1. */
static int find_section(const ini_t *ini, const char *section)
{
    const char *name;
    size_t len;
    for (int i = 0; i < ini->count; i++)
        if (section_of(ini->lines[i].text, &name, &len) && name_equals(name, len, section)) return i;
    return -1;
}

/* Index after the last line of the section starting at header. */
static int section_end(const ini_t *ini, int header)
{
    const char *name;
    size_t len;
    int i = header + 1;
    while (i < ini->count && !section_of(ini->lines[i].text, &name, &len)) i++;
    return i;
}

static int find_key(const ini_t *ini, int header, const char *key)
{
    const char *name;
    size_t len;
    int end = section_end(ini, header);
    for (int i = header + 1; i < end; i++)
        if (key_of(ini->lines[i].text, &name, &len) && name_equals(name, len, key)) return i;
    return -1;
}

/* Copies one string into the buffer as Windows does: cut to nSize-1 chars plus NUL. */
static uint32_t copy_string(char *buf, uint32_t size, const char *s, size_t len)
{
    if (!buf || size == 0) return 0;
    if (len > size - 1) len = size - 1;
    memcpy(buf, s, len);
    buf[len] = 0;
    return (uint32_t)len;
}

/* Appends names to a double-NUL list; on overflow the list is cut at the last whole byte and
 * closed with two NULs, and the result is nSize-2. */
typedef struct { char *buf; uint32_t size, used; int full; } list_t;

static void list_add(list_t *l, const char *s, size_t len)
{
    if (l->full || !l->buf) return;
    if (l->used + len + 2 > l->size) {
        l->full = 1;
        if (l->size < 2) { if (l->size) l->buf[0] = 0; l->used = 0; return; }
        size_t fit = l->size - 2 > l->used ? l->size - 2 - l->used : 0;
        memcpy(l->buf + l->used, s, fit);
        l->buf[l->size - 2] = 0;
        l->buf[l->size - 1] = 0;
        l->used = l->size - 2;
        return;
    }
    memcpy(l->buf + l->used, s, len);
    l->used += len;
    l->buf[l->used++] = 0;
}

static uint32_t list_end(list_t *l)
{
    if (!l->buf || l->size == 0) return 0;
    if (!l->full) {
        if (l->used == 0 && l->size >= 2) l->buf[1] = 0;
        l->buf[l->used] = 0;
    }
    return l->used;
}

static uint32_t section_names(const ini_t *ini, char *buf, uint32_t size)
{
    list_t l = { buf, size, 0, 0 };
    const char *name;
    size_t len;
    for (int i = 0; i < ini->count; i++)
        if (section_of(ini->lines[i].text, &name, &len)) list_add(&l, name, len);
    return list_end(&l);
}

uint32_t GetPrivateProfileSectionNamesA(char *buf, uint32_t size, const char *file)
{
    ini_t ini;
    ini_load(file, &ini);
    uint32_t n = section_names(&ini, buf, size);
    ini_free(&ini);
    return n;
}

uint32_t GetPrivateProfileStringA(const char *section, const char *key, const char *def,
                                  char *buf, uint32_t size, const char *file)
{
    ini_t ini;
    uint32_t n;
    ini_load(file, &ini);
    if (!section) {
        n = section_names(&ini, buf, size);
    } else if (!key) {
        list_t l = { buf, size, 0, 0 };
        int header = find_section(&ini, section);
        if (header >= 0) {
            const char *name;
            size_t len;
            int end = section_end(&ini, header);
            for (int i = header + 1; i < end; i++)
                if (key_of(ini.lines[i].text, &name, &len)) list_add(&l, name, len);
        }
        n = list_end(&l);
    } else {
        int header = find_section(&ini, section);
        int at = header >= 0 ? find_key(&ini, header, key) : -1;
        if (at >= 0) {
            const char *v;
            size_t len;
            const char *eq = strchr(ini.lines[at].text, '=');
            trim(eq + 1, strlen(eq + 1), &v, &len);
            if (len >= 2 && (v[0] == '"' || v[0] == '\'') && v[len - 1] == v[0]) { v++; len -= 2; }
            n = copy_string(buf, size, v, len);
        } else {
            const char *d = def ? def : "";
            size_t len = strlen(d);
            while (len && d[len - 1] == ' ') len--;
            n = copy_string(buf, size, d, len);
        }
    }
    ini_free(&ini);
    return n;
}

int WritePrivateProfileStringA(const char *section, const char *key, const char *value,
                               const char *file)
{
    if (!section) return !key && !value; /* all NULL: flush, nothing is cached here */
    ini_t ini;
    ini_load(file, &ini);
    int header = find_section(&ini, section), changed = 1;
    if (!key) {
        if (header >= 0) {
            int end = section_end(&ini, header);
            while (end-- > header) ini_remove(&ini, header);
        } else changed = 0;
    } else {
        int at = header >= 0 ? find_key(&ini, header, key) : -1;
        if (!value) {
            if (at >= 0) ini_remove(&ini, at);
            else changed = 0;
        } else {
            size_t len = strlen(key) + strlen(value) + 2;
            char *line = malloc(len);
            snprintf(line, len, "%s=%s", key, value);
            if (at >= 0) {
                free(ini.lines[at].text);
                ini.lines[at].text = line;
                line = NULL;
            } else {
                if (header < 0) {
                    size_t hlen = strlen(section) + 3;
                    char *h = malloc(hlen);
                    snprintf(h, hlen, "[%s]", section);
                    header = ini.count;
                    ini_insert(&ini, header, h, strlen(h));
                    free(h);
                }
                /* The new key follows the last non-blank line of the section. */
                int end = section_end(&ini, header);
                while (end > header + 1) {
                    const char *b;
                    size_t n;
                    trim(ini.lines[end - 1].text, strlen(ini.lines[end - 1].text), &b, &n);
                    if (n) break;
                    end--;
                }
                ini_insert(&ini, end, line, strlen(line));
            }
            free(line);
        }
    }
    int ok = !changed || ini_save(file, &ini);
    ini_free(&ini);
    return ok;
}

/* The 32-bit MEMORYSTATUS the program declares: figures above 4 GB are reported as 0xFFFFFFFF,
 * as GlobalMemoryStatus does on Windows. */
typedef struct {
    uint32_t dwLength, dwMemoryLoad, dwTotalPhys, dwAvailPhys, dwTotalPageFile,
             dwAvailPageFile, dwTotalVirtual, dwAvailVirtual;
} MEMORYSTATUS;

static uint32_t clamp32(unsigned long long v) { return v > 0xFFFFFFFFull ? 0xFFFFFFFFu : (uint32_t)v; }

static unsigned long long meminfo(const char *field)
{
    FILE *f = fopen("/proc/meminfo", "r");
    char line[256];
    unsigned long long kb = 0;
    size_t n = strlen(field);
    if (!f) return 0;
    while (fgets(line, sizeof line, f))
        if (strncmp(line, field, n) == 0 && line[n] == ':') { kb = strtoull(line + n + 1, NULL, 10); break; }
    fclose(f);
    return kb * 1024;
}

int GlobalMemoryStatus(MEMORYSTATUS *ms)
{
    struct sysinfo si;
    if (!ms || sysinfo(&si) != 0) return 0;
    unsigned long long unit = si.mem_unit ? si.mem_unit : 1;
    unsigned long long total = si.totalram * unit;
    unsigned long long avail = meminfo("MemAvailable");
    if (avail == 0) avail = (si.freeram + si.bufferram) * unit;
    unsigned long long swap = si.totalswap * unit, swapfree = si.freeswap * unit;
    ms->dwLength = sizeof(MEMORYSTATUS);
    ms->dwMemoryLoad = total ? (uint32_t)((total - avail) * 100 / total) : 0;
    ms->dwTotalPhys = clamp32(total);
    ms->dwAvailPhys = clamp32(avail);
    ms->dwTotalPageFile = clamp32(total + swap);
    ms->dwAvailPageFile = clamp32(avail + swapfree);
    ms->dwTotalVirtual = 0xFFFFFFFFu;
    ms->dwAvailVirtual = 0xFFFFFFFFu;
    return 1;
}
