/*
 * Takes a selected order line and a quantity-change callback as parameters. On its own, its only
 * work is one extra StateHasChanged after the first render.
 */
using DORVOLIO.Models.Dto;
using AlleRia.Shared.Component;
using Microsoft.AspNetCore.Components;
namespace QuadaLin.Component
{
    /// <summary>
    /// 订单清空
    /// </summary>
	public class Ord空 : ComponentBase
	{
		/// <summary>
		/// 当前点击的菜单明细
		/// </summary>
		[Parameter]
		public ResOrdersDto? SelectItem { get; set; }
		/// <summary>
		/// 改变数量事件
		/// </summary>
		[Parameter]
		public Action<ResOrdersDto, int, bool>? ChangeQuantity { get; set; }

		protected override void OnInitialized()
		{

		}
		protected override void OnAfterRender(bool firstRender)
		{
			if (firstRender)
			{
				StateHasChanged();
			}
		}
		protected override void OnParametersSet()
		{
			if (SelectItem != null)
			{
			}

		}


	}
}
