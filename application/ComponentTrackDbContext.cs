/*
 * Maps the five entity types to tables and stores the polygon of a group or area as one JSON text
 * column.
 */
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Newtonsoft.Json;

namespace Zalvotia.Ics.ComponentTrack;

public class ComponentTrackDbContext(DbContextOptions<ComponentTrackDbContext> options) : DbContext(options)
{
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // A polygon is stored, compared and snapshotted as its JSON text.
        var polygon = new ValueConverter<List<double[]>, string>(
            points => JsonConvert.SerializeObject(points),
            text => JsonConvert.DeserializeObject<List<double[]>>(text));
        // Change tracking uses this comparer. Two polygons are equal when their JSON texts match,
        // and the snapshot is a deep copy made by a JSON round trip, so moving one point inside
        // the list is still saved.
        var comparer = new ValueComparer<List<double[]>>(
            (left, right) => JsonConvert.SerializeObject(left) == JsonConvert.SerializeObject(right),
            points => JsonConvert.SerializeObject(points).GetHashCode(),
            points => JsonConvert.DeserializeObject<List<double[]>>(JsonConvert.SerializeObject(points)));
        // Groups and areas share one converter and comparer. Posted [[1,2],[3,4]] is written back
        // as [[1.0,2.0],[3.0,4.0]], because the numbers are doubles.
        modelBuilder.Entity<ComponentTrackAreaGroup>().Property(group => group.PolygonData).HasConversion(polygon, comparer);
        modelBuilder.Entity<ComponentTrackArea>().Property(area => area.PolygonData).HasConversion(polygon, comparer);
        // These need no extra setup. Keys come from Id, and foreign keys come from pairs such as
        // GroupId and Group, by convention.
        modelBuilder.Entity<ComponentTrackClient>();
        modelBuilder.Entity<ComponentTrackNode>();
        modelBuilder.Entity<ComponentTrackRecord>();
    }
}
