/*
 * Maps a row holding a quantity, codes, two names, discount, tax rate, price and a flag, with
 * FreeSql column types and opt-in Newtonsoft.Json like the other entity classes. Each setter
 * stores the value and calls OnPropertyChanged only when the value differs from the current one,
 * comparing strings ordinally. No member here is marked IsPrimary. The values are independent:
 * nothing multiplies Cantidad by Precio or applies Descuento or IVA.
 */
using DORVOLIO.Models.Dto;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex;

[JsonObject(MemberSerialization.OptIn)]
[Table(DisableSyncStructure = true)]
public class extraplato : DataTableBase
{

    /// <summary>
    /// Cantidad is a signed int, and the setter accepts negative values without a check.
    /// </summary>
    private int _cantidad;
    [JsonProperty()]
    public int Cantidad
    {
        get => this._cantidad;
        set
        {
            if (this._cantidad == value)
                return;
            this._cantidad = value;
            this.OnPropertyChanged(nameof(Cantidad));
        }
    }

    /// <summary>
    /// Codigo and MenuID are each limited to 8 characters and NOT NULL in the column. The setters
    /// neither trim nor check length, and both fields start as null.
    /// </summary>
    private string _codigo;
    [JsonProperty()]
    [Column(StringLength = 8, IsNullable = false)]
    public string Codigo
    {
        get => this._codigo;
        set
        {
            if (string.Equals(this._codigo, value, StringComparison.Ordinal))
                return;
            this._codigo = value;
            this.OnPropertyChanged(nameof(Codigo));
        }
    }

    /// <summary>
    /// Comentario is NOT NULL but sets no StringLength, so its width comes from FreeSql's default
    /// mapping for strings.
    /// </summary>
    private string _comentario;
    [JsonProperty()]
    [Column(IsNullable = false)]
    public string Comentario
    {
        get => this._comentario;
        set
        {
            if (string.Equals(this._comentario, value, StringComparison.Ordinal))
                return;
            this._comentario = value;
            this.OnPropertyChanged(nameof(Comentario));
        }
    }

    /// <summary>
    /// Same float(5,2) rules as IVA below: up to 999.99, rounding left to the database, and NaN
    /// always notifies.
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

    /// <summary>
    /// ExtraNo has the same uint type as extra.ExtraNo, so values copy between them without
    /// conversion.
    /// </summary>
    private uint _extraNo;
    [JsonProperty()]
    public uint ExtraNo
    {
        get => this._extraNo;
        set
        {
            if (this._extraNo == value)
                return;
            this._extraNo = value;
            this.OnPropertyChanged(nameof(ExtraNo));
        }
    }

    private float _iva;
    [JsonProperty()]
    [Column(DbType = "float(5,2)")]
    public float IVA
    {
        get => this._iva;
        set
        {
            if (this._iva == value)
                return;
            this._iva = value;
            this.OnPropertyChanged(nameof(IVA));
        }
    }

    private string _menuID;
    [JsonProperty()]
    [Column(StringLength = 8, IsNullable = false)]
    public string MenuID
    {
        get => this._menuID;
        set
        {
            if (string.Equals(this._menuID, value, StringComparison.Ordinal))
                return;
            this._menuID = value;
            this.OnPropertyChanged(nameof(MenuID));
        }
    }

    /// <summary>
    /// NombreCN and NombreES each allow 80 characters. Ordinal comparison means a change only in
    /// letter case still stores and notifies.
    /// </summary>
    private string _nombreCN;
    [JsonProperty()]
    [Column(StringLength = 80, IsNullable = false)]
    public string NombreCN
    {
        get => this._nombreCN;
        set
        {
            if (string.Equals(this._nombreCN, value, StringComparison.Ordinal))
                return;
            this._nombreCN = value;
            this.OnPropertyChanged(nameof(NombreCN));
        }
    }

    private string _nombreES;
    [JsonProperty()]
    [Column(StringLength = 80, IsNullable = false)]
    public string NombreES
    {
        get => this._nombreES;
        set
        {
            if (string.Equals(this._nombreES, value, StringComparison.Ordinal))
                return;
            this._nombreES = value;
            this.OnPropertyChanged(nameof(NombreES));
        }
    }

    /// <summary>
    /// OrdenNo is unsigned, while PlatoOrden below is a short that accepts negative numbers and
    /// tops out at 32767.
    /// </summary>
    private uint _ordenNo;
    [JsonProperty()]
    public uint OrdenNo
    {
        get => this._ordenNo;
        set
        {
            if (this._ordenNo == value)
                return;
            this._ordenNo = value;
            this.OnPropertyChanged(nameof(OrdenNo));
        }
    }

    private short _platoOrden;
    [JsonProperty()]
    public short PlatoOrden
    {
        get => this._platoOrden;
        set
        {
            if (this._platoOrden == value)
                return;
            this._platoOrden = value;
            this.OnPropertyChanged(nameof(PlatoOrden));
        }
    }

    /// <summary>
    /// decimal(13,4) allows 9 digits before the point, for example up to 999999999.9999, fewer than
    /// the 11 allowed for the amounts in extra.
    /// </summary>
    private decimal _precio = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(13,4)")]
    public decimal Precio
    {
        get => this._precio;
        set
        {
            if (this._precio == value)
                return;
            this._precio = value;
            this.OnPropertyChanged(nameof(Precio));
        }
    }

    /// <summary>
    /// SerRegalo is an sbyte in tinyint(1) starting at 0. The display width does not restrict it,
    /// so any value from -128 to 127 is stored.
    /// </summary>
    private sbyte _serRegalo;
    [JsonProperty()]
    [Column(DbType = "tinyint(1)")]
    public sbyte SerRegalo
    {
        get => this._serRegalo;
        set
        {
            if (this._serRegalo == value)
                return;
            this._serRegalo = value;
            this.OnPropertyChanged(nameof(SerRegalo));
        }
    }

}
