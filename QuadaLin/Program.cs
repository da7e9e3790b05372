/*
 * Starts the web app: registers Blazor Server components with sign-in, authorization and
 * online-user tracking, initializes the database and cloud printing, sets up the middleware, and
 * maps the logout and culture-switch endpoints.
 */
using AlleRia;
using AlleRia.Shared.Pages;
using BootstrapBlazor.Components;
using DORVOLIO.Restaurant;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Components.Server.Circuits;
using Microsoft.AspNetCore.Localization;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();
var cultures = new[] { "zh-CN", "es-ES", "en-US" };

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddCascadingAuthenticationState();
builder.Services.AddSignIn();
builder.Services.AddAuthorization();
builder.Services.AddSharedExtensions(builder.Configuration);
builder.Services.AddSingleton<OnlineUsers>();
// One handler per circuit scope, beside a single OnlineUsers shared by all circuits.
builder.Services.AddScoped<CircuitHandler, OnlineCircuitHandler>();
builder.Services.Configure<BootstrapBlazorOptions>(o => o.SupportedCultures = [.. cultures]);

var app = builder.Build();
// Runs before the Rservice below, whose parameterless constructor leaves fsql resolving to
// Startup.fsql.
Startup.LazyInit(app.Configuration["TpvOptions:db"], true);
_ = new Rservice().InitCloudPrintService();

app.UseRequestLocalization(new RequestLocalizationOptions().SetDefaultCulture(cultures[0]).AddSupportedCultures(cultures).AddSupportedUICultures(cultures));
app.UseStaticFiles();
// Authentication must come before authorization so the user is known when policies are checked.
app.UseAuthentication();
app.UseAuthorization();
app.UseAntiforgery();

app.MapSignIn();
// LocalRedirect accepts only local URLs; without redirectUri the user returns to "/".
app.MapGet("/logout", async (HttpContext context, string? redirectUri) =>
{
    await context.SignOutAsync();
    return Results.LocalRedirect(redirectUri ?? "/");
});
app.MapGet("/Culture/SetCulture", (HttpContext context, string culture, string redirectUri) =>
{
    // The cookie stores the chosen culture, which the request localization set up above reads on
    // later requests.
    context.Response.Cookies.Append(CookieRequestCultureProvider.DefaultCookieName, CookieRequestCultureProvider.MakeCookieValue(new RequestCulture(culture)));
    return Results.LocalRedirect(redirectUri);
});
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();

app.Run();
