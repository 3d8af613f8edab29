/*
 * Loads one client into an edit modal and saves the changes. Id binds from the query string on GET
 * and from a hidden input on POST. GET maps the fetched DTO onto the view model, and POST maps the
 * form onto an update DTO for that Id.
 */
using Zalvotia.Ics.ComponentTrack.Clients;
using Zalvotia.Ics.ComponentTrack.Clients.Dtos;
using Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Clients.ComponentTrackClient.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;


namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Clients.ComponentTrackClient
{
    public class EditModalModel : ComponentTrackPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public EditComponentTrackClientViewModel ViewModel { get; set; }

        private readonly IComponentTrackClientAppService _service;

        public EditModalModel(IComponentTrackClientAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id).ConfigureAwait(false);

            ViewModel = ObjectMapper.Map<ComponentTrackClientDto, EditComponentTrackClientViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditComponentTrackClientViewModel, UpdateComponentTrackClientDto>(ViewModel);

            await _service.UpdateAsync(Id, dto).ConfigureAwait(false);

            // On success the handler returns 204 No Content, so no page is rendered.
            return NoContent();
        }
    }
}
