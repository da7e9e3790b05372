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


    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {

        __builder.OpenComponent<Microsoft.AspNetCore.Components.Web.PageTitle>(0);
        __builder.AddAttribute(1, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddMarkupContent(2, "单据");
        }));
        __builder.CloseComponent();
        if (!IsFirstRender && (IsLegalUser || IsDemoUser))
        {

            __builder.OpenComponent<DorvolioBlazor.Components.TableDorvolioPro<ResOrdersLite, ResOrderDetails, DorvolioBlazor.Components.NullClass, DorvolioBlazor.Components.NullClass>>(3);
            __builder.AddComponentParameter(4, "IncludeByPropertyNames", (Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Collections.Generic.List<string>>(new System.Collections.Generic.List<string> { "Customers", "orderDetailss" })));
            __builder.AddComponentParameter(5, "Field", (Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("OrderID")));
            __builder.AddComponentParameter(6, "FieldD", (Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("OrderID")));
            __builder.AddComponentParameter(7, "IsPagination", (Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true)));
            __builder.AddComponentParameter(8, "OrderByPropertyName", (Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Collections.Generic.List<string>>(new List<string> { "OrderID desc" })));
            __builder.AddComponentParameter(9, "ShowDetailRowS", (true));
            __builder.AddComponentParameter(10, "IsFixedHeader", (true));
            __builder.AddComponentParameter(11, "AllowDragColumn", (true));
            __builder.AddComponentParameter(12, "AllowResizing", (true));
            __builder.AddComponentParameter(13, "IsReadonly", (true));
            __builder.AddComponentParameter(14, "SubIsReadonly", (true));
            __builder.AddComponentParameter(15, "PageItems", (Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(20)));
            __builder.AddComponentParameter(16, "ShowColumnList", (true));
            __builder.AddComponentParameter(17, "IsMultipleSelect", (Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false)));
            __builder.AddComponentParameter(18, "ConnectionString", (Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(ConnectionString)));
            __builder.CloseComponent();
        };
    }
}
