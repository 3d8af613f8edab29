/*
 * Page model for the modal that edits one area group, identified by Id. GET loads the group and
 * maps it into the shared create/edit form. POST maps the form to a
 * CreateUpdateComponentTrackAreaGroupDto, passes it with the same Id to UpdateAsync and then
 * returns 204 with no body.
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

public class EditModalModel : ComponentTrackPageModel
{
    private readonly IComponentTrackAreaGroupAppService _service;

    /// <summary>
    /// Id binds from the request on GET and comes back in a hidden input on POST; without that
    /// input, UpdateAsync would receive an empty Guid.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty] public CreateEditComponentTrackAreaGroupViewModel ViewModel { get; set; }

    public EditModalModel(IComponentTrackAreaGroupAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<ComponentTrackAreaGroupDto, CreateEditComponentTrackAreaGroupViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditComponentTrackAreaGroupViewModel, CreateUpdateComponentTrackAreaGroupDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
