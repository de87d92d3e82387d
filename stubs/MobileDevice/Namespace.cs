// Replacement for the outside MobileDevice library's namespace: the files import it and use nothing from it.
namespace MobileDevice { }
