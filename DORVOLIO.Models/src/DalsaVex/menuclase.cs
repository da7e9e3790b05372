/*
 * Maps a row of the menuclase table for FreeSql persistence and opt-in JSON serialization. The row
 * carries two name fields, a picture blob with a checksum string, ordering values and a discount.
 * Each setter returns early when the value is unchanged, so OnPropertyChanged fires only on a real
 * change.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex;

/// <summary>
/// The explicit Name fixes the table as menuclase, even though the class is spelled Menuclase.
/// </summary>
[Table(DisableSyncStructure = true,Name = "menuclase")]
[JsonObject(MemberSerialization.OptIn)]
public class Menuclase : DORVOLIO.Models.Dto.DataTableBase
{
    [JsonProperty] [Column(IsPrimary = true)]
    public short ClaseID { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(ClaseID));}
        
    } = default;
    
    /// <summary>
    /// tinyint(1) only sets the display width, so the sbyte can hold any value from -128 to 127,
    /// not just 0 and 1.
    /// </summary>
    [JsonProperty] [Column(DbType = "tinyint(1)")]
    public sbyte Bloqueado { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Bloqueado));}
        
    } = default;
    
    [JsonProperty] [Column(DbType = "tinyint(1)")]
    public sbyte ContarStock { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(ContarStock));}
        
    } = default;
    
    /// <summary>
    /// float(5,2) allows three integer digits and two decimals, so the largest value that can be
    /// stored is 999.99.
    /// </summary>
    [JsonProperty] [Column(DbType = "float(5,2)")]
    public float Descuento { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Descuento));}
        
    } = default;
    
    /// <summary>
    /// Arrays compare by reference, so assigning a new array with identical bytes still raises a
    /// change notification.
    /// </summary>
    [JsonProperty] [Column(DbType = "longblob")]
    public byte[] Dibujo { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Dibujo));}
        
    } = default;
    
    [JsonProperty] [Column(StringLength = 40, IsNullable = false)]
    public string DibujoMD5 { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(DibujoMD5));}
        
    } = default;
    
    /// <summary>
    /// New instances start with 1 here, rather than 0 like the other numeric fields.
    /// </summary>
    [JsonProperty]
    public ushort IVAID { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(IVAID));}
        
    } = 1;
    
    [JsonProperty] [Column(StringLength = 80, IsNullable = false)]
    public string NombreCN { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(NombreCN));}
        
    } = default;
    
    [JsonProperty] [Column(StringLength = 80, IsNullable = false)]
    public string NombreES { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(NombreES));}
        
    } = default;
    
    [JsonProperty] [Column(IsNullable = false)]
    public string Observacion { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Observacion));}
        
    } = default;
    
    [JsonProperty]
    public int OrdenNo { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(OrdenNo));}
        
    } = default;
    
    [JsonProperty]
    public short PadreID { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(PadreID));}
        
    } = default;
}
