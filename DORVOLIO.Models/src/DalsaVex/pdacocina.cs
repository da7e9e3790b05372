/*
 * A row of the table named after the class, mapped by FreeSql without altering its structure. Its
 * fields repeat product data (MenuID, both names, ClaseID) alongside a quantity, a comment and
 * table and order numbers. Each setter notifies only when the value changes, and only JsonProperty
 * members are serialized.
 */
using System;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex
{
	[JsonObject(MemberSerialization.OptIn)]
    [Table(DisableSyncStructure = true)]
    public partial class pdacocina: DORVOLIO.Models.Dto.DataTableBase
    {
        /// <summary>
        /// Backing fields; except for _ClaseID, they start at their type defaults.
        /// </summary>
        short _Cantidad;
        /// <summary>
        /// Defaults to 1, the same initial category as ProductsDalsaVex.
        /// </summary>
        short _ClaseID = 1;
        string _Comentario;
        string _ID;
        string _MenuID;
        int _MesaNo;
        string _NombreCN;
        string _NombreES;
        /// <summary>
        /// Unsigned, so it cannot hold negative order numbers.
        /// </summary>
        uint _OrdenNo;

        [JsonProperty]
        public short Cantidad { get => _Cantidad; set { if (_Cantidad == value) return; _Cantidad = value; OnPropertyChanged(nameof(Cantidad)); } }

        [JsonProperty]
        public short ClaseID { get => _ClaseID; set { if (_ClaseID == value) return; _ClaseID = value; OnPropertyChanged(nameof(ClaseID)); } }

        /// <summary>
        /// The column is declared non-null with no length limit, while the field itself starts as
        /// null.
        /// </summary>
        [JsonProperty]
        [Column(IsNullable = false)]
        public string Comentario { get => _Comentario; set { if (string.Equals(_Comentario, value, StringComparison.Ordinal)) return; _Comentario = value; OnPropertyChanged(nameof(Comentario)); } }

        [JsonProperty]
        [Column(StringLength = 40, IsNullable = false)]
        public string ID { get => _ID; set { if (string.Equals(_ID, value, StringComparison.Ordinal)) return; _ID = value; OnPropertyChanged(nameof(ID)); } }

        /// <summary>
        /// Eight characters, the same length as the MenuID column that ProductsDalsaVex.UserCode
        /// maps to.
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 8, IsNullable = false)]
        public string MenuID { get => _MenuID; set { if (string.Equals(_MenuID, value, StringComparison.Ordinal)) return; _MenuID = value; OnPropertyChanged(nameof(MenuID)); } }

        [JsonProperty]
        public int MesaNo { get => _MesaNo; set { if (_MesaNo == value) return; _MesaNo = value; OnPropertyChanged(nameof(MesaNo)); } }

        /// <summary>
        /// Same length as the product's NombreCN column.
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 80, IsNullable = false)]
        public string NombreCN { get => _NombreCN; set { if (string.Equals(_NombreCN, value, StringComparison.Ordinal)) return; _NombreCN = value; OnPropertyChanged(nameof(NombreCN)); } }

        /// <summary>
        /// Eighty characters, while the product's NombreES column declares no length.
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 80, IsNullable = false)]
        public string NombreES { get => _NombreES; set { if (string.Equals(_NombreES, value, StringComparison.Ordinal)) return; _NombreES = value; OnPropertyChanged(nameof(NombreES)); } }

        [JsonProperty]
        public uint OrdenNo { get => _OrdenNo; set { if (_OrdenNo == value) return; _OrdenNo = value; OnPropertyChanged(nameof(OrdenNo)); } }

    }
}
