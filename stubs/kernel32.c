/*
 * Stand-in for the two Windows profile (INI file) functions that OperateIniFile calls through
 * [DllImport("kernel32")]. Built as libkernel32.so beside the program, where Mono finds it.
 * It really reads and writes INI files: [section] lines and key=value lines. A '\' in the path is
 * taken as '/'. Both return a 32-bit int, as the Windows functions do.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define LINE_MAX_LEN 4096

static char *unix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static char *trim(char *s)
{
    char *e;
    while (*s == ' ' || *s == '\t')
        s++;
    e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r' || e[-1] == '\n'))
        *--e = '\0';
    return s;
}

/* Is this line "[section]"? */
static int is_section(char *line, const char **name_out)
{
    char *t = trim(line), *end;
    if (*t != '[' || (end = strchr(t, ']')) == NULL)
        return 0;
    *end = '\0';
    *name_out = trim(t + 1);
    return 1;
}

/* Is this line "key=value" with the given key? Sets the value. */
static int is_key(char *line, const char *key, char **value_out)
{
    char *eq = strchr(line, '=');
    if (eq == NULL)
        return 0;
    *eq = '\0';
    if (strcasecmp(trim(line), key) != 0)
        return 0;
    *value_out = trim(eq + 1);
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret,
                            int size, const char *file)
{
    char line[LINE_MAX_LEN], *value;
    const char *name, *found = def ? def : "";
    char *path = unix_path(file);
    FILE *fp = fopen(path, "r");
    int in_section = 0;
    long n;

    free(path);
    if (fp != NULL)
    {
        while (fgets(line, sizeof line, fp) != NULL)
        {
            char copy[LINE_MAX_LEN];
            strcpy(copy, line);
            if (is_section(copy, &name))
                in_section = strcasecmp(name, section) == 0;
            else if (in_section && is_key(line, key, &value))
            {
                found = value;
                break;
            }
        }
    }
    if (size <= 0)
        n = 0;
    else
    {
        strncpy(ret, found, size - 1);
        ret[size - 1] = '\0';
        n = (long)strlen(ret);
    }
    if (fp != NULL)
        fclose(fp);
    return n;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value,
                              const char *file)
{
    char line[LINE_MAX_LEN], *old, *out = NULL;
    const char *name;
    size_t out_len = 0;
    FILE *fp, *mem;
    char *path = unix_path(file);
    int in_section = 0, has_section = 0, done = 0;

    mem = open_memstream(&out, &out_len);
    fp = fopen(path, "r");
    if (fp != NULL)
    {
        while (fgets(line, sizeof line, fp) != NULL)
        {
            char copy[LINE_MAX_LEN];
            strcpy(copy, line);
            if (is_section(copy, &name))
            {
                if (in_section && !done)
                {
                    fprintf(mem, "%s=%s\n", key, value);
                    done = 1;
                }
                in_section = strcasecmp(name, section) == 0;
                has_section |= in_section;
            }
            else
            {
                strcpy(copy, line);
                if (in_section && !done && is_key(copy, key, &old))
                {
                    fprintf(mem, "%s=%s\n", key, value);
                    done = 1;
                    continue;
                }
            }
            fputs(line, mem);
            if (line[0] != '\0' && line[strlen(line) - 1] != '\n')
                fputc('\n', mem);
        }
        fclose(fp);
    }
    if (!done)
    {
        if (!has_section)
            fprintf(mem, "[%s]\n", section);
        fprintf(mem, "%s=%s\n", key, value);
    }
    fclose(mem);

    fp = fopen(path, "w");
    free(path);
    if (fp == NULL)
    {
        free(out);
        return 0;
    }
    done = fwrite(out, 1, out_len, fp) == out_len;
    free(out);
    return fclose(fp) == 0 && done;
}
