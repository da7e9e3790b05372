/*
 * Defines two row classes, ticket and ticketplato, which FreeSql maps onto existing database
 * tables and Newtonsoft.Json serializes. They are linked only by a shared uint TicketNo value.
 * Every property wraps a private backing field and uses the same setter: it compares the incoming
 * value with the stored one and returns early if they match. Otherwise it stores the value and
 * calls the inherited OnPropertyChanged with the property's own name. Column attributes fix
 * database types and lengths, but the setters do not enforce them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DORVOLIO.Models.Dto;
using Newtonsoft.Json;
using FreeSql.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace DalsaVex;

/// <summary>
/// OptIn means only members marked JsonProperty are serialized, so the private fields never appear
/// in JSON. DisableSyncStructure stops FreeSql from creating or altering this table from the class,
/// so a type or length changed here is not carried into the database schema.
/// </summary>
[JsonObject(MemberSerialization.OptIn), Table(DisableSyncStructure = true)]
public class ticket : DataTableBase
{
    /// <summary>
    /// Backing fields hold the raw values; writing them directly bypasses the change notification
    /// that the property setters raise.
    /// </summary>
    private uint _ticketNo;
    private sbyte _anulado;
    /// <summary>
    /// Money fields start at 0.0000m, with scale 4 to match decimal(15,4). decimal.Equals ignores
    /// scale, so a later assignment of 0m counts as unchanged and raises nothing.
    /// </summary>
    private decimal _cheque = 0.0000m;
    private uint _clienteID;
    /// <summary>
    /// DateTime fields stay at DateTime.MinValue until a value is assigned.
    /// </summary>
    private DateTime _cobrarTiempo;
    private sbyte _cobrarTipo;
    private short _comensales;
    private float _descuento;
    private decimal _descuentoDirecto = 0.0000m;
    private decimal _efectivo = 0.0000m;
    private short _empleadoID;
    private int _facturaNo;
    private DateTime _fecha;
    private DateTime _fechaEntrada;
    private string _hash;
    private DateTime _imprimirTiempo;
    private uint _liquidacionNo;
    private int _mesaNo;
    private string _modificador;
    private string _observacion;
    private string _ordenadorNombre;
    private int _ordenNoPorFecha;
    private decimal _otro = 0.0000m;
    /// <summary>
    /// Starts at -1 instead of the default 0, so a new instance differs from one explicitly set to
    /// 0, and assigning 0 does raise a change.
    /// </summary>
    private sbyte _precioIncluidoIVA = -1;
    private ushort _precioUsado;
    private int _salonID;
    private sbyte _stockIn;
    private float _suplemento;
    private decimal _tarjeta = 0.0000m;
    private decimal _total = 0.0000m;

    /// <summary>
    /// This is the only primary key declared in this file. The setter still accepts and notifies on
    /// any new value, so reassigning the key of a loaded row is not blocked here.
    /// </summary>
    [JsonProperty, Column(IsPrimary = true)]
    public uint TicketNo { get => _ticketNo; set { if (_ticketNo == value) return; _ticketNo = value; OnPropertyChanged("TicketNo"); } }

    /// <summary>
    /// tinyint(1) columns are held as sbyte. The setter accepts any sbyte, so values other than 0
    /// and 1 are not rejected here.
    /// </summary>
    [JsonProperty, Column(DbType = "tinyint(1)")]
    public sbyte Anulado { get => _anulado; set { if (_anulado == value) return; _anulado = value; OnPropertyChanged("Anulado"); } }

    [JsonProperty, Column(DbType = "decimal(15,4)")]
    public decimal Cheque { get => _cheque; set { if (decimal.Equals(_cheque, value)) return; _cheque = value; OnPropertyChanged("Cheque"); } }

    [JsonProperty]
    public uint ClienteID { get => _clienteID; set { if (_clienteID == value) return; _clienteID = value; OnPropertyChanged("ClienteID"); } }

    /// <summary>
    /// DateTime.Equals compares ticks only, so assigning the same instant with a different Kind
    /// counts as unchanged and keeps the old Kind.
    /// </summary>
    [JsonProperty, Column(DbType = "datetime")]
    public DateTime CobrarTiempo { get => _cobrarTiempo; set { if (DateTime.Equals(_cobrarTiempo, value)) return; _cobrarTiempo = value; OnPropertyChanged("CobrarTiempo"); } }

    [JsonProperty, Column(DbType = "tinyint(4)")]
    public sbyte CobrarTipo { get => _cobrarTipo; set { if (_cobrarTipo == value) return; _cobrarTipo = value; OnPropertyChanged("CobrarTipo"); } }

    [JsonProperty]
    public short Comensales { get => _comensales; set { if (_comensales == value) return; _comensales = value; OnPropertyChanged("Comensales"); } }

    /// <summary>
    /// Floats compare with ==, so a stored NaN never equals the incoming value and assigning NaN
    /// again raises a change every time. float(5,2) holds at most 999.99 in magnitude.
    /// </summary>
    [JsonProperty, Column(DbType = "float(5,2)")]
    public float Descuento { get => _descuento; set { if (_descuento == value) return; _descuento = value; OnPropertyChanged("Descuento"); } }

    [JsonProperty, Column(DbType = "decimal(15,4)")]
    public decimal DescuentoDirecto { get => _descuentoDirecto; set { if (decimal.Equals(_descuentoDirecto, value)) return; _descuentoDirecto = value; OnPropertyChanged("DescuentoDirecto"); } }

    [JsonProperty, Column(DbType = "decimal(15,4)")]
    public decimal Efectivo { get => _efectivo; set { if (decimal.Equals(_efectivo, value)) return; _efectivo = value; OnPropertyChanged("Efectivo"); } }

    [JsonProperty]
    public short EmpleadoID { get => _empleadoID; set { if (_empleadoID == value) return; _empleadoID = value; OnPropertyChanged("EmpleadoID"); } }

    [JsonProperty]
    public int FacturaNo { get => _facturaNo; set { if (_facturaNo == value) return; _facturaNo = value; OnPropertyChanged("FacturaNo"); } }

    /// <summary>
    /// Column type date keeps only the calendar day, so any time part set here is lost on a round
    /// trip through the database.
    /// </summary>
    [JsonProperty, Column(DbType = "date")]
    public DateTime Fecha { get => _fecha; set { if (DateTime.Equals(_fecha, value)) return; _fecha = value; OnPropertyChanged("Fecha"); } }

    [JsonProperty, Column(DbType = "datetime")]
    public DateTime FechaEntrada { get => _fechaEntrada; set { if (DateTime.Equals(_fechaEntrada, value)) return; _fechaEntrada = value; OnPropertyChanged("FechaEntrada"); } }

    /// <summary>
    /// Strings compare ordinally and case-sensitively. Two nulls count as equal, so setting null
    /// over null raises nothing.
    /// </summary>
    [JsonProperty, Column(IsNullable = false)]
    public string Hash { get => _hash; set { if (string.Equals(_hash, value, StringComparison.Ordinal)) return; _hash = value; OnPropertyChanged("Hash"); } }

    [JsonProperty, Column(DbType = "datetime")]
    public DateTime ImprimirTiempo { get => _imprimirTiempo; set { if (DateTime.Equals(_imprimirTiempo, value)) return; _imprimirTiempo = value; OnPropertyChanged("ImprimirTiempo"); } }

    [JsonProperty]
    public uint LiquidacionNo { get => _liquidacionNo; set { if (_liquidacionNo == value) return; _liquidacionNo = value; OnPropertyChanged("LiquidacionNo"); } }

    [JsonProperty]
    public int MesaNo { get => _mesaNo; set { if (_mesaNo == value) return; _mesaNo = value; OnPropertyChanged("MesaNo"); } }

    [JsonProperty, Column(StringLength = 40, IsNullable = false)]
    public string Modificador { get => _modificador; set { if (string.Equals(_modificador, value, StringComparison.Ordinal)) return; _modificador = value; OnPropertyChanged("Modificador"); } }

    /// <summary>
    /// StringLength -1 asks FreeSql for an unbounded text column rather than a sized varchar.
    /// </summary>
    [JsonProperty, Column(StringLength = -1)]
    public string Observacion { get => _observacion; set { if (string.Equals(_observacion, value, StringComparison.Ordinal)) return; _observacion = value; OnPropertyChanged("Observacion"); } }

    [JsonProperty, Column(StringLength = 16, IsNullable = false)]
    public string OrdenadorNombre { get => _ordenadorNombre; set { if (string.Equals(_ordenadorNombre, value, StringComparison.Ordinal)) return; _ordenadorNombre = value; OnPropertyChanged("OrdenadorNombre"); } }

    [JsonProperty]
    public int OrdenNoPorFecha { get => _ordenNoPorFecha; set { if (_ordenNoPorFecha == value) return; _ordenNoPorFecha = value; OnPropertyChanged("OrdenNoPorFecha"); } }

    [JsonProperty, Column(DbType = "decimal(15,4)")]
    public decimal Otro { get => _otro; set { if (decimal.Equals(_otro, value)) return; _otro = value; OnPropertyChanged("Otro"); } }

    [JsonProperty, Column(DbType = "tinyint(1)")]
    public sbyte PrecioIncluidoIVA { get => _precioIncluidoIVA; set { if (_precioIncluidoIVA == value) return; _precioIncluidoIVA = value; OnPropertyChanged("PrecioIncluidoIVA"); } }

    [JsonProperty]
    public ushort PrecioUsado { get => _precioUsado; set { if (_precioUsado == value) return; _precioUsado = value; OnPropertyChanged("PrecioUsado"); } }

    [JsonProperty]
    public int SalonID { get => _salonID; set { if (_salonID == value) return; _salonID = value; OnPropertyChanged("SalonID"); } }

    [JsonProperty, Column(DbType = "tinyint(1)")]
    public sbyte StockIn { get => _stockIn; set { if (_stockIn == value) return; _stockIn = value; OnPropertyChanged("StockIn"); } }

    [JsonProperty, Column(DbType = "float(5,2)")]
    public float Suplemento { get => _suplemento; set { if (_suplemento == value) return; _suplemento = value; OnPropertyChanged("Suplemento"); } }

    [JsonProperty, Column(DbType = "decimal(15,4)")]
    public decimal Tarjeta { get => _tarjeta; set { if (decimal.Equals(_tarjeta, value)) return; _tarjeta = value; OnPropertyChanged("Tarjeta"); } }

    /// <summary>
    /// decimal(15,4) leaves 11 integer digits, so values up to 99,999,999,999.9999 fit. The
    /// in-memory decimal can hold larger values, so an out-of-range total is only caught at the
    /// database.
    /// </summary>
    [JsonProperty, Column(DbType = "decimal(15,4)")]
    public decimal Total { get => _total; set { if (decimal.Equals(_total, value)) return; _total = value; OnPropertyChanged("Total"); } }
}

/// <summary>
/// Declares no primary key column; its TicketNo has the same uint type as ticket.TicketNo, and no
/// relation between the two classes is declared in attributes.
/// </summary>
[JsonObject(MemberSerialization.OptIn), Table(DisableSyncStructure = true)]
public class ticketplato : DataTableBase
{
    private int _cantidad;
    private string _codigo;
    private string _comentario;
    private float _descuento;
    private float _iva;
    private string _menuID;
    private string _nombreCN;
    private string _nombreES;
    private uint _ordenNo;
    private short _platoOrden;
    private decimal _precio = 0.0000m;
    private sbyte _serRegalo;
    private uint _ticketNo;

    [JsonProperty]
    public int Cantidad { get => _cantidad; set { if (_cantidad == value) return; _cantidad = value; OnPropertyChanged("Cantidad"); } }

    /// <summary>
    /// StringLength 8 sets only the column width; the setter stores longer strings unchanged, so
    /// they reach the database as they are.
    /// </summary>
    [JsonProperty, Column(StringLength = 8, IsNullable = false)]
    public string Codigo { get => _codigo; set { if (string.Equals(_codigo, value, StringComparison.Ordinal)) return; _codigo = value; OnPropertyChanged("Codigo"); } }

    [JsonProperty, Column(IsNullable = false)]
    public string Comentario { get => _comentario; set { if (string.Equals(_comentario, value, StringComparison.Ordinal)) return; _comentario = value; OnPropertyChanged("Comentario"); } }

    [JsonProperty, Column(DbType = "float(5,2)")]
    public float Descuento { get => _descuento; set { if (_descuento == value) return; _descuento = value; OnPropertyChanged("Descuento"); } }

    /// <summary>
    /// Uses the same float(5,2) range and == comparison as Descuento, including the repeated
    /// notification on NaN.
    /// </summary>
    [JsonProperty, Column(DbType = "float(5,2)")]
    public float IVA { get => _iva; set { if (_iva == value) return; _iva = value; OnPropertyChanged("IVA"); } }

    [JsonProperty, Column(StringLength = 8, IsNullable = false)]
    public string MenuID { get => _menuID; set { if (string.Equals(_menuID, value, StringComparison.Ordinal)) return; _menuID = value; OnPropertyChanged("MenuID"); } }

    [JsonProperty, Column(StringLength = 80, IsNullable = false)]
    public string NombreCN { get => _nombreCN; set { if (string.Equals(_nombreCN, value, StringComparison.Ordinal)) return; _nombreCN = value; OnPropertyChanged("NombreCN"); } }

    [JsonProperty, Column(StringLength = 80, IsNullable = false)]
    public string NombreES { get => _nombreES; set { if (string.Equals(_nombreES, value, StringComparison.Ordinal)) return; _nombreES = value; OnPropertyChanged("NombreES"); } }

    [JsonProperty]
    public uint OrdenNo { get => _ordenNo; set { if (_ordenNo == value) return; _ordenNo = value; OnPropertyChanged("OrdenNo"); } }

    [JsonProperty]
    public short PlatoOrden { get => _platoOrden; set { if (_platoOrden == value) return; _platoOrden = value; OnPropertyChanged("PlatoOrden"); } }

    /// <summary>
    /// decimal(13,4) leaves two fewer integer digits than the ticket money columns, so the largest
    /// price is 999,999,999.9999 against 99,999,999,999.9999 there.
    /// </summary>
    [JsonProperty, Column(DbType = "decimal(13,4)")]
    public decimal Precio { get => _precio; set { if (decimal.Equals(_precio, value)) return; _precio = value; OnPropertyChanged("Precio"); } }

    [JsonProperty, Column(DbType = "tinyint(1)")]
    public sbyte SerRegalo { get => _serRegalo; set { if (_serRegalo == value) return; _serRegalo = value; OnPropertyChanged("SerRegalo"); } }

    /// <summary>
    /// Changing this value re-points the line to another ticket number without touching any ticket
    /// row; assigning the same number again raises no notification.
    /// </summary>
    [JsonProperty]
    public uint TicketNo { get => _ticketNo; set { if (_ticketNo == value) return; _ticketNo = value; OnPropertyChanged("TicketNo"); } }
}
