/*
 * Defines client DTOs in layers: the update shape, a create shape that adds GroupId, and a read
 * shape that adds Id and the group's name. An update cannot change a client's group.
 */
using System;

namespace Zalvotia.Ics.ComponentTrack.Clients.Dtos;

public class UpdateComponentTrackClientDto
{
    public string Name { get; set; }
    public string DeviceNo { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
}

public class CreateComponentTrackClientDto : UpdateComponentTrackClientDto
{
    public Guid GroupId { get; set; }
}

public class ComponentTrackClientDto : CreateComponentTrackClientDto
{
    public Guid Id { get; set; }
    public string GroupName { get; set; }
}
