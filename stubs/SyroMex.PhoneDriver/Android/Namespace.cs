// Replacement for the outside namespace SyroMex.PhoneDriver.Android: the tree's files import it but use none of its types, so it is declared empty.
namespace SyroMex.PhoneDriver.Android
{
}
