/*
 * Shows an order's menu items as a paged list with category tabs and search, and sends a quantity
 * update when an item is clicked. Rendering is gated by RefreshQuantity, which ShouldRender
 * returns. Methods set it true before StateHasChanged, and ResetShouldRender clears it about 500
 * ms later on a background task. When the parent sets RefreshListview, the incoming menu is kept
 * in ordersMenuCache. OnSearch filters that list into OrdersMenu, which OnQueryAsync pages for the
 * list view. A click raises the item's count at once, then a background task writes the subtotal
 * and any forced quantity returned by the service.
 */
using DORVOLIO.Models;
using DORVOLIO.Models.Dto;
using DORVOLIO.Restaurant;
using static DORVOLIO.Restaurant.Rservice;
using BootstrapBlazor.Components;
using FreeSql;
using AlleRia.Shared.Component;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using System.Security.Claims;
using System.Text.Encodings.Web;
using DORVOLIO.Models.Restaurant;

namespace QuadaLin.Component
{
    public partial class OrdersMenuList : AppComponentBase
    {
        /// <summary>
        /// A null value means no category filter; the "all" tab with ID 0 is mapped to null.
        /// </summary>
        private int? CategoryID = null;
        [Parameter]
        public List<ResOrdersMenu>? OrdersMenu { get; set; } = default!;
        /// <summary>
        /// This is the unfiltered menu taken from the parent, and every search filters from it
        /// rather than from the last result.
        /// </summary>
        private List<ResOrdersMenu>? ordersMenuCache { get; set; } = default!;
        [DisplayName("搜索")]
        [Parameter]
        public string? SearchText { get; set; }
        /// <summary>
        /// This holds the time of the last accepted click; clicks within 100 ms of it are dropped.
        /// </summary>
        private DateTime LastRefresh { get; set; } = DateTime.Now;
        [Parameter]
        public Func<string, Task>? OnSelectProduct { get; set; }
        [Parameter]
        public Action<decimal>? OnTotal { get; set; }
        [Parameter]
        public Action? OnReload { get; set; }
        [DisplayName("单号")]
        [Parameter]
        public int? OrderID { get; set; }

        private ListView<ResOrdersMenu>? listview { get; set; } = default!;

        [Parameter]
        public bool RefreshListview { get; set; }
        private bool Collapsible = true;
        private List<SegmentedOption<ResCategories>> CatelogItems { get; set; } = new List<SegmentedOption<ResCategories>>();
        /// <summary>
        /// 重绘 Catelog
        /// </summary>
        [Parameter]
        public bool RefreshQuantity { get; set; } = true;

        private decimal Total { get; set; }

        /// <summary>
        /// Blazor does not consult this on the first render, only on later ones.
        /// </summary>
        protected override bool ShouldRender()
        {
            return RefreshQuantity;
        }

        protected override void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                // Categories are loaded once after the first render. An "all" entry with
                // CategoryID 0 is placed first, which OnCatelogValueChanged turns into no filter.
                var categories = DataService.LoadCategories();
                CatelogItems = categories.Select(category => new SegmentedOption<ResCategories>
                {
                    Text = category.CategoryName,
                    Value = category
                }).ToList();
                CatelogItems.Insert(0, new SegmentedOption<ResCategories>() { Text = Localizer["全部"], Value = new() { CategoryID = 0, CategoryName = Localizer["全部"] } });
                IsFirstRender = false;
                StateHasChanged();
                // StateHasChanged checks ShouldRender at the moment it is called, so the render
                // queued above still happens before this blocks later ones.
                RefreshQuantity = false;
            }
        }
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);
        }
        protected override async Task OnParametersSetAsync()
        {
            // Only a parent that passes RefreshListview true causes the menu to be captured again
            // and the list reloaded.
            if (RefreshListview == true)
            {
                ordersMenuCache = OrdersMenu;
                // Before the list view reference exists, a gated render stands in for the reload.
                if (listview != null)
                {
                    await listview.QueryAsync(1);
                }
                else
                {
                    RefreshQuantity = true;
                    StateHasChanged();
                }
            }
            await ResetShouldRender();
        }
        public async Task RefreshListview2()
        {
            RefreshQuantity = true;
            if (listview != null)
            {
                await listview.QueryAsync(1);
            }
            StateHasChanged();
            await ResetShouldRender();
        }
        public async Task RefreshData()
        {
            RefreshQuantity = true;
            StateHasChanged();
            await ResetShouldRender();
        }
        private Task ResetShouldRender()
        {
            // After this, the next parameter pass reloads only if the parent sends true again.
            RefreshListview = false;
            if (RefreshQuantity)
            {
                // This task is not awaited, so the method returns at once. Renders stay allowed
                // for roughly 500 ms before the gate closes.
                Task.Run(async () =>
                {
                    await Task.Delay(500);
                    RefreshQuantity = false;
                });
            }
            return Task.CompletedTask;
        }
        private Task<QueryData<ResOrdersMenu>> OnQueryAsync(QueryPageOptions options)
        {
            OrdersMenu ??= new();
            // For example, PageIndex 2 with PageItems 20 skips 20 items and takes items 21 to 40.
            // TotalCount stays the full count so the pager sees every page.
            var items = options.IsPage ? OrdersMenu.Skip((options.PageIndex - 1) * options.PageItems).Take(options.PageItems) : OrdersMenu;

            return Task.FromResult(new QueryData<ResOrdersMenu>()
            {
                Items = items,
                TotalCount = OrdersMenu.Count()
            });
        }

        private Task OnListViewItemClick(ResOrdersMenu item)
        {
            if ((DateTime.Now - LastRefresh).TotalMilliseconds < 100)
            {
                return Task.CompletedTask;
            }
            // The count is raised locally before the call, with null counted as 0. For example, 2
            // becomes 3, and the request carries Quantity 3 and QuantityOrg 2.
            var quantityOrg = (int)item.Quantity.GetValueOrDefault();
            item.Quantity = item.Quantity.GetValueOrDefault() + 1;
            AddOrderQty newAddOrderQty = new AddOrderQty()
            {
                UserCode = item.UserCode,
                OrderID = OrderID.GetValueOrDefault(),
                Quantity = (int)item.Quantity.GetValueOrDefault(),
                QuantityOrg = quantityOrg,
            };
            // The service call runs off the renderer's thread and is not awaited, so the click
            // returns immediately.
            _ = Task.Run(() =>
            {
                var order = DataService.UpdateOrder(newAddOrderQty);
                Total = order.Subtotal;
                OnSelectProduct?.Invoke(item.UserCode);

                // If the service insists on another quantity, it replaces the local count.
                // InvokeAsync is needed because this runs on a background thread.
                if (order.ForceQuantity != null && order.ForceQuantity != item.Quantity)
                {
                    item.Quantity = order.ForceQuantity;
                    InvokeAsync(StateHasChanged);
                }
            });
            LastRefresh = DateTime.Now;
            return Task.CompletedTask;
        }
        private async Task OnSearch()
        {
            RefreshQuantity = true;
            // The list is collapsible only when neither a category nor search text is set.
            Collapsible = !CategoryID.HasValue && string.IsNullOrEmpty(SearchText);
            OrdersMenu = DataService.MenuSearch(ordersMenuCache, CategoryID, SearchText);
            StateHasChanged();
            await ResetShouldRender();
        }
        private async Task OnCleanAsync()
        {
            SearchText = string.Empty;
            CategoryID = null;
            await OnSearch();
        }
        private async Task OnCatelogValueChanged(ResCategories value)
        {
            if (value == null)
            {
                return;
            }
            CategoryID = value.CategoryID == 0 ? null : value.CategoryID;
            await OnSearch();
        }

        /// <summary>
        /// 重写 OnChanged 方法
        /// </summary>
        /// <param name="size"></param>
        public override Task OnChanged(BreakPoint size)
        {
            // While the size is still BreakPoint.None the old value is null, and a re-render is
            // forced only when isPC differs after the update.
            bool? oldIsPC = WindowSize == BreakPoint.None ? null : isPC;
            WindowSize = size;
            if (isPC != oldIsPC)
            {
                RefreshQuantity = true;
                StateHasChanged();
                RefreshQuantity = false;
            }
            return Task.CompletedTask;
        }
    }
}
