/*
 * Area form model with the same labels as the create form, but without GroupId and with
 * PolygonData held as a list of number arrays instead of one string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Areas.ComponentTrackArea.ViewModels;

public class EditComponentTrackAreaViewModel
{
    [ReadOnlyInput]
    [Display(Name = "ComponentTrackAreaGroupId")]
    public string GroupName { set; get; }

    [Display(Name = "ComponentTrackAreaName")]
    public string Name { get; set; }

    [Display(Name = "ComponentTrackAreaCode")]
    public string Code { get; set; }

    [Display(Name = "ComponentTrackAreaIndex")]
    public int Index { get; set; }

    [Display(Name = "ComponentTrackAreaRemark")]
    public string Remark { get; set; }

    /// <summary>
    /// Each list entry is one double array, so the polygon arrives already split into entries
    /// rather than as text.
    /// </summary>
    [Display(Name = "ComponentTrackAreaPolygonData")]
    public List<double[]> PolygonData { get; set; }

    [Display(Name = "ComponentTrackAreaColor")]
    public string Color { get; set; }
}
