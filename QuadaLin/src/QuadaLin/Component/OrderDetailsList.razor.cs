/*
 * Code-behind for a Blazor order list. Each time parameters are set, it keeps a copy of the
 * incoming OrdersDto. It then filters that copy by SearchText into OrdersDto for display, and
 * passes item clicks and quantity changes up to the parent's callbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using DORVOLIO.Models.Dto;
using Microsoft.AspNetCore.Components;

namespace QuadaLin.Component
{
    public partial class OrderDetailsList
    {
        private int RenderTimes { get; set; }

        [DisplayName("搜索")]
        [Parameter]
        public string SearchText { get; set; }


        [Parameter]
        public Func<ResOrdersDto, int, bool, bool, Task> OnChangeQuantity { get; set; }

        [Parameter]
        public Action OnReload { get; set; }

        [Parameter]
        public Func<ResOrdersDto, Task> OnOrderListItemClick { get; set; }

        private List<ResOrdersDto> ordersDtoCache { get; set; }

        protected override void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                IsFirstRender = false;
            }
        }


        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);
        }

        protected override void OnParametersSet()
        {
            // Runs whenever the parent supplies parameters, so later searches filter this
            // unfiltered list rather than narrowing an earlier result.
            ordersDtoCache = OrdersDto;
        }

        private Task OrderListItemClick(ResOrdersDto item)
        {
            // The Task the callback returns is not awaited, so this method completes before the
            // parent's handler does.
            OnOrderListItemClick?.Invoke(item);
            return Task.CompletedTask;
        }

        private Task ChangeQuantity(ResOrdersDto item, int Quantity = 1, bool updateOnly = false)
        {
            // The fourth argument is always true from this component.
            OnChangeQuantity?.Invoke(item, Quantity, updateOnly, true);
            return Task.CompletedTask;
        }

        private Task OnSearch()
        {
            OrdersDto = DataService.OrdersDtoSearch(ordersDtoCache, SearchText);
            StateHasChanged();
            return Task.CompletedTask;
        }

        private async Task OnCleanAsync()
        {
            // Clearing SearchText first means the search below recomputes OrdersDto from the
            // cached list with an empty filter.
            SearchText = string.Empty;
            await OnSearch();
        }

    }
}
