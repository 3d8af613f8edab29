/*
 * Holds the create-node form: a component chosen from a selector, a required code and an optional
 * remark.
 */
using EasyAbp.Abp.TagHelperPlus.EasySelector;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Nodes.ComponentTrackNode.ViewModels;

public class CreateComponentTrackNodeViewModel
{
    /// <summary>
    /// The selector lists its options from the first URL and loads the current choice by id from
    /// the second; the "id" field is the value stored in ComponentId.
    /// </summary>
    [Required]
    [EasySelector("/api/ics/component-management/component-info",
        "/api/ics/component-management/component-info/{id}",
       "id",
       "name",
        "code")]
    [Display(Name = "ComponentTrackNodeComponentId")]
    public Guid ComponentId { get; set; }

    [Required]
    [Display(Name = "ComponentTrackNodeCode")]
    public string Code { get; set; }

    [Display(Name = "ComponentTrackNodeRemark")]
    public string Remark { get; set; }
}
