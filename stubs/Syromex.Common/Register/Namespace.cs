// Replacement for the outside namespace Syromex.Common.Register: the tree's files import it but use none of its types, so it is declared empty.
namespace Syromex.Common.Register
{
}
