/*
 * Models a sales order from the Orders table together with its line items from the Order Details
 * table. SimpleOrders inherits every amount and payment field from SimpleOrdersTotal2. FreeSql
 * navigations link it to its seller row in Config, its customer and its detail lines, and each
 * detail links back through OrderID. CompanyName is computed rather than stored, from CustomerID
 * and the customer navigation, unless a value has been assigned to it.
 */
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using JsonProperty = Newtonsoft.Json.JsonPropertyAttribute;

namespace DORVOLIO.Models.Dto;

[AutoGenerateClass(Searchable = true, Filterable = true, Sortable = true, ShowTips = true)]
[Table(Name = "Orders", DisableSyncStructure = true)]
public class SimpleOrders : SimpleOrdersTotal2 {
    [DisplayName("流水号")]
    [Column(IsIdentity = true)]
    [AutoGenerateColumn(Width = 50, Visible = false)]
    public int OrderID { get; set; }

    [DisplayName("日期")]
    [AutoGenerateColumn(FormatString = "yyyy-MM-dd")]
    public DateTime OrderDate { get; set; }

    /// <summary>
    /// Backing field for CompanyName. While it is null the getter builds the name from CustomerID
    /// and the customer navigation, and assigning null returns the property to that computed form.
    /// </summary>
    private string? companyName;

    [JsonProperty]
    [Column(IsIgnore = true)]
    [DisplayName("客户")]
    public string CompanyName {
        // For example, with CustomerID 5 and CustomersNamePhone not loaded the result is "(5)**".
        // With the customer loaded as "Acme" it is "(5)Acme", and a null CustomerID leaves the
        // parentheses empty.
        get => companyName ?? $"({CustomerID}){CustomersNamePhone?.CompanyName ?? "**"}";
        set { companyName = value; }
    }

    [DisplayName("付款方式")]
    public string? PayMode { get; set; }

    [DisplayName("打单机器名")]
    [AutoGenerateColumn(Visible = false)]
    public string? ShipAddress { get; set; }

    [AutoGenerateColumn(Visible = false)]
    [DisplayName("计税类型")]
    public 计税方式_销售经营历程? TaxType { get; set; }

    #region 引用

    /// <summary>
    /// Joins this order's EmployeeID to the SimpleConfig row, so only the user name and id are
    /// exposed, not the password fields.
    /// </summary>
    [Navigate("EmployeeID")]
    [AutoGenerateColumn(Ignore = true)]
    public virtual SimpleConfig Employes1 { get; set; }

    /// <summary>
    /// One-to-many: every SimpleOrderDetailsLite whose OrderID equals this order's OrderID. It
    /// stays null unless the query includes it.
    /// </summary>
    [Navigate("OrderID")]
    [AutoGenerateColumn(Ignore = true)]
    public virtual List<SimpleOrderDetailsLite> Details { get; set; }

    /// <summary>
    /// Joins through CustomerID. The CompanyName getter reads this, so it must be loaded to get a
    /// real name there.
    /// </summary>
    [Navigate("CustomerID")]
    [AutoGenerateColumn(Ignore = true)]
    public virtual SimpleCustomers CustomersNamePhone { get; set; }

    #endregion 引用

    [DisplayName("客户号")]
    [JsonProperty]
    [AutoGenerateColumn(Visible = false)]
    public int? CustomerID { get; set; } = 1;

    [JsonProperty]
    [DisplayName("发票")]
    public int? FacturaID { get; set; } = 0;

    [JsonProperty]
    [DisplayName("发票2")]
    public int? FacturaID2 { get; set; } = 0;

    [JsonProperty]
    [DisplayName("发票3")]
    public int? FacturaID3 { get; set; } = 0;

    [DisplayName("状态")]
    [AutoGenerateColumn(Visible = false)]
    public string Status { get; set; } = "已结账";

    [DisplayName("销售员ID")]
    [AutoGenerateColumn(Visible = false)]
    public int? EmployeeID { get; set; } = 1;

    [AutoGenerateColumn(Visible = false)]
    [DisplayName("附加单据类型")]
    public 附加单据类型? DocType { get; set; } = 附加单据类型.无;
}

[Table(Name = "Order Details", DisableSyncStructure = true)]
public class SimpleOrderDetailsLite {
    [Column(IsIdentity = true)]
    [AutoGenerateColumn(Width = 50, Visible = false)]
    public int ID { get; set; }

    [AutoGenerateColumn(Ignore = true)]
    public int ProductID { get; set; }

    [DisplayName("流水号")]
    public int OrderID { get; set; }

    [DisplayName("编号")]
    public string? UserCode { get; set; }

    [DisplayName("条码")]
    public string? BarCode { get; set; }

    [AutoGenerateColumn(TextEllipsis = true, ShowTips = true, Width = 200)]
    [DisplayName("商品")]
    public string ProductName { get; set; }

    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Center)]
    [DisplayName("数量")]
    public decimal Quantity { get; set; }

    [AutoGenerateColumn(Ignore = true)]
    [DisplayName("折扣")]
    public double? Discount { get; set; }

    [AutoGenerateColumn(Ignore = true)]
    [DisplayName("成本价")]
    public decimal? UnitPricePuchase { get; set; }

    /// <summary>
    /// 售价
    /// </summary>
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
    [DisplayName("单价")]
    public decimal UnitPrice { get; set; }

    [AutoGenerateColumn(Ignore = true)]
    [DisplayName("税%")]
    public float? Tax { get; set; }

    [AutoGenerateColumn(Ignore = true)]
    [DisplayName("税")]
    public decimal? TaxC { get; set; }

    [AutoGenerateColumn(Ignore = true)]
    [DisplayName("不含税")]
    public decimal? PriceBase { get; set; }

    [AutoGenerateColumn(Ignore = true)]
    [DisplayName("不含税打印")]
    public decimal? PriceBasePrint { get; set; }

    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
    [DisplayName("含税")]
    public decimal? PriceIncTax { get; set; }

    #region 引用

    [AutoGenerateColumn(Ignore = true)]
    [Navigate(nameof(OrderID))]
    public virtual SimpleOrders Orders { get; set; }

    #endregion 引用
}
