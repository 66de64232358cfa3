/*
 * Stand-in for Windows CE's core library (coredll.dll), which Mini Pair calls through DllImport and
 * which does not exist off the device. Only the five functions the program calls are here.
 *
 * Registry: RegCreateKeyEx, RegQueryValueEx and RegSetValueExW keep keys and values in one plain
 * text file that a person can read and edit. Its path is $COREDLL_REGISTRY, else
 * ~/.coredll_registry. A key is a line "[HKEY_CURRENT_USER\Path\To\Key]", each value under it a
 * line "Name=text". Values are given and answered as UTF-16 strings, as the program stores them,
 * and are kept in the file as UTF-8 text. Key and value names are compared without case.
 * RegCloseKey only checks the handle: a key's handle stands for its path and is shared by all
 * who open that path, so there is nothing to release.
 *
 * PlaySound: there is no sound device here. It answers success and writes one line to standard
 * error with the size of the sound it was given.
 *
 * Built with gcc into libcoredll.so beside the exe; Pair_ELNERO.exe.config maps the DLL names to it.
 */
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_MORE_DATA 234
#define REG_SZ 1
#define REG_CREATED_NEW_KEY 1
#define REG_OPENED_EXISTING_KEY 2

#define MAX_HANDLES 256
#define MAX_LINE 4096

static const char *root_names[] = {
    "HKEY_CLASSES_ROOT", "HKEY_CURRENT_USER", "HKEY_LOCAL_MACHINE", "HKEY_USERS"};

/* An open key's handle is its index in this table plus one; the same path gets the same handle. */
static char *handles[MAX_HANDLES];

/* The registry file as lines, read whole before each call and written whole after a change. */
static char **lines;
static int line_count;

static const char *registry_path(void)
{
    static char path[MAX_LINE];
    const char *env = getenv("COREDLL_REGISTRY");
    if (env && *env)
        return env;
    snprintf(path, sizeof path, "%s/.coredll_registry", getenv("HOME") ? getenv("HOME") : ".");
    return path;
}

static void load(void)
{
    char buf[MAX_LINE];
    FILE *f;
    while (line_count > 0)
        free(lines[--line_count]);
    f = fopen(registry_path(), "r");
    if (!f)
        return;
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = '\0';
        lines = realloc(lines, (line_count + 1) * sizeof *lines);
        lines[line_count++] = strdup(buf);
    }
    fclose(f);
}

static void save(void)
{
    FILE *f = fopen(registry_path(), "w");
    int i;
    if (!f)
        return;
    for (i = 0; i < line_count; i++)
        fprintf(f, "%s\n", lines[i]);
    fclose(f);
}

static void insert_line(int at, const char *text)
{
    lines = realloc(lines, (line_count + 1) * sizeof *lines);
    memmove(lines + at + 1, lines + at, (line_count - at) * sizeof *lines);
    lines[at] = strdup(text);
    line_count++;
}

/* The line index of the key's "[path]" header, or -1. */
static int find_key(const char *path)
{
    int i;
    size_t n = strlen(path);
    for (i = 0; i < line_count; i++)
        if (lines[i][0] == '[' && strlen(lines[i]) == n + 2 && strncasecmp(lines[i] + 1, path, n) == 0)
            return i;
    return -1;
}

/* Appends the key's "[path]" header and answers its line index. */
static int add_key(const char *path)
{
    char header[MAX_LINE + 2];
    snprintf(header, sizeof header, "[%s]", path);
    insert_line(line_count, header);
    return line_count - 1;
}

/* The line index of the value "name=" in the key whose header is at line key, or -1. */
static int find_value(int key, const char *name)
{
    int i;
    size_t n = strlen(name);
    for (i = key + 1; i < line_count && lines[i][0] != '['; i++)
        if (strncasecmp(lines[i], name, n) == 0 && lines[i][n] == '=')
            return i;
    return -1;
}

static const char *handle_path(uint32_t handle)
{
    if (handle >= 0x80000000u && handle <= 0x80000003u)
        return root_names[handle - 0x80000000u];
    if (handle >= 1 && handle <= MAX_HANDLES)
        return handles[handle - 1];
    return NULL;
}

/* UTF-16LE bytes to a UTF-8 string (stops at a NUL); the caller frees it. */
static char *utf16_to_utf8(const unsigned char *data, size_t size)
{
    size_t units = 0, in_left, out_left = size * 2 + 1;
    char *out = calloc(out_left, 1), *in, *o = out;
    iconv_t cd = iconv_open("UTF-8", "UTF-16LE");
    while (units * 2 + 1 < size && (data[units * 2] || data[units * 2 + 1]))
        units++;
    in = (char *)data;
    in_left = units * 2;
    iconv(cd, &in, &in_left, &o, &out_left);
    iconv_close(cd);
    return out;
}

/* A UTF-8 string to NUL-ended UTF-16LE bytes; *size gets their count; the caller frees them. */
static unsigned char *utf8_to_utf16(const char *text, int *size)
{
    size_t in_left = strlen(text), out_left = in_left * 2 + 2;
    unsigned char *out = calloc(out_left, 1);
    char *in = (char *)text, *o = (char *)out;
    iconv_t cd = iconv_open("UTF-16LE", "UTF-8");
    iconv(cd, &in, &in_left, &o, &out_left);
    iconv_close(cd);
    *size = (int)((unsigned char *)o - out) + 2;
    return out;
}

int RegCreateKeyEx(uint32_t hKey, const char *lpSubKey, int lpReserved, const char *lpClass,
                   int dwOptions, int samDesired, void *lpSecurityAttributes,
                   uint32_t *phkResult, uint32_t *lpdwDisposition)
{
    const char *parent = handle_path(hKey);
    char path[MAX_LINE];
    size_t n;
    int i;
    if (!parent)
        return ERROR_INVALID_HANDLE;
    /* The key's full path, with runs of backslashes folded into one. */
    n = (size_t)snprintf(path, sizeof path, "%s\\", parent);
    if (n >= sizeof path)
        return ERROR_INVALID_HANDLE;
    for (; lpSubKey && *lpSubKey && n < sizeof path - 1; lpSubKey++)
        if (*lpSubKey != '\\' || path[n - 1] != '\\')
            path[n++] = *lpSubKey;
    while (path[n - 1] == '\\')
        n--;
    path[n] = '\0';
    for (i = 0; i < MAX_HANDLES && handles[i] && strcasecmp(handles[i], path) != 0; i++)
        ;
    if (i == MAX_HANDLES)
        return ERROR_INVALID_HANDLE;
    if (!handles[i])
        handles[i] = strdup(path);
    *phkResult = (uint32_t)(i + 1);
    load();
    if (find_key(path) >= 0) {
        *lpdwDisposition = REG_OPENED_EXISTING_KEY;
    } else {
        add_key(path);
        save();
        *lpdwDisposition = REG_CREATED_NEW_KEY;
    }
    return ERROR_SUCCESS;
}

int RegQueryValueEx(uint32_t hKey, const char *lpValueName, int lpReserved, int *lpType,
                    unsigned char *lpData, int *lpcbData)
{
    const char *path = handle_path(hKey);
    int key, value, size, result = ERROR_SUCCESS;
    unsigned char *data;
    if (!path)
        return ERROR_INVALID_HANDLE;
    load();
    key = find_key(path);
    value = key < 0 ? -1 : find_value(key, lpValueName ? lpValueName : "");
    if (value < 0) {
        *lpcbData = 0;
        return ERROR_FILE_NOT_FOUND;
    }
    data = utf8_to_utf16(strchr(lines[value], '=') + 1, &size);
    *lpType = REG_SZ;
    if (lpData && *lpcbData < size)
        result = ERROR_MORE_DATA;
    else if (lpData)
        memcpy(lpData, data, size);
    *lpcbData = size;
    free(data);
    return result;
}

int RegSetValueExW(uint32_t hKey, const char *lpValueName, int lpReserved, int dwType,
                   const unsigned char *lpData, int cbData)
{
    const char *path = handle_path(hKey);
    const char *name = lpValueName ? lpValueName : "";
    char *text, *line;
    int key, value;
    if (!path)
        return ERROR_INVALID_HANDLE;
    text = utf16_to_utf8(lpData ? lpData : (const unsigned char *)"", lpData ? (size_t)cbData : 0);
    line = malloc(strlen(name) + strlen(text) + 2);
    sprintf(line, "%s=%s", name, text);
    load();
    key = find_key(path);
    if (key < 0)
        key = add_key(path);
    value = find_value(key, name);
    if (value >= 0) {
        free(lines[value]);
        lines[value] = strdup(line);
    } else {
        for (value = key + 1; value < line_count && lines[value][0] != '['; value++)
            ;
        insert_line(value, line);
    }
    save();
    free(line);
    free(text);
    return ERROR_SUCCESS;
}

int RegCloseKey(uint32_t hKey)
{
    return handle_path(hKey) ? ERROR_SUCCESS : ERROR_INVALID_HANDLE;
}

int PlaySound(const unsigned char *pszSound, void *hmod, int fdwSound)
{
    /* A sound in memory is a RIFF WAV file: its size is 8 plus the length stored at byte 4. */
    if (pszSound && memcmp(pszSound, "RIFF", 4) == 0)
        fprintf(stderr, "PlaySound: %u bytes (flags 0x%x)\n",
                8u + (pszSound[4] | pszSound[5] << 8 | pszSound[6] << 16 | (uint32_t)pszSound[7] << 24),
                fdwSound);
    else
        fprintf(stderr, "PlaySound: %s (flags 0x%x)\n", pszSound ? "not a WAV" : "no sound", fdwSound);
    return 1;
}
