/*
 * Stand-in for the two Win32 INI profile functions of kernel32 that SettingsFile and SaveDiagFile
 * call through DllImport("kernel32"); Windows alone has them. Built as libkernel32.so beside
 * AuraCapturer.exe, where Mono finds it.
 *
 * The file holds "[section]" lines and "key=value" lines below them. Section and key names match
 * without regard to case, as on Windows, and a backslash in the path is a separator.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* The path with each backslash turned into a slash; the caller frees it. */
static char *unix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

/* The whole file, or NULL when it cannot be read; the caller frees it. */
static char *read_file(const char *path)
{
    char *native = unix_path(path), *text = NULL;
    FILE *f = fopen(native, "rb");
    free(native);
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    fseek(f, 0, SEEK_SET);
    text = malloc(size + 1);
    size = (long)fread(text, 1, size, f);
    text[size] = '\0';
    fclose(f);
    return text;
}

/* The span from s to e without leading and trailing white space. */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s))
        (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1]))
        (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/*
 * Walks the lines of text. Returns the start of the line that holds key in section, or NULL; in
 * both cases *insert is set to where a new key of that section goes: after its last non-blank
 * line, or NULL when the section is absent.
 */
static const char *find_key(const char *text, const char *section, const char *key,
                            const char **insert, const char **value, const char **value_end)
{
    const char *line = text;
    int in_section = 0;
    *insert = NULL;
    while (*line) {
        const char *end = strchr(line, '\n');
        const char *next = end ? end + 1 : line + strlen(line);
        const char *s = line, *e = end ? end : next;
        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *close = memchr(s, ']', e - s);
            const char *ns = s + 1, *ne = close ? close : e;
            trim(&ns, &ne);
            in_section = same(ns, ne, section);
            if (in_section)
                *insert = next;
        } else if (in_section && s < e) {
            const char *eq = memchr(s, '=', e - s);
            *insert = next;
            if (eq) {
                const char *ks = s, *ke = eq;
                trim(&ks, &ke);
                if (same(ks, ke, key)) {
                    *value = eq + 1;
                    *value_end = e;
                    trim(value, value_end);
                    return line;
                }
            }
        }
        line = next;
    }
    return NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buffer, int size, const char *path)
{
    char *text = read_file(path);
    const char *insert, *value, *value_end;
    if (!text || !find_key(text, section, key, &insert, &value, &value_end)) {
        value = def ? def : "";
        value_end = value + strlen(value);
    }
    int n = 0;
    if (size > 0) {
        n = (int)(value_end - value);
        if (n > size - 1)
            n = size - 1;
        memcpy(buffer, value, n);
        buffer[n] = '\0';
    }
    free(text);
    return n;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value,
                              const char *path)
{
    char *text = read_file(path);
    const char *old = text ? text : "", *insert, *v, *ve;
    const char *line = find_key(old, section, key, &insert, &v, &ve);
    char *native = unix_path(path);
    FILE *f = fopen(native, "wb");
    free(native);
    if (!f) {
        free(text);
        return 0;
    }
    if (line) {
        /* Replace the old line, keep everything else. */
        const char *end = strchr(line, '\n');
        fwrite(old, 1, line - old, f);
        fprintf(f, "%s=%s\n", key, value);
        if (end)
            fputs(end + 1, f);
    } else if (insert) {
        /* Add the key at the end of its section. */
        fwrite(old, 1, insert - old, f);
        if (insert > old && insert[-1] != '\n')
            fputc('\n', f);
        fprintf(f, "%s=%s\n", key, value);
        fputs(insert, f);
    } else {
        /* Add the section at the end of the file. */
        size_t n = strlen(old);
        fputs(old, f);
        if (n > 0 && old[n - 1] != '\n')
            fputc('\n', f);
        fprintf(f, "[%s]\n%s=%s\n", section, key, value);
    }
    fclose(f);
    free(text);
    return 1;
}
