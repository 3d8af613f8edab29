/*
 * Page model for the node list page; its GET handler completes at once and leaves the page to
 * render from its markup.
 */
using Zalvotia.Ics.ComponentTrack.Nodes;
using System;
using System.Threading.Tasks;


namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Nodes.ComponentTrackNode
{
    public class IndexModel : ComponentTrackPageModel
    {
        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask.ConfigureAwait(false);
        }
    }
}
