// Stand-in for ABP's navigation (Volo.Abp.UI.Navigation, not served): the menu contributors and the
// menu they fill; Pages/Shared/_Layout.cshtml builds the main menu with them.
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;

namespace Volo.Abp.UI.Navigation;

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public static class StandardMenus
{
    public const string Main = "Main";
}

/// <summary>
/// Only a name, a display name and a URL are kept here, where ABP's ApplicationMenuItem also takes
/// an icon, an order and other options.
/// </summary>
public class ApplicationMenuItem(string name, string displayName, string url = null)
{
    public string Name { get; } = name;

    public string DisplayName { get; } = displayName;

    public string Url { get; } = url;

    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenuItem AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class ApplicationMenu(string name) : ApplicationMenuItem(name, name);

public class MenuConfigurationContext(ApplicationMenu menu, HttpContext httpContext)
{
    public ApplicationMenu Menu { get; } = menu;

    public IStringLocalizer GetLocalizer<TResource>()
    {
        return httpContext.RequestServices.GetRequiredService<IStringLocalizer<TResource>>();
    }

    public async Task<bool> IsGrantedAsync(string name)
    {
        var authorization = httpContext.RequestServices.GetRequiredService<IAuthorizationService>();
        return (await authorization.AuthorizeAsync(httpContext.User, name)).Succeeded;
    }
}
