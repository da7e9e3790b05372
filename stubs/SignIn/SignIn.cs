// Stand-in for the external single sign-on service (not to be had here): cookie sign-in with the users and roles of
// the configuration section "SignIn:Users". It issues no DSID claim, so every user runs as the program's demo user
// on the main database, and the licence path (AdminBase.IsLegalUser, TpvService.CheckToken) stays as it is.
using System.Net;
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

namespace Microsoft.Extensions.DependencyInjection
{
    public class SignInUser
    {
        public string Name { get; set; } = "";
        public string Password { get; set; } = "";
        /// <summary>Comma separated roles.</summary>
        public string Roles { get; set; } = "";
    }

    public static class SignInExtensions
    {
        public static IServiceCollection AddSignIn(this IServiceCollection services)
        {
            services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme)
                .AddCookie(o => { o.LoginPath = "/login"; o.ReturnUrlParameter = "redirectUri"; });
            return services;
        }

        /// <summary>GET /login shows the form, POST /login checks the user and signs in.</summary>
        public static WebApplication MapSignIn(this WebApplication app)
        {
            app.MapGet("/login", (string? redirectUri, string? error) => Results.Content($"""
                <!DOCTYPE html><html><head><meta charset="utf-8"><title>Login</title><link rel="stylesheet" href="css/app.css"></head>
                <body class="login-page"><form method="post" action="/login" class="login-form">
                <h3>DORVOLIO</h3>{(error == null ? "" : "<p class=\"login-error\">Usuario o contraseña incorrectos</p>")}
                <input name="name" placeholder="Usuario" autofocus><input name="password" type="password" placeholder="Contraseña">
                <input type="hidden" name="redirectUri" value="{WebUtility.HtmlEncode(redirectUri ?? "/")}"><button type="submit">Entrar</button>
                </form></body></html>
                """, "text/html"));
            app.MapPost("/login", async (HttpContext context, IConfiguration config) =>
            {
                var form = await context.Request.ReadFormAsync();
                var redirect = form["redirectUri"].ToString();
                if (!redirect.StartsWith('/')) redirect = "/" + redirect;
                var user = config.GetSection("SignIn:Users").Get<List<SignInUser>>()?
                    .FirstOrDefault(u => u.Name == form["name"] && u.Password == form["password"]);
                if (user == null)
                {
                    return Results.Redirect($"/login?error=1&redirectUri={Uri.EscapeDataString(redirect)}");
                }
                var claims = new List<Claim> { new(ClaimTypes.Name, user.Name), new("displayname", user.Name) };
                claims.AddRange(user.Roles.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Select(r => new Claim(ClaimTypes.Role, r)));
                await context.SignInAsync(new ClaimsPrincipal(new ClaimsIdentity(claims, CookieAuthenticationDefaults.AuthenticationScheme)));
                return Results.Redirect(redirect);
            }).DisableAntiforgery();
            return app;
        }
    }
}
