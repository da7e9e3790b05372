/*
 * Shows an order's running total as a count-up animation. Each render builds the animation
 * settings from option, which starts at TotalCache and uses the current culture's decimal
 * separator with two decimal places. A parent pushes new totals through OnUpdate. OnCompleted then
 * copies Total into TotalCache, so the next animation starts from the last amount shown rather
 * than from zero.
 */
using DORVOLIO.Models;
using DORVOLIO.Models.Dto;
using DORVOLIO.Restaurant;
using static DORVOLIO.Restaurant.Rservice;
using BootstrapBlazor.Components;
using AlleRia.Shared.Component;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using System.ComponentModel;
using System.Globalization;

namespace QuadaLin.Component
{
    /// <summary>
    /// 当前订单金额
    /// </summary>
    public partial class OrderTotal : AppComponentBase
    {
        [DisplayName("台号")]
        [Parameter]
        public string? CustomerName { get; set; }
        [Parameter]
        public decimal Total { get; set; } = 0;
        private decimal TotalCache { get; set; }
        /// <summary>
        /// Falls back to "." when the culture or its number format yields null.
        /// </summary>
        private string NumberDecimalSeparator = CultureInfo.CurrentCulture?.NumberFormat?.NumberDecimalSeparator ?? ".";
        private CountUpOption option
        {
            get => new CountUpOption() { StartValue = TotalCache, Decimal = NumberDecimalSeparator, DecimalPlaces = 2 };
        }
        protected override void OnParametersSet()
        {
        }
        Task OnCompleted()
        {
            // 动画完成时回调此方法
            TotalCache = Total;
            return Task.CompletedTask;
        }
        /// <summary>
        /// OnUpdate 方法
        /// ！！！！只刷新动画 不要影响开单
        /// </summary>
        /// <param name="total"></param>
        public async Task OnUpdate(decimal total)
        {
            // An unchanged total causes no re-render.
            if (Total != total)
            {
                Total = total;
                // InvokeAsync runs StateHasChanged on the renderer's context, so callers may use
                // this from a background thread.
                await InvokeAsync(StateHasChanged);
            }
        }
    }
}
