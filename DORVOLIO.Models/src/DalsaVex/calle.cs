/*
 * Maps street records named by the class for FreeSql and opt-in JSON. Each setter skips unchanged
 * values and otherwise calls OnPropertyChanged.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex;

[JsonObject(MemberSerialization.OptIn)]
[Table(DisableSyncStructure = true)]
#nullable disable

public class calle : DORVOLIO.Models.Dto.DataTableBase
{
    /// <summary>
    /// Identity and primary key, so the database assigns the value on insert and callers leave it
    /// at 0.
    /// </summary>
    private uint _CalleID;
    [JsonProperty]
    [Column(IsPrimary = true, IsIdentity = true)]
    public uint CalleID { get => _CalleID; set { if (_CalleID == value) return; _CalleID = value;OnPropertyChanged(nameof(CalleID)); } }
    /// <summary>
    /// Declared as unbounded text (-1) and nullable, unlike Nombre and Observacion, which must be
    /// non-null.
    /// </summary>
    private string _ConsultaParcial;
    [JsonProperty]
    [Column(StringLength = -1)]
    public string ConsultaParcial { get => _ConsultaParcial; set { if (Equals(_ConsultaParcial, value)) return; _ConsultaParcial = value;OnPropertyChanged(nameof(ConsultaParcial)); } }
    private string _Nombre;
    [JsonProperty]
    [Column(IsNullable = false)]
    public string Nombre { get => _Nombre; set { if (Equals(_Nombre, value)) return; _Nombre = value;OnPropertyChanged(nameof(Nombre)); } }
    private string _Observacion;
    [JsonProperty]
    [Column(IsNullable = false)]
    public string Observacion { get => _Observacion; set { if (Equals(_Observacion, value)) return; _Observacion = value;OnPropertyChanged(nameof(Observacion)); } }
}
