/*
 * Unmapped result row for a best-selling products list: product code, barcode and name, with a
 * total quantity and a tax-inclusive amount formatted to two decimals. It has no table or
 * AutoGenerateClass attribute.
 */
using BootstrapBlazor.Components;
using System.ComponentModel;

namespace DORVOLIO.Models.Dto;

public class SimpleTopSales {
    [DisplayName("编号")]
    public string UserCode { get; set; }

    [DisplayName("条码")]
    public string? BarCode { get; set; }

    [AutoGenerateColumn(TextEllipsis = true, ShowTips = true, Width = 200)]
    [DisplayName("商品")]
    public string ProductName { get; set; }

    [DisplayName("数量")]
    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Center)]
    public decimal QuantityTotal { get; set; }

    [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
    [DisplayName("合计")]
    public decimal? PriceIncTax { get; set; }
}
