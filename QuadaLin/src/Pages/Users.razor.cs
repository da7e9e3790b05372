/*
 * Lists ConfigNameRes user records in a paged grid for the three administrator roles. Members of
 * those roles can edit and select several rows; other users see it read-only. OnSave is passed to
 * the grid as SaveAsync and sets the stored password field from the entered one.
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

    /// <summary>
    /// A blank or whitespace Password sets UserPW to an empty string; any other value is stored as
    /// its AES-encrypted form from CryptAES. The same item is returned in a completed task.
    /// </summary>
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

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title =>
        {
            title.AddMarkupContent(2, "用户");
        }));
        builder.CloseComponent();

        // Drawn only after the first render and only for legal or demo users, while the page title
        // above is always emitted.
        if (!IsFirstRender && (IsLegalUser || IsDemoUser))
        {
            builder.OpenComponent<TableDorvolioPro<ConfigNameRes, NullClass, NullClass, NullClass>>(3);
            builder.AddComponentParameter(4, "IsPagination", true);
            builder.AddComponentParameter(5, "IsFixedHeader", true);
            builder.AddComponentParameter(6, "AllowDragColumn", true);
            builder.AddComponentParameter(7, "AllowResizing", true);
            builder.AddComponentParameter(8, "PageItems", 20);
            builder.AddComponentParameter(9, "ShowColumnList", true);
            // Both flags come from the same role check, so multi-select and editing are granted or
            // withheld together.
            builder.AddComponentParameter(10, "IsMultipleSelect", User.IsInRoleAny("Administrators,Office超级用户,Superuser"));
            builder.AddComponentParameter(11, "IsReadonly", !User.IsInRoleAny("Administrators,Office超级用户,Superuser"));
            builder.AddComponentParameter(12, "ConnectionString", ConnectionString);
            builder.AddComponentParameter(13, "SaveAsync", new Func<ConfigNameRes, ItemChangedType, Task<ConfigNameRes>>(OnSave));
            builder.CloseComponent();
        }

    }
}
