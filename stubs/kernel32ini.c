/*
 * kernel32ini.c - stand-in for the Windows KERNEL32 private-profile (INI)
 * functions, so the program's own INI code (CommonUtil.cs) runs under Mono
 * on Linux. Only the three calls the program makes are provided:
 * GetPrivateProfileString, GetPrivateProfileSection, WritePrivateProfileString.
 * Strings are UTF-8 (Mono marshals CharSet.Auto as char* on Linux).
 * Build: gcc -shared -fPIC -O2 -o libkernel32ini.so stubs/kernel32ini.c
 */
#define _POSIX_C_SOURCE 200809L
#include <dirent.h>
#include <errno.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

/* Windows path -> POSIX path; components that do not exist as written are
 * matched case-insensitively against the directory (like MONO_IOMAP=all). */
static void resolve_path(const char *in, char *out)
{
    char tmp[PATH_MAX], *save = NULL;
    size_t ol;
    snprintf(out, PATH_MAX, "%s", in);
    for (char *c = out; *c; c++)
        if (*c == '\\') *c = '/';
    if (access(out, F_OK) == 0) return;
    memcpy(tmp, out, PATH_MAX);
    ol = (out[0] == '/');                 /* out[0, ol) is the part resolved so far */
    for (char *comp = strtok_r(tmp, "/", &save); comp && ol < PATH_MAX;
         comp = strtok_r(NULL, "/", &save)) {
        DIR *d = NULL;
        struct dirent *de = NULL;
        snprintf(out + ol, PATH_MAX - ol, "%s", comp);
        if (access(out, F_OK) != 0 && (out[ol] = '\0', d = opendir(ol ? out : ".")) != NULL)
            while ((de = readdir(d)) != NULL && strcasecmp(de->d_name, comp) != 0) {}
        ol += snprintf(out + ol, PATH_MAX - ol, "%s/", de ? de->d_name : comp);
        if (d) closedir(d);
    }
    if (ol > 1 && ol < PATH_MAX) out[ol - 1] = '\0'; /* drop the trailing '/' */
}

/* Whole regular file into memory (NUL terminated); NULL on failure with errno
 * set (ENOENT = file missing). */
static char *load(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    struct stat st;
    char *b = NULL;
    if (!f) return NULL;
    if (fstat(fileno(f), &st) == 0 && S_ISREG(st.st_mode)
        && (b = malloc((size_t)st.st_size + 1)) != NULL)
        b[*len = fread(b, 1, (size_t)st.st_size, f)] = '\0';
    fclose(f);
    if (!b) errno = EIO;
    return b;
}

/* Line at p: content [*s,*e) without CR/LF; returns start of the next line. */
static size_t next_line(const char *b, size_t len, size_t p, size_t *s, size_t *e)
{
    size_t q = p;
    while (q < len && b[q] != '\n') q++;
    *s = p;
    *e = (q > p && b[q - 1] == '\r') ? q - 1 : q;
    return q < len ? q + 1 : len;
}

static void trim(const char *b, size_t *s, size_t *e)
{
    while (*s < *e && (b[*s] == ' ' || b[*s] == '\t')) (*s)++;
    while (*e > *s && (b[*e - 1] == ' ' || b[*e - 1] == '\t')) (*e)--;
}

/* Case-insensitive compare of b[s,e) (trimmed) with the trimmed string str. */
static int name_eq(const char *b, size_t s, size_t e, const char *str)
{
    size_t ss = 0, se = strlen(str);
    trim(b, &s, &e);
    trim(str, &ss, &se);
    return e - s == se - ss && strncasecmp(b + s, str + ss, e - s) == 0;
}

/* Find [app]: *hs = header line start, *bs = body start, *be = body end. */
static int find_section(const char *b, size_t len, const char *app,
                        size_t *hs, size_t *bs, size_t *be)
{
    size_t p = (len >= 3 && memcmp(b, "\xEF\xBB\xBF", 3) == 0) ? 3 : 0, s, e, n;
    int found = 0;
    for (; p < len; p = n) {
        n = next_line(b, len, p, &s, &e);
        trim(b, &s, &e);
        if (s == e || b[s] != '[') continue;
        if (found) { *be = p; return 1; }
        const char *close = memchr(b + s, ']', e - s);
        if (close && name_eq(b, s + 1, (size_t)(close - b), app)) {
            found = 1;
            *hs = p, *bs = n;
        }
    }
    *be = len;
    return found;
}

/* Find key in body [p,end): line start/next and trimmed value [*vs,*ve). */
static int find_key(const char *b, size_t p, size_t end, const char *key,
                    size_t *ls, size_t *le, size_t *ln, size_t *vs, size_t *ve)
{
    size_t s, e, n;
    for (; p < end; p = n) {
        n = next_line(b, end, p, &s, &e);
        *le = e;
        trim(b, &s, &e);
        const char *eq = (s < e && b[s] != ';') ? memchr(b + s, '=', e - s) : NULL;
        if (eq && name_eq(b, s, (size_t)(eq - b), key)) {
            *ls = p; *ln = n; *vs = (size_t)(eq - b) + 1; *ve = e;
            trim(b, vs, ve);
            return 1;
        }
    }
    return 0;
}

unsigned int GetPrivateProfileString(const char *app, const char *key, const char *def,
                                     char *buf, int size, const char *file)
{
    char path[PATH_MAX];
    size_t len = 0, hs, bs, be, ls, le, ln, vs, ve, n;
    const char *val = def ? def : "";
    char *b = NULL;
    if (!buf || size <= 0) return 0;
    n = strlen(val);
    if (app && key && file) {
        resolve_path(file, path);
        b = load(path, &len);
        if (b && find_section(b, len, app, &hs, &bs, &be)
            && find_key(b, bs, be, key, &ls, &le, &ln, &vs, &ve)) {
            if (ve - vs >= 2 && b[vs] == '"' && b[ve - 1] == '"') vs++, ve--;
            val = b + vs;
            n = ve - vs;
        }
    }
    if (n > (size_t)size - 1) {           /* truncate, not inside a UTF-8 sequence */
        n = (size_t)size - 1;
        while (n > 0 && ((unsigned char)val[n] & 0xC0) == 0x80) n--;
    }
    memcpy(buf, val, n);
    buf[n] = '\0';
    free(b);
    return (unsigned int)n;
}

unsigned int GetPrivateProfileSection(const char *app, char *buf, unsigned int size,
                                      const char *file)
{
    char path[PATH_MAX];
    size_t len = 0, hs, bs, be, p, s, e, pos = 0;
    char *b;
    if (!buf || size == 0) return 0;
    buf[0] = '\0';
    if (size < 2 || !app || !file) return 0;
    buf[1] = '\0';
    resolve_path(file, path);
    b = load(path, &len);
    if (b && find_section(b, len, app, &hs, &bs, &be)) {
        for (p = bs; p < be; ) {
            p = next_line(b, be, p, &s, &e);
            trim(b, &s, &e);
            if (s == e || b[s] == ';') continue;
            if (pos + (e - s) + 2 > size) {   /* does not fit: truncate like Windows */
                memcpy(buf + pos, b + s, size - 2 - pos);
                buf[size - 2] = buf[size - 1] = '\0';
                free(b);
                return size - 2;
            }
            memcpy(buf + pos, b + s, e - s);
            pos += e - s;
            buf[pos++] = '\0';
        }
        buf[pos] = '\0';
    }
    free(b);
    return (unsigned int)pos;
}

unsigned int WritePrivateProfileString(const char *app, const char *key, const char *value,
                                       const char *file)
{
    char path[PATH_MAX];
    size_t len = 0, hs, bs, be, ls, le, ln, vs, ve, cut_s, cut_e, p, s, e;
    const char *eol = "\n", *pre = "", *tail = "";
    int newsec = 0, ok;
    char *b;
    FILE *f;
    if (!app || !file) return 0;
    resolve_path(file, path);
    if (!(b = load(path, &len)) && (errno != ENOENT || !(b = calloc(1, 1)))) return 0;
    if (strstr(b, "\r\n")) eol = "\r\n";
    /* The bytes [cut_s,cut_e) of the file are replaced by the new text. */
    if (!find_section(b, len, app, &hs, &bs, &be)) {
        cut_s = cut_e = len;              /* new section at the end of the file */
        newsec = 1;
        tail = eol;
    } else if (!key) {                    /* delete the whole section */
        cut_s = hs;
        cut_e = be;
    } else if (find_key(b, bs, be, key, &ls, &le, &ln, &vs, &ve)) {
        cut_s = ls;                       /* replace the line (keeping its EOL) or delete it */
        cut_e = value ? le : ln;
    } else {                              /* append after the section's last non-blank line */
        for (cut_s = p = bs; p < be; ) {
            p = next_line(b, be, p, &s, &e);
            trim(b, &s, &e);
            if (s < e) cut_s = p;
        }
        cut_e = cut_s;
        tail = eol;
    }
    if (cut_s == cut_e && !(key && value)) { free(b); return 1; }  /* nothing to delete */
    if (cut_s == cut_e && cut_s > 0 && b[cut_s - 1] != '\n') pre = eol;
    if ((ok = (f = fopen(path, "wb")) != NULL)) {
        fwrite(b, 1, cut_s, f);
        fputs(pre, f);
        if (newsec) fprintf(f, "[%s]%s", app, eol);
        if (key && value) fprintf(f, "%s=%s%s", key, value, tail);
        fwrite(b + cut_e, 1, len - cut_e, f);
        ok = !ferror(f);
        ok = (fclose(f) == 0) && ok;
    }
    free(b);
    return ok ? 1u : 0u;
}
