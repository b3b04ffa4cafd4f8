// Namespaces that some files import but nothing in them is used.
namespace ObteLin.Helpers
{
}

namespace ObteLin.ShimLayer.Core.Syntax
{
}
