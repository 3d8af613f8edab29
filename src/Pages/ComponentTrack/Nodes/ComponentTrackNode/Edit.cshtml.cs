/*
 * Loads one node into an edit modal and saves it back. Id binds from the query on GET and from a
 * hidden input on POST. GET maps the fetched DTO onto the view model, and POST maps the form onto
 * an update DTO sent with that Id.
 */
using Zalvotia.Ics.ComponentTrack.Nodes;
using Zalvotia.Ics.ComponentTrack.Nodes.Dtos;
using Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Nodes.ComponentTrackNode.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;


namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Nodes.ComponentTrackNode
{
    public class EditModalModel : ComponentTrackPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public EditComponentTrackNodeViewModel ViewModel { get; set; }

        private readonly IComponentTrackNodeAppService _service;

        public EditModalModel(IComponentTrackNodeAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id).ConfigureAwait(false);

            // The component fields are shown as read-only inputs, so Code and Remark are the only
            // values the user edits.
            ViewModel = ObjectMapper.Map<ComponentTrackNodeDto, EditComponentTrackNodeViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditComponentTrackNodeViewModel, UpdateComponentTrackNodeDto>(ViewModel);

            await _service.UpdateAsync(Id, dto).ConfigureAwait(false);

            return NoContent();
        }
    }
}
