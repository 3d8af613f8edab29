namespace Zalvotia.Ics.ComponentTrack.Permissions;

/// <summary>
/// The same names as the menu items that ComponentTrackMenuContributor checks.
/// </summary>
public static class ComponentTrackPermissions
{
    public const string Home = "ComponentTrack.Home";
    public const string ComponentTrackRecord = "ComponentTrack.ComponentTrackRecord";
    public const string ComponentTrackClient = "ComponentTrack.ComponentTrackClient";
    public const string ComponentTrackNode = "ComponentTrack.ComponentTrackNode";
}
