/*
 * Sends the browser to the login page, passing the current base-relative path, URL-escaped, as
 * redirectUri. The true argument forces a full page load instead of client-side navigation.
 */
using Microsoft.AspNetCore.Components;

namespace AlleRia.Shared.Shared;

/// <summary>
/// 转到登录页, 登录后回到当前页
/// </summary>
public class RedirectToLogin : ComponentBase
{
    [Inject]
    private NavigationManager NavigationManager { get; set; } = default!;

    protected override void OnInitialized()
    {
        NavigationManager.NavigateTo("login?redirectUri=" + Uri.EscapeDataString("/" + NavigationManager.ToBaseRelativePath(NavigationManager.Uri)), true);
    }
}
