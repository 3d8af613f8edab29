/*
 * Page model for the area group list; its GET handler loads nothing.
 */
using System.Threading.Tasks;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Areas.ComponentTrackAreaGroup;

public class IndexModel : ComponentTrackPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
