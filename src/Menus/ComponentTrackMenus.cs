/*
 * Holds the names used both as menu item names and as the names checked by IsGrantedAsync when the
 * main menu is built.
 */
namespace Zalvotia.Ics.ComponentTrack.Web.Menus;

public class ComponentTrackMenus
{
    public const string Prefix = "ComponentTrack";
    /// <summary>
    /// Each name is Prefix plus a suffix, so Home is "ComponentTrack.Home".
    /// </summary>
    public const string Home = Prefix + ".Home";

    // ---- Areas

    public const string ComponentTrackAreaGroup = Prefix + ".ComponentTrackAreaGroup";
    public const string ComponentTrackArea = Prefix + ".ComponentTrackArea";

    public const string ComponentTrackClient = Prefix + ".ComponentTrackClient";

    public const string ComponentTrackNode = Prefix + ".ComponentTrackNode";
    public const string ComponentTrackRecord = Prefix + ".ComponentTrackRecord";
    public const string ComponentTrackAreaMap = Prefix + ".ComponentTrackAreaMap";
}
