/*
 * Defines the stored entities: area groups, areas and clients that belong to a group, nodes tied
 * to a component, and position records that join a client and a node. Every type has a Guid Id.
 * Each navigation property comes with its foreign key id, such as GroupId with Group.
 */
using System;
using System.Collections.Generic;

namespace Zalvotia.Ics.ComponentTrack;

public abstract class ComponentTrackEntity
{
    /// <summary>
    /// EF Core generates this when an entity is added with it empty, and the services look entities
    /// up by it.
    /// </summary>
    public Guid Id { get; set; }
}

public class ComponentTrackAreaGroup : ComponentTrackEntity
{
    public string Name { get; set; }
    public string Code { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
    /// <summary>
    /// A list of points, each an array of numbers such as [120.1,30.2], stored as JSON text by
    /// ComponentTrackDbContext.
    /// </summary>
    public List<double[]> PolygonData { get; set; }
    public string Color { get; set; }
}

public class ComponentTrackArea : ComponentTrackEntity
{
    /// <summary>
    /// Foreign key of the owning group, kept in step with Group by EF Core.
    /// </summary>
    public Guid GroupId { get; set; }
    public ComponentTrackAreaGroup Group { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
    public List<double[]> PolygonData { get; set; }
    public string Color { get; set; }
}

public class ComponentTrackClient : ComponentTrackEntity
{
    public Guid GroupId { get; set; }
    public ComponentTrackAreaGroup Group { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// Record creation finds the client by this value; when several clients share it, the first row
    /// returned is used.
    /// </summary>
    public string DeviceNo { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
}

public class ComponentTrackNode : ComponentTrackEntity
{
    public Guid ComponentId { get; set; }
    /// <summary>
    /// Record creation finds the node by this code; when codes repeat, the first row returned is
    /// used.
    /// </summary>
    public string Code { get; set; }
    public string Remark { get; set; }
}

public class ComponentTrackRecord : ComponentTrackEntity
{
    public Guid ClientId { get; set; }
    public ComponentTrackClient Client { get; set; }
    /// <summary>
    /// Copied from the client when the record is made, so the record keeps the group the client had
    /// at that time.
    /// </summary>
    public Guid GroupId { get; set; }
    public Guid NodeId { get; set; }
    public ComponentTrackNode Node { get; set; }
    /// <summary>
    /// Copied from the node when the record is made, like GroupId.
    /// </summary>
    public Guid ComponentId { get; set; }
    public double Lng { get; set; }
    public double Lat { get; set; }
    /// <summary>
    /// Set from the server's local time, DateTime.Now, not UTC.
    /// </summary>
    public DateTime CreationTime { get; set; }
}
