/*
 * Page model for the modal that creates an area inside a group. GET awaits InitAsync from the
 * group base model and then fills the form from GroupDto. POST maps the bound form to a
 * CreateComponentTrackAreaDto, sends it to the area service and returns 204 with no body.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.ComponentTrack.Areas;
using Zalvotia.Ics.ComponentTrack.Areas.Dtos;
using Zalvotia.Ics.ComponentTrack.Localization;
using Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Areas.ComponentTrackArea.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Localization;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Areas.ComponentTrackArea;

public class CreateModalModel : ComponentTrackAreaGroupPageModel
{
    private readonly IComponentTrackAreaAppService _service;

    [BindProperty] public CreateComponentTrackAreaViewModel ViewModel { get; set; }

    public CreateModalModel(IComponentTrackAreaAppService service)
    {
        _service = service;
    }


    public virtual async Task OnGetAsync()
    {
        await InitAsync();
        // GroupId goes into a hidden input, so the POST, which does not call InitAsync, still
        // carries the group.
        ViewModel = new CreateComponentTrackAreaViewModel
        {
            GroupId = GroupDto.Id,
            GroupName = GroupDto.Name,
        };
    }


    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateComponentTrackAreaViewModel, CreateComponentTrackAreaDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
