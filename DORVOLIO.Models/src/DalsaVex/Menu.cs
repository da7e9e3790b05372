/*
 * Maps a menu row for FreeSql and Json.NET by extending ProductsDalsaVex with codes, text fields,
 * four extra price tiers, a binary image and its related string fields. Every property follows one
 * pattern. Its setter compares the new value with the backing field and returns early when they
 * are equal; otherwise it stores the value and calls OnPropertyChanged with the property's name.
 * Because of the opt-in setting, only members marked [JsonProperty] are serialized.
 * DisableSyncStructure tells FreeSql not to create or alter the menu table from this class.
 */
using System;
using DORVOLIO.Models.Dto;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex
{
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "menu",DisableSyncStructure = true)]
    public class Menu : ProductsDalsaVex
    {
        private int _ventaTotal;
        private sbyte _bloqueado;
        private string _codigo;
        private string _consultaParcial;
        private string _descripcion;
        /// <summary>
        /// The four extra price tiers start at zero with four decimal places, matching the scale of
        /// their decimal(13,4) columns, so a new item reads 0.0000 rather than 0.
        /// </summary>
        private decimal _unitPrice3 = 0.0000m;
        private decimal _unitPrice4 = 0.0000m;
        private decimal _unitPrice5 = 0.0000m;
        private decimal _unitPrice6 = 0.0000m;
        private byte[] _dibujo;
        private string _dibujoMD5;
        private string _observacion;
        private int _ordenNo;
        private string _pinYin;
        private string _primeraLetra;
        private sbyte _serRegalo;

        [JsonProperty]
        public int VentaTotal
        {
            get => _ventaTotal;
            set
            {
                if (_ventaTotal == value) return;
                _ventaTotal = value;
                // The name is a string literal, so renaming the property without editing this text
                // leaves the notification reporting the old name; the same holds for every setter
                // below.
                OnPropertyChanged("VentaTotal");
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
        [Column(StringLength=8, IsNullable=false)]
        public string Codigo
        {
            get => _codigo;
            set
            {
                // Ordinal comparison is case-sensitive, so changing "ab12" to "AB12" notifies,
                // while assigning null over null does not. IsNullable=false and the 8-character
                // limit only describe the column; this setter accepts any string or null.
                if (string.Equals(_codigo, value, StringComparison.Ordinal)) return;
                _codigo = value;
                OnPropertyChanged("Codigo");
            }
        }
        /// <summary>
        /// A StringLength of -1 makes FreeSql use an unbounded text type instead of a sized
        /// varchar.
        /// </summary>
        [JsonProperty]
        [Column(StringLength=-1)]
        public string ConsultaParcial
        {
            get => _consultaParcial;
            set
            {
                if (string.Equals(_consultaParcial, value, StringComparison.Ordinal)) return;
                _consultaParcial = value;
                OnPropertyChanged("ConsultaParcial");
            }
        }
        [JsonProperty]
        [Column(IsNullable=false)]
        public string Descripcion
        {
            get => _descripcion;
            set
            {
                if (string.Equals(_descripcion, value, StringComparison.Ordinal)) return;
                _descripcion = value;
                OnPropertyChanged("Descripcion");
            }
        }
        /// <summary>
        /// Maps to the Precio3 column instead of the property name. decimal(13,4) holds up to nine
        /// integer digits and four decimal ones, for example 123456789.1234.
        /// </summary>
        [JsonProperty]
        [Column(DbType="decimal(13,4)", Name = "Precio3")]
        public decimal UnitPrice3
        {
            get => _unitPrice3;
            set
            {
                // decimal.Equals compares numeric value and ignores scale, so assigning 5.00m over
                // 5.0000m is a no-op and raises no notification.
                if (decimal.Equals(_unitPrice3, value)) return;
                _unitPrice3 = value;
                OnPropertyChanged("UnitPrice3");
            }
        }
        [JsonProperty]
        [Column(DbType="decimal(13,4)", Name = "Precio4")]
        public decimal UnitPrice4
        {
            get => _unitPrice4;
            set
            {
                if (decimal.Equals(_unitPrice4, value)) return;
                _unitPrice4 = value;
                OnPropertyChanged("UnitPrice4");
            }
        }
        [JsonProperty]
        [Column(DbType="decimal(13,4)", Name = "Precio5")]
        public decimal UnitPrice5
        {
            get => _unitPrice5;
            set
            {
                if (decimal.Equals(_unitPrice5, value)) return;
                _unitPrice5 = value;
                OnPropertyChanged("UnitPrice5");
            }
        }
        [JsonProperty]
        [Column(DbType="decimal(13,4)", Name = "Precio6")]
        public decimal UnitPrice6
        {
            get => _unitPrice6;
            set
            {
                if (decimal.Equals(_unitPrice6, value)) return;
                _unitPrice6 = value;
                OnPropertyChanged("UnitPrice6");
            }
        }
        [JsonProperty]
        [Column(DbType="longblob")]
        public byte[] Dibujo
        {
            get => _dibujo;
            set
            {
                // object.Equals on arrays compares references. A new array with identical bytes
                // still notifies, while changing the bytes of the current array in place never
                // does.
                if (object.Equals(_dibujo, value)) return;
                _dibujo = value;
                OnPropertyChanged("Dibujo");
            }
        }
        /// <summary>
        /// A non-null column of 40 characters; nothing in this class derives it from Dibujo, so it
        /// changes only when it is assigned directly.
        /// </summary>
        [JsonProperty]
        [Column(StringLength=40, IsNullable=false)]
        public string DibujoMD5
        {
            get => _dibujoMD5;
            set
            {
                if (string.Equals(_dibujoMD5, value, StringComparison.Ordinal)) return;
                _dibujoMD5 = value;
                OnPropertyChanged("DibujoMD5");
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
        [JsonProperty]
        public int OrdenNo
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
        [Column(StringLength=200, IsNullable=false)]
        public string PinYin
        {
            get => _pinYin;
            set
            {
                if (string.Equals(_pinYin, value, StringComparison.Ordinal)) return;
                _pinYin = value;
                OnPropertyChanged("PinYin");
            }
        }
        [JsonProperty]
        [Column(StringLength=40, IsNullable=false)]
        public string PrimeraLetra
        {
            get => _primeraLetra;
            set
            {
                if (string.Equals(_primeraLetra, value, StringComparison.Ordinal)) return;
                _primeraLetra = value;
                OnPropertyChanged("PrimeraLetra");
            }
        }
        /// <summary>
        /// As with Bloqueado, the tinyint(1) column is held in an sbyte. The setter accepts any
        /// value from -128 to 127 and does not limit it to 0 or 1.
        /// </summary>
        [JsonProperty]
        [Column(DbType="tinyint(1)")]
        public sbyte SerRegalo
        {
            get => _serRegalo;
            set
            {
                if (_serRegalo == value) return;
                _serRegalo = value;
                OnPropertyChanged("SerRegalo");
            }
        }
    }
}
