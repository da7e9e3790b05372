/*
 * Amount fields that SimpleOrders inherits, in two layers. SimpleOrdersTotal holds the subtotal
 * and tax breakdown. SimpleOrdersTotal2 adds the payment-method amounts, profit, the received
 * amount and a computed outstanding balance. Every amount except SubTotal and NeedPay is nullable,
 * and every column except SubTotal is hidden in the generated grid by default.
 */
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using System.ComponentModel;
using JsonProperty = Newtonsoft.Json.JsonPropertyAttribute;

namespace DORVOLIO.Models.Dto;

[AutoGenerateClass(Searchable = true, Filterable = true, Sortable = true, ShowTips = true)]
public class SimpleOrdersTotal {
    /// <summary>
    /// Non-nullable, so a row with no value reads as 0, and NeedPay depends on it.
    /// </summary>
    [DisplayName("合计")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
    public decimal SubTotal { get; set; }

    [DisplayName("税")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Visible = false)]
    public decimal? TaxC { get; set; }

    [DisplayName("不含税")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Visible = false)]
    public decimal? PriceBase { get; set; }

    [DisplayName("附加税")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Visible = false)]
    public decimal? AttachTax { get; set; }

    [DisplayName("含税价(无税为0)")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Visible = false)]
    public decimal? PriceIncTax { get; set; }
}

/// <summary>
/// orders依赖
/// </summary>
[AutoGenerateClass(Searchable = true, Filterable = true, Sortable = true, ShowTips = true)]
public class SimpleOrdersTotal2 : SimpleOrdersTotal {
    [DisplayName("现金")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Visible = false)]
    public decimal? Cash { get; set; }

    /// <summary>VISA</summary>
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Visible = false)]
    public decimal? VISA { get; set; }

    [DisplayName("银行转账")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Visible = false)]
    public decimal? Bank { get; set; }

    [DisplayName("其他")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Visible = false)]
    public decimal? PayOthers { get; set; }

    [DisplayName("代金券")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Visible = false)]
    public decimal? Vouchers { get; set; }

    [DisplayName("利润")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Visible = false)]
    public decimal? Profits { get; set; }

    [DisplayName("已收金额")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Visible = false)]
    public decimal? Receivd { get; set; }

    [DisplayName("欠款")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Visible = false)]
    [JsonProperty]
    [Column(IsIgnore = true)]
    public decimal NeedPay => SubTotal - (Receivd ?? 0);
}
