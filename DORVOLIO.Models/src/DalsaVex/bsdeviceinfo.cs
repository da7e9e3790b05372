/*
 * Maps device records keyed by IP address. The table name comes from the class name because the
 * Table attribute names none.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex;

[JsonObject(MemberSerialization.OptIn)]
[Table(DisableSyncStructure = true)]
#nullable disable

public class bsdeviceinfo : DORVOLIO.Models.Dto.DataTableBase
{
    /// <summary>
    /// The address string is the primary key, so one row exists per distinct text form of an
    /// address.
    /// </summary>
    private string _IpAddress;
    [JsonProperty]
    [Column(StringLength = 100, IsPrimary = true, IsNullable = false)]
    public string IpAddress { get => _IpAddress; set { if (Equals(_IpAddress, value)) return; _IpAddress = value;OnPropertyChanged(nameof(IpAddress)); } }
    private string _OSInfo;
    [JsonProperty]
    [Column(IsNullable = false)]
    public string OSInfo { get => _OSInfo; set { if (Equals(_OSInfo, value)) return; _OSInfo = value;OnPropertyChanged(nameof(OSInfo)); } }
}
