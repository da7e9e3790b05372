using DORVOLIO.Models.Dto;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex;

[JsonObject(MemberSerialization.OptIn)]
[Table(DisableSyncStructure = true)]
public class extra : DataTableBase
{

    private uint ca;
    [JsonProperty()]
    [Column(IsPrimary = true)]
    public uint ExtraNo
    {
        get => this.ca;
        set
        {
            if (this.ca == value)
                return;
            this.ca = value;
            this.OnPropertyChanged(nameof(ExtraNo));
        }
    }

    private sbyte cb;
    [JsonProperty()]
    [Column(DbType ="tinyint(1)")]
    public sbyte Anulado
    {
        get => this.cb;
        set
        {
            if (this.cb == value)
                return;
            this.cb = value;
            this.OnPropertyChanged(nameof(Anulado));
        }
    }

    private decimal cc = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(15,4)")]
    public decimal Cheque
    {
        get => this.cc;
        set
        {
            if (this.cc == value)
                return;
            this.cc = value;
            this.OnPropertyChanged(nameof(Cheque));
        }
    }

    private uint cd;
    [JsonProperty()]
    public uint ClienteID
    {
        get => this.cd;
        set
        {
            if (this.cd == value)
                return;
            this.cd = value;
            this.OnPropertyChanged(nameof(ClienteID));
        }
    }

    private DateTime ce;
    [JsonProperty()]
    [Column(DbType = "datetime")]
    public DateTime CobrarTiempo
    {
        get => this.ce;
        set
        {
            if (this.ce == value)
                return;
            this.ce = value;
            this.OnPropertyChanged(nameof(CobrarTiempo));
        }
    }

    private sbyte cf;
    [JsonProperty()]
    [Column(DbType = "tinyint(4)")]
    public sbyte CobrarTipo
    {
        get => this.cf;
        set
        {
            if (this.cf == value)
                return;
            this.cf = value;
            this.OnPropertyChanged(nameof(CobrarTipo));
        }
    }

    private short cg;
    [JsonProperty()]
    public short Comensales
    {
        get => this.cg;
        set
        {
            if (this.cg == value)
                return;
            this.cg = value;
            this.OnPropertyChanged(nameof(Comensales));
        }
    }

    private float ch;
    [JsonProperty()]
    [Column(DbType = "float(5,2)")]
    public float Descuento
    {
        get => this.ch;
        set
        {
            if (this.ch == value)
                return;
            this.ch = value;
            this.OnPropertyChanged(nameof(Descuento));
        }
    }

    private decimal ci = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(15,4)")]
    public decimal DescuentoDirecto
    {
        get => this.ci;
        set
        {
            if (this.ci == value)
                return;
            this.ci = value;
            this.OnPropertyChanged(nameof(DescuentoDirecto));
        }
    }

    private decimal cj = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(15,4)")]
    public decimal Efectivo
    {
        get => this.cj;
        set
        {
            if (this.cj == value)
                return;
            this.cj = value;
            this.OnPropertyChanged(nameof(Efectivo));
        }
    }

    private short ck;
    [JsonProperty()]
    public short EmpleadoID
    {
        get => this.ck;
        set
        {
            if (this.ck == value)
                return;
            this.ck = value;
            this.OnPropertyChanged(nameof(EmpleadoID));
        }
    }

    private DateTime cl;
    [JsonProperty()]
    [Column(DbType = "date")]
    public DateTime Fecha
    {
        get => this.cl;
        set
        {
            if (this.cl == value)
                return;
            this.cl = value;
            this.OnPropertyChanged(nameof(Fecha));
        }
    }

    private DateTime cm;
    [JsonProperty()]
    [Column(DbType = "datetime")]
    public DateTime FechaEntrada
    {
        get => this.cm;
        set
        {
            if (this.cm == value)
                return;
            this.cm = value;
            this.OnPropertyChanged(nameof(FechaEntrada));
        }
    }

    private string cn;
    [JsonProperty()]
    [Column(IsNullable = false)]
    public string Hash
    {
        get => this.cn;
        set
        {
            if (string.Equals(this.cn, value, StringComparison.Ordinal))
                return;
            this.cn = value;
            this.OnPropertyChanged(nameof(Hash));
        }
    }

    private DateTime co;
    [JsonProperty()]
    [Column(DbType = "datetime")]
    public DateTime ImprimirTiempo
    {
        get => this.co;
        set
        {
            if (this.co == value)
                return;
            this.co = value;
            this.OnPropertyChanged(nameof(ImprimirTiempo));
        }
    }

    private int cp;
    [JsonProperty()]
    public int MesaNo
    {
        get => this.cp;
        set
        {
            if (this.cp == value)
                return;
            this.cp = value;
            this.OnPropertyChanged(nameof(MesaNo));
        }
    }

    private string cq;
    [JsonProperty()]
    [Column(StringLength = 40, IsNullable = false)]
    public string Modificador
    {
        get => this.cq;
        set
        {
            if (string.Equals(this.cq, value, StringComparison.Ordinal))
                return;
            this.cq = value;
            this.OnPropertyChanged(nameof(Modificador));
        }
    }

    private string cr;
    [JsonProperty()]
    [Column(StringLength = -1)]
    public string Observacion
    {
        get => this.cr;
        set
        {
            if (string.Equals(this.cr, value, StringComparison.Ordinal))
                return;
            this.cr = value;
            this.OnPropertyChanged(nameof(Observacion));
        }
    }

    private string cs;
    [JsonProperty()]
    [Column(StringLength = 16, IsNullable = false)]
    public string OrdenadorNombre
    {
        get => this.cs;
        set
        {
            if (string.Equals(this.cs, value, StringComparison.Ordinal))
                return;
            this.cs = value;
            this.OnPropertyChanged(nameof(OrdenadorNombre));
        }
    }

    private decimal ct = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(15,4)")]
    public decimal Otro
    {
        get => this.ct;
        set
        {
            if (this.ct == value)
                return;
            this.ct = value;
            this.OnPropertyChanged(nameof(Otro));
        }
    }

    private sbyte cu = -1;
    [JsonProperty()]
    [Column(DbType = "tinyint(1)")]
    public sbyte PrecioIncluidoIVA
    {
        get => this.cu;
        set
        {
            if (this.cu == value)
                return;
            this.cu = value;
            this.OnPropertyChanged(nameof(PrecioIncluidoIVA));
        }
    }

    private ushort cv;
    [JsonProperty()]
    public ushort PrecioUsado
    {
        get => this.cv;
        set
        {
            if (this.cv == value)
                return;
            this.cv = value;
            this.OnPropertyChanged(nameof(PrecioUsado));
        }
    }

    private int cw;
    [JsonProperty()]
    public int SalonID
    {
        get => this.cw;
        set
        {
            if (this.cw == value)
                return;
            this.cw = value;
            this.OnPropertyChanged(nameof(SalonID));
        }
    }

    private float cx;
    [JsonProperty()]
    [Column(DbType = "float(5,2)")]
    public float Suplemento
    {
        get => this.cx;
        set
        {
            if (this.cx == value)
                return;
            this.cx = value;
            this.OnPropertyChanged(nameof(Suplemento));
        }
    }

    private decimal cy = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(15,4)")]
    public decimal Tarjeta
    {
        get => this.cy;
        set
        {
            if (this.cy == value)
                return;
            this.cy = value;
            this.OnPropertyChanged(nameof(Tarjeta));
        }
    }

    private uint cz;
    [JsonProperty()]
    public uint TicketNo
    {
        get => this.cz;
        set
        {
            if (this.cz == value)
                return;
            this.cz = value;
            this.OnPropertyChanged(nameof(TicketNo));
        }
    }

    private decimal da = 0.0000M;
    [JsonProperty()]
    [Column(DbType = "decimal(15,4)")]
    public decimal Total
    {
        get => this.da;
        set
        {
            if (this.da == value)
                return;
            this.da = value;
            this.OnPropertyChanged(nameof(Total));
        }
    }

}
