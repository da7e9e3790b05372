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

[JsonObject(MemberSerialization.OptIn), Table(DisableSyncStructure = true)]
public class trabajo : DataTableBase
{
    [JsonProperty, Column(IsPrimary = true)]
    public uint TicketNo { get => mb; set { if (mb == value) return; mb = value; OnPropertyChanged(); } }
    private uint mb;

    [JsonProperty, Column(DbType = "tinyint(1)")]
    public sbyte Anulado { get => mc; set { if (mc == value) return; mc = value; OnPropertyChanged(); } }
    private sbyte mc;

    [JsonProperty]
    public uint ClienteID { get => md; set { if (md == value) return; md = value; OnPropertyChanged(); } }
    private uint md;

    [JsonProperty, Column(DbType = "datetime")]
    public DateTime CobrarTiempo { get => me; set { if (me == value) return; me = value; OnPropertyChanged(); } }
    private DateTime me;

    [JsonProperty]
    public short Comensales { get => mf; set { if (mf == value) return; mf = value; OnPropertyChanged(); } }
    private short mf;

    [JsonProperty, Column(DbType = "float(5,2)")]
    public float Descuento { get => mg; set { if (mg == value) return; mg = value; OnPropertyChanged(); } }
    private float mg;

    [JsonProperty]
    public short EmpleadoID { get => mh; set { if (mh == value) return; mh = value; OnPropertyChanged(); } }
    private short mh;

    [JsonProperty]
    public int FacturaNo { get => mi; set { if (mi == value) return; mi = value; OnPropertyChanged(); } }
    private int mi;

    [JsonProperty, Column(DbType = "datetime")]
    public DateTime? FacturaTiempo { get => mj; set { if (mj == value) return; mj = value; OnPropertyChanged(); } }
    private DateTime? mj;

    [JsonProperty, Column(DbType = "datetime")]
    public DateTime Fecha { get => mk; set { if (mk == value) return; mk = value; OnPropertyChanged(); } }
    private DateTime mk;

    [JsonProperty, Column(DbType = "datetime")]
    public DateTime FechaEntrada { get => ml; set { if (ml == value) return; ml = value; OnPropertyChanged(); } }
    private DateTime ml;

    [JsonProperty, Column(IsNullable = false)]
    public string Hash { get => mm; set { if (mm == value) return; mm = value; OnPropertyChanged(); } }
    private string mm;

    [JsonProperty, Column(DbType = "tinyint(1)")]
    public sbyte Imprimido { get => mn; set { if (mn == value) return; mn = value; OnPropertyChanged(); } }
    private sbyte mn;

    [JsonProperty, Column(DbType = "datetime")]
    public DateTime ImprimirTiempo { get => mo; set { if (mo == value) return; mo = value; OnPropertyChanged(); } }
    private DateTime mo;

    [JsonProperty]
    public int MesaNo { get => mp; set { if (mp == value) return; mp = value; OnPropertyChanged(); } }
    private int mp;

    [JsonProperty, Column(StringLength = 40, IsNullable = false)]
    public string Modificador { get => mq; set { if (mq == value) return; mq = value; OnPropertyChanged(); } }
    private string mq;

    [JsonProperty, Column(StringLength = -1)]
    public string Observacion { get => mr; set { if (mr == value) return; mr = value; OnPropertyChanged(); } }
    private string mr;

    [JsonProperty, Column(StringLength = 16, IsNullable = false)]
    public string OrdenadorNombre { get => ms; set { if (ms == value) return; ms = value; OnPropertyChanged(); } }
    private string ms;

    [JsonProperty]
    public int OrdenNoPorFecha { get => mt; set { if (mt == value) return; mt = value; OnPropertyChanged(); } }
    private int mt;

    [JsonProperty, Column(DbType = "tinyint(1)")]
    public sbyte PrecioIncluidoIVA { get => mu; set { if (mu == value) return; mu = value; OnPropertyChanged(); } }
    private sbyte mu = -1;

    [JsonProperty]
    public ushort PrecioUsado { get => mv; set { if (mv == value) return; mv = value; OnPropertyChanged(); } }
    private ushort mv;

    [JsonProperty]
    public int SalonID { get => mw; set { if (mw == value) return; mw = value; OnPropertyChanged(); } }
    private int mw;

    [JsonProperty, Column(DbType = "float(5,2)")]
    public float Suplemento { get => mx; set { if (mx == value) return; mx = value; OnPropertyChanged(); } }
    private float mx;

    [JsonProperty, Column(DbType = "decimal(15,4)")]
    public decimal Total { get => my; set { if (my == value) return; my = value; OnPropertyChanged(); } }
    private decimal my = 0.0000M;
}

[JsonObject(MemberSerialization.OptIn), Table(DisableSyncStructure = true)]
public class trabajoplato : DataTableBase
{
    [JsonProperty]
    public int Cantidad { get => mz; set { if (mz == value) return; mz = value; OnPropertyChanged(); } }
    private int mz;

    [JsonProperty, Column(StringLength = 8, IsNullable = false)]
    public string Codigo { get => na; set { if (na == value) return; na = value; OnPropertyChanged(); } }
    private string na;

    [JsonProperty, Column(IsNullable = false)]
    public string Comentario { get => nb; set { if (nb == value) return; nb = value; OnPropertyChanged(); } }
    private string nb;

    [JsonProperty, Column(DbType = "float(5,2)")]
    public float Descuento { get => nc; set { if (nc == value) return; nc = value; OnPropertyChanged(); } }
    private float nc;

    [JsonProperty, Column(DbType = "float(5,2)")]
    public float IVA { get => nd; set { if (nd == value) return; nd = value; OnPropertyChanged(); } }
    private float nd;

    [JsonProperty, Column(StringLength = 8, IsNullable = false)]
    public string MenuID { get => ne; set { if (ne == value) return; ne = value; OnPropertyChanged(); } }
    private string ne;

    [JsonProperty, Column(StringLength = 80, IsNullable = false)]
    public string NombreCN { get => nf; set { if (nf == value) return; nf = value; OnPropertyChanged(); } }
    private string nf;

    [JsonProperty, Column(StringLength = 80, IsNullable = false)]
    public string NombreES { get => ng; set { if (ng == value) return; ng = value; OnPropertyChanged(); } }
    private string ng;

    [JsonProperty]
    public uint OrdenNo { get => nh; set { if (nh == value) return; nh = value; OnPropertyChanged(); } }
    private uint nh;

    [JsonProperty]
    public short PlatoOrden { get => ni; set { if (ni == value) return; ni = value; OnPropertyChanged(); } }
    private short ni;

    [JsonProperty, Column(DbType = "decimal(13,4)")]
    public decimal Precio { get => nj; set { if (nj == value) return; nj = value; OnPropertyChanged(); } }
    private decimal nj = 0.0000M;

    [JsonProperty, Column(DbType = "tinyint(1)")]
    public sbyte SerRegalo { get => nk; set { if (nk == value) return; nk = value; OnPropertyChanged(); } }
    private sbyte nk;

    [JsonProperty]
    public uint TicketNo { get => nl; set { if (nl == value) return; nl = value; OnPropertyChanged(); } }
    private uint nl;
}
