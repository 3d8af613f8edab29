namespace Zalvotia.Ics.ComponentTrack.Localization;

/// <summary>
/// Texts in ComponentTrackResource.resx beside this file.
/// </summary>
public class ComponentTrackResource
{
}
