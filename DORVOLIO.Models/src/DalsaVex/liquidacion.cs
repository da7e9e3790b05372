/*
 * Maps one row of the liquidacion table to an object that FreeSql can read and write and that
 * Newtonsoft.Json can serialize. Each setter returns early when the new value equals the old one,
 * so the inherited OnPropertyChanged fires once per real change and never on a repeated assignment
 * of the same value.
 */
using System;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex;

/// <summary>
/// DisableSyncStructure stops FreeSql from creating or altering this table from the class. OptIn
/// means only members marked JsonProperty are serialized.
/// </summary>
[Table(DisableSyncStructure = true)]
[JsonObject(MemberSerialization.OptIn)]
public class liquidacion : DORVOLIO.Models.Dto.DataTableBase
{
    [JsonProperty] [Column(IsPrimary = true)]
    public uint LiquidacionNo { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(LiquidacionNo));}
        
    } = default;
    
    /// <summary>
    /// decimal(16,4) holds 12 integer digits and 4 decimals, so the largest amount that fits is
    /// 999999999999.9999.
    /// </summary>
    [JsonProperty] [Column(DbType = "decimal(16,4)")]
    public decimal Cheque { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Cheque));}
        
    } = 0.0000m;
    
    [JsonProperty] [Column(DbType = "decimal(16,4)")]
    public decimal DescuentoDirecto { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(DescuentoDirecto));}
        
    } = 0.0000m;
    
    [JsonProperty] [Column(DbType = "decimal(16,4)")]
    public decimal Efectivo { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Efectivo));}
        
    } = 0.0000m;
    
    /// <summary>
    /// The date column keeps only the day, so a value of 14:30 on some day reads back at midnight;
    /// Tiempo below is a datetime and keeps the time.
    /// </summary>
    [JsonProperty] [Column(DbType = "date")]
    public DateTime Fecha { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Fecha));}
        
    } = default;
    
    [JsonProperty] [Column(IsNullable = false)]
    public string Observacion { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Observacion));}
        
    } = default;
    
    [JsonProperty] [Column(DbType = "decimal(16,4)")]
    public decimal Otro { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Otro));}
        
    } = 0.0000m;
    
    [JsonProperty] [Column(DbType = "decimal(16,4)")]
    public decimal Tarjeta { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Tarjeta));}
        
    } = 0.0000m;
    
    [JsonProperty] [Column(DbType = "datetime")]
    public DateTime Tiempo { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Tiempo));}
        
    } = default;
    
    /// <summary>
    /// Total is stored as it is assigned; nothing in this class sums the payment fields into it.
    /// </summary>
    [JsonProperty] [Column(DbType = "decimal(16,4)")]
    public decimal Total { get => field; set { if (field == value) return; field = value; OnPropertyChanged(nameof(Total));}
        
    } = 0.0000m;
    
}
