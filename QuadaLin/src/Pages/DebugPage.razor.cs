/*
 * Renders an administrator-only debug page: a browser title and, once IsFirstRender is false, a
 * paged product grid of ProductsBaseRes rows that reads through the inherited ConnectionString.
 */
using DORVOLIO.Model;
using DORVOLIO.Models.Dto;
using DorvolioBlazor.Components;
using BootstrapBlazor.Components;
using FreeSql;
using AlleRia.Shared.Component;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel.Design;

namespace AlleRia.Shared.Pages;

[TabItemOption(Text = "DebugPage")]
[Authorize(Roles = "Administrators,Office超级用户, Superuser")]
[Route("/DebugPage")]
public class DebugPage : AppComponentBase
{


    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
        {
            title.AddContent(2, "DebugPage2");
        }));
        builder.CloseComponent();

        // While IsFirstRender is true only the title is emitted, so the grid appears on a later
        // render of the component.
        if (!IsFirstRender)
        {
            builder.OpenComponent<TableDorvolioPro<ProductsBaseRes, NullClass, NullClass, NullClass>>(3);
            // Grid layout: 20 rows per page, fixed header, draggable and resizable columns and a
            // column chooser.
            builder.AddComponentParameter(4, "IsPagination", true);
            builder.AddComponentParameter(5, "IsFixedHeader", true);
            builder.AddComponentParameter(6, "AllowDragColumn", true);
            builder.AddComponentParameter(7, "AllowResizing", true);
            builder.AddComponentParameter(8, "PageItems", 20);
            builder.AddComponentParameter(9, "ShowColumnList", true);
            // Users in none of the three listed roles get a read-only grid.
            builder.AddComponentParameter(10, "IsReadonly", !User.IsInRoleAny("Administrators,Office超级用户,Superuser"));
            builder.AddComponentParameter(11, "ConnectionString", ConnectionString);
            builder.CloseComponent();
        }

    }
}
