/*
 * Client form model with the create form's fields and labels except GroupId; GroupName is still a
 * hidden input and reuses the GroupId label.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Clients.ComponentTrackClient.ViewModels;

public class EditComponentTrackClientViewModel
{
    [HiddenInput]
    [Display(Name = "ComponentTrackClientGroupId")]
    public string GroupName { get; set; }

    [Display(Name = "ComponentTrackClientName")]
    public string Name { get; set; }

    [Display(Name = "ComponentTrackClientDeviceNo")]
    public string DeviceNo { get; set; }

    /// <summary>
    /// As in the create form, a missing Index binds as 0.
    /// </summary>
    [Display(Name = "ComponentTrackClientIndex")]
    public int Index { get; set; }

    [Display(Name = "ComponentTrackClientRemark")]
    public string Remark { get; set; }
}
