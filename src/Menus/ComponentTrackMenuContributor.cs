/*
 * Adds a localized ComponentTrack group to the main menu, holding one entry per page the current
 * user is granted. ConfigureMenuAsync passes only the main menu on to ConfigureMainMenuAsync. That
 * method builds the group, checks each ComponentTrackMenus name with IsGrantedAsync in turn and
 * adds a link for each name that is granted.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.ComponentTrack.Localization;
using Microsoft.Extensions.Localization;
using Volo.Abp.UI.Navigation;


namespace Zalvotia.Ics.ComponentTrack.Web.Menus;

public class ComponentTrackMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        // Any other menu passed to this contributor is left unchanged.
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        var l = context.GetLocalizer<ComponentTrackResource>();

        var group = new ApplicationMenuItem("ComponentTrack", l["Menu:ComponentTrack"]);

        // Each check stands alone, so a user granted only the record name gets a group with that
        // single entry.
        if (await context.IsGrantedAsync(ComponentTrackMenus.Home))
        {
            group.AddItem(new ApplicationMenuItem(ComponentTrackMenus.Home, l["Menu:Home"], "/ComponentTrack/Home"));
        }

        if (await context.IsGrantedAsync(ComponentTrackMenus.ComponentTrackRecord))
        {
            group.AddItem(new ApplicationMenuItem(ComponentTrackMenus.ComponentTrackRecord, l["Menu:ComponentTrackRecord"], "/ComponentTrack/Records/ComponentTrackRecord"));
        }

        if (await context.IsGrantedAsync(ComponentTrackMenus.ComponentTrackClient))
        {
            group.AddItem(new ApplicationMenuItem(ComponentTrackMenus.ComponentTrackClient, l["Menu:ComponentTrackClient"], "/ComponentTrack/Clients/ComponentTrackClient"));
        }

        if (await context.IsGrantedAsync(ComponentTrackMenus.ComponentTrackNode))
        {
            group.AddItem(new ApplicationMenuItem(ComponentTrackMenus.ComponentTrackNode, l["Menu:ComponentTrackNode"], "/ComponentTrack/Nodes/ComponentTrackNode"));
        }

        // A user granted none of the names gets no empty heading.
        if (group.Items.Count > 0)
        {
            context.Menu.AddItem(group);
        }
    }
}
