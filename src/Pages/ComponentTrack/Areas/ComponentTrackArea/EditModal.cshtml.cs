/*
 * Page model for the modal that edits one area, identified by Id. GET loads the area from the
 * service and maps it into the same view model type the create modal uses. POST maps the posted
 * form back to a create DTO and passes it with the same Id to UpdateAsync.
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

public class EditModalModel : ComponentTrackAreaGroupPageModel
{
    private readonly IComponentTrackAreaAppService _service;

    /// <summary>
    /// SupportsGet lets Id bind from the request on GET, and the hidden input sends it back with
    /// the POST; if it is missing, Id stays an empty Guid.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty] public CreateComponentTrackAreaViewModel ViewModel { get; set; }

    public EditModalModel(IComponentTrackAreaAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<ComponentTrackAreaDto, CreateComponentTrackAreaViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateComponentTrackAreaViewModel, CreateComponentTrackAreaDto>(ViewModel);


        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
