/*
 * Maps a row of the ordenadorejecutando table for FreeSql and opt-in JSON serialization. The row
 * has an unsigned 64-bit key, two names, login and last-activity times and a program identifier.
 * Setters skip OnPropertyChanged when the value is unchanged.
 */
using System;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex;

[Table(DisableSyncStructure = true)]
[JsonObject(MemberSerialization.OptIn)]
public class ordenadorejecutando : DORVOLIO.Models.Dto.DataTableBase
{
    [JsonProperty] [Column(IsPrimary = true)]
    public ulong MysqlID { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(MysqlID));}
        
    } = default;
    
    [JsonProperty] [Column(StringLength = 18, IsNullable = false)]
    public string EmpleadoNombre { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(EmpleadoNombre));}
        
    } = default;
    
    /// <summary>
    /// Both times are nullable, so a row can exist before either moment is recorded.
    /// </summary>
    [JsonProperty] [Column(DbType = "datetime")]
    public DateTime? LastTiempo { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(LastTiempo));}
        
    } = default;
    
    [JsonProperty] [Column(DbType = "datetime")]
    public DateTime? LoginTiempo { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(LoginTiempo));}
        
    } = default;
    
    /// <summary>
    /// In FreeSql, a StringLength of -1 maps to text on MySQL.
    /// </summary>
    [JsonProperty] [Column(StringLength = -1, IsNullable = false)]
    public string Observacion { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Observacion));}
        
    } = default;
    
    [JsonProperty] [Column(StringLength = 16, IsNullable = false)]
    public string OrdenadorNombre { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(OrdenadorNombre));}
        
    } = default;
    
    /// <summary>
    /// On insert, FreeSql writes the given SQL literal instead of this property's value, so the
    /// value assigned here is not what the insert stores.
    /// </summary>
    [JsonProperty] [Column(InsertValueSql = "'DalsaVext'")]
    public ordenadorejecutandoPROGRAMAID ProgramaID { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(ProgramaID));}
        
    } = default;
}
