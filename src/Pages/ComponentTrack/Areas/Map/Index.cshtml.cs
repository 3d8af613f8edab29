/*
 * Page model for the area map page; like the area list page, its GET handler only awaits InitAsync
 * from ComponentTrackAreaGroupPageModel.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.ComponentTrack.Localization;
using Microsoft.Extensions.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Areas.Map;

public class IndexModel : ComponentTrackAreaGroupPageModel
{
    public virtual async Task OnGetAsync()
    {
        await InitAsync();
    }
}
