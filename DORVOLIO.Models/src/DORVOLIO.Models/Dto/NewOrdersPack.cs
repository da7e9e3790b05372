/*
 * Carriers for order editing: an opened or refreshed order, the request UpdateOrder takes for one
 * dish, and the result it returns.
 */
using System.Collections.Generic;
using DORVOLIO.Models.Restaurant;

namespace DORVOLIO.Models.Dto
{
    /// <summary>
    /// 开台/刷新订单的结果
    /// </summary>
    public class NewOrdersPack
    {
        public int OrderID { get; set; }
        public ResOrders Order { get; set; }
        public List<ResOrdersMenu> OrdersMenu { get; set; }
        public List<ResOrdersDto> OrderDetalis { get; set; }
        public decimal Total { get; set; }
    }

    /// <summary>
    /// 点菜: 新数量及价格
    /// </summary>
    public class AddOrderQty
    {
        public string UserCode { get; set; }
        public int OrderID { get; set; }
        /// <summary>
        /// UpdateOrder treats this as the new absolute quantity, not an increment; zero or less
        /// deletes the line.
        /// </summary>
        public int Quantity { get; set; }
        public int QuantityOrg { get; set; }
        public decimal UnitPrice { get; set; }
    }

    /// <summary>
    /// 修改订单明细的结果
    /// </summary>
    public class orderdetailsDto
    {
        public string Action { get; set; }
        public decimal Subtotal { get; set; }
        /// <summary>
        /// Set to the capped quantity when limitQty was exceeded, to 0 when a new line names no
        /// known product, otherwise left null.
        /// </summary>
        public decimal? ForceQuantity { get; set; }
    }
}
