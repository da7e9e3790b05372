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

[TabItemOption(Text = "用户")]
[Authorize(Roles = "Administrators,Office超级用户, Superuser")]
[Route("/users")]
public class Users : AppComponentBase
{

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);

        if (firstRender)
        {
            if (!IsLegalUser && !IsDemoUser)
            {
                return;
            }
        }
    }

    private Task<ConfigNameRes> OnSave(ConfigNameRes item, ItemChangedType changedType)
    {
        if (string.IsNullOrWhiteSpace(item.Password))
        {
            item.UserPW = string.Empty;
        }
        else
        {
            item.UserPW = DORVOLIO.Model.EncryptTools.CryptAES.EncryptByAES(item.Password);
        }

        return Task.FromResult(item);
    }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<PageTitle>(0);
        __builder.AddAttribute(1, "ChildContent", (RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(2, "用户");
        }));
        __builder.CloseComponent();

        if (!IsFirstRender && (IsLegalUser || IsDemoUser))
        {
            __builder.OpenComponent<TableDorvolioPro<ConfigNameRes, NullClass, NullClass, NullClass>>(3);
            __builder.AddComponentParameter(4, "IsPagination", true);
            __builder.AddComponentParameter(5, "IsFixedHeader", true);
            __builder.AddComponentParameter(6, "AllowDragColumn", true);
            __builder.AddComponentParameter(7, "AllowResizing", true);
            __builder.AddComponentParameter(8, "PageItems", 20);
            __builder.AddComponentParameter(9, "ShowColumnList", true);
            __builder.AddComponentParameter(10, "IsMultipleSelect", User.IsInRoleAny("Administrators,Office超级用户,Superuser"));
            __builder.AddComponentParameter(11, "IsReadonly", !User.IsInRoleAny("Administrators,Office超级用户,Superuser"));
            __builder.AddComponentParameter(12, "ConnectionString", ConnectionString);
            __builder.AddComponentParameter(13, "SaveAsync", new Func<ConfigNameRes, ItemChangedType, Task<ConfigNameRes>>(OnSave));
            __builder.CloseComponent();
        }

    }
}
