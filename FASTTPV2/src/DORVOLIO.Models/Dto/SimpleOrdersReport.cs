/*
 * Unmapped report shapes for order totals broken down by payment method. SimpleOrdersTotalCaja
 * adds a user name to the base totals, so each row can carry a subtotal per user. Amount columns
 * are formatted with two decimals and centered.
 */
using BootstrapBlazor.Components;
using System.ComponentModel;
using JsonProperty = Newtonsoft.Json.JsonPropertyAttribute;

namespace DORVOLIO.Models.Dto;

[AutoGenerateClass(Searchable = true, Filterable = true, Sortable = true, ShowTips = true)]
public class SimpleOrdersTotalCaja : SimpleOrdersReport {
    [DisplayName("名称")]
    public string? UserID { get; set; }
}

/// <summary>
/// orders依赖
/// </summary>
public class SimpleOrdersReport {
    [DisplayName("合计")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Center)]
    public decimal SubTotal { get; set; }

    [DisplayName("现金")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Center)]
    public decimal? Cash { get; set; }

    /// <summary>VISA</summary>
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Center)]
    public decimal? VISA { get; set; }

    [DisplayName("银行转账")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Center)]
    public decimal? Bank { get; set; }

    [DisplayName("其他")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Center)]
    public decimal? PayOthers { get; set; }
}
