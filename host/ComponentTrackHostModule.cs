/*
 * Host module that pulls in the web and application modules and turns each permission name into an
 * authorization policy.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;
using Zalvotia.Ics.ComponentTrack.Permissions;
using Zalvotia.Ics.ComponentTrack.Web;

namespace Zalvotia.Ics.ComponentTrack.Host;

[DependsOn(typeof(ComponentTrackWebModule), typeof(ComponentTrackApplicationModule))]
public class ComponentTrackHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Each permission is granted to any signed-in user.
        context.Services.AddAuthorization(options =>
        {
            // Every public field of ComponentTrackPermissions must be a static string, because it
            // is read with no instance and cast to string; any other field throws when
            // authorization is configured.
            foreach (var permission in typeof(ComponentTrackPermissions).GetFields())
            {
                options.AddPolicy((string)permission.GetValue(null), policy => policy.RequireAuthenticatedUser());
            }
        });
    }
}
