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

    private int dj;
    [JsonProperty()]
    public int Cantidad
    {
        get => this.dj;
        set
        {
            if (this.dj == value)
                return;
            this.dj = value;
            this.OnPropertyChanged(nameof(Cantidad));
        }
    }

    private string dk;
    [JsonProperty()]
    [Column(StringLength = 8, IsNullable = false)]
    public string Codigo
    {
        get => this.dk;
        set
        {
            if (string.Equals(this.dk, value, StringComparison.Ordinal))
                return;
            this.dk = value;
            this.OnPropertyChanged(nameof(Codigo));
        }
    }

    private string dl;
    [JsonProperty()]
    [Column(IsNullable = false)]
    public string Comentario
    {
        get => this.dl;
        set
        {
            if (string.Equals(this.dl, value, StringComparison.Ordinal))
                return;
            this.dl = value;
            this.OnPropertyChanged(nameof(Comentario));
        }
    }

    private float dm;
    [JsonProperty()]
    [Column(DbType = "float(5,2)")]
    public float Descuento
    {
        get => this.dm;
        set
        {
            if (this.dm == value)
                return;
            this.dm = value;
            this.OnPropertyChanged(nameof(Descuento));
        }
    }

    private uint dn;
    [JsonProperty()]
    public uint ExtraNo
    {
        get => this.dn;
        set
        {
            if (this.dn == value)
                return;
            this.dn = value;
            this.OnPropertyChanged(nameof(ExtraNo));
        }
    }

    private float dp;
    [JsonProperty()]
    [Column(DbType = "float(5,2)")]
    public float IVA
    {
        get => this.dp;
        set
        {
            if (this.dp == value)
                return;
            this.dp = value;
            this.OnPropertyChanged(nameof(IVA));
        }
    }

    private string dq;
    [JsonProperty()]
    [Column(StringLength = 8, IsNullable = false)]
    public string MenuID
    {
        get => this.dq;
        set
        {
            if (string.Equals(this.dq, value, StringComparison.Ordinal))
                return;
            this.dq = value;
            this.OnPropertyChanged(nameof(MenuID));
        }
    }

    private string dr;
    [JsonProperty()]
    [Column(StringLength = 80, IsNullable = false)]
    public string NombreCN
    {
        get => this.dr;
        set
        {
            if (string.Equals(this.dr, value, StringComparison.Ordinal))
                return;
            this.dr = value;
            this.OnPropertyChanged(nameof(NombreCN));
        }
    }

    private string ds;
    [JsonProperty()]
    [Column(StringLength = 80, IsNullable = false)]
    public string NombreES
    {
        get => this.ds;
        set
        {
            if (string.Equals(this.ds, value, StringComparison.Ordinal))
                return;
            this.ds = value;
            this.OnPropertyChanged(nameof(NombreES));
        }
    }

    private uint dt;
    [JsonProperty()]
    public uint OrdenNo
    {
        get => this.dt;
        set
        {
            if (this.dt == value)
                return;
            this.dt = value;
            this.OnPropertyChanged(nameof(OrdenNo));
        }
    }

    private short du;
    [JsonProperty()]
    public short PlatoOrden
    {
        get => this.du;
        set
        {
            if (this.du == value)
                return;
            this.du = value;
            this.OnPropertyChanged(nameof(PlatoOrden));
        }
    }

    private decimal dv = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(13,4)")]
    public decimal Precio
    {
        get => this.dv;
        set
        {
            if (this.dv == value)
                return;
            this.dv = value;
            this.OnPropertyChanged(nameof(Precio));
        }
    }

    private sbyte dw;
    [JsonProperty()]
    [Column(DbType = "tinyint(1)")]
    public sbyte SerRegalo
    {
        get => this.dw;
        set
        {
            if (this.dw == value)
                return;
            this.dw = value;
            this.OnPropertyChanged(nameof(SerRegalo));
        }
    }

}
