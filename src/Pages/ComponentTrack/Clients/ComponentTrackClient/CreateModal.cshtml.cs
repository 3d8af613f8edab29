/*
 * Shows and submits the modal that creates a client inside one area group. GET loads the group
 * named by the GroupId query value and pre-fills the form with it. POST maps the bound form to a
 * create DTO and sends it to the client application service.
 */
using Zalvotia.Ics.ComponentTrack.Clients;
using Zalvotia.Ics.ComponentTrack.Clients.Dtos;
using Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Clients.ComponentTrackClient.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;



namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Clients.ComponentTrackClient
{
    public class CreateModalModel : ComponentTrackAreaGroupPageModel
    {
        [BindProperty]
        public CreateComponentTrackClientViewModel ViewModel { get; set; }

        private readonly IComponentTrackClientAppService _service;

        public CreateModalModel(IComponentTrackClientAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            await InitAsync();
            // A fresh instance in the group that the list page chose.
            ViewModel = new CreateComponentTrackClientViewModel { GroupId = GroupDto.Id, GroupName = GroupDto.Name };
        }

        /// <summary>
        /// InitAsync is not called here, so GroupDto stays null on POST; anything needed from the
        /// group has to come back in the posted ViewModel.
        /// </summary>
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateComponentTrackClientViewModel, CreateComponentTrackClientDto>(ViewModel);

            await _service.CreateAsync(dto).ConfigureAwait(false);

            return NoContent();
        }
    }
}
