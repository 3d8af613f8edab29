/*
 * Form model shared by the area group create and edit modals. It is mapped to
 * CreateUpdateComponentTrackAreaGroupDto on POST and filled from ComponentTrackAreaGroupDto on
 * edit. It has no id; the edit page keeps that in its own Id property.
 */
using System.ComponentModel.DataAnnotations;
using JetBrains.Annotations;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Areas.ComponentTrackAreaGroup.ViewModels;

public class CreateEditComponentTrackAreaGroupViewModel
{
    [Display(Name = "ComponentTrackAreaGroupName")]
    public string Name { get; set; }

    [Display(Name = "ComponentTrackAreaGroupCode")]
    public string Code { get; set; }

    [Display(Name = "ComponentTrackAreaGroupIndex")]
    public int Index { get; set; }

    [Display(Name = "ComponentTrackAreaGroupRemark")]
    public string Remark { get; set; }

    [Display(Name = "ComponentTrackAreaGroupPolygonData")]
    public string PolygonData { get; set; }

    [Display(Name = "ComponentTrackAreaGroupColor")]
    public string Color { get; set; }
}
