/*
 * kernel32ini.c - stand-in for the two INI calls of Windows' kernel32
 * (GetPrivateProfileString, WritePrivateProfileString) that src/Settei.cs
 * imports from KERNEL32.DLL. Under Mono on Linux the import is redirected
 * here with a dllmap entry in the program's config file. This is a small
 * independent implementation, not Windows' code.
 *
 * Strings are treated as byte strings (Mono marshals ANSI strings as UTF-8).
 * Section and key names compare case-insensitively for ASCII letters only.
 * Files are read with LF or CRLF line endings and written back with LF.
 *
 * Build: gcc -shared -fPIC -O2 -o libkernel32ini.so stubs/ini/kernel32ini.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { char **v; size_t n, cap; } Lines;

static char *fix_path(const char *p)
{
    char *s = strdup(p), *c;
    if (s) for (c = s; *c; c++) if (*c == '\\') *c = '/';
    return s;
}

static int is_ws(char c) { return c == ' ' || c == '\t' || c == '\r' || c == '\n'; }

static int lower(int c) { return (c >= 'A' && c <= 'Z') ? c + 32 : c; }

/* Compare a[0..alen) with NUL-terminated b, ASCII case-insensitive. */
static int name_eq(const char *a, size_t alen, const char *b)
{
    size_t i;
    if (strlen(b) != alen) return 0;
    for (i = 0; i < alen; i++)
        if (lower((unsigned char)a[i]) != lower((unsigned char)b[i])) return 0;
    return 1;
}

/* Trim whitespace from [*s, *s + *len). */
static void trim(const char **s, size_t *len)
{
    while (*len && is_ws(**s)) { (*s)++; (*len)--; }
    while (*len && is_ws((*s)[*len - 1])) (*len)--;
}

/* If line is "[name]", set name/len and return 1. */
static int section_of(const char *line, const char **name, size_t *len)
{
    const char *end;
    while (is_ws(*line)) line++;
    if (*line != '[' || !(end = strchr(line, ']'))) return 0;
    *name = line + 1;
    *len = (size_t)(end - line - 1);
    trim(name, len);
    return 1;
}

/* If line is "key=value", set key (trimmed) and value (trimmed) and return 1. */
static int key_of(const char *line, const char **key, size_t *klen,
                  const char **val, size_t *vlen)
{
    const char *eq = strchr(line, '=');
    const char *p = line;
    while (is_ws(*p)) p++;
    if (!eq || *p == ';' || *p == '#' || *p == '[') return 0;
    *key = line; *klen = (size_t)(eq - line); trim(key, klen);
    *val = eq + 1; *vlen = strlen(eq + 1); trim(val, vlen);
    return 1;
}

static void free_lines(Lines *L)
{
    size_t i;
    for (i = 0; i < L->n; i++) free(L->v[i]);
    free(L->v);
    L->v = NULL; L->n = L->cap = 0;
}

/* Insert a copy of s (len bytes) at position at. Returns 0 on failure. */
static int insert_line(Lines *L, size_t at, const char *s, size_t len)
{
    char *copy;
    if (L->n == L->cap) {
        size_t nc = L->cap ? L->cap * 2 : 16;
        char **nv = realloc(L->v, nc * sizeof *nv);
        if (!nv) return 0;
        L->v = nv; L->cap = nc;
    }
    if (!(copy = malloc(len + 1))) return 0;
    memcpy(copy, s, len); copy[len] = '\0';
    memmove(L->v + at + 1, L->v + at, (L->n - at) * sizeof *L->v);
    L->v[at] = copy;
    L->n++;
    return 1;
}

static void delete_line(Lines *L, size_t at)
{
    free(L->v[at]);
    memmove(L->v + at, L->v + at + 1, (L->n - at - 1) * sizeof *L->v);
    L->n--;
}

/* Read the file into lines (CR before LF dropped). Missing file -> 0 lines, ok. */
static int read_lines(const char *path, Lines *L)
{
    FILE *f = fopen(path, "rb");
    char *buf = NULL, *p, *nl;
    long size;
    size_t len;
    L->v = NULL; L->n = L->cap = 0;
    if (!f) return 1;
    if (fseek(f, 0, SEEK_END) != 0 || (size = ftell(f)) < 0 || fseek(f, 0, SEEK_SET) != 0
        || !(buf = malloc((size_t)size + 1)) || fread(buf, 1, (size_t)size, f) != (size_t)size) {
        free(buf); fclose(f); return 0;
    }
    fclose(f);
    buf[size] = '\0';
    for (p = buf; p < buf + size; p = nl + 1) {
        if (!(nl = memchr(p, '\n', (size_t)(buf + size - p)))) nl = buf + size;
        len = (size_t)(nl - p);
        if (len && p[len - 1] == '\r') len--;
        if (!insert_line(L, L->n, p, len)) { free(buf); free_lines(L); return 0; }
    }
    free(buf);
    return 1;
}

static int write_lines(const char *path, const Lines *L)
{
    FILE *f = fopen(path, "wb");
    size_t i;
    int ok = 1;
    if (!f) return 0;
    for (i = 0; i < L->n; i++)
        if (fputs(L->v[i], f) == EOF || fputc('\n', f) == EOF) ok = 0;
    if (fclose(f) != 0) ok = 0;
    return ok;
}

/* Find the section header line; returns its index or L->n if absent. */
static size_t find_section(const Lines *L, const char *section)
{
    const char *name; size_t len, i;
    for (i = 0; i < L->n; i++)
        if (section_of(L->v[i], &name, &len) && name_eq(name, len, section)) return i;
    return L->n;
}

/* Index one past the last line of the section starting at header index s. */
static size_t section_end(const Lines *L, size_t s)
{
    const char *name; size_t len, i;
    for (i = s + 1; i < L->n; i++)
        if (section_of(L->v[i], &name, &len)) break;
    return i;
}

static unsigned int copy_out(char *buf, unsigned int size, const char *s, size_t len)
{
    if (!buf || size == 0) return 0;
    if (len > size - 1) len = size - 1;
    memcpy(buf, s, len);
    buf[len] = '\0';
    return (unsigned int)len;
}

unsigned int GetPrivateProfileString(const char *lpAppName, const char *lpKeyName,
                                     const char *lpDefault, char *lpReturnedString,
                                     unsigned int nSize, const char *lpFileName)
{
    const char *def = lpDefault ? lpDefault : "";
    const char *k, *v; size_t klen, vlen, s, e, i;
    unsigned int r;
    char *path;
    Lines L;

    if (!lpAppName || !lpKeyName || !lpFileName || !(path = fix_path(lpFileName)))
        return copy_out(lpReturnedString, nSize, def, strlen(def));
    if (!read_lines(path, &L)) L.n = 0;
    free(path);
    s = find_section(&L, lpAppName);
    if (s < L.n) {
        e = section_end(&L, s);
        for (i = s + 1; i < e; i++)
            if (key_of(L.v[i], &k, &klen, &v, &vlen) && name_eq(k, klen, lpKeyName)) {
                if (vlen >= 2 && (v[0] == '"' || v[0] == '\'') && v[vlen - 1] == v[0]) {
                    v++; vlen -= 2;   /* drop matching surrounding quotes */
                }
                r = copy_out(lpReturnedString, nSize, v, vlen);
                free_lines(&L);
                return r;
            }
    }
    free_lines(&L);
    return copy_out(lpReturnedString, nSize, def, strlen(def));
}

unsigned int WritePrivateProfileString(const char *lpAppName, const char *lpKeyName,
                                       const char *lpString, const char *lpFileName)
{
    const char *k, *v; size_t klen, vlen, s, e, i;
    char *path, *line;
    int ok = 1;
    Lines L;

    if (!lpAppName || !lpFileName || !(path = fix_path(lpFileName))) return 0;
    if (!read_lines(path, &L)) { free(path); return 0; }
    s = find_section(&L, lpAppName);

    if (!lpKeyName) {                         /* delete the whole section */
        if (s < L.n) {
            e = section_end(&L, s);
            while (e-- > s) delete_line(&L, e);
        }
    } else {
        /* find the key inside the section (if the section exists) */
        e = s < L.n ? section_end(&L, s) : L.n;
        for (i = s < L.n ? s + 1 : e; i < e; i++)
            if (key_of(L.v[i], &k, &klen, &v, &vlen) && name_eq(k, klen, lpKeyName)) break;
        if (!lpString) {                      /* delete the key */
            if (s < L.n && i < e) delete_line(&L, i);
        } else {
            size_t len = strlen(lpKeyName) + 1 + strlen(lpString);
            if (!(line = malloc(len + 1))) ok = 0;
            else {
                sprintf(line, "%s=%s", lpKeyName, lpString);
                if (s < L.n && i < e) {       /* replace existing value */
                    free(L.v[i]);
                    L.v[i] = line;
                    line = NULL;
                } else {
                    if (s == L.n) {           /* add the section at the end */
                        size_t nlen = strlen(lpAppName);
                        char *hdr = malloc(nlen + 3);
                        if (!hdr) ok = 0;
                        else {
                            sprintf(hdr, "[%s]", lpAppName);
                            ok = insert_line(&L, L.n, hdr, nlen + 2);
                            free(hdr);
                            e = L.n;
                        }
                    } else {                  /* append after last non-blank line */
                        while (e > s + 1 && L.v[e - 1][strspn(L.v[e - 1], " \t")] == '\0') e--;
                    }
                    if (ok) ok = insert_line(&L, e, line, len);
                }
                free(line);
            }
        }
    }
    if (ok) ok = write_lines(path, &L);
    free(path);
    free_lines(&L);
    return ok ? 1 : 0;
}
