/*
 * Submits the modal form that creates a component track node. There is no GET handler, so the form
 * renders with ViewModel unset. POST maps the bound view model to a create DTO and passes it to
 * the node application service.
 */
using Zalvotia.Ics.ComponentTrack.Nodes;
using Zalvotia.Ics.ComponentTrack.Nodes.Dtos;
using Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Nodes.ComponentTrackNode.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;



namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Nodes.ComponentTrackNode
{
    public class CreateModalModel : ComponentTrackPageModel
    {
        [BindProperty]
        public CreateComponentTrackNodeViewModel ViewModel { get; set; }

        private readonly IComponentTrackNodeAppService _service;

        public CreateModalModel(IComponentTrackNodeAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateComponentTrackNodeViewModel, CreateComponentTrackNodeDto>(ViewModel);

            await _service.CreateAsync(dto).ConfigureAwait(false);

            // On success the handler returns 204 No Content instead of a page.
            return NoContent();
        }
    }
}
