/*
 * Form model used by both area modals and mapped to CreateComponentTrackAreaDto. Its attributes
 * shape the rendered form: GroupId is hidden, GroupName is shown read-only and each Display name
 * gives a field label.
 */
using System;
using System.ComponentModel.DataAnnotations;
using JetBrains.Annotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Areas.ComponentTrackArea.ViewModels;

public class CreateComponentTrackAreaViewModel
{
    [HiddenInput]
    [Display(Name = "ComponentTrackAreaGroupId")]
    public Guid GroupId { get; set; }

    /// <summary>
    /// GroupName shares its Display name with GroupId, so both use one label.
    /// </summary>
    [ReadOnlyInput]
    [Display(Name = "ComponentTrackAreaGroupId")]
    public string GroupName { set; get; }

    [Display(Name = "ComponentTrackAreaName")]
    public string Name { get; set; }

    [Display(Name = "ComponentTrackAreaCode")]
    public string Code { get; set; }

    /// <summary>
    /// Index is a plain int, so it stays 0 when no value is posted.
    /// </summary>
    [Display(Name = "ComponentTrackAreaIndex")]
    public int Index { get; set; }

    [Display(Name = "ComponentTrackAreaRemark")]
    public string Remark { get; set; }

    [Display(Name = "ComponentTrackAreaPolygonData")]
    public string PolygonData { get; set; }

    [Display(Name = "ComponentTrackAreaColor")]
    public string Color { get; set; }
}
