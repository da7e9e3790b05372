/*
 * Renders the customer page as a lazily loaded tab set holding two editable tables, one over
 * ResCustomersLite rows and one over CusGroupName rows, both given the component's
 * ConnectionString. Nothing beyond the page title is drawn on the first render or for a user who
 * is neither legal nor demo. Editing rights come from one role check against AdminRoles: when that
 * check fails both tables are read-only, and only when it passes does the group table allow
 * multiple selection.
 */
using static DORVOLIO.Restaurant.Rservice;
using DORVOLIO.Service;
using DORVOLIO.Models.Restaurant;
using DorvolioBlazor.Components;
using BootstrapBlazor.Components;
using AlleRia.Shared.Component;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using Microsoft.JSInterop;

namespace AlleRia.Shared.Pages;

[TabItemOption ( Text = "客户" )]
[Authorize]
[Route ( "/customers" )]
public class Customers : AppComponentBase
{
    /// <summary>
    /// Comma-separated role list handed to RoleExtensions.IsInRoleAny at each render, so changing
    /// it alters the read-only and multi-select behaviour of both tables at once.
    /// </summary>
    private const string AdminRoles = "Administrators,Office超级用户,Superuser";

    protected override async Task OnAfterRenderAsync ( bool firstRender )
    {
        await base.OnAfterRenderAsync ( firstRender );
    }

    protected override void BuildRenderTree ( RenderTreeBuilder builder )
    {
        // Sequence numbers in this method are fixed literals so the renderer can diff frames by
        // source position; any new call needs its own unused number.
        builder.OpenComponent<PageTitle> ( 0 );
        builder.AddAttribute ( 1, "ChildContent", (RenderFragment) ( title => title.AddContent ( 2, (string) Localizer ["客户"] ) ) );
        builder.CloseComponent ();

        // The tables appear only after the first render and only for legal or demo users;
        // otherwise the page shows just its title.
        if ( !IsFirstRender && ( IsLegalUser || IsDemoUser ) )
        {
            builder.OpenComponent<Tab> ( 3 );
            // With lazy loading, each tab's table is created only when its tab is first shown, so
            // the group table does no work until the second tab is opened.
            builder.AddComponentParameter ( 4, "IsLazyLoadTabItem", true );
            builder.AddAttribute ( 5, "ChildContent", (RenderFragment) ( tab =>
            {
                tab.OpenComponent<TabItem> ( 6 );
                tab.AddComponentParameter ( 7, "Text", (string) Localizer ["客户"] );
                tab.AddAttribute ( 8, "ChildContent", (RenderFragment) ( item =>
                {
                    item.OpenElement ( 9, "div" );
                    item.AddAttribute ( 10, "Id", "menu-9527-01" );
                    item.OpenComponent<TableDorvolioPro<ResCustomersLite, NullClass, NullClass, NullClass>> ( 11 );
                    item.AddComponentParameter ( 12, "IncludeByPropertyNames", new List<string> { "groupName" } );
                    item.AddComponentParameter ( 13, "IsPagination", true );
                    item.AddComponentParameter ( 14, "AllowDragColumn", true );
                    item.AddComponentParameter ( 15, "AllowResizing", true );
                    // Pagination shows 20 rows per page here, while the group tab turns pagination
                    // off and fixes its header instead.
                    item.AddComponentParameter ( 16, "PageItems", 20 );
                    item.AddComponentParameter ( 17, "ShowColumnList", true );
                    // Read-only is the negation of the admin check, so a user for whom IsInRoleAny
                    // returns true can edit customers.
                    item.AddComponentParameter ( 18, "IsReadonly", !RoleExtensions.IsInRoleAny ( User, AdminRoles ) );
                    item.AddComponentParameter ( 19, "ConnectionString", ConnectionString );
                    item.CloseComponent ();
                    item.CloseElement ();
                } ) );
                tab.CloseComponent ();
                tab.AddMarkupContent ( 20, "\r\n        " );
                tab.OpenComponent<TabItem> ( 21 );
                tab.AddComponentParameter ( 22, "Text", (string) Localizer ["分组"] );
                tab.AddAttribute ( 23, "ChildContent", (RenderFragment) ( item =>
                {
                    item.OpenComponent<TableDorvolioPro<CusGroupName, NullClass, NullClass, NullClass>> ( 24 );
                    item.AddComponentParameter ( 25, "IsPagination", false );
                    item.AddComponentParameter ( 26, "IsFixedHeader", true );
                    item.AddComponentParameter ( 27, "AllowDragColumn", true );
                    item.AddComponentParameter ( 28, "AllowResizing", true );
                    // Multiple selection and editability share the same admin check, so a user
                    // failing it gets a single-select, read-only group list.
                    item.AddComponentParameter ( 29, "IsMultipleSelect", RoleExtensions.IsInRoleAny ( User, AdminRoles ) );
                    item.AddComponentParameter ( 30, "IsReadonly", !RoleExtensions.IsInRoleAny ( User, AdminRoles ) );
                    item.AddComponentParameter ( 31, "ConnectionString", ConnectionString );
                    item.CloseComponent ();
                } ) );
                tab.CloseComponent ();
            } ) );
            builder.CloseComponent ();
        }
    }

}
