// Replacement for the outside namespace ZALRELIN.Common.Win32: the tree's files import it but use none of its types, so it is declared empty.
namespace ZALRELIN.Common.Win32
{
}
