using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack
{
    /// <summary>
    /// Landing page of the module.
    /// </summary>
    public class IndexModel : ComponentTrackPageModel
    {
        /// <summary>
        /// Empty on purpose: the page loads no data when it opens.
        /// </summary>
        public void OnGet()
        {
        }
    }
}
