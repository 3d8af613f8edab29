/*
 * Home page of the module, which [Authorize] limits to signed-in users; its GET handler does no
 * work and the page simply renders.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Threading.Tasks;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Home
{
    [Authorize]
    public class IndexModel : PageModel
    {
        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask.ConfigureAwait(false);
        }
    }
}
