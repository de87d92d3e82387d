// Replacement for the outside namespace SyroMex.AuxServices.Enums: the tree's files import it but use none of its types, so it is declared empty.
namespace SyroMex.AuxServices.Enums
{
}
