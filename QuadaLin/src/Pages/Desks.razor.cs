/*
 * Shows a grid of desks for the customer groups, refreshed every 30 seconds by a background loop
 * and redrawn on each refresh. The first render loads the group list into a segmented selector,
 * checks the local token and starts the loop; picking a group rewrites the shared Options, so
 * later refreshes keep following that group. Without OrderID a desk click navigates to its order
 * page; with OrderID and an OnResult handler, clicking a free desk returns its CustomerID and
 * closes the dialog. Disposing the page cancels the loop.
 */
using static DORVOLIO.Restaurant.Rservice;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.Service;
using BootstrapBlazor.Components;
using AlleRia.Shared.Component;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace AlleRia.Shared.Pages;

[TabItemOption ( Text = "餐台", Closable = false )]
[Authorize]
[Route ( "/Desks" )]
public class Desks : AppComponentBase, IResultDialog
{
    /// <summary>
    /// OrderID only selects the click mode in OnListViewItemClick: any value, even 0, switches from
    /// navigation to returning a desk.
    /// </summary>
    [DisplayName ( "单号" )]

    [Parameter]
    public int? OrderID { get; set; }


    /// <summary>
    /// CustomerID reaches Options.CurrentCustomerID only when the refresh loop is the one that
    /// creates Options.
    /// </summary>
    [DisplayName ( "客户号" )]
    [Parameter]
    public string CustomerID { get; set; }
    /// <summary>
    /// Receives the chosen desk's CustomerID in dialog mode; if no delegate is bound, clicks made
    /// while OrderID is set do nothing.
    /// </summary>
    [Parameter]
    public EventCallback<string> OnResult { get; set; }


    /// <summary>
    /// Latest result of DataService.DeskInit; it stays null until the first refresh or group
    /// change, and the desk list is not rendered while it is null.
    /// </summary>
    DeskRes DeskRes { get; set; }
    private List<SegmentedOption<CustomerGroupDto>> CatelogItems { get; set; } = new();
    List<CustomerGroupDto> DeskGroup { get; [param: NotNull] set; }

    /// <summary>
    /// Shared between the refresh loop and 组: whichever runs first creates it, and the other reuses
    /// and mutates the same instance.
    /// </summary>
    MesasOptions Options { get; set; }

    /// <summary>
    /// Cascaded close action, called after OnResult so the dialog closes only once the result has
    /// been handed over.
    /// </summary>
    [CascadingParameter]
    private Func<Task> OnCloseAsync { get; [param: NotNull] set; }


    public Task OnClose ( DialogResult result ) => Task.CompletedTask;
    protected override async Task OnAfterRenderAsync ( bool firstRender )
    {
        IsBusy = true;
        await base.OnAfterRenderAsync ( firstRender );
        if ( firstRender )
        {
            // Users who are neither legal nor demo get no groups, no token check and no refresh
            // loop.
            if (!IsLegalUser && !IsDemoUser) return;
            DeskGroup = DataService.CustomerGroupRefresh ( null );
            // Each group becomes one segment whose value is the group object itself, so
            // OnGroupChanged receives the full CustomerGroupDto.
            CatelogItems = [.. DeskGroup.Select ( a => new SegmentedOption<CustomerGroupDto> ()
            {
                Text = a.CusGroupname,
                Value = a
            } )];
            await CheckLocalToken ( true, "餐台" );
            // The loop starts only after CheckLocalToken has completed, so the first refresh
            // follows the token check.
            worker ();
            IsBusy = false;
            StateHasChanged ();
        }
    }

    /// <summary>
    /// Created by worker and cancelled in Dispose; the loop treats a null source as a stop signal.
    /// </summary>
    CancellationTokenSource? CtsReload;

    public void worker ()
    {
        TpvService.Logs ( $"{CTSTitle} 页面数据定时器启动" );
        CtsReload = new ();
        // Task.Run detaches the loop from the render call, so worker returns at once and the loop
        // reaches the UI only through InvokeAsync.
        Task.Run ( RefreshLoop );
    }
    async Task RefreshLoop ()
    {
        try
        {
            // The condition is true only while the source exists and is not cancelled; a null
            // source makes ?? fall back to false and ends the loop.
            while ( ! CtsReload?.IsCancellationRequested ?? false )
            {
                // Options is built only on the first pass, taking WhereSQL from G.selectCusGroup
                // with each lowercase "where" removed; later passes reuse it, including any group
                // set through 组.
                Options = Options ?? new MesasOptions () { WhereSQL = G.selectCusGroup.Replace ( "where", "" ), OrderbyBusyDesk = true, AllGroups = true, CurrentCustomerID = CustomerID };
                DeskRes = DataService.DeskInit ( Options );
                TpvService.Logs ( $"{CTSTitle} 页面数据刷新 {Options.CusGroupID}" );
                // The loop runs off the renderer's context, so StateHasChanged has to be
                // marshalled through InvokeAsync.
                await InvokeAsync ( StateHasChanged );
                // Cancelling during this 30-second wait throws TaskCanceledException, which is
                // caught below and logged; with no source, an already-cancelled token ends the
                // loop the same way.
                await Task.Delay ( TimeSpan.FromSeconds ( 30 ), CtsReload?.Token ?? new CancellationToken ( true ) );
            }
        }
        catch ( TaskCanceledException ) { TpvService.Logs ( $"{CTSTitle} 页面数据定时器注销" ); } catch { }
    }

    /// <summary>
    /// Cancelling wakes the pending delay so the loop stops instead of refreshing a disposed page.
    /// </summary>
    protected override void Dispose ( bool disposing ) => CtsReload?.Cancel ();

    /// <summary>
    /// Switches Options to a single group by clearing WhereSQL and setting CusGroupID, then reloads
    /// desks at once instead of waiting for the next timed refresh.
    /// </summary>
    Task 组 ( int value )
    {
        Options = Options ?? new MesasOptions () { WhereSQL = G.selectCusGroup.Replace ( "where", "" ), OrderbyBusyDesk = true, AllGroups = true };
        Options.WhereSQL = null;
        Options.CusGroupID = value;
        DeskRes = DataService.DeskInit ( Options );
        return Task.CompletedTask;
    }
    private Task OnGroupChanged ( CustomerGroupDto value )
    {
        // Re-rendering here shows the reloaded DeskRes right away; the 30-second loop then keeps
        // refreshing the same group.
        组 ( value.CusGroup );
        StateHasChanged ();
        return Task.CompletedTask;
    }


    async Task OnListViewItemClick ( ResCustomersDto item )
    {
        // In navigation mode a desk with no OrderID leaves the last route segment empty; for
        // example, CustomerID A1 and CompanyName T5 give /Order/A1/T5/.
        if ( !OrderID.HasValue ) NavigationManager.NavigateTo ( $"/Order/{item.CustomerID}/{item.CompanyName}/{item.OrderID}" );
        else
        if ( OnResult.HasDelegate )
        {
            // A desk that already has an order is reported as occupied, and the dialog stays open.
            if ( item.OrderID.HasValue )
                await ToastService.Information ( "Info", "Ocupado!" );
            else
            {
                await OnResult.InvokeAsync ( item.CustomerID );
                await OnCloseAsync ();
            }
        }
    }

    protected override void BuildRenderTree ( RenderTreeBuilder builder )
    {
        builder.OpenComponent<PageTitle> ( 0 );
        builder.AddAttribute ( 1, "ChildContent", (RenderFragment) ( title => title.AddContent ( 2, (string) Localizer ["餐台"] ) ) );
        builder.CloseComponent ();

        // Only the title is drawn on the first render; the desks appear after OnAfterRenderAsync
        // has loaded data.
        if ( IsFirstRender ) return;

        // Demo users get a banner above the normal desk grid, not in place of it.
        if ( IsDemoUser )
        {
            builder.OpenElement ( 3, "div" );
            builder.AddAttribute ( 4, "class", "text-center" );
            builder.OpenComponent<PageTitle> ( 5 );
            builder.AddAttribute ( 6, "ChildContent", (RenderFragment) ( title => title.AddContent ( 7, (string) Localizer ["演示版本"] ) ) );
            builder.CloseComponent ();
            builder.AddMarkupContent ( 8, "\r\n            " );
            builder.AddMarkupContent ( 9, "<h1>演示版本</h1>" );
            builder.CloseElement ();
        }

        if ( DeskRes != null )
        {
            builder.OpenComponent<Segmented<CustomerGroupDto>> ( 10 );
            builder.AddComponentParameter ( 11, "IsBlock", true );
            builder.AddComponentParameter ( 12, "Items", CatelogItems );
            builder.AddComponentParameter ( 13, "OnValueChanged", new Func<CustomerGroupDto, Task> ( OnGroupChanged ) );
            builder.CloseComponent ();

            builder.OpenComponent<ListView<ResCustomersDto>> ( 14 );
            builder.AddComponentParameter ( 15, "Items", DeskRes.DeskList );
            builder.AddComponentParameter ( 16, "OnListViewItemClick", new Func<ResCustomersDto, Task> ( OnListViewItemClick ) );
            builder.AddComponentParameter ( 17, "class", "listView-auto listView-desk" );
            builder.AddAttribute ( 18, "BodyTemplate", (RenderFragment<ResCustomersDto>) ( context => card =>
            {
                card.OpenComponent<Card> ( 19 );
                card.AddComponentParameter ( 20, "IsCenter", true );
                card.AddComponentParameter ( 21, "IsShadow", true );
                card.AddComponentParameter ( 22, "class", "card-body-app card-body-btn-app" );
                // The status text picks the card colour; any status other than the two listed
                // leaves the card uncoloured.
                card.AddComponentParameter ( 23, "Color", context.Status switch
                {
                    "结账中" => Color.Success,
                    "服务中" => Color.Info,
                    _ => Color.None
                } );
                card.AddAttribute ( 24, "BodyTemplate", (RenderFragment) ( body =>
                {
                    body.OpenElement ( 25, "div" );
                    body.AddAttribute ( 26, "class", "deskTitle card-title" );
                    body.AddContent ( 27, context.CompanyName );
                    body.CloseElement ();
                    body.AddMarkupContent ( 28, "\r\n                        " );
                    body.OpenElement ( 29, "div" );
                    body.AddAttribute ( 30, "class", "card-text" );
                    // A zero subtotal shows nothing; otherwise it is shown with two decimals, so
                    // 12.5 becomes 12.50 in the current culture's format.
                    body.AddContent ( 31, context.SubTotal != 0m ? context.SubTotal.ToString ( "N2" ) : "" );
                    body.CloseElement ();
                } ) );
                card.CloseComponent ();
            } ) );
            builder.CloseComponent ();
        }
    }
}
