/*
 * Renders the category management page: a localized page title when EnableTitle is true, then,
 * once the user counts as legal or demo and the first render is over, a non-paged grid of
 * ResCategories rows. The grid has a single column bound to PrintCookTicket. Cells show that value
 * in a disabled NullSwitch, and editing goes through CookPrinterEditTemplate. The role check in
 * BuildRenderTree makes the grid read-only for anyone outside the three listed roles. The fixed
 * sequence numbers passed to the builder let Blazor match each call to its previous render, so
 * they must stay constant for a given position in the code.
 */
using DorvolioBlazor.Components;
using DORVOLIO;
using DORVOLIO.Models;
using DORVOLIO.Models.Entity;
using DORVOLIO.Models.Restaurant;
using BootstrapBlazor.Components;
using AlleRia.Shared.Component;
using AlleRia.Shared.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using System.Linq.Expressions;
using static System.Collections.Specialized.BitVector32;

namespace AlleRia.Shared.Pages;

/// <summary>
/// 类别 页面
/// </summary>
[TabItemOption(Text = "类别")]
[Authorize]
[Route("/categories")]
public partial class Categories : AppComponentBase
{
    /// <summary>
    /// 显示标题
    /// </summary>
    [Parameter]
    public bool EnableTitle { get; set; } = true;

    #region Lifecycle
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);
    }
    #endregion

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (EnableTitle)
        {
            builder.OpenComponent<PageTitle>(0);
            // The title is the localizer's value for the "类别" key, cast to string so AddContent
            // writes it as text.
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, (string)Localizer["类别"])));
            builder.CloseComponent();
        }

        // When this check fails, the page renders only the title.
        if (!IsFirstRender && (IsLegalUser || IsDemoUser))
        {
            builder.OpenComponent<TableDorvolioPro<ResCategories, NullClass, NullClass, NullClass>>(3);
            builder.AddAttribute(4, "IsPagination", false);
            builder.AddAttribute(5, "IsFixedHeader", true);
            builder.AddAttribute(6, "AllowDragColumn", true);
            builder.AddAttribute(7, "AllowResizing", true);
            builder.AddAttribute(8, "ShowColumnList", true);
            builder.AddAttribute(9, "IsMultipleSelect", false);
            // Edit rights are recomputed on every render from a comma-separated role list, so a
            // role change shows up on the next render.
            builder.AddAttribute(10, "IsReadonly", !RoleExtensions.IsInRoleAny(User, "Administrators,Office超级用户,Superuser"));
            builder.AddAttribute(11, "ConnectionString", ConnectionString);
            builder.AddAttribute(12, "EditDialogItemsPerRow", 1);
            // The Field, FieldChanged and FieldExpression attributes form Blazor's two-way binding
            // triple for the row passed in as context. The expression identifies the bound
            // property, and the callback writes edits back into that row object.
            builder.AddAttribute(13, "TableColumns", (RenderFragment<ResCategories>)(context => columns =>
            {
                columns.OpenComponent<TableColumn<ResCategories, bool?>>(14);
                columns.AddAttribute(15, "Field", context.PrintCookTicket);
                columns.AddAttribute(16, "FieldChanged", EventCallback.Factory.Create<bool?>(this, value => context.PrintCookTicket = value));
                columns.AddAttribute(17, "FieldExpression", (Expression<Func<bool?>>)(() => context.PrintCookTicket));
                columns.AddAttribute(18, "Template", (RenderFragment<TableColumnContext<ResCategories, bool?>>)(v => cell =>
                {
                    // The cell is display-only because the switch is disabled. A null value
                    // reaches NullSwitch unchanged rather than being turned into false.
                    cell.OpenComponent<NullSwitch>(19);
                    cell.AddAttribute(20, "Value", v.Value);
                    cell.AddAttribute(21, "IsDisabled", true);
                    cell.CloseComponent();
                }));
                columns.AddAttribute(22, "EditTemplate", (RenderFragment<ResCategories>)(v => edit =>
                {
                    // The edit template receives the whole row as its Model, not just the bound
                    // field.
                    edit.OpenComponent<CookPrinterEditTemplate>(23);
                    edit.AddAttribute(24, "Model", v);
                    edit.CloseComponent();
                }));
                columns.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }

}
