/*
 * A row of the table named after the class, mapped by FreeSql without altering its structure. It
 * holds a dish record with its price, tax, discount, quantity, table and staff fields and two
 * timestamps. Each setter stores the value and raises a change notification only when it differs
 * from the stored one. Only JsonProperty members are serialized.
 */
using System;
using FreeSql.Extensions.JsonMap;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex
{
	[JsonObject(MemberSerialization.OptIn)]
    [Table(DisableSyncStructure = true)]
    public partial class platoeliminado: DORVOLIO.Models.Dto.DataTableBase
    {
        /// <summary>
        /// Backing fields; all start at their type defaults except _Precio and _PrecioIncluidoIVA.
        /// </summary>
        int _Cantidad;
        string _Codigo;
        float _Descuento;
        System.DateTime _EliminarTiempo;
        short _EmpleadoID;
        System.DateTime _Fecha;
        decimal _Precio = 0.0000M;
        /// <summary>
        /// Starts at -1 rather than 0, so a fresh instance differs from default(sbyte), and
        /// assigning -1 first raises no notification.
        /// </summary>
        sbyte _PrecioIncluidoIVA = -1;
        float _IVA;
        uint _LiquidacionNo;
        string _MenuID;
        int _MesaNo;
        string _Nombre;
        string _Observacion;
        string _OrdenadorNombre;

        /// <summary>
        /// An int here, whereas the quantity in pdacocina is a short.
        /// </summary>
        [JsonProperty]
        public int Cantidad { get => _Cantidad; set { if (_Cantidad == value) return; _Cantidad = value; OnPropertyChanged(nameof(Cantidad)); } }

        [JsonProperty]
        [Column(StringLength = 8, IsNullable = false)]
        public string Codigo { get => _Codigo; set { if (string.Equals(_Codigo, value, StringComparison.Ordinal)) return; _Codigo = value; OnPropertyChanged(nameof(Codigo)); } }

        /// <summary>
        /// float(5,2) keeps at most two decimals in the column, so 0.125 is stored as roughly 0.13.
        /// </summary>
        [JsonProperty]
        [Column(DbType = "float(5,2)")]
        public float Descuento { get => _Descuento; set { if (_Descuento == value) return; _Descuento = value; OnPropertyChanged(nameof(Descuento)); } }

        /// <summary>
        /// DateTime.Equals compares ticks only, so a value that differs only in Kind counts as
        /// unchanged and is not stored.
        /// </summary>
        [JsonProperty]
        [Column(DbType = "datetime")]
        public DateTime EliminarTiempo { get => _EliminarTiempo; set { if (DateTime.Equals(_EliminarTiempo, value)) return; _EliminarTiempo = value; OnPropertyChanged(nameof(EliminarTiempo)); } }

        /// <summary>
        /// Not nullable here, unlike EmpleadoID in orderdevice, so an unset value reads as 0.
        /// </summary>
        [JsonProperty]
        public short EmpleadoID { get => _EmpleadoID; set { if (_EmpleadoID == value) return; _EmpleadoID = value; OnPropertyChanged(nameof(EmpleadoID)); } }

        /// <summary>
        /// A date column, so only the day part survives a save; a time of day set here is lost on
        /// reload.
        /// </summary>
        [JsonProperty]
        [Column(DbType = "date")]
        public DateTime Fecha { get => _Fecha; set { if (DateTime.Equals(_Fecha, value)) return; _Fecha = value; OnPropertyChanged(nameof(Fecha)); } }

        /// <summary>
        /// Stored with the same float(5,2) precision as Descuento.
        /// </summary>
        [JsonProperty]
        [Column(DbType = "float(5,2)")]
        public float IVA { get => _IVA; set { if (_IVA == value) return; _IVA = value; OnPropertyChanged(nameof(IVA)); } }

        /// <summary>
        /// Unsigned, so it cannot hold negative numbers.
        /// </summary>
        [JsonProperty]
        public uint LiquidacionNo { get => _LiquidacionNo; set { if (_LiquidacionNo == value) return; _LiquidacionNo = value; OnPropertyChanged(nameof(LiquidacionNo)); } }

        /// <summary>
        /// Eight characters, like Codigo and the product key column.
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 8, IsNullable = false)]
        public string MenuID { get => _MenuID; set { if (string.Equals(_MenuID, value, StringComparison.Ordinal)) return; _MenuID = value; OnPropertyChanged(nameof(MenuID)); } }

        [JsonProperty]
        public int MesaNo { get => _MesaNo; set { if (_MesaNo == value) return; _MesaNo = value; OnPropertyChanged(nameof(MesaNo)); } }

        [JsonProperty]
        [Column(StringLength = 80, IsNullable = false)]
        public string Nombre { get => _Nombre; set { if (string.Equals(_Nombre, value, StringComparison.Ordinal)) return; _Nombre = value; OnPropertyChanged(nameof(Nombre)); } }

        /// <summary>
        /// Non-null column with no length limit, while the field starts as null.
        /// </summary>
        [JsonProperty]
        [Column(IsNullable = false)]
        public string Observacion { get => _Observacion; set { if (string.Equals(_Observacion, value, StringComparison.Ordinal)) return; _Observacion = value; OnPropertyChanged(nameof(Observacion)); } }

        /// <summary>
        /// Limited to sixteen characters by the column.
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 16, IsNullable = false)]
        public string OrdenadorNombre { get => _OrdenadorNombre; set { if (string.Equals(_OrdenadorNombre, value, StringComparison.Ordinal)) return; _OrdenadorNombre = value; OnPropertyChanged(nameof(OrdenadorNombre)); } }

        /// <summary>
        /// decimal(13,4), matching the product's Precio1 and Precio2 columns.
        /// </summary>
        [JsonProperty]
        [Column(DbType = "decimal(13,4)")]
        public decimal Precio { get => _Precio; set { if (Decimal.Equals(_Precio, value)) return; _Precio = value; OnPropertyChanged(nameof(Precio)); } }

        /// <summary>
        /// Stored as tinyint(1) but typed sbyte, so values other than 0 and 1, such as the initial
        /// -1, can be assigned.
        /// </summary>
        [JsonProperty]
        [Column(DbType = "tinyint(1)")]
        public sbyte PrecioIncluidoIVA { get => _PrecioIncluidoIVA; set { if (_PrecioIncluidoIVA == value) return; _PrecioIncluidoIVA = value; OnPropertyChanged(nameof(PrecioIncluidoIVA)); } }

    }

}
