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


    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<PageTitle>(0);
        __builder.AddAttribute(1, "ChildContent", (RenderFragment)(__builder2 =>
        {
            __builder2.AddContent(2, "DebugPage2");
        }));
        __builder.CloseComponent();

        if (!IsFirstRender)
        {
            __builder.OpenComponent<TableDorvolioPro<ProductsBaseRes, NullClass, NullClass, NullClass>>(3);
            __builder.AddComponentParameter(4, "IsPagination", true);
            __builder.AddComponentParameter(5, "IsFixedHeader", true);
            __builder.AddComponentParameter(6, "AllowDragColumn", true);
            __builder.AddComponentParameter(7, "AllowResizing", true);
            __builder.AddComponentParameter(8, "PageItems", 20);
            __builder.AddComponentParameter(9, "ShowColumnList", true);
            __builder.AddComponentParameter(10, "IsReadonly", !User.IsInRoleAny("Administrators,Office超级用户,Superuser"));
            __builder.AddComponentParameter(11, "ConnectionString", ConnectionString);
            __builder.CloseComponent();
        }

    }
}
