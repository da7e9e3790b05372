/*
 * Maps one database row to an entity class, `extra`, using FreeSql column attributes and
 * Newtonsoft.Json serialization. Each public property wraps a private backing field. Its setter
 * returns early when the new value equals the stored one; otherwise it stores the value and then
 * calls the inherited OnPropertyChanged with the property's name. Properties without a Column
 * attribute take FreeSql's default mapping for their CLR type. No member computes one value from
 * another, so amounts, dates and flags are all stored exactly as assigned.
 */
using DORVOLIO.Models.Dto;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex;

/// <summary>
/// OptIn makes Newtonsoft.Json read and write only members marked JsonProperty, so a property added
/// without that attribute is left out of JSON. DisableSyncStructure keeps FreeSql from creating or
/// altering the table from this class, so the column attributes here must agree with the existing
/// table rather than define it.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
[Table(DisableSyncStructure = true)]
public class extra : DataTableBase
{

    /// <summary>
    /// ExtraNo is the only member of this class marked IsPrimary, so FreeSql identifies the row by
    /// this value when updating or deleting by entity.
    /// </summary>
    private uint _extraNo;
    [JsonProperty()]
    [Column(IsPrimary = true)]
    public uint ExtraNo
    {
        get => this._extraNo;
        // Every setter here keeps the same order: compare, return if unchanged, store, then
        // notify. Because the value is stored before OnPropertyChanged, a handler that reads the
        // property sees the new value. Because of the early return, assigning 0 to a fresh ExtraNo
        // raises no notification.
        set
        {
            if (this._extraNo == value)
                return;
            this._extraNo = value;
            this.OnPropertyChanged(nameof(ExtraNo));
        }
    }

    /// <summary>
    /// Anulado is an sbyte stored as tinyint(1). The display width of 1 does not limit the range,
    /// and the setter does not narrow it, so any value from -128 to 127 is accepted.
    /// </summary>
    private sbyte _anulado;
    [JsonProperty()]
    [Column(DbType ="tinyint(1)")]
    public sbyte Anulado
    {
        get => this._anulado;
        set
        {
            if (this._anulado == value)
                return;
            this._anulado = value;
            this.OnPropertyChanged(nameof(Anulado));
        }
    }

    /// <summary>
    /// The literal 0.0000M carries a scale of four, matching decimal(15,4), which allows up to 11
    /// digits before the point. Decimal equality ignores scale, so assigning 0M to a fresh instance
    /// counts as unchanged and raises nothing.
    /// </summary>
    private decimal _cheque = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(15,4)")]
    public decimal Cheque
    {
        get => this._cheque;
        set
        {
            if (this._cheque == value)
                return;
            this._cheque = value;
            this.OnPropertyChanged(nameof(Cheque));
        }
    }

    private uint _clienteID;
    [JsonProperty()]
    public uint ClienteID
    {
        get => this._clienteID;
        set
        {
            if (this._clienteID == value)
                return;
            this._clienteID = value;
            this.OnPropertyChanged(nameof(ClienteID));
        }
    }

    /// <summary>
    /// DateTime equality compares ticks and ignores Kind, so replacing a local value with a UTC
    /// value of the same ticks is treated as unchanged. The field holds DateTime.MinValue until a
    /// value is assigned.
    /// </summary>
    private DateTime _cobrarTiempo;
    [JsonProperty()]
    [Column(DbType = "datetime")]
    public DateTime CobrarTiempo
    {
        get => this._cobrarTiempo;
        set
        {
            if (this._cobrarTiempo == value)
                return;
            this._cobrarTiempo = value;
            this.OnPropertyChanged(nameof(CobrarTiempo));
        }
    }

    private sbyte _cobrarTipo;
    [JsonProperty()]
    [Column(DbType = "tinyint(4)")]
    public sbyte CobrarTipo
    {
        get => this._cobrarTipo;
        set
        {
            if (this._cobrarTipo == value)
                return;
            this._cobrarTipo = value;
            this.OnPropertyChanged(nameof(CobrarTipo));
        }
    }

    private short _comensales;
    [JsonProperty()]
    public short Comensales
    {
        get => this._comensales;
        set
        {
            if (this._comensales == value)
                return;
            this._comensales = value;
            this.OnPropertyChanged(nameof(Comensales));
        }
    }

    /// <summary>
    /// float(5,2) keeps five digits with two after the point, so values up to 999.99 fit. The
    /// setter does no rounding, so 12.345 is left for the database to round. NaN never equals
    /// itself, so assigning NaN notifies every time.
    /// </summary>
    private float _descuento;
    [JsonProperty()]
    [Column(DbType = "float(5,2)")]
    public float Descuento
    {
        get => this._descuento;
        set
        {
            if (this._descuento == value)
                return;
            this._descuento = value;
            this.OnPropertyChanged(nameof(Descuento));
        }
    }

    private decimal _descuentoDirecto = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(15,4)")]
    public decimal DescuentoDirecto
    {
        get => this._descuentoDirecto;
        set
        {
            if (this._descuentoDirecto == value)
                return;
            this._descuentoDirecto = value;
            this.OnPropertyChanged(nameof(DescuentoDirecto));
        }
    }

    private decimal _efectivo = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(15,4)")]
    public decimal Efectivo
    {
        get => this._efectivo;
        set
        {
            if (this._efectivo == value)
                return;
            this._efectivo = value;
            this.OnPropertyChanged(nameof(Efectivo));
        }
    }

    private short _empleadoID;
    [JsonProperty()]
    public short EmpleadoID
    {
        get => this._empleadoID;
        set
        {
            if (this._empleadoID == value)
                return;
            this._empleadoID = value;
            this.OnPropertyChanged(nameof(EmpleadoID));
        }
    }

    /// <summary>
    /// Fecha maps to a date column, so the database does not keep the time of day. FechaEntrada,
    /// CobrarTiempo and ImprimirTiempo use datetime and do keep it.
    /// </summary>
    private DateTime _fecha;
    [JsonProperty()]
    [Column(DbType = "date")]
    public DateTime Fecha
    {
        get => this._fecha;
        set
        {
            if (this._fecha == value)
                return;
            this._fecha = value;
            this.OnPropertyChanged(nameof(Fecha));
        }
    }

    private DateTime _fechaEntrada;
    [JsonProperty()]
    [Column(DbType = "datetime")]
    public DateTime FechaEntrada
    {
        get => this._fechaEntrada;
        set
        {
            if (this._fechaEntrada == value)
                return;
            this._fechaEntrada = value;
            this.OnPropertyChanged(nameof(FechaEntrada));
        }
    }

    /// <summary>
    /// IsNullable = false makes the column NOT NULL, while the backing field starts as null and the
    /// setter accepts null.
    /// </summary>
    private string _hash;
    [JsonProperty()]
    [Column(IsNullable = false)]
    public string Hash
    {
        get => this._hash;
        set
        {
            // Ordinal comparison is case sensitive, so changing "abc" to "ABC" stores the new text
            // and notifies. Two nulls compare equal, so setting null on a fresh instance raises
            // nothing.
            if (string.Equals(this._hash, value, StringComparison.Ordinal))
                return;
            this._hash = value;
            this.OnPropertyChanged(nameof(Hash));
        }
    }

    private DateTime _imprimirTiempo;
    [JsonProperty()]
    [Column(DbType = "datetime")]
    public DateTime ImprimirTiempo
    {
        get => this._imprimirTiempo;
        set
        {
            if (this._imprimirTiempo == value)
                return;
            this._imprimirTiempo = value;
            this.OnPropertyChanged(nameof(ImprimirTiempo));
        }
    }

    private int _mesaNo;
    [JsonProperty()]
    public int MesaNo
    {
        get => this._mesaNo;
        set
        {
            if (this._mesaNo == value)
                return;
            this._mesaNo = value;
            this.OnPropertyChanged(nameof(MesaNo));
        }
    }

    /// <summary>
    /// StringLength = 40 sets only the column width. The setter does not check length, so a longer
    /// string reaches the database unchanged.
    /// </summary>
    private string _modificador;
    [JsonProperty()]
    [Column(StringLength = 40, IsNullable = false)]
    public string Modificador
    {
        get => this._modificador;
        set
        {
            if (string.Equals(this._modificador, value, StringComparison.Ordinal))
                return;
            this._modificador = value;
            this.OnPropertyChanged(nameof(Modificador));
        }
    }

    /// <summary>
    /// StringLength = -1 asks FreeSql for an unbounded text column instead of a sized one. Without
    /// IsNullable = false this column stays nullable, unlike the other string columns of this
    /// class.
    /// </summary>
    private string _observacion;
    [JsonProperty()]
    [Column(StringLength = -1)]
    public string Observacion
    {
        get => this._observacion;
        set
        {
            if (string.Equals(this._observacion, value, StringComparison.Ordinal))
                return;
            this._observacion = value;
            this.OnPropertyChanged(nameof(Observacion));
        }
    }

    /// <summary>
    /// OrdenadorNombre is limited to 16 characters in the column and, like Modificador, is NOT
    /// NULL.
    /// </summary>
    private string _ordenadorNombre;
    [JsonProperty()]
    [Column(StringLength = 16, IsNullable = false)]
    public string OrdenadorNombre
    {
        get => this._ordenadorNombre;
        set
        {
            if (string.Equals(this._ordenadorNombre, value, StringComparison.Ordinal))
                return;
            this._ordenadorNombre = value;
            this.OnPropertyChanged(nameof(OrdenadorNombre));
        }
    }

    private decimal _otro = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(15,4)")]
    public decimal Otro
    {
        get => this._otro;
        set
        {
            if (this._otro == value)
                return;
            this._otro = value;
            this.OnPropertyChanged(nameof(Otro));
        }
    }

    /// <summary>
    /// The initial value is -1 rather than 0, the only non-zero default in this class. A new
    /// instance therefore differs from a stored 0, and assigning 0 raises a notification.
    /// </summary>
    private sbyte _precioIncluidoIVA = -1;
    [JsonProperty()]
    [Column(DbType = "tinyint(1)")]
    public sbyte PrecioIncluidoIVA
    {
        get => this._precioIncluidoIVA;
        set
        {
            if (this._precioIncluidoIVA == value)
                return;
            this._precioIncluidoIVA = value;
            this.OnPropertyChanged(nameof(PrecioIncluidoIVA));
        }
    }

    private ushort _precioUsado;
    [JsonProperty()]
    public ushort PrecioUsado
    {
        get => this._precioUsado;
        set
        {
            if (this._precioUsado == value)
                return;
            this._precioUsado = value;
            this.OnPropertyChanged(nameof(PrecioUsado));
        }
    }

    private int _salonID;
    [JsonProperty()]
    public int SalonID
    {
        get => this._salonID;
        set
        {
            if (this._salonID == value)
                return;
            this._salonID = value;
            this.OnPropertyChanged(nameof(SalonID));
        }
    }

    private float _suplemento;
    [JsonProperty()]
    [Column(DbType = "float(5,2)")]
    public float Suplemento
    {
        get => this._suplemento;
        set
        {
            if (this._suplemento == value)
                return;
            this._suplemento = value;
            this.OnPropertyChanged(nameof(Suplemento));
        }
    }

    private decimal _tarjeta = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(15,4)")]
    public decimal Tarjeta
    {
        get => this._tarjeta;
        set
        {
            if (this._tarjeta == value)
                return;
            this._tarjeta = value;
            this.OnPropertyChanged(nameof(Tarjeta));
        }
    }

    private uint _ticketNo;
    [JsonProperty()]
    public uint TicketNo
    {
        get => this._ticketNo;
        set
        {
            if (this._ticketNo == value)
                return;
            this._ticketNo = value;
            this.OnPropertyChanged(nameof(TicketNo));
        }
    }

    /// <summary>
    /// Total is stored as assigned; nothing in this class derives it from the other amounts.
    /// </summary>
    private decimal _total = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(15,4)")]
    public decimal Total
    {
        get => this._total;
        set
        {
            if (this._total == value)
                return;
            this._total = value;
            this.OnPropertyChanged(nameof(Total));
        }
    }

}
