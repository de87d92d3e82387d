/* Stand-in for the Mac host framework DrFoneConnection that 017 binds (Frameworks/DrFoneConnection.framework
   in the Mac bundle; DrFoneConKit opens it there). It defines the class the program messages,
   ModuleURLManager, with the one method the program calls: a Buy click, which on the Mac hands the
   product to the maker's store. There is no store here: the click is logged and nothing is bought. */
#include <stdio.h>
#include "../ObjCRuntime/objc.h"

static id ModuleURLManager_buyClickedFuctionID_buyType(id self, SEL op, void *function_id, void *buy_type)
{
    fprintf(stderr, "DrFoneConnection stand-in: %s (buy type %d): no store on this machine, nothing bought\n",
            op, (int)(intptr_t)buy_type);
    return NULL;
}

static const struct objc_method ModuleURLManager_methods[] = {
    { "buyClickedFuctionID:buyType:", ModuleURLManager_buyClickedFuctionID_buyType },
};

struct objc_class OBJC_METACLASS_$_ModuleURLManager = { NULL, "ModuleURLManager", CLS_META, 0, NULL };

struct objc_class OBJC_CLASS_$_ModuleURLManager = {
    &OBJC_METACLASS_$_ModuleURLManager, "ModuleURLManager", CLS_CLASS,
    sizeof ModuleURLManager_methods / sizeof ModuleURLManager_methods[0], ModuleURLManager_methods
};
