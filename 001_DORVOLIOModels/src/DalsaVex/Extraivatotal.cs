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

    private decimal dd = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(14,4)")]
    public decimal BaseImponible
    {
        get => this.dd;
        set
        {
            if (this.dd == value)
                return;
            this.dd = value;
            this.OnPropertyChanged(nameof(BaseImponible));
        }
    }

    private uint de;
    [JsonProperty()]
    public uint ExtraNo
    {
        get => this.de;
        set
        {
            if (this.de == value)
                return;
            this.de = value;
            this.OnPropertyChanged(nameof(ExtraNo));
        }
    }

    private DateTime df;
    [JsonProperty()]
    [Column(DbType = "date")]
    public DateTime Fecha
    {
        get => this.df;
        set
        {
            if (this.df == value)
                return;
            this.df = value;
            this.OnPropertyChanged(nameof(Fecha));
        }
    }

    private decimal dg = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(12,4)")]
    public decimal ImporteIVA
    {
        get => this.dg;
        set
        {
            if (this.dg == value)
                return;
            this.dg = value;
            this.OnPropertyChanged(nameof(ImporteIVA));
        }
    }

    private float dh;
    [JsonProperty()]
    [Column(DbType = "float(5,2)")]
    public float IVA
    {
        get => this.dh;
        set
        {
            if (this.dh == value)
                return;
            this.dh = value;
            this.OnPropertyChanged(nameof(IVA));
        }
    }

    private decimal di = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(14,4)")]
    public decimal SubTotal
    {
        get => this.di;
        set
        {
            if (this.di == value)
                return;
            this.di = value;
            this.OnPropertyChanged(nameof(SubTotal));
        }
    }

}
