    /*
     * Routed product-management page that renders two tabs, one with a paginated ResProducts table
     * and one with a ResCategories table, both backed by ConnectionString. Edit rights and
     * multi-select depend on the administrator roles, which are checked each time a tab body
     * renders. New products pass through OnSave, which fills in a default barcode, category,
     * quantity limit and tax before the table stores them. The photo column shows an image in
     * display mode and an avatar uploader in edit mode.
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
    using System.Linq.Expressions;

namespace AlleRia.Shared.Pages;



[TabItemOption(Text = "商品")]
[Authorize]
[Route("/products")]
public partial class Products : AppComponentBase
{


    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);
    }

    /// <summary>
    /// Save hook handed to the product table as SaveAsync; it changes and returns the same instance
    /// through an already completed task. Only additions are touched, so editing an existing row
    /// never resets its barcode, category or tax.
    /// </summary>
    private Task<ResProducts> OnSave(ResProducts item, ItemChangedType changedType)
    {
        if (changedType == ItemChangedType.Add)
        {
            if (string.IsNullOrWhiteSpace(item.BarCode))
            {
                // A blank or whitespace barcode falls back to the user code, so a product added
                // with only a user code still gets a barcode.
                item.BarCode = item.UserCode;
            }

            if(item.CategoryID == 0)
            {
                // Zero means no category was chosen, so the product is placed in category 1
                // instead.
                item.CategoryID = 1;
            }
            // Every newly added product gets -1 here, whatever value was entered.
            item.limitQty = -1;

            if(item.Tax == 0f)
            {
                // The configured tax is read as a whole percentage: a configured 13 gives 13 /
                // 100.0m = 0.13m, then 0.13 as float. A non-zero tax entered by the user is kept.
                item.Tax = (float)(DataService.GetConfigInt(DORVOLIO.EnumsRes.ConfigKey.Tax,0) / 100.0m);
            }
        }
        return Task.FromResult(item);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, Localizer["商品"].Value)));
        builder.CloseComponent();

        // Until the first render has passed, or for users who are neither legal nor demo users,
        // only the localized title is output.
        if (!IsFirstRender && (IsLegalUser || IsDemoUser))
        {
            builder.OpenComponent<Tab>(3);
            // With lazy loading, a tab item's content is rendered only once that tab has been
            // activated, so the categories table is not built until its tab is opened.
            builder.AddComponentParameter(4, "IsLazyLoadTabItem", true);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(tabs =>
            {
                tabs.OpenComponent<TabItem>(6);
                tabs.AddComponentParameter(7, "Text", Localizer["商品"].Value);
                tabs.AddAttribute(8, "ChildContent", (RenderFragment)RenderProductsTable);
                tabs.CloseComponent();

                tabs.OpenComponent<TabItem>(9);
                tabs.AddComponentParameter(10, "Text", Localizer["类别"].Value);
                tabs.AddAttribute(11, "ChildContent", (RenderFragment)RenderCategoriesTable);
                tabs.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }

    private void RenderProductsTable(RenderTreeBuilder builder)
    {
        // Admins can multi-select and edit rows; all other users see the product table read-only.
        var isAdmin = RoleExtensions.IsInRoleAny(User, "Administrators,Office超级用户,Superuser");

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "Id", "menu-9527-01");
        builder.OpenComponent<TableDorvolioPro<ResProducts, NullClass, NullClass, NullClass>>(2);
        builder.AddComponentParameter(3, "IsPagination", true);
        builder.AddComponentParameter(4, "AllowDragColumn", true);
        builder.AddComponentParameter(5, "AllowResizing", true);
        builder.AddComponentParameter(6, "PageItems", 10);
        builder.AddComponentParameter(7, "ShowColumnList", true);
        builder.AddComponentParameter(8, "IsMultipleSelect", isAdmin);
        builder.AddComponentParameter(9, "IsReadonly", !isAdmin);
        builder.AddComponentParameter(10, "ConnectionString", ConnectionString);
        builder.AddComponentParameter(11, "SaveAsync", new Func<ResProducts, ItemChangedType, Task<ResProducts>>(OnSave));
        // Only the PhotoUrl column gets a custom definition here.
        builder.AddAttribute(12, "TableColumns", (RenderFragment<ResProducts>)(context => columns =>
        {
            columns.OpenComponent<TableColumn<ResProducts, string>>(0);
            // Field, FieldChanged and FieldExpression together bind the column two ways to the
            // row's PhotoUrl, so the table can read, write and validate it.
            columns.AddComponentParameter(1, "Field", context.PhotoUrl);
            columns.AddComponentParameter(2, "FieldChanged", EventCallback.Factory.Create<string>(this, value => context.PhotoUrl = value));
            columns.AddComponentParameter(3, "FieldExpression", (Expression<Func<string>>)(() => context.PhotoUrl));
            columns.AddAttribute(4, "Template", (RenderFragment<TableColumnContext<ResProducts, string>>)(v => cell =>
            {
                cell.OpenElement(0, "img");
                cell.AddAttribute(1, "class", "product-image");
                // The image src comes from checkAvatarUrl applied to the row, not from the bound
                // column value.
                cell.AddAttribute(2, "src", checkAvatarUrl(v.Row));
                cell.AddAttribute(3, "alt");
                cell.CloseElement();
            }));
            columns.AddAttribute(5, "EditTemplate", (RenderFragment<ResProducts>)(v => edit =>
            {
                // In edit mode the photo is changed through a single-file image uploader. Uploads
                // go to OnAvatarUpload and removals go to OnDelete, each with the edited row, and
                // Value/ValueChanged keep PhotoUrl in step with the uploader.
                edit.OpenComponent<AvatarUpload<string>>(0);
                edit.AddComponentParameter(1, "Accept", "image/*");
                edit.AddComponentParameter(2, "Capture", "Capture");
                edit.AddComponentParameter(3, "class", "mb-3");
                edit.AddComponentParameter(4, "IsSingle", true);
                edit.AddComponentParameter(5, "OnChange", new Func<UploadFile, Task>(file => OnAvatarUpload(file, v)));
                edit.AddComponentParameter(6, "OnDelete", new Func<UploadFile, Task<bool>>(file => OnDelete(file, v, true)));
                edit.AddComponentParameter(7, "DefaultFileList", DefaultFormatFileList(v));
                edit.AddComponentParameter(8, "Value", v.PhotoUrl);
                edit.AddComponentParameter(9, "ValueChanged", EventCallback.Factory.Create<string>(this, value => v.PhotoUrl = value));
                edit.AddComponentParameter(10, "ValueExpression", (Expression<Func<string>>)(() => v.PhotoUrl));
                edit.CloseComponent();
            }));
            columns.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void RenderCategoriesTable(RenderTreeBuilder builder)
    {
        // Categories are shown without paging and with single selection; only the admin roles may
        // edit, and the edit dialog lays out one field per row.
        builder.OpenComponent<TableDorvolioPro<ResCategories, NullClass, NullClass, NullClass>>(0);
        builder.AddComponentParameter(1, "IsPagination", false);
        builder.AddComponentParameter(2, "IsFixedHeader", true);
        builder.AddComponentParameter(3, "AllowDragColumn", true);
        builder.AddComponentParameter(4, "AllowResizing", true);
        builder.AddComponentParameter(5, "ShowColumnList", true);
        builder.AddComponentParameter(6, "IsMultipleSelect", false);
        builder.AddComponentParameter(7, "IsReadonly", !RoleExtensions.IsInRoleAny(User, "Administrators,Office超级用户,Superuser"));
        builder.AddComponentParameter(8, "ConnectionString", ConnectionString);
        builder.AddComponentParameter(9, "EditDialogItemsPerRow", 1);
        builder.AddAttribute(10, "TableColumns", (RenderFragment<ResCategories>)(context => columns =>
        {
            // PrintCookTicket is a nullable flag, so its cell uses a disabled NullSwitch and the
            // value can only be changed through the edit dialog.
            columns.OpenComponent<TableColumn<ResCategories, bool?>>(0);
            columns.AddComponentParameter(1, "Field", context.PrintCookTicket);
            columns.AddComponentParameter(2, "FieldChanged", EventCallback.Factory.Create<bool?>(this, value => context.PrintCookTicket = value));
            columns.AddComponentParameter(3, "FieldExpression", (Expression<Func<bool?>>)(() => context.PrintCookTicket));
            columns.AddAttribute(4, "Template", (RenderFragment<TableColumnContext<ResCategories, bool?>>)(v => cell =>
            {
                cell.OpenComponent<NullSwitch>(0);
                cell.AddComponentParameter(1, "Value", v.Value);
                cell.AddComponentParameter(2, "IsDisabled", true);
                cell.CloseComponent();
            }));
            columns.AddAttribute(5, "EditTemplate", (RenderFragment<ResCategories>)(v => edit =>
            {
                // Editing hands the whole category to CookPrinterEditTemplate rather than binding
                // only the flag.
                edit.OpenComponent<CookPrinterEditTemplate>(0);
                edit.AddComponentParameter(1, "Model", v);
                edit.CloseComponent();
            }));
            columns.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
