/*
 * Form model for a client within a group. GroupId and GroupName both render as hidden inputs, so
 * the group is carried through the form but not shown.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.ComponentTrack.Web.Pages.ComponentTrack.Clients.ComponentTrackClient.ViewModels;

public class CreateComponentTrackClientViewModel
{
    [HiddenInput]
    [Display(Name = "ComponentTrackClientGroupId")]
    public Guid GroupId { get; set; }

    [HiddenInput]
    [Display(Name = "ComponentTrackClientGroupId")]
    public string GroupName { get; set; }

    [Display(Name = "ComponentTrackClientName")]
    public string Name { get; set; }

    [Display(Name = "ComponentTrackClientDeviceNo")]
    public string DeviceNo { get; set; }

    /// <summary>
    /// Index is a plain int and stays 0 when no value is posted.
    /// </summary>
    [Display(Name = "ComponentTrackClientIndex")]
    public int Index { get; set; }

    [Display(Name = "ComponentTrackClientRemark")]
    public string Remark { get; set; }
}
