/*
 * Base for the module's page models; it sets the localization resource and the mapper context that
 * derived pages inherit.
 */
using Zalvotia.Ics.ComponentTrack.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages
{
    public abstract class ComponentTrackPageModel : AbpPageModel
    {
        protected ComponentTrackPageModel()
        {
            LocalizationResourceType = typeof(ComponentTrackResource);
            // ObjectMapper then uses the mapper registered for ComponentTrackWebModule, which
            // carries ComponentTrackWebAutoMapperProfile.
            ObjectMapperContext = typeof(ComponentTrackWebModule);
        }
    }
}
