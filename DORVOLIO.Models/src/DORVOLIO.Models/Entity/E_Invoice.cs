/*
 * Holds one electronic invoice record that FreeSql stores as a table row, that BootstrapBlazor
 * shows as a grid, and that Newtonsoft serializes for a linked restaurant order. For each tax
 * system (TicketBAI, Guatemala, Ecuador, Peru, Portugal, Panama) it keeps the request and response
 * objects, each stored whole as JSON in one column. Each of these objects is paired with a
 * read-only-in-practice string property that re-serializes it as indented JSON for display. Every
 * setter raises OnPropertyChanged only on a real change, and an object setter also notifies its
 * string twin so bound views refresh both.
 */
using System;
using System.ComponentModel;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using DORVOLIO.Models.Dto;
using DORVOLIO.Models.Restaurant;
using DORVOLIO.TicketBAI;
using static DORVOLIO.TicketBAI.EcuadorEInvoice;
using static DORVOLIO.TicketBAI.PanamaModels;
using static DORVOLIO.TicketBAI.PeruModels;
using static DORVOLIO.TicketBAI.PortugalModels;
using SyteNex;

namespace DORVOLIO.Models.Entity
{
    /// <summary>
    /// OptIn means Newtonsoft writes only members marked [JsonProperty], so Orders and EInvoiceUUID
    /// never appear in this type's JSON.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class E_Invoice : DataTableBase
    {
        #region ID
        private int _ID;
        /// <summary>
        /// Identity primary key: the database assigns the value on insert, and the grid sorts
        /// newest (highest ID) first by default.
        /// </summary>
        [JsonProperty]
        [AutoGenerateColumn(DefaultSort = true, DefaultSortOrder = SortOrder.Desc)]
        [Column(IsPrimary = true, IsIdentity = true)]
        public int ID
        { 
            get { return _ID; }
            set
            {
                // The early return keeps OnPropertyChanged from firing when the value is
                // unchanged; the other setters repeat this guard.
                if (_ID == value) return; 
                _ID = value; 
                OnPropertyChanged(nameof(ID)); 
            }
        }
        #endregion
        #region RequestDate
        /// <summary>
        /// Defaults to the local time at construction; being nullable, it can also be cleared, and
        /// == below treats two nulls as equal.
        /// </summary>
        private DateTime? requestDate = DateTime.Now;
        [JsonProperty]
        [DisplayName("日期")]
        [AutoGenerateColumn(FormatString = "yyyy-MM-dd HH:mm:ss")]
        public DateTime? RequestDate
        {
            get { return requestDate; }
            set
            { 
                if (requestDate == value) return; 
                requestDate = value; 
                OnPropertyChanged(nameof(RequestDate)); 
            }
        }
        #endregion
        #region OrderID
        private int _OrderID;
        [JsonProperty]
        [DisplayName("流水号")]
        public int OrderID
        {
            get { return _OrderID; }
            set
            {
                if (_OrderID == value) return;
                _OrderID = value; 
                OnPropertyChanged(nameof(OrderID)); 
            }
        }
        /// <summary>
        /// FreeSql fills Orders through the OrderID key, so OrderID and Orders must refer to the
        /// same order; it is hidden from the grid and, lacking JsonProperty, left out of JSON.
        /// </summary>
        private ResOrders _orders;
        [AutoGenerateColumn(Ignore = true)]
        [Navigate(nameof(OrderID))]
        public virtual ResOrders Orders
        {
            get { return _orders; }
            set
            {
                // object.Equals handles nulls on either side and otherwise defers to the type's
                // own Equals.
                if (object.Equals(_orders, value)) return;
                _orders = value;
                OnPropertyChanged(nameof(Orders));
            }
        }
        #endregion
        #region Serie
        private string _serie;
        [DisplayName("前缀")]
        [JsonProperty]
        public string serie
        {
            get { return _serie; }
            set
            {
                // Ordinal comparison is exact and case-sensitive, so changing "a" to "A" counts as
                // a change and raises the notification.
                if (string.Equals(_serie, value, StringComparison.Ordinal)) return;
                _serie = value;
                OnPropertyChanged(nameof(serie));
            }
        }
        #endregion
        #region DateCreated
        /// <summary>
        /// DateCreated is a plain auto-property set at construction and raises no notification. The
        /// computed EInvoiceUUID after it is neither a column (IsIgnore) nor serialized; it maps
        /// each ResponseTbai.ivas entry onto TicketBai_IvaDetalle and returns that list as JSON, so
        /// a null ResponseTbai or null ivas yields "[]".
        /// </summary>
        [DisplayName("日期")]
        [JsonProperty]
        public DateTime DateCreated { get; set; } = DateTime.Now;
        /// <summary>
        /// 税率明细 (JSON, 增值税报表用): 发票回复的 ivas
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [Column(IsIgnore = true)]
        public string EInvoiceUUID => JsonConvert.SerializeObject((ResponseTbai?.ivas ?? new()).Select(a => new HGGResService.mod.TicketBai_IvaDetalle
        {
            ValorEcv = a.total, BaseImponible = a._base, CuotaImpuesto = a.cuota_iva, TipoRecargoEquivalencia = a.tipo_re, CuotaRecargoEquivalencia = a.cuota_re
        }));
        /// <summary>
        /// Plain auto-property, hidden in the grid but still mapped as a column and serialized; it
        /// raises no change notification.
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [JsonProperty]
        public string Einvoiceodenacriaticket { get; set; }
        #endregion
        #region IsTicket
        private bool _isTicket;
        /// <summary>
        /// Flags the record as a ticket rather than a full invoice, shown as a grid column.
        /// </summary>
        [DisplayName("小票")]
        [JsonProperty]
        public bool IsTicket
        {
            get { return _isTicket; }
            set
            {
                if (_isTicket == value) return;
                _isTicket = value;
                OnPropertyChanged(nameof(IsTicket));
            }
        }
        #endregion
        #region CustomerName
        private string _customerName;
        [DisplayName("客户")]
        [JsonProperty]
        public string CustomerName
        {
            get { return _customerName; }
            set
            {
                if (string.Equals(_customerName, value, StringComparison.Ordinal)) return;
                _customerName = value;
                OnPropertyChanged(nameof(CustomerName));
            }
        }
        #endregion
        #region Number
        /// <summary>
        /// The field is _number but the property and its notification name are numero; bindings
        /// must use numero.
        /// </summary>
        private string _number;
        [DisplayName("发票号")]
        [JsonProperty]
        public string numero
        {
            get { return _number; }
            set
            {
                if (string.Equals(_number, value, StringComparison.Ordinal)) return;
                _number = value;
                OnPropertyChanged(nameof(numero));
            }
        }
        #endregion
        #region UUID
        private string _uuid;
        [DisplayName("UUID")]
        [JsonProperty]
        [AutoGenerateColumn(ShowTips = true, TextEllipsis = true)]
        public string UUID
        {
            get { return _uuid; }
            set
            {
                if (string.Equals(_uuid, value, StringComparison.Ordinal)) return;
                _uuid = value;
                OnPropertyChanged(nameof(UUID));
            }
        }
        #endregion
        #region Url
        private string _Url;
        [DisplayName("Url")]
        [JsonProperty]
        [Column(StringLength = -1)]
        [AutoGenerateColumn(ShowTips = true, TextEllipsis = true)]
        public string Url
        {
            get { return _Url; }
            set
            {
                if (string.Equals(_Url, value, StringComparison.Ordinal)) return;
                _Url = value;
                OnPropertyChanged(nameof(Url));
            }
        }
        #endregion
        #region Error
        private string _Error;
        [JsonProperty]
        [Column(StringLength = -2)]
        [AutoGenerateColumn(ShowTips = true, TextEllipsis = true)]
        public string Error
        {
            get { return _Error; }
            set
            {
                if (string.Equals(_Error, value, StringComparison.Ordinal)) return;
                _Error = value;
                OnPropertyChanged(nameof(Error));
            }
        }
        #endregion
        #region RequestTbai
        /// <summary>
        /// JsonMap makes FreeSql store the whole FacturasAlta object as JSON in one column; the
        /// grid ignores it and shows RequestTbaiStr instead.
        /// </summary>
        private FacturasAlta _RequestTbai;
        [DisplayName("发送数据")]
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [JsonMap]
        [Column(StringLength = -2)]
        public FacturasAlta RequestTbai
        {
            get { return _RequestTbai; }
            set
            {
                if (object.Equals(_RequestTbai, value)) return;
                _RequestTbai = value;
                // RequestTbaiStr is derived from this object, so its notification is raised
                // alongside this one to refresh views showing the text.
                OnPropertyChanged(nameof(RequestTbaiStr));
                OnPropertyChanged(nameof(RequestTbai));
            }
        }
        /// <summary>
        /// Every *Str setter in this class (twelve of them) writes this one shared field, and no
        /// getter reads it; the equality check compares against whatever any of them stored last.
        /// </summary>
        private string? _blankStr;
        [DisplayName("发送数据")]
        [JsonProperty]
        [AutoGenerateColumn(Visible = false, ShowTips = true, TextEllipsis = true, ComponentType = typeof(Textarea))]
        [Column(IsIgnore = true)]
        public string? RequestTbaiStr
        {
            // Recomputed on each read, with null members omitted; returns null when RequestTbai is
            // null. It is IsIgnore so never stored, but JsonProperty puts it in the JSON next to
            // the object.
            get { return RequestTbai?.ObjectToJsonIndented(); }
            set
            {
                // Assigning this property only updates _blankStr and raises a notification; the
                // getter still returns the serialized RequestTbai.
                if (string.Equals(_blankStr, value, StringComparison.Ordinal)) return;
                _blankStr = value;
                OnPropertyChanged(nameof(RequestTbaiStr));
            }
        }
        #endregion
        #region ResponseTbai
        /// <summary>
        /// FacturasRespone is the reply for a TicketBAI request; EInvoiceUUID reads its ivas.
        /// </summary>
        private FacturasRespone _ResponseTbai;
        [DisplayName("接收数据")]
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [JsonMap]
        [Column(StringLength = -2)]
        public FacturasRespone ResponseTbai
        {
            get { return _ResponseTbai; }
            set
            {
                // Skips both notifications when the same object (or an Equals-equal one) is
                // assigned again.
                if (object.Equals(_ResponseTbai, value)) return;
                _ResponseTbai = value;
                OnPropertyChanged(nameof(ResponseTbaiStr));
                OnPropertyChanged(nameof(ResponseTbai));
            }
        }
        [DisplayName("接收数据")]
        [JsonProperty]
        [AutoGenerateColumn(Visible = false, ShowTips = true, TextEllipsis = true, ComponentType = typeof(Textarea))]
        [Column(IsIgnore = true)]
        public string? ResponseTbaiStr
        {
            // Returns null while no response has been set, for example before the request is sent.
            get { return ResponseTbai?.ObjectToJsonIndented(); }
            set
            {
                if (string.Equals(_blankStr, value, StringComparison.Ordinal)) return;
                _blankStr = value;
                OnPropertyChanged(nameof(ResponseTbaiStr));
            }
        }
        #endregion
        
        #region RequestGuatemala
        /// <summary>
        /// The Guatemala pair follows the same pattern as TicketBAI: a JsonMap column plus an
        /// IsIgnore indented-JSON string for display.
        /// </summary>
        private GuatemalaEInvoice _RequestGuatemala;
        [DisplayName("发送数据Guatemala")]
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [JsonMap]
        [Column(StringLength = -2)]
        public GuatemalaEInvoice RequestGuatemala
        {
            get { return _RequestGuatemala; }
            set
            {
                if (object.Equals(_RequestGuatemala, value)) return;
                _RequestGuatemala = value;
                OnPropertyChanged(nameof(RequestGuatemalaStr));
                OnPropertyChanged(nameof(RequestGuatemala));
            }
        }
        [DisplayName("发送数据Gua")]
        [JsonProperty]
        [AutoGenerateColumn(Visible = false, ShowTips = true, TextEllipsis = true, ComponentType = typeof(Textarea))]
        [Column(IsIgnore = true)]
        public string? RequestGuatemalaStr
        {
            // The grid shows this text in a Textarea, so edits there never reach RequestGuatemala.
            get { return RequestGuatemala?.ObjectToJsonIndented(); }
            set
            {
                if (string.Equals(_blankStr, value, StringComparison.Ordinal)) return;
                _blankStr = value;
                OnPropertyChanged(nameof(RequestGuatemalaStr));
            }
        }
        #endregion
        #region ResponseGuatemala
        /// <summary>
        /// The response type is nested inside GuatemalaEInvoice, hence the qualified name.
        /// </summary>
        private GuatemalaEInvoice.GuatemalaEInvoiceRespone _ResponseGuatemala;
        [DisplayName("接收数据Guatemala")]
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [JsonMap]
        [Column(StringLength = -2)]
        public GuatemalaEInvoice.GuatemalaEInvoiceRespone ResponseGuatemala
        {
            get { return _ResponseGuatemala; }
            set
            {
                if (object.Equals(_ResponseGuatemala, value)) return;
                _ResponseGuatemala = value;
                OnPropertyChanged(nameof(ResponseGuatemalaStr));
                OnPropertyChanged(nameof(ResponseGuatemala));
            }
        }
        [DisplayName("接收数据Gua")]
        [JsonProperty]
        [AutoGenerateColumn(Visible = false, ShowTips = true, TextEllipsis = true, ComponentType = typeof(Textarea))]
        [Column(IsIgnore = true)]
        public string? ResponseGuatemalaStr
        {
            // Null when ResponseGuatemala is null; nulls inside the object are dropped from the
            // text.
            get { return ResponseGuatemala?.ObjectToJsonIndented(); }
            set
            {
                if (string.Equals(_blankStr, value, StringComparison.Ordinal)) return;
                _blankStr = value;
                OnPropertyChanged(nameof(ResponseGuatemalaStr));
            }
        }
        #endregion
        
        
        
        #region RequestEcuador
        /// <summary>
        /// Ecuador request, stored as JSON; EcuadorInvoice comes from the statically imported
        /// EcuadorEInvoice.
        /// </summary>
        private EcuadorInvoice _RequestEcuador;
        [DisplayName("发送数据Ecuador")]
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [JsonMap]
        [Column(StringLength = -2)]
        public EcuadorInvoice RequestEcuador
        {
            get { return _RequestEcuador; }
            set
            {
                // Notifies RequestEcuadorStr first, then RequestEcuador, the same order as the
                // other object setters.
                if (object.Equals(_RequestEcuador, value)) return;
                _RequestEcuador = value;
                OnPropertyChanged(nameof(RequestEcuadorStr));
                OnPropertyChanged(nameof(RequestEcuador));
            }
        }
        [DisplayName("发送数据Ecua")]
        [JsonProperty]
        [AutoGenerateColumn(Visible = false, ShowTips = true, TextEllipsis = true, ComponentType = typeof(Textarea))]
        [Column(IsIgnore = true)]
        public string? RequestEcuadorStr
        {
            get { return RequestEcuador?.ObjectToJsonIndented(); }
            set
            {
                if (string.Equals(_blankStr, value, StringComparison.Ordinal)) return;
                _blankStr = value;
                OnPropertyChanged(nameof(RequestEcuadorStr));
            }
        }
        #endregion
        #region ResponseEcuador
        /// <summary>
        /// Ecuador response, stored in its own JSON column, independent of the request column.
        /// </summary>
        private EcuadorEInvoiceRespone _ResponseEcuador;
        [DisplayName("接收数据Ecuador")]
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [JsonMap]
        [Column(StringLength = -2)]
        public EcuadorEInvoiceRespone ResponseEcuador
        {
            get { return _ResponseEcuador; }
            set
            {
                if (object.Equals(_ResponseEcuador, value)) return;
                _ResponseEcuador = value;
                OnPropertyChanged(nameof(ResponseEcuadorStr));
                OnPropertyChanged(nameof(ResponseEcuador));
            }
        }
        [DisplayName("接收数据Ecua")]
        [JsonProperty]
        [AutoGenerateColumn(Visible = false, ShowTips = true, TextEllipsis = true, ComponentType = typeof(Textarea))]
        [Column(IsIgnore = true)]
        public string? ResponseEcuadorStr
        {
            // Serialized again on every read, so reading this repeatedly in a grid re-serializes
            // each time.
            get { return ResponseEcuador?.ObjectToJsonIndented(); }
            set
            {
                if (string.Equals(_blankStr, value, StringComparison.Ordinal)) return;
                _blankStr = value;
                OnPropertyChanged(nameof(ResponseEcuadorStr));
            }
        }
        #endregion
        #region RequestPeru
        /// <summary>
        /// Peru request, with PeruInvoice coming from the statically imported PeruModels.
        /// </summary>
        private PeruInvoice _RequestPeru;
        [DisplayName("发送数据Peru")]
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [JsonMap]
        [Column(StringLength = -2)]
        public PeruInvoice RequestPeru
        {
            get { return _RequestPeru; }
            set
            {
                if (object.Equals(_RequestPeru, value)) return;
                _RequestPeru = value;
                OnPropertyChanged(nameof(RequestPeruStr));
                OnPropertyChanged(nameof(RequestPeru));
            }
        }
        [DisplayName("发送数据Peru")]
        [JsonProperty]
        [AutoGenerateColumn(Visible = false, ShowTips = true, TextEllipsis = true, ComponentType = typeof(Textarea))]
        [Column(IsIgnore = true)]
        public string? RequestPeruStr
        {
            // Null while RequestPeru is unset.
            get { return RequestPeru?.ObjectToJsonIndented(); }
            set
            {
                if (string.Equals(_blankStr, value, StringComparison.Ordinal)) return;
                _blankStr = value;
                OnPropertyChanged(nameof(RequestPeruStr));
            }
        }
        #endregion
        #region ResponsePeru
        /// <summary>
        /// Peru response, stored as JSON text.
        /// </summary>
        private PeruEInvoiceRespone _ResponsePeru;
        [DisplayName("接收数据Peru")]
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [JsonMap]
        [Column(StringLength = -2)]
        public PeruEInvoiceRespone ResponsePeru
        {
            get { return _ResponsePeru; }
            set
            {
                if (object.Equals(_ResponsePeru, value)) return;
                _ResponsePeru = value;
                OnPropertyChanged(nameof(ResponsePeruStr));
                OnPropertyChanged(nameof(ResponsePeru));
            }
        }
        [DisplayName("接收数据Peru")]
        [JsonProperty]
        [AutoGenerateColumn(Visible = false, ShowTips = true, TextEllipsis = true, ComponentType = typeof(Textarea))]
        [Column(IsIgnore = true)]
        public string? ResponsePeruStr
        {
            // Mirrors ResponsePeru; assigning this text leaves ResponsePeru unchanged.
            get { return ResponsePeru?.ObjectToJsonIndented(); }
            set
            {
                if (string.Equals(_blankStr, value, StringComparison.Ordinal)) return;
                _blankStr = value;
                OnPropertyChanged(nameof(ResponsePeruStr));
            }
        }
        #endregion
        #region RequestPortugal
        /// <summary>
        /// Portugal request, with PortugalInvoice coming from the statically imported
        /// PortugalModels.
        /// </summary>
        private PortugalInvoice _RequestPortugal;
        [DisplayName("发送数据Portugal")]
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [JsonMap]
        [Column(StringLength = -2)]
        public PortugalInvoice RequestPortugal
        {
            get { return _RequestPortugal; }
            set
            {
                if (object.Equals(_RequestPortugal, value)) return;
                _RequestPortugal = value;
                OnPropertyChanged(nameof(RequestPortugalStr));
                OnPropertyChanged(nameof(RequestPortugal));
            }
        }
        [DisplayName("发送数据Portugal")]
        [JsonProperty]
        [AutoGenerateColumn(Visible = false, ShowTips = true, TextEllipsis = true, ComponentType = typeof(Textarea))]
        [Column(IsIgnore = true)]
        public string? RequestPortugalStr
        {
            // Null while RequestPortugal is unset.
            get { return RequestPortugal?.ObjectToJsonIndented(); }
            set
            {
                if (string.Equals(_blankStr, value, StringComparison.Ordinal)) return;
                _blankStr = value;
                OnPropertyChanged(nameof(RequestPortugalStr));
            }
        }
        #endregion
        #region ResponsePortugal
        /// <summary>
        /// Portugal response, stored as JSON text.
        /// </summary>
        private PortugalEInvoiceRespone _ResponsePortugal;
        [DisplayName("接收数据Portugal")]
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [JsonMap]
        [Column(StringLength = -2)]
        public PortugalEInvoiceRespone ResponsePortugal
        {
            get { return _ResponsePortugal; }
            set
            {
                if (object.Equals(_ResponsePortugal, value)) return;
                _ResponsePortugal = value;
                OnPropertyChanged(nameof(ResponsePortugalStr));
                OnPropertyChanged(nameof(ResponsePortugal));
            }
        }
        [DisplayName("接收数据Portugal")]
        [JsonProperty]
        [AutoGenerateColumn(Visible = false, ShowTips = true, TextEllipsis = true, ComponentType = typeof(Textarea))]
        [Column(IsIgnore = true)]
        public string? ResponsePortugalStr
        {
            // Derived from ResponsePortugal on each read.
            get { return ResponsePortugal?.ObjectToJsonIndented(); }
            set
            {
                if (string.Equals(_blankStr, value, StringComparison.Ordinal)) return;
                _blankStr = value;
                OnPropertyChanged(nameof(ResponsePortugalStr));
            }
        }
        #endregion
        #region RequestPanama
        /// <summary>
        /// Panama request, with DocumentoElectronico coming from the statically imported
        /// PanamaModels.
        /// </summary>
        private DocumentoElectronico _requestPanama;

        [DisplayName("发送数据Portugal")]
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [JsonMap]
        [Column(StringLength = -2)]
        public DocumentoElectronico RequestPanama
        {
            get { return _requestPanama; }
            set
            {
                if (object.Equals(_requestPanama, value)) return;
                _requestPanama = value;
                OnPropertyChanged(nameof(RequestPanamaStr));
                OnPropertyChanged(nameof(RequestPanama));
            }
        }
        [DisplayName("发送数据Portugal")]
        [JsonProperty]
        [AutoGenerateColumn(Visible = false, ShowTips = true, TextEllipsis = true, ComponentType = typeof(Textarea))]
        [Column(IsIgnore = true)]
        public string? RequestPanamaStr
        {
            // Null while RequestPanama is unset.
            get { return RequestPanama?.ObjectToJsonIndented(); }
            set
            {
                if (string.Equals(_blankStr, value, StringComparison.Ordinal)) return;
                _blankStr = value;
                OnPropertyChanged(nameof(RequestPanamaStr));
            }
        }
        /// <summary>
        /// Declared before ResponsePanama; member order in a C# class does not affect use.
        /// </summary>
        [DisplayName("接收数据Peru")]
        [JsonProperty]
        [AutoGenerateColumn(Visible = false, ShowTips = true, TextEllipsis = true, ComponentType = typeof(Textarea))]
        [Column(IsIgnore = true)]
        public string? ResponsePanamaStr
        {
            get { return ResponsePanama?.ObjectToJsonIndented(); }
            set
            {
                if (string.Equals(_blankStr, value, StringComparison.Ordinal)) return;
                _blankStr = value;
                OnPropertyChanged(nameof(ResponsePanamaStr));
            }
        }
        /// <summary>
        /// Backing field for the Panama response, stored as JSON via ResponsePanama.
        /// </summary>
        private PanamaEInvoiceRespone _responsePanama;

        [DisplayName("接收数据Peru")]
        [AutoGenerateColumn(Ignore = true)]
        [JsonProperty]
        [JsonMap]
        [Column(StringLength = -2)]
        public PanamaEInvoiceRespone ResponsePanama
        {
            get { return _responsePanama; }
            set
            {
                if (object.Equals(_responsePanama, value)) return;
                _responsePanama = value;
                // Refreshes ResponsePanamaStr, which reads this object, before notifying
                // ResponsePanama itself.
                OnPropertyChanged(nameof(ResponsePanamaStr));
                OnPropertyChanged(nameof(ResponsePanama));
            }
        }
        #endregion
    }
}
