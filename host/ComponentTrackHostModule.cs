using Volo.Abp.Modularity;
using Zalvotia.Ics.ComponentTrack.Web;

namespace Zalvotia.Ics.ComponentTrack.Host;

[DependsOn(typeof(ComponentTrackWebModule))]
public class ComponentTrackHostModule : AbpModule
{
}
