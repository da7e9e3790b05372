/*
 * Maps the Order Details table: one row per dish on an order, with price, tax and discount, plus
 * derived totals and print-tracking fields. ResOrderDetailsLite maps only the key, the order and
 * Action, so print marks can be written on their own, and ProductsLite gives a slim product row
 * for grouping.
 */
using System;
using System.ComponentModel;
using BootstrapBlazor.Components;
using DORVOLIO.Models.Dto;
using FreeSql.DataAnnotations;

namespace DORVOLIO.Models.Restaurant
{
    /// <summary>
    /// 订单明细 (表 Order Details)
    /// </summary>
    [Table(Name = "Order Details", DisableSyncStructure = true)]
    public class ResOrderDetails : DataTableBase
    {
        [AutoGenerateColumn(Visible = false), Column(IsIdentity = true)]
        public int ID { get; set; }
        [AutoGenerateColumn(Visible = false)]
        public int OrderID { get; set; }
        [AutoGenerateColumn(Visible = false)]
        public int ProductID { get; set; }
        [DisplayName("编号"), Column(StringLength = 128)]
        public string UserCode { get; set; }
        [DisplayName("菜品"), Column(StringLength = 128)]
        public string ProductName { get; set; }
        [AutoGenerateColumn(FormatString = "N0", Align = Alignment.Center), DisplayName("数量"), Column(DbType = "numeric(18,2)")]
        public decimal? Quantity { get; set; }
        /// <summary>
        /// UpdateOrder starts PrnQty at the inserted quantity and adds every later change to it, so
        /// it can differ from Quantity.
        /// </summary>
        [AutoGenerateColumn(Visible = false), Column(DbType = "numeric(18,2)")]
        public decimal? PrnQty { get; set; }
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right), DisplayName("单价"), Column(DbType = "decimal(19,4)")]
        public decimal UnitPrice { get; set; }
        /// <summary>
        /// UpdateOrder stores the price without tax here as price / (1 + Tax): 11.00 at Tax 0.1
        /// gives 10.00.
        /// </summary>
        [AutoGenerateColumn(Visible = false), Column(DbType = "decimal(19,4)")]
        public decimal? PriceBase { get; set; }
        /// <summary>
        /// A percentage: the totals below multiply by (100 - Discount) / 100, so 10 keeps 90% of
        /// the amount.
        /// </summary>
        [DisplayName("折扣")]
        public decimal? Discount { get; set; }
        /// <summary>
        /// Used as a fraction, not a percent, in the totals below; a null falls back to 0.1.
        /// </summary>
        [DisplayName("税%")]
        public float? Tax { get; set; }
        [DisplayName("备注"), Column(StringLength = 300)]
        public string Remark { get; set; }
        /// <summary>
        /// Print-type code from the dish category's print flags. UpdateOrder writes it on insert
        /// and replaces it on a later quantity change only when the category yields a code.
        /// </summary>
        [AutoGenerateColumn(Visible = false), Column(StringLength = 300)]
        public string Action { get; set; }
        [AutoGenerateColumn(Visible = false), Column(DbType = "decimal(19,4)")]
        public decimal? SalesAmount { get; set; }
        [AutoGenerateColumn(Visible = false), Column(StringLength = 128)]
        public string ProduceName { get; set; }

        /// <summary>
        /// The totals treat UnitPrice as tax-included. With Quantity 2, UnitPrice 11, and Tax and
        /// Discount null: Total = 22, TaxTotal = 22 × 0.1 / 1.1 ≈ 2, BaseTotal = 22 / 1.1 ≈ 20. The
        /// tax ratio is computed in double and then converted to decimal, so results can stray in
        /// the last digits.
        /// </summary>
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right), Column(IsIgnore = true), DisplayName("税额")]
        public decimal TaxTotal => (Quantity ?? 0) * UnitPrice * Convert.ToDecimal((Tax ?? 0.1) / (1 + (Tax ?? 0.1))) * (100 - (Discount ?? 0)) / 100;
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right), Column(IsIgnore = true), DisplayName("不含税")]
        public decimal BaseTotal => (Quantity ?? 0) * UnitPrice * Convert.ToDecimal(1 / (1 + (Tax ?? 0.1))) * (100 - (Discount ?? 0)) / 100;
        /// <summary>
        /// A null Quantity counts as zero, so such a line adds nothing to any total.
        /// </summary>
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right), Column(IsIgnore = true), DisplayName("合计")]
        public decimal Total => (Quantity ?? 0) * UnitPrice * (100 - (Discount ?? 0)) / 100;

        [AutoGenerateColumn(Ignore = true), Navigate(nameof(ProductID))]
        public virtual ProductsLite ProductsLite { get; set; }
        /// <summary>
        /// 菜品类别, 由 RightJoin 经 ProductsLite.CategoryID 关联
        /// </summary>
        [AutoGenerateColumn(Ignore = true)]
        public virtual ResCategories Category { get; set; }
    }

    /// <summary>
    /// 订单明细打印标记 (表 Order Details)
    /// </summary>
    [Table(Name = "Order Details", DisableSyncStructure = true)]
    public class ResOrderDetailsLite : DataTableBase
    {
        [Column(IsIdentity = true)]
        public int ID { get; set; }
        public int OrderID { get; set; }
        [Column(StringLength = 300)]
        public string Action { get; set; }
    }

    /// <summary>
    /// 商品 (表 Products) 打印分组用
    /// </summary>
    [Table(Name = "Products", DisableSyncStructure = true)]
    public class ProductsLite : DataTableBase
    {
        [Column(IsIdentity = true)]
        public int ProductID { get; set; }
        public int? CategoryID { get; set; }
        public int? Option2 { get; set; }
    }
}
