/*
 * Tests the record API through which devices report positions. A report naming a registered device
 * number and node code is stored and listed, and one from an unknown device is refused. The first
 * test sets up a group, a client in it and a node before posting. It then follows the row's map
 * link to check the group outline and the reported point in the drawing.
 */
using System;
using System.Net;
using System.Net.Http.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.ComponentTrack.Tests;

[Collection(nameof(HostFixture))]
public class RecordTests(HostFixture host)
{
    private const string Api = "/api/ics/component-track/component-track-record";
    private const string Records = "/ComponentTrack/Records/ComponentTrackRecord";

    [Fact]
    public async Task Report_of_a_known_device_and_node_is_listed_and_placed_on_its_group_map()
    {
        var client = host.CreateClient();
        var groupId = await AreaTests.CreateGroupAsync(client, "Yard " + Guid.NewGuid());
        var device = "D-" + Guid.NewGuid();
        var code = "N-" + Guid.NewGuid();
        // Only the device number is posted; the client's group comes from the query string.
        await HostFixture.PostFormAsync(client, "/ComponentTrack/Clients/ComponentTrackClient/CreateModal?GroupId=" + groupId, new() { ["ViewModel.DeviceNo"] = device });
        await HostFixture.PostFormAsync(client, "/ComponentTrack/Nodes/ComponentTrackNode/CreateModal", new()
        {
            ["ViewModel.ComponentId"] = "8d41e6a2-0c3b-4f79-a5d8-62b9f0e1c702", ["ViewModel.Code"] = code,
        });

        var response = await client.PostAsJsonAsync(Api, new { deviceNo = device, nodeCode = code, lng = 120.2, lat = 30.3 });
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        var records = await client.GetStringAsync(Records);
        // The component name in the row comes from the fixed component id used when the node was
        // created.
        Assert.Contains($"<td>{device}</td><td>{code}</td><td>Precast column C-07</td>", records);

        // A lazy match from the device number to the first data-modal attribute after it picks
        // this row's map link; HtmlDecode turns &amp; back into &.
        var map = WebUtility.HtmlDecode(Regex.Match(records, device + ".*?data-modal=\"([^\"]+)\"", RegexOptions.Singleline).Groups[1].Value);
        // The link carries the client's group and the reported coordinates, so lng 120.2 and lat
        // 30.3 appear as Lng=120.2&Lat=30.3.
        Assert.Equal($"{Records}/MapModal?GroupId={groupId}&Lng=120.2&Lat=30.3", map);
        var drawing = await client.GetStringAsync(map);
        // Latitudes are drawn negated, so lat 30.3 becomes cy -30.3, in line with the negated
        // outline points.
        Assert.Contains("<polygon points=\"120.1,-30.2 120.3,-30.2 120.3,-30.4 120.1,-30.4\"", drawing);
        Assert.Contains("<circle cx=\"120.2\" cy=\"-30.3\"", drawing);
    }

    [Fact]
    public async Task Report_of_an_unknown_device_is_refused_and_not_listed()
    {
        var client = host.CreateClient();
        var device = "D-" + Guid.NewGuid();
        // This device number was never registered, so the API answers 400 and no listed row holds
        // it.
        var response = await client.PostAsJsonAsync(Api, new { deviceNo = device, nodeCode = "N-1", lng = 120.2, lat = 30.3 });
        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.DoesNotContain(device, await client.GetStringAsync(Records));
    }
}
