// Replacement for the outside namespace DrFoneTool.EraseData: the tree's files import it but use none of its types, so it is declared empty.
namespace DrFoneTool.EraseData
{
}
