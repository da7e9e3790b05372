/*
 * Maps the Customers table for a generated, searchable BootstrapBlazor grid. FreeSql is told not
 * to sync the table structure, and the Newtonsoft JsonProperty marks each of the three columns for
 * serialization.
 */
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using JsonProperty = Newtonsoft.Json.JsonPropertyAttribute;

namespace DORVOLIO.Models.Dto;

[AutoGenerateClass(Searchable = true, Filterable = true, Sortable = true, ShowTips = true)]
[Table(Name = "Customers", DisableSyncStructure = true)]
public class SimpleCustomers {
    [JsonProperty]
    [Column(IsIdentity = true)]
    [DisplayName("ID")]
    [AutoGenerateColumn(Width = 50)]
    public int CustomerID { get; set; }

    [JsonProperty]
    [Required(ErrorMessage = "{0}不能为空！")]
    [DisplayName("客户名")]
    public string CompanyName { get; set; }

    [JsonProperty]
    [Column(DbType = "varchar(50)")]
    [DisplayName("电话")]
    public string? Phone { get; set; }
}
