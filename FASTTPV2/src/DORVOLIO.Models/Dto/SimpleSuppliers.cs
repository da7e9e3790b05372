/*
 * Maps the Suppliers table for a generated grid, with FreeSql told not to sync the structure. The
 * name is required, and phone and city have fixed database lengths through StringLength. The last
 * purchase date is nullable and shown as a date only.
 */
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using JsonProperty = Newtonsoft.Json.JsonPropertyAttribute;

namespace DORVOLIO.Models.Dto;

[AutoGenerateClass(Searchable = true, Filterable = true, Sortable = true, ShowTips = true)]
[Table(Name = "Suppliers", DisableSyncStructure = true)]
public class SimpleSuppliers {
    [AutoGenerateColumn(Visible = false)]
    [JsonProperty]
    [Column(IsIdentity = true)]
    [DisplayName("序号")]
    public int SupplierID { get; set; }

    /// <summary>
    /// On validation failure the {0} in the message is replaced by the display name.
    /// </summary>
    [Required(ErrorMessage = "{0}不能为空")]
    [JsonProperty]
    [DisplayName("名称")]
    public string CompanyName { get; set; }

    [JsonProperty]
    [Column(StringLength = 24)]
    [DisplayName("电话")]
    public string? Phone { get; set; }

    [AutoGenerateColumn(Visible = false)]
    [JsonProperty]
    [Column(StringLength = 50)]
    [DisplayName("城市")]
    public string? City { get; set; }

    /// <summary>
    /// 地址
    /// </summary>
    [AutoGenerateColumn(Visible = false)]
    [DisplayName("地址")]
    public string? Address { get; set; }

    [AutoGenerateColumn(FormatString = "yyyy-MM-dd")]
    [JsonProperty]
    [DisplayName("最近进货日期")]
    public DateTime? LastPurchaseDate { get; set; }
}
