/*
 * Registers the component tracking web layer with ABP. It localizes view model display names,
 * exposes this assembly's Razor pages and embedded files, adds the menu, and sets up the object
 * mapper that the page models select.
 */
using AutoMapper;
using EasyAbp.Abp.TagHelperPlus;
using Zalvotia.Ics.ComponentTrack.Localization;
using Zalvotia.Ics.ComponentTrack.Web.Menus;
using Zalvotia.Ics.PrefabricationYard.Web;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.ComponentTrack.Web
{
    [DependsOn(typeof(ComponentTrackApplicationContractsModule), typeof(AbpAspNetCoreMvcUiThemeSharedModule), typeof(AbpAutoMapperModule))]
    [DependsOn(typeof(AbpTagHelperPlusModule))]
    [DependsOn(typeof(PrefabricationYardWebModule))]
    public class ComponentTrackWebModule : AbpModule
    {
        public override void PreConfigureServices(ServiceConfigurationContext context)
        {
            // Display names on the view models, such as "ComponentTrackNodeCode", are looked up in
            // ComponentTrackResource rather than shown as raw keys.
            context.Services.PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
            {
                options.AddAssemblyResource(
                    typeof(ComponentTrackResource),
                    typeof(ComponentTrackWebModule).Assembly
                );
            });

            // Adds this assembly as an MVC application part so its pages are discovered; the check
            // stops it being added twice.
            PreConfigure<IMvcBuilder>(mvcBuilder =>
            {
                mvcBuilder.AddApplicationPartIfNotExists(typeof(ComponentTrackWebModule).Assembly);
            });
        }

        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpNavigationOptions>(options =>
            {
                options.MenuContributors.Add(new ComponentTrackMenuContributor());
            });

            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                options.FileSets.AddEmbedded<ComponentTrackWebModule>();
            });

            // Registers a mapper under this module's context; ComponentTrackPageModel selects that
            // context, so its ObjectMapper uses the maps below.
            context.Services.AddAutoMapperObjectMapper<ComponentTrackWebModule>();
            Configure<AbpAutoMapperOptions>(options =>
            {
                // Loads this assembly's profiles and validates them, so an unmapped destination
                // member raises a configuration error instead of silently staying at its default.
                options.AddMaps<ComponentTrackWebModule>(validate: true);
            });

            Configure<RazorPagesOptions>(options =>
            {
            });
        }
    }
}
