/*
 * Drives the area pages over HTTP. A group is created by posting the create modal form and its id
 * is found on the list page; then the tests check the edit form, updates, refusal of bad polygon
 * text and the group's SVG map. Every test uses a name with a fresh Guid, so tests sharing the
 * host fixture do not see each other's rows.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.ComponentTrack.Tests;

[Collection(nameof(HostFixture))]
public class AreaTests(HostFixture host)
{
    private const string Groups = "/ComponentTrack/Areas/ComponentTrackAreaGroup";

    /// <summary>
    /// Posts the create form, then finds the new group's id on the list page by its name with
    /// HostFixture.IdAfter, so the name must be unique.
    /// </summary>
    public static async Task<string> CreateGroupAsync(System.Net.Http.HttpClient client, string name)
    {
        var response = await HostFixture.PostFormAsync(client, Groups + "/CreateModal", new()
        {
            ["ViewModel.Name"] = name, ["ViewModel.Index"] = "1", ["ViewModel.Color"] = "#cccccc",
            ["ViewModel.PolygonData"] = "[[120.1,30.2],[120.3,30.2],[120.3,30.4],[120.1,30.4]]",
        });
        // A successful create handler answers 204 No Content.
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        return HostFixture.IdAfter(await client.GetStringAsync(Groups), name);
    }

    [Fact]
    public async Task Group_is_created_listed_opened_with_its_values_and_updated()
    {
        var client = host.CreateClient();
        var name = "Yard " + Guid.NewGuid();
        var id = await CreateGroupAsync(client, name);

        var edit = await client.GetStringAsync($"{Groups}/EditModal?Id={id}");
        Assert.Contains($"value=\"{name}\"", edit);
        // The edit form shows the stored polygon as JSON text, and its field is labelled Polygon.
        Assert.Contains("value=\"[[120.1,30.2],[120.3,30.2],[120.3,30.4],[120.1,30.4]]\"", edit);
        Assert.Contains("<label>Polygon ", edit);

        var response = await HostFixture.PostFormAsync(client, $"{Groups}/EditModal?Id={id}", new()
        {
            ["ViewModel.Name"] = name + " north", ["ViewModel.Index"] = "2", ["ViewModel.PolygonData"] = "[[1,2],[3,4]]",
        });
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        // The posted [[1,2],[3,4]] comes back as [[1.0,2.0],[3.0,4.0]], because the integers are
        // read as doubles and written back with a decimal point.
        Assert.Contains("value=\"[[1.0,2.0],[3.0,4.0]]\"", await client.GetStringAsync($"{Groups}/EditModal?Id={id}"));
        Assert.Contains($"<td>{name} north</td>", await client.GetStringAsync(Groups));
    }

    [Fact]
    public async Task Polygon_text_that_is_not_number_arrays_is_refused_and_nothing_saved()
    {
        var client = host.CreateClient();
        var name = "Bad " + Guid.NewGuid();
        var response = await HostFixture.PostFormAsync(client, Groups + "/CreateModal", new()
        {
            ["ViewModel.Name"] = name, ["ViewModel.Index"] = "1", ["ViewModel.PolygonData"] = "[1,2]",
        });
        // [1,2] is a list of numbers, not a list of number arrays, so the post must fail and no
        // group with the name may appear in the list.
        Assert.False(response.IsSuccessStatusCode);
        Assert.DoesNotContain(name, await client.GetStringAsync(Groups));
    }

    [Fact]
    public async Task Area_is_created_in_its_group_edited_and_drawn_on_the_group_map()
    {
        var client = host.CreateClient();
        var group = "Yard " + Guid.NewGuid();
        var groupId = await CreateGroupAsync(client, group);
        var areas = "/ComponentTrack/Areas/ComponentTrackArea?GroupId=" + groupId;

        var create = await client.GetStringAsync("/ComponentTrack/Areas/ComponentTrackArea/CreateModal?GroupId=" + groupId);
        // The create form keeps the group id in a hidden input and shows the group name read-only,
        // as AbpDynamicFormTagHelper writes them.
        Assert.Contains($"name=\"ViewModel.GroupId\" value=\"{groupId}\"", create);
        Assert.Contains($"value=\"{group}\" readonly", create);
        var response = await HostFixture.PostFormAsync(client, "/ComponentTrack/Areas/ComponentTrackArea/CreateModal?GroupId=" + groupId, new()
        {
            ["ViewModel.Name"] = "Stack 1", ["ViewModel.Index"] = "1", ["ViewModel.Color"] = "red",
            ["ViewModel.PolygonData"] = "[[120.12,30.22],[120.18,30.22],[120.18,30.28]]",
        });
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        // The list page shows the group name cell just before the area name cell.
        Assert.Contains($"<td>{group}</td><td>Stack 1</td>", await client.GetStringAsync(areas));

        var areaId = HostFixture.IdAfter(await client.GetStringAsync(areas), "Stack 1");
        response = await HostFixture.PostFormAsync(client, "/ComponentTrack/Areas/ComponentTrackArea/EditModal?Id=" + areaId, new()
        {
            ["ViewModel.Name"] = "Stack 2", ["ViewModel.Index"] = "1",
            ["ViewModel.Color"] = "blue", ["ViewModel.PolygonData"] = "[[120.12,30.22],[120.18,30.22],[120.18,30.28]]",
        });
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        Assert.Contains($"<td>{group}</td><td>Stack 2</td>", await client.GetStringAsync(areas));

        var map = await client.GetStringAsync("/ComponentTrack/Areas/Map?GroupId=" + groupId);
        // Each point [x, y] is drawn as "x,-y", so the group's [120.1,30.2] becomes 120.1,-30.2,
        // filled with the group's color.
        Assert.Contains("<polygon points=\"120.1,-30.2 120.3,-30.2 120.3,-30.4 120.1,-30.4\" fill=\"#cccccc\"", map);
        // The area uses the color from its latest edit, blue rather than the red it was created
        // with.
        Assert.Contains("<polygon points=\"120.12,-30.22 120.18,-30.22 120.18,-30.28\" fill=\"blue\"", map);
    }
}
