/*
 * Maps the ivatipo table of VAT types for FreeSql and opt-in JSON. Each setter skips unchanged
 * values and otherwise calls OnPropertyChanged.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex;

[JsonObject(MemberSerialization.OptIn)]
[Table(Name = "ivatipo", DisableSyncStructure = true)]
#nullable disable

public class DalsaVexIvatipo : DORVOLIO.Models.Dto.DataTableBase
{
    /// <summary>
    /// This is a primary key but not an identity, so the caller must assign a unique value before
    /// inserting.
    /// </summary>
    private ushort _IVAID;
    [JsonProperty]
    [Column(IsPrimary = true)]
    public ushort IVAID { get => _IVAID; set { if (_IVAID == value) return; _IVAID = value;OnPropertyChanged(nameof(IVAID)); } }
    /// <summary>
    /// Kept as a signed byte to match the tinyint(1) column, so it holds a 0/1 flag rather than a
    /// bool.
    /// </summary>
    private sbyte _Bloqueado;
    [JsonProperty]
    [Column(DbType = "tinyint(1)")]
    public sbyte Bloqueado { get => _Bloqueado; set { if (_Bloqueado == value) return; _Bloqueado = value;OnPropertyChanged(nameof(Bloqueado)); } }
    /// <summary>
    /// float(5,2) allows at most five digits with two decimals, for example 21.00 or 999.99. The
    /// setter compares floats exactly.
    /// </summary>
    private float _IVA;
    /// <summary>
    /// IVA 所在百分比
    /// </summary>
    [JsonProperty]
    [Column(DbType = "float(5,2)")]
    public float IVA { get => _IVA; set { if (_IVA == value) return; _IVA = value;OnPropertyChanged(nameof(IVA)); } }
    /// <summary>
    /// Required and limited to 30 characters, so longer or null names will not fit the column.
    /// </summary>
    private string _Nombre;
    [JsonProperty]
    [Column(StringLength = 30, IsNullable = false)]
    public string Nombre { get => _Nombre; set { if (Equals(_Nombre, value)) return; _Nombre = value;OnPropertyChanged(nameof(Nombre)); } }
    private string _Observacion;
    [JsonProperty]
    [Column(IsNullable = false)]
    public string Observacion { get => _Observacion; set { if (Equals(_Observacion, value)) return; _Observacion = value;OnPropertyChanged(nameof(Observacion)); } }
}
