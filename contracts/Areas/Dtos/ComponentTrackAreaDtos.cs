/*
 * Defines area and group DTOs in layers: the update shape, a create shape that adds GroupId, and a
 * read shape that adds Id and GroupName. Groups use one shape for both create and update, and the
 * read shape adds Id.
 */
using System;
using System.Collections.Generic;

namespace Zalvotia.Ics.ComponentTrack.Areas.Dtos;

public class CreateUpdateComponentTrackAreaGroupDto
{
    public string Name { get; set; }
    public string Code { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
    /// <summary>
    /// The same list of points as the entity, copied across by AutoMapper.
    /// </summary>
    public List<double[]> PolygonData { get; set; }
    public string Color { get; set; }
}

public class ComponentTrackAreaGroupDto : CreateUpdateComponentTrackAreaGroupDto
{
    public Guid Id { get; set; }
}

public class UpdateComponentTrackAreaDto
{
    public string Name { get; set; }
    public string Code { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
    public List<double[]> PolygonData { get; set; }
    public string Color { get; set; }
}

public class CreateComponentTrackAreaDto : UpdateComponentTrackAreaDto
{
    /// <summary>
    /// Only the create shape has GroupId, so an area is placed in its group once and an update
    /// cannot move it.
    /// </summary>
    public Guid GroupId { get; set; }
}

public class ComponentTrackAreaDto : CreateComponentTrackAreaDto
{
    public Guid Id { get; set; }
    /// <summary>
    /// Filled by AutoMapper from the loaded Group.Name.
    /// </summary>
    public string GroupName { get; set; }
}
