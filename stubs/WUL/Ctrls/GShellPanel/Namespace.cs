// Replacement for the outside namespace WUL.Ctrls.GShellPanel: 015 (AppCleanMainPage.cs) imports it but uses none of its types, so it is declared empty.
namespace WUL.Ctrls.GShellPanel
{
}
