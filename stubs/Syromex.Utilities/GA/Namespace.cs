// Replacement for the outside namespace Syromex.Utilities.GA: the tree's files import it but use none of its types, so it is declared empty.
namespace Syromex.Utilities.GA
{
}
