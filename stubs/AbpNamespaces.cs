// Stand-in for ABP namespaces that the Web layer imports and uses nothing from (not served). An empty
// namespace is only seen inside its own compilation, so the Web project compiles this file too.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap
{
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling
{
}

namespace Volo.Abp.Application.Dtos
{
}
