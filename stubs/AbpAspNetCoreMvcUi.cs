// Stand-in for ABP's MVC UI and its shared theme (not served): the module sets up Razor Pages and
// controllers with view and data-annotation localization, runs the pre-configured IMvcBuilder actions,
// answers a post whose bound model is invalid with 400 (ABP's automatic validation), serves the
// embedded files and signs visitors in by cookie (sign-in is not rebuilt: Pages/Account/Login).
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using AutoMapper;
using EasyAbp.Abp.TagHelperPlus.EasySelector;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var localization = context.Services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
            var mvcBuilder = context.Services.AddMvc(options => options.Filters.Add<AbpValidationPageFilter>())
                .AddViewLocalization()
                .AddDataAnnotationsLocalization(options => options.DataAnnotationLocalizerProvider = (type, factory) =>
                    factory.Create(localization.AssemblyResources.GetValueOrDefault(type.Assembly) ?? type));
            context.Services.ExecutePreConfiguredActions(mvcBuilder);

            context.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme)
                .AddCookie(options => options.LoginPath = "/Account/Login");

            Configure<AbpVirtualFileSystemOptions>(options => options.FileSets.AddEmbedded<AbpAspNetCoreMvcUiThemeSharedModule>());
            context.Services.AddOptions<StaticFileOptions>().Configure<IOptions<AbpVirtualFileSystemOptions>>(
                (staticFiles, fileSystem) => staticFiles.FileProvider = new CompositeFileProvider(fileSystem.Value.FileSets));
        }
    }

    public class AbpValidationPageFilter : IPageFilter
    {
        public void OnPageHandlerSelected(PageHandlerSelectedContext context)
        {
        }

        public void OnPageHandlerExecuting(PageHandlerExecutingContext context)
        {
            if (!context.ModelState.IsValid)
            {
                context.Result = new BadRequestObjectResult(context.ModelState);
            }
        }

        public void OnPageHandlerExecuted(PageHandlerExecutedContext context)
        {
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                AssemblyResources[assembly] = resourceType;
            }
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        public Type LocalizationResourceType { get; set; }

        public Type ObjectMapperContext { get; set; }

        /// <summary>
        /// Here ObjectMapper is AutoMapper's IMapper, taken as a keyed service by
        /// ObjectMapperContext, where in ABP it is an IObjectMapper.
        /// </summary>
        public IMapper ObjectMapper => HttpContext.RequestServices.GetRequiredKeyedService<IMapper>(ObjectMapperContext);

        public IAbpLazyServiceProvider LazyServiceProvider => HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();

        protected NoContentResult NoContent() => new();
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ReadOnlyInputAttribute : Attribute
    {
    }

    /// <summary>
    /// A post form with a field for each property of the model: hidden, read-only, a select filled
    /// from an EasySelector list URL by libs/abp/modal.js, or an input; the child content goes last.
    /// </summary>
    [HtmlTargetElement("abp-dynamic-form")]
    public class AbpDynamicFormTagHelper(IHtmlGenerator htmlGenerator) : TagHelper
    {
        [HtmlAttributeName("abp-model")]
        public ModelExpression Model { get; set; }

        [ViewContext]
        [HtmlAttributeNotBound]
        public ViewContext ViewContext { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = "form";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Attributes.SetAttribute("method", "post");
            output.Content.AppendHtml(htmlGenerator.GenerateAntiforgery(ViewContext));
            foreach (var property in Model.ModelExplorer.Properties)
            {
                var attributes = ((DefaultModelMetadata)property.Metadata).Attributes.PropertyAttributes;
                var name = Encode(Model.Name + "." + property.Metadata.PropertyName);
                var value = property.Model ?? (property.ModelType.IsValueType ? Activator.CreateInstance(property.ModelType) : null);
                var input = $"name=\"{name}\" value=\"{Encode(Convert.ToString(value, CultureInfo.InvariantCulture))}\"";
                if (attributes.OfType<HiddenInputAttribute>().Any())
                {
                    output.Content.AppendHtml($"<input type=\"hidden\" {input}>");
                    continue;
                }

                var required = attributes.OfType<RequiredAttribute>().Any() ? " required" : "";
                var selector = attributes.OfType<EasySelectorAttribute>().FirstOrDefault();
                output.Content.AppendHtml($"<p><label>{Encode(property.Metadata.GetDisplayName())} ");
                output.Content.AppendHtml(selector != null
                    ? $"<select name=\"{name}\" data-list-url=\"{Encode(selector.GetListedDataSourceUrl)}\" data-key=\"{selector.KeyPropertyName}\" data-text=\"{selector.TextPropertyName}\" data-alternative-text=\"{selector.AlternativeTextPropertyName}\"{required}></select>"
                    : $"<input {input}{required}{(attributes.OfType<ReadOnlyInputAttribute>().Any() ? " readonly" : "")}>");
                output.Content.AppendHtml("</label></p>");
            }

            output.Content.AppendHtml(await output.GetChildContentAsync());
            output.Content.AppendHtml("<button type=\"submit\">Save</button>");
        }

        private static string Encode(string text) => HtmlEncoder.Default.Encode(text ?? "");
    }
}
