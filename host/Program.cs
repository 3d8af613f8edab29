/*
 * Builds the host from the ABP module tree, runs module initialization, which creates the
 * database, and then serves static files, authenticated Razor Pages and controllers.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.ComponentTrack.Host;

var builder = WebApplication.CreateBuilder(args);
var application = builder.Services.AddApplication<ComponentTrackHostModule>();
var app = builder.Build();
application.Initialize(app.Services);
app.UseStaticFiles();
app.UseAuthentication();
app.UseAuthorization();
app.MapRazorPages();
app.MapControllers();
app.Run();

public partial class Program;
