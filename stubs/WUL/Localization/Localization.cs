// Replacement for the outside namespace WUL.Localization.Localization: 007 aliases it (STAND) but uses none of its types, so it is declared empty.
namespace WUL.Localization.Localization
{
}
