/*
 * Maps a row of tax figures with opt-in JSON and compare-store-notify setters, like the other
 * entity classes. It carries ExtraNo and Fecha under the same names and types as in extra.
 * BaseImponible, ImporteIVA, IVA and SubTotal are stored as given, with none computed from
 * another, and no member here is marked IsPrimary.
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
public class extraivatotal : DataTableBase
{

    /// <summary>
    /// decimal(14,4) allows 10 digits before the point, the same as SubTotal.
    /// </summary>
    private decimal _baseImponible = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(14,4)")]
    public decimal BaseImponible
    {
        get => this._baseImponible;
        set
        {
            if (this._baseImponible == value)
                return;
            this._baseImponible = value;
            this.OnPropertyChanged(nameof(BaseImponible));
        }
    }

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

    /// <summary>
    /// ImporteIVA uses decimal(12,4), so it allows only 8 digits before the point, for example up
    /// to 99999999.9999.
    /// </summary>
    private decimal _importeIVA = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(12,4)")]
    public decimal ImporteIVA
    {
        get => this._importeIVA;
        set
        {
            if (this._importeIVA == value)
                return;
            this._importeIVA = value;
            this.OnPropertyChanged(nameof(ImporteIVA));
        }
    }

    /// <summary>
    /// IVA is a float in float(5,2), unlike the decimal amounts beside it. A NaN assignment always
    /// notifies, and digits past two decimals are rounded by the database, not here.
    /// </summary>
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

    private decimal _subTotal = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(14,4)")]
    public decimal SubTotal
    {
        get => this._subTotal;
        set
        {
            if (this._subTotal == value)
                return;
            this._subTotal = value;
            this.OnPropertyChanged(nameof(SubTotal));
        }
    }

}
