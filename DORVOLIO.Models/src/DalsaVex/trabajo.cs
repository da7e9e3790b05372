/*
 * Maps two tables, trabajo and trabajoplato, as entity classes for FreeSql and for Newtonsoft
 * JSON, both deriving from DataTableBase. Every property stores into a private backing field and
 * calls the inherited OnPropertyChanged only when the assigned value differs from the stored one.
 * Column attributes pin database types and lengths, and JsonProperty marks each property for
 * serialization. Both classes carry a uint TicketNo, which trabajo marks as its primary key.
 */
using DORVOLIO.Models.Dto;
using BootstrapBlazor.Components;
using FreeSql;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Net.Http.Json;

namespace DalsaVex;

/// <summary>
/// With OptIn, only members marked JsonProperty are serialized, so the backing fields stay out of
/// the JSON. DisableSyncStructure stops FreeSql from creating or altering the table from this
/// class, so the Column types here must match the existing table.
/// </summary>
[JsonObject(MemberSerialization.OptIn), Table(DisableSyncStructure = true)]
public class trabajo : DataTableBase
{
    /// <summary>
    /// Only TicketNo is flagged as the key. The setter pattern used below returns early on an equal
    /// value: assigning 42 when the field already holds 42 raises no change notification.
    /// </summary>
    [JsonProperty, Column(IsPrimary = true)]
    public uint TicketNo { get => _ticketNo; set { if (_ticketNo == value) return; _ticketNo = value; OnPropertyChanged(); } }
    private uint _ticketNo;

    /// <summary>
    /// tinyint(1) columns map to sbyte rather than bool, so these flags read as numbers, and any
    /// value from -128 to 127 can be stored.
    /// </summary>
    [JsonProperty, Column(DbType = "tinyint(1)")]
    public sbyte Anulado { get => _anulado; set { if (_anulado == value) return; _anulado = value; OnPropertyChanged(); } }
    private sbyte _anulado;

    [JsonProperty]
    public uint ClienteID { get => _clienteID; set { if (_clienteID == value) return; _clienteID = value; OnPropertyChanged(); } }
    private uint _clienteID;

    [JsonProperty, Column(DbType = "datetime")]
    public DateTime CobrarTiempo { get => _cobrarTiempo; set { if (_cobrarTiempo == value) return; _cobrarTiempo = value; OnPropertyChanged(); } }
    private DateTime _cobrarTiempo;

    [JsonProperty]
    public short Comensales { get => _comensales; set { if (_comensales == value) return; _comensales = value; OnPropertyChanged(); } }
    private short _comensales;

    /// <summary>
    /// float(5,2) keeps five digits with two after the point, so the column holds up to 999.99.
    /// Because float compares with ==, assigning NaN always raises a notification, since NaN never
    /// equals itself.
    /// </summary>
    [JsonProperty, Column(DbType = "float(5,2)")]
    public float Descuento { get => _descuento; set { if (_descuento == value) return; _descuento = value; OnPropertyChanged(); } }
    private float _descuento;

    [JsonProperty]
    public short EmpleadoID { get => _empleadoID; set { if (_empleadoID == value) return; _empleadoID = value; OnPropertyChanged(); } }
    private short _empleadoID;

    [JsonProperty]
    public int FacturaNo { get => _facturaNo; set { if (_facturaNo == value) return; _facturaNo = value; OnPropertyChanged(); } }
    private int _facturaNo;

    /// <summary>
    /// Unlike the other datetime columns, this one is nullable. Null equals null in the setter's
    /// check, so clearing a value that is already empty raises nothing.
    /// </summary>
    [JsonProperty, Column(DbType = "datetime")]
    public DateTime? FacturaTiempo { get => _facturaTiempo; set { if (_facturaTiempo == value) return; _facturaTiempo = value; OnPropertyChanged(); } }
    private DateTime? _facturaTiempo;

    [JsonProperty, Column(DbType = "datetime")]
    public DateTime Fecha { get => _fecha; set { if (_fecha == value) return; _fecha = value; OnPropertyChanged(); } }
    private DateTime _fecha;

    [JsonProperty, Column(DbType = "datetime")]
    public DateTime FechaEntrada { get => _fechaEntrada; set { if (_fechaEntrada == value) return; _fechaEntrada = value; OnPropertyChanged(); } }
    private DateTime _fechaEntrada;

    /// <summary>
    /// The column is declared not nullable with no length given, while the field itself starts as
    /// null.
    /// </summary>
    [JsonProperty, Column(IsNullable = false)]
    public string Hash { get => _hash; set { if (_hash == value) return; _hash = value; OnPropertyChanged(); } }
    private string _hash;

    [JsonProperty, Column(DbType = "tinyint(1)")]
    public sbyte Imprimido { get => _imprimido; set { if (_imprimido == value) return; _imprimido = value; OnPropertyChanged(); } }
    private sbyte _imprimido;

    [JsonProperty, Column(DbType = "datetime")]
    public DateTime ImprimirTiempo { get => _imprimirTiempo; set { if (_imprimirTiempo == value) return; _imprimirTiempo = value; OnPropertyChanged(); } }
    private DateTime _imprimirTiempo;

    [JsonProperty]
    public int MesaNo { get => _mesaNo; set { if (_mesaNo == value) return; _mesaNo = value; OnPropertyChanged(); } }
    private int _mesaNo;

    [JsonProperty, Column(StringLength = 40, IsNullable = false)]
    public string Modificador { get => _modificador; set { if (_modificador == value) return; _modificador = value; OnPropertyChanged(); } }
    private string _modificador;

    /// <summary>
    /// A StringLength of -1 asks FreeSql for an unbounded text column instead of a sized one.
    /// </summary>
    [JsonProperty, Column(StringLength = -1)]
    public string Observacion { get => _observacion; set { if (_observacion == value) return; _observacion = value; OnPropertyChanged(); } }
    private string _observacion;

    [JsonProperty, Column(StringLength = 16, IsNullable = false)]
    public string OrdenadorNombre { get => _ordenadorNombre; set { if (_ordenadorNombre == value) return; _ordenadorNombre = value; OnPropertyChanged(); } }
    private string _ordenadorNombre;

    [JsonProperty]
    public int OrdenNoPorFecha { get => _ordenNoPorFecha; set { if (_ordenNoPorFecha == value) return; _ordenNoPorFecha = value; OnPropertyChanged(); } }
    private int _ordenNoPorFecha;

    [JsonProperty, Column(DbType = "tinyint(1)")]
    public sbyte PrecioIncluidoIVA { get => _precioIncluidoIVA; set { if (_precioIncluidoIVA == value) return; _precioIncluidoIVA = value; OnPropertyChanged(); } }
    /// <summary>
    /// The field starts at -1 rather than the default 0, so a fresh row differs from both 0 and 1.
    /// Assigning -1 before any other value raises no notification.
    /// </summary>
    private sbyte _precioIncluidoIVA = -1;

    [JsonProperty]
    public ushort PrecioUsado { get => _precioUsado; set { if (_precioUsado == value) return; _precioUsado = value; OnPropertyChanged(); } }
    private ushort _precioUsado;

    [JsonProperty]
    public int SalonID { get => _salonID; set { if (_salonID == value) return; _salonID = value; OnPropertyChanged(); } }
    private int _salonID;

    [JsonProperty, Column(DbType = "float(5,2)")]
    public float Suplemento { get => _suplemento; set { if (_suplemento == value) return; _suplemento = value; OnPropertyChanged(); } }
    private float _suplemento;

    /// <summary>
    /// decimal(15,4) allows eleven digits before the point and four after. The initial 0.0000M
    /// carries a scale of four, so it prints as "0.0000" rather than "0".
    /// </summary>
    [JsonProperty, Column(DbType = "decimal(15,4)")]
    public decimal Total { get => _total; set { if (_total == value) return; _total = value; OnPropertyChanged(); } }
    private decimal _total = 0.0000M;
}

/// <summary>
/// This class uses the same mapping and notification pattern as trabajo, but none of its columns is
/// marked IsPrimary.
/// </summary>
[JsonObject(MemberSerialization.OptIn), Table(DisableSyncStructure = true)]
public class trabajoplato : DataTableBase
{
    [JsonProperty]
    public int Cantidad { get => _cantidad; set { if (_cantidad == value) return; _cantidad = value; OnPropertyChanged(); } }
    private int _cantidad;

    /// <summary>
    /// Codigo and MenuID are each limited to eight characters and declared not nullable.
    /// </summary>
    [JsonProperty, Column(StringLength = 8, IsNullable = false)]
    public string Codigo { get => _codigo; set { if (_codigo == value) return; _codigo = value; OnPropertyChanged(); } }
    private string _codigo;

    [JsonProperty, Column(IsNullable = false)]
    public string Comentario { get => _comentario; set { if (_comentario == value) return; _comentario = value; OnPropertyChanged(); } }
    private string _comentario;

    [JsonProperty, Column(DbType = "float(5,2)")]
    public float Descuento { get => _descuento; set { if (_descuento == value) return; _descuento = value; OnPropertyChanged(); } }
    private float _descuento;

    [JsonProperty, Column(DbType = "float(5,2)")]
    public float IVA { get => _iva; set { if (_iva == value) return; _iva = value; OnPropertyChanged(); } }
    private float _iva;

    [JsonProperty, Column(StringLength = 8, IsNullable = false)]
    public string MenuID { get => _menuID; set { if (_menuID == value) return; _menuID = value; OnPropertyChanged(); } }
    private string _menuID;

    [JsonProperty, Column(StringLength = 80, IsNullable = false)]
    public string NombreCN { get => _nombreCN; set { if (_nombreCN == value) return; _nombreCN = value; OnPropertyChanged(); } }
    private string _nombreCN;

    [JsonProperty, Column(StringLength = 80, IsNullable = false)]
    public string NombreES { get => _nombreES; set { if (_nombreES == value) return; _nombreES = value; OnPropertyChanged(); } }
    private string _nombreES;

    [JsonProperty]
    public uint OrdenNo { get => _ordenNo; set { if (_ordenNo == value) return; _ordenNo = value; OnPropertyChanged(); } }
    private uint _ordenNo;

    [JsonProperty]
    public short PlatoOrden { get => _platoOrden; set { if (_platoOrden == value) return; _platoOrden = value; OnPropertyChanged(); } }
    private short _platoOrden;

    /// <summary>
    /// decimal(13,4) leaves nine digits before the point, two fewer than trabajo.Total.
    /// </summary>
    [JsonProperty, Column(DbType = "decimal(13,4)")]
    public decimal Precio { get => _precio; set { if (_precio == value) return; _precio = value; OnPropertyChanged(); } }
    private decimal _precio = 0.0000M;

    [JsonProperty, Column(DbType = "tinyint(1)")]
    public sbyte SerRegalo { get => _serRegalo; set { if (_serRegalo == value) return; _serRegalo = value; OnPropertyChanged(); } }
    private sbyte _serRegalo;

    /// <summary>
    /// This uses the same uint type as the key of trabajo, so values copy between the two classes
    /// without conversion.
    /// </summary>
    [JsonProperty]
    public uint TicketNo { get => _ticketNo; set { if (_ticketNo == value) return; _ticketNo = value; OnPropertyChanged(); } }
    private uint _ticketNo;
}
