/*
 * Routed page that, after the first render and only for legal or demo users, shows a paginated
 * ResCategories table loaded through ConnectionString. Only members of the listed administrator
 * roles can edit it or select several rows. The page title is always emitted, so first-render or
 * unauthorised passes show just the title.
 */
using DorvolioBlazor.Components;
using BootstrapBlazor.Components;
using DORVOLIO.Models.Restaurant;
    using AlleRia.Shared.Component;
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.Extensions.Localization;


    namespace AlleRia.Shared.Pages;

[TabItemOption(Text = "支付方式")]
[Authorize(Roles = "Administrators,Office超级用户, Superuser")]
[Route("/paymodes")]
public partial class Paymodes : AppComponentBase
{


    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddMarkupContent(2, "支付方式")));
        builder.CloseComponent();

        // While IsFirstRender is still set, or for users who are neither legal nor demo users,
        // only the title is rendered.
        if (!IsFirstRender && (IsLegalUser || IsDemoUser))
        {
            // A user in any one of the comma-separated roles counts as admin; everyone else gets a
            // read-only table with single selection.
            var isAdmin = RoleExtensions.IsInRoleAny(User, "Administrators,Office超级用户,Superuser");

            builder.OpenComponent<TableDorvolioPro<ResCategories, NullClass, NullClass, NullClass>>(3);
            builder.AddComponentParameter(4, "IsPagination", true);
            builder.AddComponentParameter(5, "IsFixedHeader", true);
            builder.AddComponentParameter(6, "AllowDragColumn", true);
            builder.AddComponentParameter(7, "AllowResizing", true);
            builder.AddComponentParameter(8, "PageItems", 20);
            builder.AddComponentParameter(9, "ShowColumnList", true);
            builder.AddComponentParameter(10, "IsMultipleSelect", isAdmin);
            builder.AddComponentParameter(11, "IsReadonly", !isAdmin);
            builder.AddComponentParameter(12, "ConnectionString", ConnectionString);
            builder.CloseComponent();
        }
    }
}
