using System;

namespace Zalvotia.Ics.ComponentTrack.Records.Dtos;

/// <summary>
/// What a tracking device reports: where it saw the node with this code.
/// </summary>
public class CreateComponentTrackRecordDto
{
    public string DeviceNo { get; set; }
    public string NodeCode { get; set; }
    public double Lng { get; set; }
    public double Lat { get; set; }
}

public class ComponentTrackRecordDto
{
    public Guid Id { get; set; }
    public Guid GroupId { get; set; }
    public string ClientDeviceNo { get; set; }
    public string NodeCode { get; set; }
    public string ComponentName { get; set; }
    public double Lng { get; set; }
    public double Lat { get; set; }
    public DateTime CreationTime { get; set; }
}
