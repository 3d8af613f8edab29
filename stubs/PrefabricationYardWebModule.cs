// Stand-in for the maker's prefabrication-yard Web module (not served): an empty module.
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.PrefabricationYard.Web;

public class PrefabricationYardWebModule : AbpModule
{
}
