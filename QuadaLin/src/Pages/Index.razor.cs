/*
 * Serves the root route: authorized users get the Desks page embedded without an OrderID, so desk
 * clicks navigate to order pages, and everyone else gets the login redirect component. Outside the
 * Windows or Mac app, the first render also greets the visitor with a toast built from client info
 * and a browser fingerprint.
 */
using BootstrapBlazor.Components;
using AlleRia.Shared.Component;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using System.Diagnostics.CodeAnalysis;

namespace AlleRia.Shared.Pages;

[Route ( "/" )]
public class Index : AppComponentBase
{
    [Inject]
    IBrowserFingerService BrowserFingerService { get; [param: NotNull] set; }
    /// <summary>
    /// 客户端信息 客户端提供
    /// </summary>
    [Inject]
    private WebClientService ClientService { get; [param: NotNull] set; }

    ClientInfo ClientInfo { get; set; }

    protected override void OnInitialized ()
    {
    }
    protected override async Task OnAfterRenderAsync ( bool firstRender )
    {
        await base.OnAfterRenderAsync ( firstRender );
        if ( firstRender && !IsWinOrMacApp )
        {
            ClientInfo = await ClientService.GetClientInfo ();
            // The toast appends the first four characters of the fingerprint to the city text; a
            // null fingerprint adds nothing, and Substring needs at least four characters
            // otherwise.
            await ToastService.Information ( "Hola", $"来自{ClientInfo.City}的用户" + ( await BrowserFingerService.GetFingerCodeAsync () )?.Substring ( 0, 4 ) );
        }
    }

    protected override void BuildRenderTree ( RenderTreeBuilder builder )
    {
        builder.OpenComponent<AuthorizeView> ( 0 );
        builder.AddAttribute ( 1, "Authorized", (RenderFragment<AuthenticationState>) ( context => content =>
        {
            content.OpenComponent<Desks> ( 2 );
            content.CloseComponent ();
        } ) );
        builder.AddAttribute ( 3, "NotAuthorized", (RenderFragment<AuthenticationState>) ( context => content =>
        {
            content.OpenComponent<AlleRia.Shared.Shared.RedirectToLogin> ( 4 );
            content.CloseComponent ();
        } ) );
        builder.CloseComponent ();
    }

}
