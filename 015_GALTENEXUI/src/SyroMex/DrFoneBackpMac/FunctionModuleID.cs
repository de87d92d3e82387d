/*
 * Identifies function modules by fixed integers. Zero is the Invalid member, and the real modules
 * are numbered one to eight.
 */
namespace SyroMex.DrFoneBackpMac
{
    public enum FunctionModuleID
    {
        kFunctionModuleID_Invalid = 0x0,
        kFunctionModuleID_Recovery = 1,
        kFunctionModuleID_Transfer = 2,
        kFunctionModuleID_Clone = 3,
        kFunctionModuleID_Repair = 4,
        kFunctionModuleID_Eraser = 5,
        kFunctionModuleID_Unlock = 6,
        kFunctionModuleID_BackupRestore = 7,
        kFunctionModuleID_NewBackupRestore = 8,
    }
}
