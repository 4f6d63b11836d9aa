/* Stand-in for the few Windows API calls the program makes through DllImport
   (kernel32.dll: GetPrivateProfileString / WritePrivateProfileString for the INI files,
   Gdi32.dll: CreateRoundRectRgn for the rounded login and updater windows).
   Mono maps those DLL names here (the *.config files beside the assemblies).
   The INI functions read and write the file for real; the region is built with libgdiplus,
   whose GpRegion is what mono's Region.FromHrgn takes as a region handle. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *load(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    if (!f) { *len = 0; return calloc(1, 1); }
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *s = malloc(n + 1);
    *len = fread(s, 1, n, f);
    s[*len] = 0;
    fclose(f);
    return s;
}

static void trim(const char **b, const char **e)
{
    while (*b < *e && isspace((unsigned char)**b)) (*b)++;
    while (*e > *b && isspace((unsigned char)(*e)[-1])) (*e)--;
}

static char *fix_path(const char *path)
{
    char *p = strdup(path);
    for (char *c = p; *c; c++) if (*c == '\\') *c = '/';
    return p;
}

/* Finds the section and, inside it, the key; sets the line bounds found. */
static int find(const char *s, const char *section, const char *key,
                const char **sec_end, const char **line, const char **line_end)
{
    int in_sec = 0, found_sec = 0;
    const char *p = s;
    *sec_end = NULL; *line = NULL;
    while (*p) {
        const char *e = strchr(p, '\n');
        if (!e) e = p + strlen(p);
        const char *b = p, *t = e;
        trim(&b, &t);
        if (b < t && *b == '[') {
            const char *c = memchr(b, ']', t - b);
            if (in_sec) { *sec_end = p; return 0; }
            in_sec = c && (size_t)(c - b - 1) == strlen(section) && strncasecmp(b + 1, section, c - b - 1) == 0;
            if (in_sec) found_sec = 1;
        } else if (in_sec && key && b < t) {
            const char *eq = memchr(b, '=', t - b);
            if (eq) {
                const char *kb = b, *ke = eq;
                trim(&kb, &ke);
                if ((size_t)(ke - kb) == strlen(key) && strncasecmp(kb, key, ke - kb) == 0) {
                    *line = p; *line_end = *e ? e + 1 : e;
                    return 1;
                }
            }
        }
        p = *e ? e + 1 : e;
    }
    if (in_sec) *sec_end = p;
    return found_sec ? 0 : -1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
    size_t len;
    char *file = fix_path(path);
    char *s = load(file, &len);
    const char *sec_end, *line, *line_end;
    const char *v = def ? def : "", *ve = v + strlen(v);
    if (section && key && find(s, section, key, &sec_end, &line, &line_end) == 1) {
        v = memchr(line, '=', line_end - line) + 1;
        ve = line_end;
        trim(&v, &ve);
    }
    int n = (int)(ve - v);
    if (size <= 0) n = 0;
    else if (n > size - 1) n = size - 1;
    if (size > 0) { memcpy(ret, v, n); ret[n] = 0; }
    free(s);
    free(file);
    return n;
}

int WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    size_t len;
    char *file = fix_path(path);
    char *s = load(file, &len);
    const char *sec_end, *line, *line_end;
    int r = find(s, section, key, &sec_end, &line, &line_end);
    FILE *f = fopen(file, "wb");
    free(file);
    if (!f) { free(s); return 0; }
    if (r == 1) {                       /* replace (or, with no value, remove) the key's line */
        fwrite(s, 1, line - s, f);
        if (val) fprintf(f, "%s=%s\n", key, val);
        fputs(line_end, f);
    } else if (r == 0 && key && val) {  /* add the key at the end of its section */
        fwrite(s, 1, sec_end - s, f);
        if (sec_end > s && sec_end[-1] != '\n') fputc('\n', f);
        fprintf(f, "%s=%s\n", key, val);
        fputs(sec_end, f);
    } else {
        fputs(s, f);
        if (r < 0 && key && val) {      /* a new section */
            if (len && s[len - 1] != '\n') fputc('\n', f);
            fprintf(f, "[%s]\n%s=%s\n", section, key, val);
        }
    }
    fclose(f);
    free(s);
    return 1;
}

extern int GdipCreatePath(int fill_mode, void **path);
extern int GdipAddPathArc(void *path, float x, float y, float w, float h, float start, float sweep);
extern int GdipClosePathFigure(void *path);
extern int GdipCreateRegionPath(void *path, void **region);
extern int GdipDeletePath(void *path);

void *CreateRoundRectRgn(int left, int top, int right, int bottom, int w, int h)
{
    void *path = NULL, *region = NULL;
    float r = (float)right, b = (float)bottom;
    GdipCreatePath(0, &path);
    GdipAddPathArc(path, left, top, w, h, 180, 90);
    GdipAddPathArc(path, r - w, top, w, h, 270, 90);
    GdipAddPathArc(path, r - w, b - h, w, h, 0, 90);
    GdipAddPathArc(path, left, b - h, w, h, 90, 90);
    GdipClosePathFigure(path);
    GdipCreateRegionPath(path, &region);
    GdipDeletePath(path);
    return region;
}
