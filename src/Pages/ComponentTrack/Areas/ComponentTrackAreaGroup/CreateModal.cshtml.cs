/*
 * Page model for the modal that creates an area group. It derives from ComponentTrackPageModel and
 * calls no InitAsync. It defines no GET handler, so the form first renders with ViewModel unset.
 * POST maps the form to a CreateUpdateComponentTrackAreaGroupDto, creates the group and returns
 * 204 with no body.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.ComponentTrack.Areas;
using Zalvotia.Ics.ComponentTrack.Areas.Dtos;
using Zalvotia.Ics.ComponentTrack.Localization;
using Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Areas.ComponentTrackAreaGroup.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Localization;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Areas.ComponentTrackAreaGroup;

public class CreateModalModel : ComponentTrackPageModel
{
    private readonly IComponentTrackAreaGroupAppService _service;

    [BindProperty] public CreateEditComponentTrackAreaGroupViewModel ViewModel { get; set; }

    public CreateModalModel(IComponentTrackAreaGroupAppService service)
    {
        _service = service;
    }


    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditComponentTrackAreaGroupViewModel, CreateUpdateComponentTrackAreaGroupDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
