/*
 * Maps a narrow view of the Config table with only an identity number, a user name and a hide
 * flag. Without an opt-in JsonObject attribute, Newtonsoft serializes all public properties. Each
 * setter skips unchanged values and otherwise calls OnPropertyChanged.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;

[Table(Name = "Config", DisableSyncStructure = true)]
#nullable disable

public class ConfigNameOnly : DORVOLIO.Models.Dto.DataTableBase
{
    private int _EmployeeID;
    /// <summary> 编号 </summary>
    [JsonProperty]
    [Column(IsIdentity = true)]
    [DisplayName("编号")]
    public int EmployeeID { get => _EmployeeID; set { if (_EmployeeID == value) return; _EmployeeID = value;OnPropertyChanged(nameof(EmployeeID)); } }
    /// <summary>
    /// String == in C# compares contents, so reassigning an equal name raises no notification.
    /// </summary>
    private string _UserID;
    /// <summary> 用户名 </summary>
    [JsonProperty]
    [Column(StringLength = 50)]
    [DisplayName("用户名")]
    public string UserID { get => _UserID; set { if (_UserID == value) return; _UserID = value;OnPropertyChanged(nameof(UserID)); } }
    private bool _User_hide;
    /// <summary> 隐藏用户 </summary>
    [JsonProperty]
    [DisplayName("隐藏")]
    public bool User_hide { get => _User_hide; set { if (_User_hide == value) return; _User_hide = value;OnPropertyChanged(nameof(User_hide)); } }
}
