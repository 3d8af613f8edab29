/*
 * Page model for the area list page; its GET handler only awaits InitAsync from
 * ComponentTrackAreaGroupPageModel, so the view sees whatever that base method loads.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.ComponentTrack.Areas;
using Zalvotia.Ics.ComponentTrack.Areas.Dtos;
using Zalvotia.Ics.ComponentTrack.Localization;
using Zalvotia.Ics.ComponentTrack.Permissions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Localization;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Areas.ComponentTrackArea;

public class IndexModel : ComponentTrackAreaGroupPageModel
{
    public virtual async Task OnGetAsync()
    {
        await InitAsync();
    }
}
