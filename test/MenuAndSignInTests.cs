/*
 * Checks that the component-tracking menu and home page depend on sign-in. The menu group appears
 * only for a signed-in client, and an anonymous request for the home page is redirected to login
 * with a return URL. The second test then posts that login form and ends on the home page.
 */
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Zalvotia.Ics.ComponentTrack.Tests;

[Collection(nameof(HostFixture))]
public class MenuAndSignInTests(HostFixture host)
{
    [Fact]
    public async Task Menu_shows_the_group_only_to_a_signed_in_user()
    {
        // A fresh client carries no sign-in, so the menu entry must be absent.
        var anonymous = await host.CreateClient().GetStringAsync("/ComponentTrack");
        Assert.DoesNotContain("<li>Component tracking", anonymous);

        var signedIn = await (await host.SignInAsync()).GetStringAsync("/ComponentTrack");
        Assert.Contains("<li>Component tracking", signedIn);
        Assert.Contains("<a href=\"/ComponentTrack/Home\">Home</a>", signedIn);
        Assert.Contains("<a href=\"/ComponentTrack/Records/ComponentTrackRecord\">Records</a>", signedIn);
        Assert.Contains("<a href=\"/ComponentTrack/Clients/ComponentTrackClient\">Clients</a>", signedIn);
        Assert.Contains("<a href=\"/ComponentTrack/Nodes/ComponentTrackNode\">Nodes</a>", signedIn);
    }

    [Fact]
    public async Task Home_sends_an_anonymous_visitor_to_sign_in_first()
    {
        // Auto-redirect is off so the redirect status and its Location header can be inspected.
        var client = host.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
        var response = await client.GetAsync("/ComponentTrack/Home");
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        Assert.StartsWith("http://localhost/Account/Login?ReturnUrl=%2FComponentTrack%2FHome", response.Headers.Location.ToString());

        // A default client follows redirects, so RequestMessage holds the final request; an empty
        // form is enough to get back to the return URL here.
        var signedIn = await HostFixture.PostFormAsync(host.CreateClient(), response.Headers.Location.PathAndQuery, new());
        Assert.Equal("/ComponentTrack/Home", signedIn.RequestMessage.RequestUri.AbsolutePath);
        Assert.Contains("Welcome to component tracking.", await signedIn.Content.ReadAsStringAsync());
    }
}
