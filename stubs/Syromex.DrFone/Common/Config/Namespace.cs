// Replacement for the outside namespace Syromex.DrFone.Common.Config: the tree's files import it but use none of its types, so it is declared empty.
namespace Syromex.DrFone.Common.Config
{
}
