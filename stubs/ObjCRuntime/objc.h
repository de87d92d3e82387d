/* Stand-in for the Mac host's Objective-C runtime headers: the layout that the runtime stand-in
   (objc.c) and the framework stand-ins (stubs/Syromex.DrFoneConnection) share. A class is exported
   by the library that defines it as OBJC_CLASS_$_<name>, as Mac frameworks export theirs; its isa is
   the metaclass, which holds the class methods. A selector is its registered name. */
#ifndef OBJC_STANDIN_H
#define OBJC_STANDIN_H

#include <stddef.h>
#include <stdint.h>

typedef struct objc_object *id;
typedef const char *SEL;

/* Up to two word-sized arguments; an int argument arrives in the low half of its word. */
typedef id (*IMP)(id self, SEL op, void *arg1, void *arg2);

struct objc_method {
    const char *name;
    IMP imp;
};

#define CLS_CLASS 0x1
#define CLS_META 0x2

struct objc_class {
    struct objc_class *isa;
    const char *name;
    long info;
    size_t method_count;
    const struct objc_method *methods;
};

struct objc_object {
    struct objc_class *isa;
};

#endif
