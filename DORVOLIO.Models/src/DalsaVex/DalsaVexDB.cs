//-----------------------------------------------------------------------------
// 此代码由T4模板自动生成
// 版本 :2.0.5
// 生成日期 : 25/7/2025 22:48:57
// 请不要手动修改这些代码
//-----------------------------------------------------------------------------
#pragma warning disable 1591

using DORVOLIO.Models.Dto;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex {
    
        /// <summary>
        /// Row class for a client table, mapped through FreeSql attributes and serialized with
        /// Newtonsoft.Json. Because of MemberSerialization.OptIn, only the properties marked
        /// [JsonProperty] are written and read, never the underscore backing fields.
        /// DisableSyncStructure keeps FreeSql from creating or altering the table from this class.
        /// Every property follows the same pattern: the getter returns its field, and the setter
        /// returns early on an equal value. Otherwise the setter stores the value and calls the
        /// inherited OnPropertyChanged with the property's own name.
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        [Table(DisableSyncStructure=true)]
        public class cliente:DataTableBase
        {
            
            /// <summary>
            ///  主键。
            /// </summary> 
            [JsonProperty]
            [Column(IsPrimary=true)]
            public uint ClienteID
            {
                get => _ClienteID;
                set {
                    // The equality guard means a notification is raised only on a real change.
                    // Assigning 5 to a ClienteID that already holds 5 does nothing, while
                    // assigning 6 stores it and raises exactly one OnPropertyChanged("ClienteID").
                    if (_ClienteID == value) return;
                    _ClienteID=value;
                    // The name is passed as a literal string, so renaming the property without
                    // editing this string would send notifications under the old name.
                    OnPropertyChanged("ClienteID");
                }
            }
            /// <summary>
            /// Unsigned key field with a range of 0 to 4294967295. A new instance holds 0 until a
            /// key is assigned.
            /// </summary>
            uint _ClienteID;

            /// <summary>
            /// 此客户不可记帐。若设置为 1 则表示不可对此客户记帐。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="tinyint(1)")]
            public sbyte Bloqueado
            {
                get => _Bloqueado;
                set {
                    // The column is tinyint(1), but the sbyte setter accepts any value from -128
                    // to 127. Keeping the value to 0 or 1 is left to callers; assigning 2 is
                    // stored and notified like any other change.
                    if (_Bloqueado == value) return;
                    _Bloqueado=value;
                    OnPropertyChanged("Bloqueado");
                }
            }
            sbyte _Bloqueado;

            /// <summary>
            /// 客户的地址门牌号。
            /// </summary> 
            [JsonProperty]
            [Column(IsNullable=false)]
            public string CalleNo
            {
                get => _CalleNo;
                set {
                    // The comparison is ordinal, so it matches char codes exactly and is
                    // case-sensitive. Changing "calle" to "Calle" counts as a change and notifies.
                    // The static string.Equals treats two nulls as equal, so assigning null to a
                    // fresh instance raises nothing.
                    if (string.Equals(_CalleNo, value, System.StringComparison.Ordinal)) return;
                    _CalleNo=value;
                    OnPropertyChanged("CalleNo");
                }
            }
            /// <summary>
            /// Starts as null; nothing in this class gives string fields an initial value before
            /// the first assignment.
            /// </summary>
            string _CalleNo;

            /// <summary>
            /// 客户的地址：道路名称。
            /// </summary> 
            [JsonProperty]
            [Column(IsNullable=false)]
            public string CalleNombre
            {
                get => _CalleNombre;
                set {
                    if (string.Equals(_CalleNombre, value, System.StringComparison.Ordinal)) return;
                    _CalleNombre=value;
                    OnPropertyChanged("CalleNombre");
                }
            }
            string _CalleNombre;

            /// <summary>
            /// 客户的税号。
            /// </summary> 
            [JsonProperty]
            [Column(StringLength=30,IsNullable=false)]
            public string CIF
            {
                get => _CIF;
                set {
                    // StringLength=30 only describes the column. The setter stores a string of any
                    // length, so a 35-character value is accepted here and notified.
                    if (string.Equals(_CIF, value, System.StringComparison.Ordinal)) return;
                    _CIF=value;
                    OnPropertyChanged("CIF");
                }
            }
            string _CIF;

            /// <summary>
            /// 客户的地址邮政编码。
            /// </summary> 
            [JsonProperty]
            [Column(StringLength=20,IsNullable=false)]
            public string CodigoPostal
            {
                get => _CodigoPostal;
                set {
                    // Same ordinal guard as the other strings, so "08001" and "08001 " are
                    // different values and the second assignment notifies.
                    if (string.Equals(_CodigoPostal, value, System.StringComparison.Ordinal)) return;
                    _CodigoPostal=value;
                    OnPropertyChanged("CodigoPostal");
                }
            }
            string _CodigoPostal;

            /// <summary>
            /// 查询片段
            /// </summary> 
            [JsonProperty]
            [Column(StringLength=-1)]
            public string ConsultaParcial
            {
                // StringLength=-1 asks FreeSql for its unlimited-length text column type instead
                // of a sized varchar.
                get => _ConsultaParcial;
                set {
                    if (string.Equals(_ConsultaParcial, value, System.StringComparison.Ordinal)) return;
                    _ConsultaParcial=value;
                    OnPropertyChanged("ConsultaParcial");
                }
            }
            string _ConsultaParcial;

            /// <summary>
            /// 此客户要求的订单折扣。如果不为零，则可以设定此客户的折扣，而不影响整个单据的折扣。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="float(5,2)")]
            public float Descuento
            {
                get => _Descuento;
                set {
                    // With float ==, NaN never equals itself. Assigning NaN when the field already
                    // holds NaN still stores it and notifies again, while any other repeated value
                    // is skipped.
                    if (_Descuento == value) return;
                    _Descuento=value;
                    OnPropertyChanged("Descuento");
                }
            }
            /// <summary>
            /// The column is float(5,2), which keeps two decimals in at most five digits. A value
            /// such as 12.345 held here can come back from the database as 12.35, while the
            /// in-memory float keeps the extra digits until then.
            /// </summary>
            float _Descuento;

            /// <summary>
            /// 客户的 Email
            /// </summary> 
            [JsonProperty]
            [Column(StringLength=60,IsNullable=false)]
            public string Email
            {
                get => _Email;
                set {
                    // An Email that differs only in letter case counts as a change under the
                    // ordinal comparison.
                    if (string.Equals(_Email, value, System.StringComparison.Ordinal)) return;
                    _Email=value;
                    OnPropertyChanged("Email");
                }
            }
            string _Email;

            /// <summary>
            /// 客户的传真号码。
            /// </summary> 
            [JsonProperty]
            [Column(StringLength=20,IsNullable=false)]
            public string Fax
            {
                get => _Fax;
                set {
                    if (string.Equals(_Fax, value, System.StringComparison.Ordinal)) return;
                    _Fax=value;
                    OnPropertyChanged("Fax");
                }
            }
            string _Fax;

            /// <summary>
            /// 客户名称。ClienteID = 1 表示现金客户。
            /// </summary> 
            [JsonProperty]
            [Column(StringLength=80,IsNullable=false)]
            public string Nombre
            {
                get => _Nombre;
                set {
                    // StringLength=80 is not checked here; the setter only compares and stores.
                    if (string.Equals(_Nombre, value, System.StringComparison.Ordinal)) return;
                    _Nombre=value;
                    OnPropertyChanged("Nombre");
                }
            }
            string _Nombre;

            /// <summary>
            /// 客户说明。
            /// </summary> 
            [JsonProperty]
            [Column(IsNullable=false)]
            public string Observacion
            {
                get => _Observacion;
                set {
                    if (string.Equals(_Observacion, value, System.StringComparison.Ordinal)) return;
                    _Observacion=value;
                    OnPropertyChanged("Observacion");
                }
            }
            /// <summary>
            /// Field for a non-nullable column with no stated length, like CalleNo, CalleNombre and
            /// PisoNo.
            /// </summary>
            string _Observacion;

            /// <summary>
            /// 客户的地址：国家。
            /// </summary> 
            [JsonProperty]
            [Column(StringLength=60,IsNullable=false)]
            public string Pais
            {
                get => _Pais;
                set {
                    if (string.Equals(_Pais, value, System.StringComparison.Ordinal)) return;
                    _Pais=value;
                    OnPropertyChanged("Pais");
                }
            }
            string _Pais;

            /// <summary>
            /// 客户的负责人名称。
            /// </summary> 
            [JsonProperty]
            [Column(StringLength=60,IsNullable=false)]
            public string PersonaContacto
            {
                get => _PersonaContacto;
                set {
                    if (string.Equals(_PersonaContacto, value, System.StringComparison.Ordinal)) return;
                    _PersonaContacto=value;
                    OnPropertyChanged("PersonaContacto");
                }
            }
            string _PersonaContacto;

            /// <summary>
            /// 客户的地址：楼层号。
            /// </summary> 
            [JsonProperty]
            [Column(IsNullable=false)]
            public string PisoNo
            {
                get => _PisoNo;
                set {
                    if (string.Equals(_PisoNo, value, System.StringComparison.Ordinal)) return;
                    _PisoNo=value;
                    OnPropertyChanged("PisoNo");
                }
            }
            string _PisoNo;

            /// <summary>
            /// 客户的地址：城市。
            /// </summary> 
            [JsonProperty]
            [Column(StringLength=60,IsNullable=false)]
            public string Poblacion
            {
                get => _Poblacion;
                set {
                    if (string.Equals(_Poblacion, value, System.StringComparison.Ordinal)) return;
                    _Poblacion=value;
                    OnPropertyChanged("Poblacion");
                }
            }
            string _Poblacion;

            /// <summary>
            /// 客户的报价方案编号。
            /// </summary> 
            [JsonProperty]
            public ushort PrecioUsado
            {
                get => _PrecioUsado;
                set {
                    // ushort covers 0 to 65535. The guard compares numerically, so reassigning the
                    // same number raises nothing.
                    if (_PrecioUsado == value) return;
                    _PrecioUsado=value;
                    OnPropertyChanged("PrecioUsado");
                }
            }
            /// <summary>
            /// Defaults to 0 on a new instance.
            /// </summary>
            ushort _PrecioUsado;

            /// <summary>
            /// 客户的地址：省份
            /// </summary> 
            [JsonProperty]
            [Column(StringLength=60,IsNullable=false)]
            public string Provincia
            {
                get => _Provincia;
                set {
                    if (string.Equals(_Provincia, value, System.StringComparison.Ordinal)) return;
                    _Provincia=value;
                    OnPropertyChanged("Provincia");
                }
            }
            string _Provincia;

            /// <summary>
            /// 客户的点数。
            /// </summary> 
            [JsonProperty]
            public uint Punto
            {
                get => _Punto;
                set {
                    // Punto is unsigned. In an unchecked context, subtracting more than it holds
                    // wraps around: for example, 3 - 5 gives 4294967294, which this setter stores
                    // and notifies.
                    if (_Punto == value) return;
                    _Punto=value;
                    OnPropertyChanged("Punto");
                }
            }
            uint _Punto;

            /// <summary>
            /// 客户是否是活动会员，1是，0否。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="tinyint(1)")]
            public sbyte SerSocio
            {
                get => _SerSocio;
                set {
                    // Same tinyint(1) flag pattern as Bloqueado: any sbyte is accepted, and only
                    // an unchanged value is skipped.
                    if (_SerSocio == value) return;
                    _SerSocio=value;
                    OnPropertyChanged("SerSocio");
                }
            }
            sbyte _SerSocio;

            /// <summary>
            /// 客户的电话。
            /// </summary> 
            [JsonProperty]
            [Column(StringLength=60,IsNullable=false)]
            public string Telefono
            {
                get => _Telefono;
                set {
                    if (string.Equals(_Telefono, value, System.StringComparison.Ordinal)) return;
                    _Telefono=value;
                    OnPropertyChanged("Telefono");
                }
            }
            string _Telefono;

            /// <summary>
            /// 客户的累计消费额。含税含折扣的总金额。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="decimal(15,4)")]
            public decimal Total
            {
                get => _Total;
                set {
                    // decimal.Equals compares numeric value and ignores scale. Assigning 0M or
                    // 0.00M to a Total holding 0.0000M is treated as no change and raises nothing,
                    // and the stored scale stays at four places.
                    if (decimal.Equals(_Total, value)) return;
                    _Total=value;
                    OnPropertyChanged("Total");
                }
            }
            /// <summary>
            /// The initializer gives four decimal places to match decimal(15,4), but it is
            /// numerically the same as the default zero.
            /// </summary>
            decimal _Total = 0.0000M;

            /// <summary>
            /// 客户上次来消费的时间
            /// </summary> 
            [JsonProperty]
            [Column(DbType="datetime")]
            public System.DateTime? UltimoTiempo
            {
                get => _UltimoTiempo;
                set {
                    // Nullable.Equals treats two nulls as equal and otherwise compares the
                    // DateTime values. DateTime equality looks only at ticks, so a local and a UTC
                    // value with the same tick count are equal here and raise no notification,
                    // even though their Kind differs.
                    if (System.Nullable.Equals(_UltimoTiempo, value)) return;
                    _UltimoTiempo=value;
                    OnPropertyChanged("UltimoTiempo");
                }
            }
            /// <summary>
            /// A null value means no time is stored. Assigning null when the field is already null
            /// is skipped by the guard.
            /// </summary>
            System.DateTime? _UltimoTiempo;

            /// <summary>
            /// 进店次数
            /// </summary> 
            [JsonProperty]
            public short Vez
            {
                get => _Vez;
                set {
                    // Vez is a short with a maximum of 32767. Adding 1 to 32767 in an unchecked
                    // context wraps to -32768, which the setter stores and notifies as an ordinary
                    // change.
                    if (_Vez == value) return;
                    _Vez=value;
                    OnPropertyChanged("Vez");
                }
            }
            short _Vez;

        }

        /// <summary>
        /// Row class for an employee table, with the same serialization attributes, table settings
        /// and change-guarded property pattern as cliente. Most of its members are permission flags
        /// stored as sbyte in tinyint(1) columns, and each setter raises OnPropertyChanged only
        /// when the value actually differs.
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        [Table(DisableSyncStructure=true)]
        public class empleado:DataTableBase
        {
            
            /// <summary>
            ///  主键。
            /// </summary> 
            [JsonProperty]
            [Column(IsPrimary=true)]
            public short EmpleadoID
            {
                get => _EmpleadoID;
                set {
                    // The key is a signed short, so it ranges from -32768 to 32767, unlike
                    // cliente's unsigned uint key.
                    if (_EmpleadoID == value) return;
                    _EmpleadoID=value;
                    OnPropertyChanged("EmpleadoID");
                }
            }
            short _EmpleadoID;

            /// <summary>
            /// 这位员工是否已停用。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="tinyint(1)")]
            public sbyte Bloqueado
            {
                get => _Bloqueado;
                set {
                    // The setter accepts any sbyte, not only 0 and 1; it skips only an unchanged
                    // value.
                    if (_Bloqueado == value) return;
                    _Bloqueado=value;
                    OnPropertyChanged("Bloqueado");
                }
            }
            sbyte _Bloqueado;

            /// <summary>
            /// 此员工的登录密码。
            /// </summary> 
            [JsonProperty]
            [Column(StringLength=40,IsNullable=false)]
            public string Contrasena
            {
                get => _Contrasena;
                set {
                    // Compared ordinally and stored as given. StringLength=40 describes only the
                    // column, so the setter stores a longer string as well.
                    if (string.Equals(_Contrasena, value, System.StringComparison.Ordinal)) return;
                    _Contrasena=value;
                    OnPropertyChanged("Contrasena");
                }
            }
            string _Contrasena;

            /// <summary>
            /// 此员工的界面语言编号。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="tinyint(4)")]
            public sbyte Idioma
            {
                get => _Idioma;
                set {
                    // tinyint(4) sets only a display width; the column still holds one signed
                    // byte, matching the sbyte range of -128 to 127.
                    if (_Idioma == value) return;
                    _Idioma=value;
                    OnPropertyChanged("Idioma");
                }
            }
            sbyte _Idioma;

            /// <summary>
            /// 这位员工的名字，不得超过40个字。
            /// </summary> 
            [JsonProperty]
            [Column(StringLength=40,IsNullable=false)]
            public string Nombre
            {
                get => _Nombre;
                set {
                    // The 40-character limit stated in the summary is not enforced by this setter.
                    // A 50-character name is stored and notified, and the length matters only when
                    // the row reaches the database.
                    if (string.Equals(_Nombre, value, System.StringComparison.Ordinal)) return;
                    _Nombre=value;
                    OnPropertyChanged("Nombre");
                }
            }
            string _Nombre;

            /// <summary>
            /// 备注。
            /// </summary> 
            [JsonProperty]
            [Column(IsNullable=false)]
            public string Observacion
            {
                get => _Observacion;
                set {
                    if (string.Equals(_Observacion, value, System.StringComparison.Ordinal)) return;
                    _Observacion=value;
                    OnPropertyChanged("Observacion");
                }
            }
            string _Observacion;

            /// <summary>
            /// 这位员工是否有权限打开钱箱。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="tinyint(1)")]
            public sbyte PoderAbrirCajon
            {
                get => _PoderAbrirCajon;
                set {
                    if (_PoderAbrirCajon == value) return;
                    _PoderAbrirCajon=value;
                    OnPropertyChanged("PoderAbrirCajon");
                }
            }
            sbyte _PoderAbrirCajon;

            /// <summary>
            /// 这位员工是否有权限进行收银结算。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="tinyint(1)")]
            public sbyte PoderArqueroCierre
            {
                get => _PoderArqueroCierre;
                set {
                    // Like every flag here, the value is not range-checked. Assigning the current
                    // value is skipped, and anything else notifies.
                    if (_PoderArqueroCierre == value) return;
                    _PoderArqueroCierre=value;
                    OnPropertyChanged("PoderArqueroCierre");
                }
            }
            sbyte _PoderArqueroCierre;

            /// <summary>
            /// 这位员工是否有权成为 BS 库管。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="tinyint(1)")]
            public sbyte PoderBS
            {
                get => _PoderBS;
                set {
                    // Same flag pattern as the other Poder properties: notification happens only
                    // when the value actually changes.
                    if (_PoderBS == value) return;
                    _PoderBS=value;
                    OnPropertyChanged("PoderBS");
                }
            }
            sbyte _PoderBS;

            /// <summary>
            /// 这位员工是否有权限更改价格。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="tinyint(1)")]
            public sbyte PoderCambioPrecio
            {
                get => _PoderCambioPrecio;
                set {
                    // Reassigning the same value, for example 1 over 1, raises no notification.
                    if (_PoderCambioPrecio == value) return;
                    _PoderCambioPrecio=value;
                    OnPropertyChanged("PoderCambioPrecio");
                }
            }
            sbyte _PoderCambioPrecio;

            /// <summary>
            /// 这位员工是否有权限向顾客收钱。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="tinyint(1)")]
            public sbyte PoderCobrar
            {
                get => _PoderCobrar;
                set {
                    if (_PoderCobrar == value) return;
                    _PoderCobrar=value;
                    OnPropertyChanged("PoderCobrar");
                }
            }
            sbyte _PoderCobrar;

            /// <summary>
            /// 这位员工是否有权给顾客打折。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="tinyint(1)")]
            public sbyte PoderDescuento
            {
                get => _PoderDescuento;
                set {
                    // The equality guard compares sbyte values numerically, so 0 and 1 are the
                    // only distinct values callers normally toggle between, but the setter does
                    // not limit them.
                    if (_PoderDescuento == value) return;
                    _PoderDescuento=value;
                    OnPropertyChanged("PoderDescuento");
                }
            }
            sbyte _PoderDescuento;

            /// <summary>
            /// 这位员工是否有权限退款。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="tinyint(1)")]
            public sbyte PoderDevolver
            {
                get => _PoderDevolver;
                set {
                    if (_PoderDevolver == value) return;
                    _PoderDevolver=value;
                    OnPropertyChanged("PoderDevolver");
                }
            }
            sbyte _PoderDevolver;

            /// <summary>
            /// 这位员工是否有权限登录到 POS 机。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="tinyint(1)")]
            public sbyte PoderLogin
            {
                get => _PoderLogin;
                set {
                    // Because the field starts at -1, the first assignment of 0 or 1 on a new
                    // instance counts as a change and notifies.
                    if (_PoderLogin == value) return;
                    _PoderLogin=value;
                    OnPropertyChanged("PoderLogin");
                }
            }
            /// <summary>
            /// Unlike the other flags in this class, which start at 0, this field starts at -1. On
            /// a fresh instance, assigning -1 is skipped with no notification, while assigning 0 or
            /// 1 stores the value and notifies.
            /// </summary>
            sbyte _PoderLogin = -1;

            /// <summary>
            /// 这位员工是否有权修改基础数据。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="tinyint(1)")]
            public sbyte PoderMantener
            {
                get => _PoderMantener;
                set {
                    if (_PoderMantener == value) return;
                    _PoderMantener=value;
                    OnPropertyChanged("PoderMantener");
                }
            }
            sbyte _PoderMantener;

            /// <summary>
            /// 这位员工是否有权使用 PDA。
            /// </summary> 
            [JsonProperty]
            [Column(DbType="tinyint(1)")]
            public sbyte PoderPDA
            {
                get => _PoderPDA;
                set {
                    // Same change-guarded flag pattern; a fresh instance starts at 0, so assigning
                    // 0 raises nothing.
                    if (_PoderPDA == value) return;
                    _PoderPDA=value;
                    OnPropertyChanged("PoderPDA");
                }
            }
            sbyte _PoderPDA;

            /// <summary>
            /// 员工的手机号码
            /// </summary> 
            [JsonProperty]
            [Column(StringLength=60,IsNullable=false)]
            public string Telefono
            {
                get => _Telefono;
                set {
                    // Ordinal comparison, so adding a leading space or changing digits counts as a
                    // change. StringLength=60 is not checked by the setter.
                    if (string.Equals(_Telefono, value, System.StringComparison.Ordinal)) return;
                    _Telefono=value;
                    OnPropertyChanged("Telefono");
                }
            }
            /// <summary>
            /// Starts as null until assigned, like the other string fields of this class.
            /// </summary>
            string _Telefono;

        }

}
#pragma warning restore 1591
