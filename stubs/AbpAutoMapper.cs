// Stand-in for Volo.Abp.AutoMapper (not served): hands the profiles of the registered assemblies to
// AutoMapper and validates those registered with validate: true when the application starts.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AutoMapper;
using AutoMapper.Internal;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;

namespace Volo.Abp.AutoMapper;

public class AbpAutoMapperOptions
{
    public List<(Assembly Assembly, bool Validate)> Maps { get; } = new();

    public void AddMaps<TModule>(bool validate = false)
    {
        Maps.Add((typeof(TModule).Assembly, validate));
    }
}

public class AbpAutoMapperModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddSingleton<IMapper>(serviceProvider =>
        {
            var maps = serviceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Maps;
            var configuration = new MapperConfiguration(expression => expression.AddMaps(maps.Select(map => map.Assembly)));
            foreach (var profile in maps.Where(map => map.Validate).SelectMany(map => map.Assembly.GetTypes())
                         .Where(type => type.IsSubclassOf(typeof(Profile))))
            {
                configuration.Internal().AssertConfigurationIsValid(profile.FullName);
            }

            return configuration.CreateMapper();
        });
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        context.ServiceProvider.GetRequiredService<IMapper>();
    }
}

public static class AbpAutoMapperServiceCollectionExtensions
{
    /// <summary>
    /// The mapper that AbpPageModel picks by its ObjectMapperContext.
    /// </summary>
    public static void AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
    {
        // Registers the one shared IMapper under the context type as key, where ABP registers an
        // IObjectMapper<TContext> instead.
        services.AddKeyedSingleton(typeof(TContext), (serviceProvider, _) => serviceProvider.GetRequiredService<IMapper>());
    }
}
