/*
 * Renders the orders page by hand through the render tree, with no Razor markup. It always sets
 * the page title. After the first render, and only for legal or demo users, it adds one read-only,
 * paginated master table of ResOrdersLite rows with ResOrderDetails detail rows.
 */
#pragma warning disable BL0005

using System.Collections.Generic;
using System.Threading.Tasks;
using DORVOLIO.Models.Restaurant;
using BootstrapBlazor.Components;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

namespace AlleRia.Shared.Pages;

[TabItemOption(Text = "单据")]
[Authorize(Roles = "Administrators,Office超级用户, Superuser")]
[Route("/OrderList")]
public class OrderList : AlleRia.Shared.Component.AppComponentBase
{
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);
    }


    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder)
    {

        // The sequence numbers 0 to 18 are fixed per source position so the renderer can diff
        // trees between renders, so new attributes need new unique numbers.
        builder.OpenComponent<Microsoft.AspNetCore.Components.Web.PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((title) =>
        {
            title.AddMarkupContent(2, "单据");
        }));
        builder.CloseComponent();
        // While IsFirstRender holds, only the title is emitted, so the table first appears on a
        // later render.
        if (!IsFirstRender && (IsLegalUser || IsDemoUser))
        {

            builder.OpenComponent<DorvolioBlazor.Components.TableDorvolioPro<ResOrdersLite, ResOrderDetails, DorvolioBlazor.Components.NullClass, DorvolioBlazor.Components.NullClass>>(3);
            // These strings are matched against property names as written, so the casing and the
            // double "s" must stay.
            builder.AddComponentParameter(4, "IncludeByPropertyNames", new System.Collections.Generic.List<string> { "Customers", "orderDetailss" });
            builder.AddComponentParameter(5, "Field", "OrderID");
            builder.AddComponentParameter(6, "FieldD", "OrderID");
            builder.AddComponentParameter(7, "IsPagination", true);
            // "desc" lists orders with the highest OrderID first.
            builder.AddComponentParameter(8, "OrderByPropertyName", new List<string> { "OrderID desc" });
            builder.AddComponentParameter(9, "ShowDetailRowS", true);
            builder.AddComponentParameter(10, "IsFixedHeader", true);
            builder.AddComponentParameter(11, "AllowDragColumn", true);
            builder.AddComponentParameter(12, "AllowResizing", true);
            builder.AddComponentParameter(13, "IsReadonly", true);
            builder.AddComponentParameter(14, "SubIsReadonly", true);
            // Used together with IsPagination above, this shows 20 master rows per page.
            builder.AddComponentParameter(15, "PageItems", 20);
            builder.AddComponentParameter(16, "ShowColumnList", true);
            builder.AddComponentParameter(17, "IsMultipleSelect", false);
            // ConnectionString is inherited from AppComponentBase and passed through unchanged.
            builder.AddComponentParameter(18, "ConnectionString", ConnectionString);
            builder.CloseComponent();
        }
    }
}
