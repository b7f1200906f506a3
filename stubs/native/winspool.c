/* Stand-in for the Windows winspool.drv entry point SetDefaultPrinterA (mapped in App.config):
 * makes the named CUPS printer the user's default (what `lpoptions -d` does), which is the
 * printer Mono's printing then uses. A NULL or empty name keeps an existing default or else
 * makes the first printer the default, as on Windows. Returns FALSE when CUPS (libcups.so.2)
 * is missing or knows no such printer. */
#include <dlfcn.h>
#include <stddef.h>

typedef struct { char *name, *value; } cups_option_t;
typedef struct {
    char *name, *instance;
    int is_default, num_options;
    cups_option_t *options;
} cups_dest_t;

int SetDefaultPrinterA(const char *printer)
{
    void *lib = dlopen("libcups.so.2", RTLD_NOW | RTLD_LOCAL);
    if (!lib) return 0;
    int (*get_dests)(cups_dest_t **) = (int (*)(cups_dest_t **))dlsym(lib, "cupsGetDests");
    cups_dest_t *(*get_dest)(const char *, const char *, int, cups_dest_t *) =
        (cups_dest_t * (*)(const char *, const char *, int, cups_dest_t *))dlsym(lib, "cupsGetDest");
    int (*set_dests)(void *, int, cups_dest_t *) =
        (int (*)(void *, int, cups_dest_t *))dlsym(lib, "cupsSetDests2");
    void (*free_dests)(int, cups_dest_t *) = (void (*)(int, cups_dest_t *))dlsym(lib, "cupsFreeDests");
    if (!get_dests || !get_dest || !set_dests || !free_dests) return 0;
    cups_dest_t *dests = NULL;
    int n = get_dests(&dests), ok = 0;
    cups_dest_t *chosen = NULL;
    if (printer && *printer) {
        chosen = get_dest(printer, NULL, n, dests);
    } else {
        for (int i = 0; i < n; i++) if (dests[i].is_default) ok = 1;
        if (!ok && n > 0) chosen = &dests[0];
    }
    if (chosen) {
        for (int i = 0; i < n; i++) dests[i].is_default = 0;
        chosen->is_default = 1;
        ok = set_dests(NULL, n, dests) == 0; /* NULL: the default CUPS server */
    }
    free_dests(n, dests);
    return ok;
}
