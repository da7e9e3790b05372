/*
 * Maps the Orders table, one row per order on a table or customer, holding status, payments,
 * dates, totals and electronic-invoice data. The BootstrapBlazor attributes choose the grid
 * columns, labels and formats; less-used fields are hidden but still read and written by FreeSql.
 * ResOrdersLite maps the same table and adds the one-to-many link to the order's detail lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BootstrapBlazor.Components;
using DORVOLIO.Models.Dto;
using FreeSql.DataAnnotations;

namespace DORVOLIO.Models.Restaurant
{
    /// <summary>
    /// 订单 (表 Orders)
    /// </summary>
    [Table(Name = "Orders", DisableSyncStructure = true)]
    public class ResOrders : DataTableBase
    {
        /// <summary>
        /// Key without IsIdentity, so an insert stores whatever OrderID the object carries; the
        /// grid sorts on it descending by default, highest numbers first.
        /// </summary>
        [AutoGenerateColumn(DefaultSort = true, DefaultSortOrder = SortOrder.Desc, Order = 1), DisplayName("流水号"), Column(IsPrimary = true)]
        public int OrderID { get; set; }
        /// <summary>
        /// Holds a Customers key; the Customers navigation below joins on it, and UpdateOrder reads
        /// this column to find the table's price group.
        /// </summary>
        [DisplayName("台号/客户"), Column(StringLength = 128)]
        public string CustomerID { get; set; }
        [DisplayName("台名"), Column(StringLength = 128)]
        public string ShipCity { get; set; }
        [DisplayName("状态"), Column(StringLength = 50)]
        public string Status { get; set; }
        [AutoGenerateColumn(Visible = false)]
        public bool TaxInclude { get; set; }
        [DisplayName("付款方式"), Column(StringLength = 50)]
        public string PayMode { get; set; }
        /// <summary>
        /// Each means of payment has its own nullable column, stored with four decimals and shown
        /// with two.
        /// </summary>
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right), DisplayName("现金"), Column(DbType = "decimal(19,4)")]
        public decimal? Cash { get; set; }
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right), DisplayName("刷卡"), Column(DbType = "decimal(19,4)")]
        public decimal? VISA { get; set; }
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right), DisplayName("其他"), Column(DbType = "decimal(19,4)")]
        public decimal? PayOthers { get; set; }
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right), DisplayName("饭票"), Column(DbType = "decimal(19,4)")]
        public decimal? Vouchers { get; set; }
        [AutoGenerateColumn(FormatString = "yyyy-MM-dd HH:mm"), DisplayName("日期")]
        public DateTime? OrderDate { get; set; }
        [AutoGenerateColumn(Visible = false)]
        public DateTime? OrderTime { get; set; }
        /// <summary>
        /// Labelled as the checkout time in the grid and shown to the minute.
        /// </summary>
        [AutoGenerateColumn(FormatString = "yyyy-MM-dd HH:mm"), DisplayName("结账时间")]
        public DateTime? RequiredDate { get; set; }
        [AutoGenerateColumn(Visible = false)]
        public DateTime? ShippedDate { get; set; }
        [AutoGenerateColumn(Visible = false)]
        public DateTime? MakeDate { get; set; }
        /// <summary>
        /// Stored as float, unlike the decimal Discount of the detail lines.
        /// </summary>
        [DisplayName("折扣")]
        public float? Discount { get; set; }
        [DisplayName("人数")]
        public int? Body { get; set; }
        [AutoGenerateColumn(Visible = false), Column(StringLength = 50)]
        public string InvoiceLabel { get; set; }
        [DisplayName("发票")]
        public int? FacturaID { get; set; }
        [AutoGenerateColumn(Visible = false)]
        public int? AlbaranID { get; set; }
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right), DisplayName("合计"), Column(DbType = "decimal(19,4)")]
        public decimal? SubTotal { get; set; }
        [AutoGenerateColumn(Visible = false), Column(DbType = "decimal(19,4)")]
        public decimal? HisTotal { get; set; }
        [AutoGenerateColumn(Visible = false), Column(StringLength = 50)]
        public string ShipType { get; set; }
        [AutoGenerateColumn(Visible = false), Column(StringLength = 128)]
        public string ShipCustomerID { get; set; }
        [AutoGenerateColumn(Visible = false), Column(StringLength = 50)]
        public string PaymentType { get; set; }
        [DisplayName("备注"), Column(StringLength = 500)]
        public string Remark { get; set; }
        [AutoGenerateColumn(Visible = false), Column(StringLength = -2)]
        public string txtInvoice { get; set; }
        [AutoGenerateColumn(Visible = false), Column(StringLength = 128)]
        public string EInvoiceUUID { get; set; }
        [AutoGenerateColumn(Visible = false), Column(StringLength = -2)]
        public string EInvoiceNote { get; set; }
        /// <summary>
        /// Only the electronic invoice number is visible; the UUID, note and raw invoice text above
        /// stay hidden in the grid.
        /// </summary>
        [DisplayName("电子发票"), Column(StringLength = 128)]
        public string EInvoiceNumber { get; set; }

        /// <summary>
        /// Navigation that joins on CustomerID to a ResCustomers row.
        /// </summary>
        [AutoGenerateColumn(Ignore = true), Navigate(nameof(CustomerID))]
        public virtual ResCustomers Customers { get; set; }
    }

    /// <summary>
    /// 订单列表 (带明细)
    /// </summary>
    [Table(Name = "Orders", DisableSyncStructure = true)]
    public class ResOrdersLite : ResOrders
    {
        /// <summary>
        /// One-to-many navigation to the detail rows whose OrderID equals this order's OrderID.
        /// </summary>
        [AutoGenerateColumn(Ignore = true), Navigate(nameof(OrderID))]
        public virtual List<ResOrderDetails> orderDetailss { get; set; }
    }
}
