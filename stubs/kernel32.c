/*
 * Stand-in for the Windows kernel32 private-profile calls that IniFile makes, built as
 * libkernel32.so so that Mono finds it for [DllImport("kernel32")]. A plain INI reader and
 * writer: section and key names are case-insensitive, a missing file reads as empty and is
 * created on the first write, lines starting with ';' are kept as they are.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { char **line; int count; } Lines;

static char *unix_path(const char *path)
{
    char *p = strdup(path);
    for (char *c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

static void read_lines(const char *path, Lines *lines)
{
    lines->line = NULL;
    lines->count = 0;
    char *name = unix_path(path);
    FILE *f = fopen(name, "r");
    free(name);
    if (!f) return;
    char *buf = NULL;
    size_t cap = 0;
    ssize_t n;
    while ((n = getline(&buf, &cap, f)) >= 0) {
        while (n > 0 && (buf[n - 1] == '\n' || buf[n - 1] == '\r')) buf[--n] = '\0';
        lines->line = realloc(lines->line, sizeof(char *) * (lines->count + 1));
        lines->line[lines->count++] = strdup(buf);
    }
    free(buf);
    fclose(f);
}

static int write_lines(const char *path, Lines *lines)
{
    char *name = unix_path(path);
    FILE *f = fopen(name, "w");
    free(name);
    if (!f) return 0;
    for (int i = 0; i < lines->count; i++)
        if (lines->line[i]) fprintf(f, "%s\n", lines->line[i]);
    fclose(f);
    return 1;
}

static void free_lines(Lines *lines)
{
    for (int i = 0; i < lines->count; i++) free(lines->line[i]);
    free(lines->line);
}

static const char *skip_space(const char *s)
{
    while (*s && isspace((unsigned char)*s)) s++;
    return s;
}

/* Length of the name in "[name]" when the line is a section header, else -1. */
static int section_name(const char *line, const char **name)
{
    const char *s = skip_space(line);
    if (*s != '[') return -1;
    const char *end = strchr(s, ']');
    if (!end) return -1;
    *name = s + 1;
    return (int)(end - s - 1);
}

static int is_section(const char *line, const char *section)
{
    const char *name;
    int len = section_name(line, &name);
    return len >= 0 && (int)strlen(section) == len && strncasecmp(name, section, len) == 0;
}

/* Points *value past the '=' when the line holds the key, and returns 1. */
static int is_key(const char *line, const char *key, const char **value)
{
    const char *s = skip_space(line);
    if (*s == ';' || *s == '[') return 0;
    const char *eq = strchr(s, '=');
    if (!eq) return 0;
    const char *end = eq;
    while (end > s && isspace((unsigned char)end[-1])) end--;
    if ((size_t)(end - s) != strlen(key) || strncasecmp(s, key, end - s) != 0) return 0;
    *value = skip_space(eq + 1);
    return 1;
}

/* Index of the section header and, in *end, the index just past the section's last key. */
static int find_section(Lines *lines, const char *section, int *end)
{
    const char *dummy;
    for (int i = 0; i < lines->count; i++) {
        if (lines->line[i] && is_section(lines->line[i], section)) {
            int j = i + 1;
            *end = j;
            for (; j < lines->count; j++) {
                if (!lines->line[j]) continue;
                if (section_name(lines->line[j], &dummy) >= 0) break;
                if (*skip_space(lines->line[j])) *end = j + 1;
            }
            return i;
        }
    }
    return -1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
    const char *found = def ? def : "";
    Lines lines;
    read_lines(path, &lines);
    int end;
    int start = (section && key) ? find_section(&lines, section, &end) : -1;
    for (int i = start + 1; start >= 0 && i < end; i++) {
        const char *value;
        if (lines.line[i] && is_key(lines.line[i], key, &value)) {
            found = value;
            break;
        }
    }
    int len = 0;
    if (size > 0) {
        len = (int)strlen(found);
        while (len > 0 && isspace((unsigned char)found[len - 1])) len--;
        if (len > size - 1) len = size - 1;
        memcpy(ret, found, len);
        ret[len] = '\0';
    }
    free_lines(&lines);
    return len;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    if (!section) return 0;
    Lines lines;
    read_lines(path, &lines);
    int end;
    int start = find_section(&lines, section, &end);
    if (!key) {
        /* A null key deletes the whole section. */
        for (int i = start; start >= 0 && i < end; i++) {
            free(lines.line[i]);
            lines.line[i] = NULL;
        }
    } else {
        int at = -1;
        const char *old;
        for (int i = start + 1; start >= 0 && i < end; i++)
            if (lines.line[i] && is_key(lines.line[i], key, &old)) { at = i; break; }
        char *entry = NULL;
        if (value) {
            entry = malloc(strlen(key) + strlen(value) + 2);
            sprintf(entry, "%s=%s", key, value);
        }
        if (at >= 0) {
            /* A null value deletes the key. */
            free(lines.line[at]);
            lines.line[at] = entry;
        } else if (entry) {
            int insert = end;
            if (start < 0) {
                insert = lines.count + 1;
                lines.line = realloc(lines.line, sizeof(char *) * (lines.count + 1));
                lines.line[lines.count] = malloc(strlen(section) + 3);
                sprintf(lines.line[lines.count++], "[%s]", section);
            }
            lines.line = realloc(lines.line, sizeof(char *) * (lines.count + 1));
            memmove(&lines.line[insert + 1], &lines.line[insert], sizeof(char *) * (lines.count - insert));
            lines.line[insert] = entry;
            lines.count++;
        }
    }
    int ok = write_lines(path, &lines);
    free_lines(&lines);
    return ok;
}
