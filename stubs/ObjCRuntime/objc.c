/* Stand-in for the Mac host's Objective-C runtime (/usr/lib/libobjc.dylib), which 017's binding and
   the ObjCRuntime stand-in call by P/Invoke. Built as libobjc.so beside GALTENEX.UI.exe, whose
   config maps the Mac path to it. It finds a class in the loaded libraries by its exported
   OBJC_CLASS_$_<name> symbol, registers selectors by name and sends messages to the receiver's
   class methods; every class answers alloc and every object init, as NSObject does. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <link.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "objc.h"

struct selector {
    char *name;
    struct selector *next;
};

static struct selector *selectors;
static pthread_mutex_t selectors_lock = PTHREAD_MUTEX_INITIALIZER;

SEL sel_registerName(const char *name)
{
    struct selector *sel;
    pthread_mutex_lock(&selectors_lock);
    for (sel = selectors; sel != NULL && strcmp(sel->name, name) != 0; sel = sel->next)
        ;
    if (sel == NULL) {
        sel = malloc(sizeof *sel);
        sel->name = strdup(name);
        sel->next = selectors;
        selectors = sel;
    }
    pthread_mutex_unlock(&selectors_lock);
    return sel->name;
}

struct class_search {
    const char *symbol;
    void *found;
};

static int find_class_symbol(struct dl_phdr_info *info, size_t size, void *data)
{
    struct class_search *search = data;
    void *library;
    if (info->dlpi_name == NULL || info->dlpi_name[0] == '\0')
        return 0;
    library = dlopen(info->dlpi_name, RTLD_LAZY | RTLD_NOLOAD);
    if (library == NULL)
        return 0;
    search->found = dlsym(library, search->symbol);
    dlclose(library);
    return search->found != NULL;
}

/* The class of that name that a loaded library defines; nil when none does. */
id objc_getClass(const char *name)
{
    char symbol[256];
    struct class_search search = { symbol, NULL };
    snprintf(symbol, sizeof symbol, "OBJC_CLASS_$_%s", name);
    dl_iterate_phdr(find_class_symbol, &search);
    return search.found;
}

id objc_msgSend(id self, SEL op, void *arg1, void *arg2)
{
    const struct objc_class *cls;
    size_t i;
    id object;
    if (self == NULL)
        return NULL;
    cls = self->isa;
    for (i = 0; i < cls->method_count; i++) {
        if (strcmp(cls->methods[i].name, op) == 0)
            return cls->methods[i].imp(self, op, arg1, arg2);
    }
    if ((cls->info & CLS_META) != 0 && strcmp(op, "alloc") == 0) {
        object = calloc(1, sizeof *object);
        object->isa = (struct objc_class *)self;
        return object;
    }
    if (strcmp(op, "init") == 0)
        return self;
    fprintf(stderr, "-[%s %s]: unrecognized selector sent to %p\n", cls->name, op, (void *)self);
    return NULL;
}
