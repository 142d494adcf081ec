/*
 * Stand-in for Windows' mpr.dll (the network provider router), which these machines lack.
 * Mono loads it for [DllImport("mpr.dll")] as libmpr.so from the folder of the calling assembly.
 * It holds only the calls MELMEVIONetwork makes, with Unicode (UTF-16) strings:
 *   WNetAddConnection2W/3W: accepts a connection whose user name (a "domain\" prefix is ignored)
 *     and password match a Windows login line "user password" in its config, else 1326
 *     (ERROR_LOGON_FAILURE); the remote name is remembered in this process.
 *   WNetCancelConnection2W: forgets a remembered connection, else 2250 (ERROR_NOT_CONNECTED).
 * The config is the file named by MPR_CONF, else mpr.conf beside this library; lines starting
 * with '#' are comments.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define NO_ERROR 0
#define ERROR_BAD_NETPATH 53
#define ERROR_LOGON_FAILURE 1326
#define ERROR_NOT_CONNECTED 2250
#define MAX_CONNECTIONS 64

typedef uint16_t WCHAR;

typedef struct {
    uint32_t dwScope;
    uint32_t dwType;
    uint32_t dwDisplayType;
    uint32_t dwUsage;
    WCHAR *lpLocalName;
    WCHAR *lpRemoteName;
    WCHAR *lpComment;
    WCHAR *lpProvider;
} NETRESOURCEW;

static char *connections[MAX_CONNECTIONS];

/* UTF-16 to a malloc'ed UTF-8 string (at most 3 bytes per UTF-16 unit); NULL stays NULL. */
static char *to_utf8(const WCHAR *s)
{
    size_t n = 0, o = 0;
    char *out;
    if (s == NULL)
        return NULL;
    while (s[n])
        n++;
    out = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        }
        if (c < 0x80) {
            out[o++] = (char)c;
        } else if (c < 0x800) {
            out[o++] = (char)(0xC0 | (c >> 6));
            out[o++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            out[o++] = (char)(0xE0 | (c >> 12));
            out[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[o++] = (char)(0xF0 | (c >> 18));
            out[o++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[o] = 0;
    return out;
}

static FILE *open_config(void)
{
    const char *env = getenv("MPR_CONF");
    Dl_info info;
    char path[4096];
    char *slash;

    if (env != NULL && *env)
        return fopen(env, "r");
    if (dladdr((void *)open_config, &info) == 0 || info.dli_fname == NULL)
        return NULL;
    snprintf(path, sizeof(path), "%s", info.dli_fname);
    slash = strrchr(path, '/');
    if (slash != NULL)
        slash[1] = 0;
    else
        path[0] = 0;
    strncat(path, "mpr.conf", sizeof(path) - strlen(path) - 1);
    return fopen(path, "r");
}

/* True when user (without a "domain\" prefix) and password match a line of the config. */
static int login_matches(const char *user, const char *password)
{
    FILE *f;
    char line[1024];
    const char *bs;
    int found = 0;

    if (user == NULL || password == NULL)
        return 0;
    bs = strrchr(user, '\\');
    if (bs != NULL)
        user = bs + 1;
    f = open_config();
    if (f == NULL)
        return 0;
    while (!found && fgets(line, sizeof(line), f) != NULL) {
        char *name = line, *pwd;
        line[strcspn(line, "\r\n")] = 0;
        while (*name == ' ' || *name == '\t')
            name++;
        if (*name == '#' || *name == 0)
            continue;
        pwd = name + strcspn(name, " \t");
        if (*pwd == 0)
            continue;
        *pwd++ = 0;
        while (*pwd == ' ' || *pwd == '\t')
            pwd++;
        found = strcasecmp(name, user) == 0 && strcmp(pwd, password) == 0;
    }
    fclose(f);
    return found;
}

static int find_connection(const char *remote)
{
    for (int i = 0; i < MAX_CONNECTIONS; i++) {
        if (connections[i] != NULL && strcasecmp(connections[i], remote) == 0)
            return i;
    }
    return -1;
}

uint32_t WNetAddConnection2W(NETRESOURCEW *lpNetResource, const WCHAR *lpPassword, const WCHAR *lpUserName, uint32_t dwFlags)
{
    char *remote, *user, *password;
    uint32_t result = NO_ERROR;
    (void)dwFlags;

    if (lpNetResource == NULL || lpNetResource->lpRemoteName == NULL)
        return ERROR_BAD_NETPATH;
    remote = to_utf8(lpNetResource->lpRemoteName);
    user = to_utf8(lpUserName);
    password = to_utf8(lpPassword);
    if (!login_matches(user, password)) {
        result = ERROR_LOGON_FAILURE;
    } else if (find_connection(remote) < 0) {
        for (int i = 0; i < MAX_CONNECTIONS; i++) {
            if (connections[i] == NULL) {
                connections[i] = remote;
                remote = NULL;
                break;
            }
        }
    }
    free(remote);
    free(user);
    free(password);
    return result;
}

uint32_t WNetAddConnection3W(void *hwndOwner, NETRESOURCEW *lpNetResource, const WCHAR *lpPassword, const WCHAR *lpUserName, uint32_t dwFlags)
{
    (void)hwndOwner;
    return WNetAddConnection2W(lpNetResource, lpPassword, lpUserName, dwFlags);
}

uint32_t WNetCancelConnection2W(const WCHAR *lpName, uint32_t dwFlags, int fForce)
{
    char *name = to_utf8(lpName);
    int i = name ? find_connection(name) : -1;
    (void)dwFlags;
    (void)fForce;

    free(name);
    if (i < 0)
        return ERROR_NOT_CONNECTED;
    free(connections[i]);
    connections[i] = NULL;
    return NO_ERROR;
}
