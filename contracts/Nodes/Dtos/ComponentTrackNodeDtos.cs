/*
 * Defines node DTOs: update sets code and remark, create adds the component id, and reads add the
 * component's name and code looked up by the mapper.
 */
using System;

namespace Zalvotia.Ics.ComponentTrack.Nodes.Dtos;

public class UpdateComponentTrackNodeDto
{
    public string Code { get; set; }
    public string Remark { get; set; }
}

public class CreateComponentTrackNodeDto : UpdateComponentTrackNodeDto
{
    public Guid ComponentId { get; set; }
}

public class ComponentTrackNodeDto : CreateComponentTrackNodeDto
{
    public Guid Id { get; set; }
    public string ComponentName { get; set; }
    public string ComponentCode { get; set; }
}
