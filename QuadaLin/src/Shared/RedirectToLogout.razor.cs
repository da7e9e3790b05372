/*
 * At /logouting, renders a LogoutLink whose Url is built by appending "=/" to LogoutUrl, giving
 * "logout?redirectUri=/", so the redirectUri query value is the site root.
 */
using BootstrapBlazor.Components;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace AlleRia.Shared.Shared
{
    [Route("/logouting")]
    public partial class RedirectToLogout : ComponentBase
    {
        [Inject]
        private NavigationManager Navigation { get; set; }
        private string LogoutUrl = "logout?redirectUri";
        protected override void OnInitialized()
        {
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<LogoutLink>(0);
            builder.AddAttribute(1, "Url", LogoutUrl + "=/");
            builder.CloseComponent();
        }

    }
}
