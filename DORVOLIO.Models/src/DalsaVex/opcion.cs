/*
 * Maps a row of the opcion table for FreeSql and opt-in JSON. Each row is a string-keyed record
 * with several typed value columns side by side. OnPropertyChanged is raised only on a real
 * change.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex;

[Table(DisableSyncStructure = true)]
[JsonObject(MemberSerialization.OptIn)]
public class opcion : DORVOLIO.Models.Dto.DataTableBase
{
    /// <summary>
    /// The string key is limited to 80 characters and is the primary key, so each ID appears at
    /// most once.
    /// </summary>
    [JsonProperty] [Column(StringLength = 80, IsPrimary = true, IsNullable = false)]
    public string ID { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(ID));}
        
    } = default;
    
    [JsonProperty] [Column(DbType = "longblob")]
    public byte[] BlobValor { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(BlobValor));}
        
    } = default;
    
    /// <summary>
    /// DecimalValor and IntegerValor are nullable, so an unset value stays distinct from zero.
    /// </summary>
    [JsonProperty] [Column(DbType = "decimal(16,4)")]
    public decimal? DecimalValor { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(DecimalValor));}
        
    } = default;
    
    [JsonProperty] [Column(DbType = "blob")]
    public byte[] EnDeCodeValor { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(EnDeCodeValor));}
        
    } = default;
    
    [JsonProperty]
    public long? IntegerValor { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(IntegerValor));}
        
    } = default;
    
    [JsonProperty] [Column(DbType = "tinyint(1)")]
    public sbyte Publico { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Publico));}
        
    } = default;
    
    /// <summary>
    /// In FreeSql, a StringLength of -2 maps to longtext on MySQL; VarCharValor below is capped at
    /// 100 characters.
    /// </summary>
    [JsonProperty] [Column(StringLength = -2)]
    public string TextValor { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(TextValor));}
        
    } = default;
    
    [JsonProperty] [Column(StringLength = 100)]
    public string VarCharValor { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(VarCharValor));}
        
    } = default;
}
