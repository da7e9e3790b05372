/*
 * Shows the menu as a searchable, category-filtered card list. After the first render it loads the
 * categories into segment options, puts a synthetic entry with CategoryID 0 in front, loads the
 * menu items, then clears IsBusy and re-renders. ListViewSearch groups the cards by category name
 * and hands every search to DataService.MenuSearch along with the items, the category filter and
 * the search text.
 */
using DORVOLIO.Models.Dto;
using QuadaLin.Component;
using BootstrapBlazor.Components;
using DORVOLIO.Service;
using System.Collections.Generic;
using AlleRia.Shared.Component;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace AlleRia.Shared.Pages;
/// <summary>
/// 菜单页
/// </summary>
[TabItemOption ( Text = "菜单" ), Route ( "/Menus" ), Route ( "/Menus/{ShopID}" )]
public class Menus : AppComponentBase
{

    private List<BootstrapBlazor.Components.SegmentedOption<DORVOLIO.Models.Restaurant.ResCategories>> CatelogItems { get; set; }
    List<ResOrdersMenu> OrdersMenu { get; set; }
    [Parameter]
    public string ShopID
    { get; set; }


    protected override async Task OnAfterRenderAsync ( bool firstRender )
    {
        await base.OnAfterRenderAsync ( firstRender );
        if ( firstRender )
        {
            List<DORVOLIO.Models.Restaurant.ResCategories > categories = DataService.LoadCategories ();
            CatelogItems = categories.Select ( a => new SegmentedOption<DORVOLIO.Models.Restaurant.ResCategories> ()
            {
                Text = a.CategoryName,
                Value = a
            } ).ToList ();
            // The prepended entry is marked by CategoryID 0; CatelogValue below maps 0 to null, so
            // MenuSearch receives null for this entry and the real id for every other segment.
            CatelogItems.Insert ( 0, new SegmentedOption<DORVOLIO.Models.Restaurant.ResCategories> ()
            {
                Text = Localizer ["全部"],
                Value = new DORVOLIO.Models.Restaurant.ResCategories ()
                {
                    CategoryID = 0, CategoryName = Localizer ["全部"]
                }
            } );
            OrdersMenu = DataService.OrdersMenu ();
            // Clearing IsBusy is what lets BuildRenderTree draw the list, and the StateHasChanged
            // call that follows triggers that render.
            IsBusy = false;
            StateHasChanged ();
        }
    }

    protected override void BuildRenderTree ( RenderTreeBuilder builder )
    {
        builder.OpenComponent<PageTitle> ( 0 );
        builder.AddAttribute ( 1, "ChildContent", (RenderFragment) ( title => title.AddContent ( 2, (string) Localizer ["菜单"] ) ) );
        builder.CloseComponent ();

        // Both checks keep the list from being built before CatelogItems and OrdersMenu have been
        // loaded.
        if ( !IsFirstRender && !IsBusy )
        {
            builder.OpenComponent<ListViewSearch<ResOrdersMenu, DORVOLIO.Models.Restaurant.ResCategories>> ( 3 );
            builder.AddComponentParameter ( 4, "CatelogItems", CatelogItems );
            // Selecting the prepended entry yields null, while selecting a category with id 7
            // yields 7.
            builder.AddComponentParameter ( 5, "CatelogValue", new Func<DORVOLIO.Models.Restaurant.ResCategories, int?> ( e => e.CategoryID != 0 ? e.CategoryID : null ) );
            builder.AddComponentParameter ( 6, "Items", OrdersMenu );
            builder.AddComponentParameter ( 7, "GroupName", new Func<ResOrdersMenu, object> ( p => p.CategoryName ) );
            // ListViewSearch supplies the items, category id and text; the filtering itself is
            // done by DataService.MenuSearch, synchronously.
            builder.AddComponentParameter ( 8, "OnSearchAsync", new Func<List<ResOrdersMenu>, int?, string, List<ResOrdersMenu>> ( ( items, categoryId, text ) => DataService.MenuSearch ( items, categoryId, text ) ) );
            builder.AddComponentParameter ( 9, "Collapsible", false );
            builder.AddAttribute ( 10, "BodyTemplate", (RenderFragment<ResOrdersMenu>) ( context => card =>
            {
                // The item colour becomes an inline CSS color only when it is set and not exactly
                // White: Red gives color:Red, while White, blank or null give no style.
                string style = !string.IsNullOrWhiteSpace ( context.Color ) && context.Color != "White" ? "color:" + context.Color : "";
                card.OpenComponent<Card> ( 11 );
                card.AddComponentParameter ( 12, "IsCenter", true );
                card.AddComponentParameter ( 13, "class", "card-body-app card-body-btn-app" );
                card.AddComponentParameter ( 14, "style", style );
                card.AddAttribute ( 15, "BodyTemplate", (RenderFragment) ( body =>
                {
                    body.OpenElement ( 16, "div" );
                    body.AddAttribute ( 17, "class", "orderTitle" );
                    body.AddContent ( 18, context.ProductName );
                    body.CloseElement ();
                    body.AddMarkupContent ( 19, "\r\n                    " );
                    body.OpenElement ( 20, "img" );
                    body.AddAttribute ( 21, "class", "card-body-image" );
                    body.AddAttribute ( 22, "src", checkAvatarUrl ( context ) );
                    body.AddAttribute ( 23, "alt" );
                    body.CloseElement ();
                } ) );
                card.AddAttribute ( 24, "FooterTemplate", (RenderFragment) ( footer =>
                {
                    footer.OpenElement ( 25, "span" );
                    footer.AddAttribute ( 26, "class", "card-text" );
                    // The price is shown with two decimals in the current culture's format, so 3
                    // becomes 3.00.
                    footer.AddContent ( 27, context.UnitPrice.ToString ( "N2" ) );
                    footer.CloseElement ();
                } ) );
                card.CloseComponent ();
            } ) );
            builder.CloseComponent ();
        }
    }
}
