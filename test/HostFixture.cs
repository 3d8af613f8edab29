using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Zalvotia.Ics.ComponentTrack.Tests;

/// <summary>
/// The host started through its own Program, on a database file of its own.
/// </summary>
public class HostFixture : WebApplicationFactory<Program>
{
    protected override void ConfigureWebHost(Microsoft.AspNetCore.Hosting.IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempFileName()}");
    }

    public async Task<HttpClient> SignInAsync()
    {
        var client = CreateClient();
        (await PostFormAsync(client, "/Account/Login", new())).EnsureSuccessStatusCode();
        return client;
    }

    /// <summary>
    /// Posts a form as a browser does: opens the page first and sends its hidden fields, the
    /// antiforgery token among them, with the given fields.
    /// </summary>
    public static async Task<HttpResponseMessage> PostFormAsync(HttpClient client, string url, Dictionary<string, string> fields)
    {
        var form = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(await client.GetStringAsync(url), "<input (?=[^>]*type=\"hidden\")[^>]*?name=\"([^\"]+)\"[^>]*?value=\"([^\"]*)\""))
        {
            form[input.Groups[1].Value] = WebUtility.HtmlDecode(input.Groups[2].Value);
        }

        foreach (var field in fields)
        {
            form[field.Key] = field.Value;
        }

        return await client.PostAsync(url, new FormUrlEncodedContent(form));
    }

    /// <summary>
    /// The first id in a link or button after the text in a list page.
    /// </summary>
    public static string IdAfter(string page, string text)
    {
        return Regex.Match(page, Regex.Escape(text) + ".*?Id=([0-9a-f-]{36})", RegexOptions.Singleline).Groups[1].Value;
    }
}

[CollectionDefinition(nameof(HostFixture))]
public class HostCollection : ICollectionFixture<HostFixture>;
