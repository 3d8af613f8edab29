/*
 * Checks that the host starts and holds a mapper, keyed by the web module type, whose type maps
 * include those of the web profile.
 */
using AutoMapper;
using AutoMapper.Internal;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Zalvotia.Ics.ComponentTrack.Web;

namespace Zalvotia.Ics.ComponentTrack.Tests;

[Collection(nameof(HostFixture))]
public class StartTests(HostFixture host)
{
    [Fact]
    public void Host_starts_with_the_validated_web_maps()
    {
        // Creating a client starts the host, so Services is built.
        host.CreateClient();
        var mapper = host.Services.GetRequiredKeyedService<IMapper>(typeof(ComponentTrackWebModule));
        Assert.Contains(mapper.ConfigurationProvider.Internal().GetAllTypeMaps(), map => map.Profile.Name == typeof(ComponentTrackWebAutoMapperProfile).FullName);
    }
}
