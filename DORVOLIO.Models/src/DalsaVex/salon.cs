/*
 * Maps a salon row, keyed by SalonID, for FreeSql and Json.NET on top of DataTableBase. It holds
 * two name fields, the MesaNoInicio/MesaNoFinal pair, discount and surcharge floats, price
 * settings and a binary layout. As in the other entities, each setter skips equal values;
 * otherwise it stores the value and calls OnPropertyChanged with a literal name. Only
 * [JsonProperty] members serialize, and FreeSql does not sync this table's structure.
 */
using System;
using DORVOLIO.Models.Dto;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex
{
    [JsonObject(MemberSerialization.OptIn)]
    [Table(DisableSyncStructure = true)]
    public class salon : DataTableBase
    {
        private int _salonId;
        private sbyte _bloqueado;
        private float _descuento;
        private sbyte _documentoImprimirArticuloId;
        private byte[] _layout;
        private int _mesaNoFinal;
        private int _mesaNoInicio;
        private string _nombreCN;
        private string _nombreES;
        private string _observacion;
        private uint _ordenNo;
        /// <summary>
        /// Starts at -1, unlike every other numeric field here, which starts at 0. A freshly built
        /// salon therefore does not report 0 for this value until it is set.
        /// </summary>
        private sbyte _precioIncluidoIVA = -1;
        private ushort _precioUsado;
        private float _suplemento;

        /// <summary>
        /// Primary key: FreeSql identifies the row by this value when updating or deleting.
        /// </summary>
        [JsonProperty]
        [Column(IsPrimary=true)]
        public int SalonID
        {
            get => _salonId;
            set
            {
                if (_salonId == value) return;
                _salonId = value;
                OnPropertyChanged("SalonID");
            }
        }
        [JsonProperty]
        [Column(DbType="tinyint(1)")]
        public sbyte Bloqueado
        {
            get => _bloqueado;
            set
            {
                if (_bloqueado == value) return;
                _bloqueado = value;
                OnPropertyChanged("Bloqueado");
            }
        }
        [JsonProperty]
        [Column(DbType="float(5,2)")]
        public float Descuento
        {
            get => _descuento;
            set
            {
                // Float equality: NaN never equals itself, so assigning NaN always notifies, even
                // when the field already holds NaN. float(5,2) stores up to 999.99 with two
                // decimals.
                if (_descuento == value) return;
                _descuento = value;
                OnPropertyChanged("Descuento");
            }
        }
        [JsonProperty]
        [Column(DbType="tinyint(1)")]
        public sbyte DocumentoImprimirArticuloID
        {
            get => _documentoImprimirArticuloId;
            set
            {
                if (_documentoImprimirArticuloId == value) return;
                _documentoImprimirArticuloId = value;
                OnPropertyChanged("DocumentoImprimirArticuloID");
            }
        }
        [JsonProperty]
        [Column(DbType="longblob")]
        public byte[] Layout
        {
            get => _layout;
            set
            {
                // Reference comparison, as for any array, so only a different array instance
                // triggers notification.
                if (object.Equals(_layout, value)) return;
                _layout = value;
                OnPropertyChanged("Layout");
            }
        }
        /// <summary>
        /// MesaNoFinal and MesaNoInicio are set independently and each notifies on its own; neither
        /// setter compares one value with the other.
        /// </summary>
        [JsonProperty]
        public int MesaNoFinal
        {
            get => _mesaNoFinal;
            set
            {
                if (_mesaNoFinal == value) return;
                _mesaNoFinal = value;
                OnPropertyChanged("MesaNoFinal");
            }
        }
        [JsonProperty]
        public int MesaNoInicio
        {
            get => _mesaNoInicio;
            set
            {
                if (_mesaNoInicio == value) return;
                _mesaNoInicio = value;
                OnPropertyChanged("MesaNoInicio");
            }
        }
        [JsonProperty]
        [Column(StringLength=40, IsNullable=false)]
        public string NombreCN
        {
            get => _nombreCN;
            set
            {
                if (string.Equals(_nombreCN, value, StringComparison.Ordinal)) return;
                _nombreCN = value;
                OnPropertyChanged("NombreCN");
            }
        }
        [JsonProperty]
        [Column(StringLength=40, IsNullable=false)]
        public string NombreES
        {
            get => _nombreES;
            set
            {
                if (string.Equals(_nombreES, value, StringComparison.Ordinal)) return;
                _nombreES = value;
                OnPropertyChanged("NombreES");
            }
        }
        [JsonProperty]
        [Column(IsNullable=false)]
        public string Observacion
        {
            get => _observacion;
            set
            {
                if (string.Equals(_observacion, value, StringComparison.Ordinal)) return;
                _observacion = value;
                OnPropertyChanged("Observacion");
            }
        }
        /// <summary>
        /// Unsigned here, unlike the signed OrdenNo on Menu, so negative ordering values cannot be
        /// assigned.
        /// </summary>
        [JsonProperty]
        public uint OrdenNo
        {
            get => _ordenNo;
            set
            {
                if (_ordenNo == value) return;
                _ordenNo = value;
                OnPropertyChanged("OrdenNo");
            }
        }
        [JsonProperty]
        [Column(DbType="tinyint(1)")]
        public sbyte PrecioIncluidoIVA
        {
            get => _precioIncluidoIVA;
            set
            {
                if (_precioIncluidoIVA == value) return;
                _precioIncluidoIVA = value;
                OnPropertyChanged("PrecioIncluidoIVA");
            }
        }
        /// <summary>
        /// ushort limits PrecioUsado to 0–65535; assigning an int needs an explicit cast.
        /// </summary>
        [JsonProperty]
        public ushort PrecioUsado
        {
            get => _precioUsado;
            set
            {
                if (_precioUsado == value) return;
                _precioUsado = value;
                OnPropertyChanged("PrecioUsado");
            }
        }
        /// <summary>
        /// Uses the same float(5,2) column and NaN comparison rule as Descuento.
        /// </summary>
        [JsonProperty]
        [Column(DbType="float(5,2)")]
        public float Suplemento
        {
            get => _suplemento;
            set
            {
                if (_suplemento == value) return;
                _suplemento = value;
                OnPropertyChanged("Suplemento");
            }
        }
    }
}
