/*
 * Base page model for pages that work within one area group. GroupId binds from the query on GET
 * and from a hidden input on POST. InitAsync loads that group into GroupDto, which stays null
 * until InitAsync runs.
 */
using Zalvotia.Ics.ComponentTrack.Areas;
using Zalvotia.Ics.ComponentTrack.Areas.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages;

public class ComponentTrackAreaGroupPageModel : ComponentTrackPageModel
{
    public ComponentTrackAreaGroupDto GroupDto;

    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid GroupId { get; set; }

    /// <summary>
    /// The service is resolved lazily, so pages that never call InitAsync never resolve it.
    /// </summary>
    protected virtual IComponentTrackAreaGroupAppService AreaGroupService =>
           LazyServiceProvider.LazyGetRequiredService<IComponentTrackAreaGroupAppService>();

    protected virtual async Task InitAsync()
    {
        GroupDto = await AreaGroupService.GetAsync(GroupId).ConfigureAwait(false);
    }
}
