/*
 * Two views of the same Config table. The base class exposes only the identity EmployeeID and the
 * user name. The derived class adds the password and the config/admin flag, so queries typed on
 * the base class do not read those columns.
 */
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using System.ComponentModel;

namespace DORVOLIO.Models.Dto;

[AutoGenerateClass(Searchable = true, Filterable = true, Sortable = true, ShowTips = true)]
[Table(Name = "Config", DisableSyncStructure = true)]
public class SimpleConfig {
    [Column(IsIdentity = true)]
    [AutoGenerateColumn(Width = 50, Visible = false)]
    [DisplayName("编号")]
    public int EmployeeID { get; set; }

    [DisplayName("用户名")]
    public string? UserID { get; set; }
}

[Table(Name = "Config", DisableSyncStructure = true)]
public class SimpleConfigExt : SimpleConfig {
    [DisplayName("密码")]
    public string? UserPW { get; set; }

    [DisplayName("配置/管理")]
    public bool Config { get; set; }
}
