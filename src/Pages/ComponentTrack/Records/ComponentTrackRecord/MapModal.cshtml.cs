/*
 * Backs a map modal for one position. GET binds Lng and Lat from the query string and loads the
 * area group named by GroupId for the page to use.
 */
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Records.ComponentTrackRecord
{
    public class MapModal : ComponentTrackAreaGroupPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public double Lng { get; set; }

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public double Lat { get; set; }

        public virtual async Task OnGetAsync()
        {
            await InitAsync().ConfigureAwait(false);
        }
    }
}
