/*
 * Maps the Customers table, which holds both dining tables and customers, to several classes for
 * different screens. ResCustomersLite carries the stored columns with BootstrapBlazor hints for
 * the generated grid and form. ResCustomers adds nothing, ResCustomersDto adds order-status fields
 * that are not table columns, and CustomerLite is a slim contact projection with its own property
 * names. Every class sets DisableSyncStructure, so FreeSql uses the existing table without
 * changing its schema.
 */
using System;
using System.ComponentModel;
using BootstrapBlazor.Components;
using DORVOLIO.Models.Dto;
using FreeSql.DataAnnotations;

namespace DORVOLIO.Models.Restaurant
{
    /// <summary>
    /// 餐台/客户 (表 Customers)
    /// </summary>
    [Table(Name = "Customers", DisableSyncStructure = true)]
    public class ResCustomersLite : DataTableBase
    {
        /// <summary>
        /// Primary key and the first generated column; orders point here through
        /// ResOrders.CustomerID.
        /// </summary>
        [AutoGenerateColumn(Order = 1), DisplayName("台号"), Column(IsPrimary = true, StringLength = 128)]
        public string CustomerID { get; set; }
        [DisplayName("名称"), Column(StringLength = 128)]
        public string CompanyName { get; set; }
        /// <summary>
        /// Stored group id; the grid shows the text from the lookup registered under "GetCusGroup"
        /// instead of the number.
        /// </summary>
        [AutoGenerateColumn(LookupServiceKey = "GetCusGroup"), DisplayName("分组")]
        public int? CusGroup { get; set; }
        [DisplayName("电话"), Column(StringLength = 50)]
        public string Phone { get; set; }
        [AutoGenerateColumn(Visible = false), DisplayName("手机"), Column(StringLength = 50)]
        public string TelPhone { get; set; }
        [AutoGenerateColumn(Visible = false), DisplayName("地址"), Column(StringLength = 200)]
        public string Address { get; set; }
        [AutoGenerateColumn(Visible = false), DisplayName("城市"), Column(StringLength = 80)]
        public string City { get; set; }
        [AutoGenerateColumn(Visible = false), DisplayName("省份"), Column(StringLength = 80)]
        public string Region { get; set; }
        [AutoGenerateColumn(Visible = false), DisplayName("邮编"), Column(StringLength = 16)]
        public string PostalCode { get; set; }
        [AutoGenerateColumn(Visible = false), DisplayName("税号"), Column(StringLength = 50)]
        public string TaxNumber { get; set; }
        [DisplayName("颜色"), Column(StringLength = 50)]
        public string Color { get; set; }
        /// <summary>
        /// Ignore keeps this and password out of the generated grid and form, but both stay stored
        /// columns that FreeSql reads and writes.
        /// </summary>
        [AutoGenerateColumn(Ignore = true), Column(StringLength = 128)]
        public string username { get; set; }
        [AutoGenerateColumn(Ignore = true), Column(StringLength = 128)]
        public string password { get; set; }

        /// <summary>
        /// Navigation by CusGroup; UpdateOrder reads groupName.UsePrice2 through it to decide
        /// whether a new dish line uses the product's second price.
        /// </summary>
        [AutoGenerateColumn(Ignore = true), Navigate(nameof(CusGroup))]
        public virtual CusGroupName groupName { get; set; }
    }

    /// <summary>
    /// 客户资料 (电子发票)
    /// </summary>
    [Table(Name = "Customers", DisableSyncStructure = true)]
    public class ResCustomers : ResCustomersLite { }

    /// <summary>
    /// 餐台及其订单状态
    /// </summary>
    [Table(Name = "Customers", DisableSyncStructure = true)]
    public class ResCustomersDto : ResCustomersLite
    {
        /// <summary>
        /// IsIgnore keeps these fields out of FreeSql mapping, so a query on this class leaves them
        /// at their defaults unless code fills them afterwards.
        /// </summary>
        [Column(IsIgnore = true)] public string Status { get; set; }
        [Column(IsIgnore = true)] public int? OrderID { get; set; }
        [Column(IsIgnore = true)] public DateTime? RequiredDate { get; set; }
        [Column(IsIgnore = true)] public string ShipType { get; set; }
        [Column(IsIgnore = true)] public decimal SubTotal { get; set; }
        [Column(IsIgnore = true)] public string ShipCustomerID { get; set; }
        [Column(IsIgnore = true)] public string ShipCustomerInfo { get; set; }
        [Column(IsIgnore = true)] public string ShipCustomerStr { get; set; }
    }

    /// <summary>
    /// 客户联系方式 (电子发票报表)
    /// </summary>
    [Table(Name = "Customers", DisableSyncStructure = true)]
    public class CustomerLite
    {
        [Column(IsPrimary = true, StringLength = 128)]
        public string CustomerID { get; set; }
        /// <summary>
        /// Column Name maps this property onto the Phone column, and MobilePhone below onto
        /// TelPhone, so the same data appears here under different names.
        /// </summary>
        [Column(Name = "Phone", StringLength = 50)]
        public string PhoneNumber { get; set; }
        [Column(Name = "TelPhone", StringLength = 50)]
        public string MobilePhone { get; set; }
        [Column(StringLength = 50)]
        public string HomePhone { get; set; }
        [Column(StringLength = 100)]
        public string Email { get; set; }
    }
}
