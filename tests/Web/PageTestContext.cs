using Bunit;
using DORVOLIO.Restaurant;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace DORVOLIO.Tests.Web;

/// <summary>The app's own services (AddSharedExtensions) on a new SQLite file, a signed-in user, browser calls answered with defaults.</summary>
public abstract class PageTestContext : BunitContext
{
    protected Rservice Service { get; }

    /// <summary>BootstrapBlazor's root around the page: dialogs render there.</summary>
    public IRenderedComponent<BootstrapBlazor.Components.BootstrapBlazorRoot> Root { get; set; } = default!;

    protected PageTestContext(string roles = "Administrators")
    {
        Service = TestData.Restaurant();
        // Loose mode answers unplanned JS calls with default values instead of throwing, so
        // components that call into the browser still render.
        JSInterop.Mode = JSRuntimeMode.Loose;
        Services.AddSharedExtensions(Startup.Configuration);
        Services.AddSingleton(Startup.Configuration);
        var auth = AddAuthorization();
        auth.SetAuthorized("admin");
        // Roles are split on commas only, with no trimming, so pass them without spaces.
        auth.SetRoles(roles.Split(','));
    }
}

public static class PageRendering
{
    /// <summary>Renders a page inside BootstrapBlazor's root, which holds the toasts and dialogs the pages use.</summary>
    public static IRenderedComponent<TPage> RenderPage<TPage>(this PageTestContext context, Action<ComponentParameterCollectionBuilder<TPage>>? parameters = null) where TPage : Microsoft.AspNetCore.Components.IComponent
    {
        // The root is kept so tests can find dialogs rendered outside the page.
        context.Root = context.Render<BootstrapBlazor.Components.BootstrapBlazorRoot>(p => p.AddChildContent(parameters ?? (_ => { })));
        return context.Root.FindComponent<TPage>();
    }
}
