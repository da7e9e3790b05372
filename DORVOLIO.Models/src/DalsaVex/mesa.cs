/*
 * Maps a row of the mesa table for FreeSql and opt-in JSON. The row has a numeric key, two name
 * fields, a state value and a SalonID. OnPropertyChanged is raised only when a setter receives a
 * different value.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex;

[Table(DisableSyncStructure = true)]
[JsonObject(MemberSerialization.OptIn)]
public class mesa : DORVOLIO.Models.Dto.DataTableBase
{
    [JsonProperty] [Column(IsPrimary = true)]
    public int MesaNo { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(MesaNo));}
        
    } = default;
    
    [JsonProperty] [Column(DbType = "tinyint(1)")]
    public sbyte Bloqueado { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Bloqueado));}
        
    } = default;
    
    /// <summary>
    /// tinyint(4) without unsigned is signed in MySQL, which matches the sbyte range of -128 to
    /// 127.
    /// </summary>
    [JsonProperty] [Column(DbType = "tinyint(4)")]
    public sbyte Estado { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Estado));}
        
    } = default;
    
    [JsonProperty] [Column(StringLength = 40, IsNullable = false)]
    public string NombreCN { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(NombreCN));}
        
    } = default;
    
    /// <summary>
    /// NombreES allows only 20 characters, half of the 40 allowed for NombreCN, so text that fits
    /// one column may not fit the other.
    /// </summary>
    [JsonProperty] [Column(StringLength = 20, IsNullable = false)]
    public string NombreES { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(NombreES));}
        
    } = default;
    
    [JsonProperty] [Column(IsNullable = false)]
    public string Observacion { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Observacion));}
        
    } = default;
    
    [JsonProperty]
    public int SalonID { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(SalonID));}
        
    } = default;
}
