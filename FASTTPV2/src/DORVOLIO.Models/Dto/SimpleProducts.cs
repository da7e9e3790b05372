/*
 * Maps the Products table for a searchable product grid, with FreeSql told not to alter the table
 * structure. The grid shows barcode, name, stock, sale price and discount, while the code,
 * purchase price, tax percentage and id are hidden. Value types differ from the order-line model:
 * stock is a nullable double, tax a nullable float and discount a non-nullable int.
 */
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using System.ComponentModel;

namespace DORVOLIO.Models.Dto;

[Table(Name = "Products", DisableSyncStructure = true)]
[AutoGenerateClass(Searchable = true, Filterable = true, Sortable = true, ShowTips = true)]
public class SimpleProducts {
    [DisplayName("ID")]
    [AutoGenerateColumn(Width = 50, Visible = false)]
    [Column(IsIdentity = true)]
    public int ProductID { get; set; }

    [DisplayName("编号")]
    [AutoGenerateColumn(TextEllipsis = true, ShowTips = true, Width = 60, Visible = false)]
    public string? UserCode { get; set; }

    [DisplayName("条码")]
    [AutoGenerateColumn(TextEllipsis = true, ShowTips = true, Width = 60)]
    public string? BarCode { get; set; }

    [DisplayName("名称")]
    [AutoGenerateColumn(TextEllipsis = true, ShowTips = true, Width = 150)]
    public string ProductName { get; set; }

    [DisplayName("库存")]
    [AutoGenerateColumn(Width = 90)]
    public double? UnitsInStock { get; set; }

    [DisplayName("进价")]
    [AutoGenerateColumn(Width = 50, FormatString = "N2", Align = Alignment.Right, Visible = false)]
    public decimal? PricePurchase { get; set; }

    [DisplayName("售价")]
    [AutoGenerateColumn(Width = 50, FormatString = "N2", Align = Alignment.Right)]
    public decimal UnitPrice { get; set; }

    [DisplayName("税%")]
    [AutoGenerateColumn(Width = 50, FormatString = "N2", Align = Alignment.Right, Visible = false)]
    public float? Tax { get; set; }

    [DisplayName("折扣")]
    [AutoGenerateColumn(Width = 50)]
    public int Discount { get; set; }
}
