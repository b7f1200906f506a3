/* Stand-in for the Windows shell32.dll entry point FindExecutableA (mapped in App.config): the
 * program that opens a file. A file that is itself a program (executable, or .exe/.com/.bat)
 * is its own; Linux keeps no Windows file associations, so any other file has none.
 * Return values as on Windows: above 32 on success, SE_ERR_FNF (2) for a missing file,
 * SE_ERR_NOASSOC (31) when no program is associated. Backslashes are read as '/'. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

intptr_t FindExecutableA(const char *file, const char *directory, char *result)
{
    char path[4096];
    struct stat st;
    if (result) result[0] = 0;
    if (!file || !*file) return 2;
    if (file[0] != '/' && file[0] != '\\' && directory && *directory)
        snprintf(path, sizeof path, "%s/%s", directory, file);
    else
        snprintf(path, sizeof path, "%s", file);
    for (char *c = path; *c; c++)
        if (*c == '\\') *c = '/';
    if (stat(path, &st) != 0 || !S_ISREG(st.st_mode)) return 2;
    const char *ext = strrchr(path, '.');
    int program = access(path, X_OK) == 0 || (ext && (!strcasecmp(ext, ".exe") ||
                  !strcasecmp(ext, ".com") || !strcasecmp(ext, ".bat")));
    if (!program) return 31;
    if (result) strcpy(result, path); /* the caller's buffer holds MAX_PATH or more */
    return 42;
}
