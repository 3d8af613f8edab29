/*
 * Holds the edit-node form, where the component is shown but cannot be changed and only Code and
 * Remark are editable.
 */
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using System.ComponentModel.DataAnnotations;


namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Nodes.ComponentTrackNode.ViewModels
{
    public class EditComponentTrackNodeViewModel
    {
        /// <summary>
        /// ReadOnlyInput renders the field as a read-only input; this class has no ComponentId, so
        /// the form carries no component id to change.
        /// </summary>
        [ReadOnlyInput]
        [Display(Name = "ComponentTrackNodeComponentId")]
        public string ComponentName { get; set; }

        [ReadOnlyInput]
        [Display(Name = "ComponentTrackNodeComponentId")]
        public string ComponentCode { get; set; }

        [Required]
        [Display(Name = "ComponentTrackNodeCode")]
        public string Code { get; set; }

        [Display(Name = "ComponentTrackNodeRemark")]
        public string Remark { get; set; }
    }
}
