using Zalvotia.Ics.ComponentTrack.Nodes;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;


namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Nodes.ComponentTrackNode
{
    /// <summary>
    /// Modal for editing one node. Id travels as a hidden input, so the POST updates the same node
    /// the GET loaded.
    /// </summary>
    public class EditModalModel : ComponentTrackPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Nodes.ComponentTrackNode.ViewModels.EditComponentTrackNodeViewModel ViewModel { get; set; }

        private readonly IComponentTrackNodeAppService _service;

        public EditModalModel(IComponentTrackNodeAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id).ConfigureAwait(false);

            // The edit view model has no ComponentId, so this form cannot change the node's
            // component.
            ViewModel = ObjectMapper.Map<Zalvotia.Ics.ComponentTrack.Nodes.Dtos.ComponentTrackNodeDto, Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Nodes.ComponentTrackNode.ViewModels.EditComponentTrackNodeViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // Only Code and Remark are edited here. ComponentName and ComponentCode are shown
            // read-only.
            var dto = ObjectMapper.Map<Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Nodes.ComponentTrackNode.ViewModels.EditComponentTrackNodeViewModel, Zalvotia.Ics.ComponentTrack.Nodes.Dtos.UpdateComponentTrackNodeDto>(ViewModel);

            await _service.UpdateAsync(Id, dto).ConfigureAwait(false);

            // A 204 response with no body signals success to the modal.
            return NoContent();
        }
    }
}
