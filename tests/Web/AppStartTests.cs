/*
 * Starts the whole web app through WebApplicationFactory on a fresh SQLite file and checks cookie
 * sign-in, sign-out and the culture endpoint over HTTP.
 */
using System.Net;
using DORVOLIO.Restaurant;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace DORVOLIO.Tests.Web;

/// <summary>The app as Program starts it: sign-in, sign-out, language cookie.</summary>
[Collection("db")]
public class AppStartTests
{
    /// <summary>
    /// Passes the new database's connection string and type to the host so the app uses the same
    /// fresh file as Startup.
    /// </summary>
    private static WebApplicationFactory<Program> Start()
    {
        var file = TestDb.NewDatabase();
        return new WebApplicationFactory<Program>().WithWebHostBuilder(b => b
            .UseSetting("ConnectionString", Startup.Configuration["ConnectionString"])
            .UseSetting("TpvOptions:DataType", "Sqlite"));
    }

    [Fact]
    public async Task Sign_in_opens_the_app_and_sign_out_closes_it()
    {
        using var app = Start();
        // Redirects are not followed, so each status code and Location header can be checked.
        var client = app.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
        var home = await client.GetAsync("/");
        Assert.Equal(HttpStatusCode.Redirect, home.StatusCode);
        Assert.Equal("/login?redirectUri=%2F", home.Headers.Location!.OriginalString.Replace("http://localhost", ""));

        var ok = await client.PostAsync("/login", new FormUrlEncodedContent(new Dictionary<string, string> { ["name"] = "admin", ["password"] = "admin", ["redirectUri"] = "/" }));
        // Keeps the name=value part of the first cookie set by the login and sends it with later
        // requests.
        var cookie = ok.Headers.GetValues("Set-Cookie").First().Split(';')[0];
        client.DefaultRequestHeaders.Add("Cookie", cookie);
        var signedIn = await client.GetAsync("/");
        Assert.Equal(HttpStatusCode.OK, signedIn.StatusCode);
        Assert.Contains("_framework/blazor.web.js", await signedIn.Content.ReadAsStringAsync());
        // Removing the Data Source= prefix from the connection string leaves the database path,
        // which must now exist.
        Assert.True(File.Exists(Startup.connstr["Data Source=".Length..]));

        var logout = await client.GetAsync("/logout?redirectUri=/");
        // Sign-out resets the same cookie to an empty value and redirects to the given URI.
        Assert.Contains(logout.Headers.GetValues("Set-Cookie"), c => c.StartsWith(cookie.Split('=')[0] + "=;"));
        Assert.Equal("/", logout.Headers.Location!.OriginalString);
    }

    [Fact]
    public async Task The_language_chooser_sets_the_culture_cookie()
    {
        using var app = Start();
        var client = app.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
        var r = await client.GetAsync("/Culture/SetCulture?culture=es-ES&redirectUri=%2FMenus");
        Assert.Equal("/Menus", r.Headers.Location!.OriginalString);
        // The culture cookie carries es-ES for both culture and UI culture, in URL-encoded form.
        Assert.Contains(r.Headers.GetValues("Set-Cookie"), c => c.Contains("c%3Des-ES%7Cuic%3Des-ES"));
    }
}
