/*
 * Exercises the client and node pages end to end through the shared host, posting forms and then
 * reading the rendered list pages for the expected table rows. Each test runs in the order create,
 * list, edit, because the edit URL takes its Id from the list page. Names, device numbers and
 * codes carry fresh GUIDs, so rows left by other tests in the same collection cannot satisfy a
 * Contains check.
 */
using System;
using System.Net;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.ComponentTrack.Tests;

[Collection(nameof(HostFixture))]
public class ClientAndNodeTests(HostFixture host)
{
    private const string Clients = "/ComponentTrack/Clients/ComponentTrackClient";
    private const string Nodes = "/ComponentTrack/Nodes/ComponentTrackNode";

    [Fact]
    public async Task Client_is_created_in_the_chosen_group_listed_with_its_name_and_edited()
    {
        var client = host.CreateClient();
        var group = "Yard " + Guid.NewGuid();
        var groupId = await AreaTests.CreateGroupAsync(client, group);
        // The new group must appear as an option on the client page, with the id returned at
        // creation as its value.
        Assert.Contains($"<option value=\"{groupId}\">{group}</option>", await client.GetStringAsync(Clients));

        var device = "D-" + Guid.NewGuid();
        // The group is passed as GroupId in the query string, not in the form, yet the listed row
        // shows that group.
        var response = await HostFixture.PostFormAsync(client, $"{Clients}/CreateModal?GroupId={groupId}", new()
        {
            ["ViewModel.Name"] = "Gate", ["ViewModel.DeviceNo"] = device, ["ViewModel.Index"] = "1",
        });
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        Assert.Contains($"<td>{group}</td><td>Gate</td><td>{device}</td>", await client.GetStringAsync(Clients));

        // IdAfter reads the list HTML together with the device number, so the client must already
        // be listed before its edit URL can be built.
        var edit = $"{Clients}/EditModal?Id={HostFixture.IdAfter(await client.GetStringAsync(Clients), device)}";
        Assert.Contains($"<p>Area group: {group}</p>", await client.GetStringAsync(edit));
        // The edit post sends no GroupId, and the row afterwards still shows the original group.
        response = await HostFixture.PostFormAsync(client, edit, new()
        {
            ["ViewModel.Name"] = "Crane", ["ViewModel.DeviceNo"] = device, ["ViewModel.Index"] = "2",
        });
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        Assert.Contains($"<td>{group}</td><td>Crane</td><td>{device}</td>", await client.GetStringAsync(Clients));
    }

    [Fact]
    public async Task Node_is_created_for_a_listed_component_shown_with_it_and_edited()
    {
        var client = host.CreateClient();
        // The create modal exposes its component lookup endpoint in a data-list-url attribute, and
        // the test follows that URL to get a real component id.
        var listUrl = Regex.Match(await client.GetStringAsync(Nodes + "/CreateModal"), "data-list-url=\"([^\"]+)\"").Groups[1].Value;
        // Takes the second entry of the items array, so the lookup must return at least two
        // components or the indexing throws.
        var component = JsonDocument.Parse(await client.GetStringAsync(listUrl)).RootElement.GetProperty("items")[1];
        var code = "N-" + Guid.NewGuid();

        var response = await HostFixture.PostFormAsync(client, Nodes + "/CreateModal", new()
        {
            ["ViewModel.ComponentId"] = component.GetProperty("id").GetString(), ["ViewModel.Code"] = code,
        });
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        // The list shows the component as name followed by code in parentheses, then the node
        // code; for name X and code Y the first cell reads "X (Y)".
        var row = $"<td>{component.GetProperty("name")} ({component.GetProperty("code")})</td><td>{code}</td>";
        Assert.Contains(row, await client.GetStringAsync(Nodes));

        var edit = $"{Nodes}/Edit?Id={HostFixture.IdAfter(await client.GetStringAsync(Nodes), code)}";
        // On edit the component name is rendered as a readonly input, and the edit post sends only
        // the code.
        Assert.Contains($"value=\"{component.GetProperty("name")}\" readonly", await client.GetStringAsync(edit));
        response = await HostFixture.PostFormAsync(client, edit, new() { ["ViewModel.Code"] = code + "-2" });
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        // Replace changes only the node code, so the same component cell must now precede the new
        // code.
        Assert.Contains(row.Replace(code, code + "-2"), await client.GetStringAsync(Nodes));
    }

    [Fact]
    public async Task Node_with_an_empty_code_is_refused_and_not_saved()
    {
        var client = host.CreateClient();
        var remark = "R-" + Guid.NewGuid();
        // The required-code rule is tested with a fixed component id and an empty code; the unique
        // remark shows whether any row was stored.
        var response = await HostFixture.PostFormAsync(client, Nodes + "/CreateModal", new()
        {
            ["ViewModel.ComponentId"] = "3f2b9c1e-5a47-4d0e-9b61-1c8e7a2d4f01", ["ViewModel.Code"] = "", ["ViewModel.Remark"] = remark,
        });
        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.Contains("The Node code field is required.", await response.Content.ReadAsStringAsync());
        Assert.DoesNotContain(remark, await client.GetStringAsync(Nodes));
    }
}
