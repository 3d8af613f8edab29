/*
 * Page model for the client list page; it declares no handler and relies on the shared base for
 * localization and mapping.
 */
using Zalvotia.Ics.ComponentTrack.Clients;


namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Clients.ComponentTrackClient
{
    public class IndexModel : ComponentTrackPageModel
    {
    }
}
