using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DORVOLIO.Models.Dto
{
    /// <summary>
    /// One row per order. Its get-only strings are rebuilt from stored fields on each read, so
    /// every setter that feeds one also announces that computed name. A new computed string needs
    /// its name added to the setter of each field it reads, or bound views will show stale text.
    /// </summary>
    public class ResReport : DataTableBase
    {
        #region 定义字段
        int orderID;
        [JsonProperty]
        [Column(IsPrimary = true)]
        public int OrderID
        {
            get { return orderID; }
            set
            {
                // Returning early on an equal value keeps OnPropertyChanged from firing when
                // nothing changed; the same guard appears in every setter below.
                if (orderID == value) return;
                orderID = value;
                OnPropertyChanged("OrderID");
            }
        }
        #endregion

        #region 定义字段
        DateTime? orderDate;
        [JsonProperty]
        public DateTime? OrderDate
        {
            get { return orderDate; }
            set
            {
                if (orderDate == value) return;
                orderDate = value;
                // OrderDateStr and OrderDateStrES both read OrderDate, so their changes are
                // announced too. OrderDateStrFull is not listed because it reads RequiredDate
                // instead.
                OnPropertyChanged("OrderDateStr");
                OnPropertyChanged("OrderDateStrES");
                OnPropertyChanged("OrderDate");
            }
        }
        #endregion

        #region 定义字段
        DateTime? requiredDate;
        [JsonProperty]
        public DateTime? RequiredDate
        {
            get { return requiredDate; }
            set
            {
                if (requiredDate == value) return;
                requiredDate = value;
                // OrderDateStrFull is built from RequiredDate, not OrderDate, so this is the
                // setter that announces its change.
                OnPropertyChanged("OrderDateStrFull");
                OnPropertyChanged("RequiredDate");
            }
        }
        #endregion

        #region 定义字段
        [JsonProperty]
        public string OrderDateStr
        {
            get
            {
                // The date part is empty when OrderDate is null, so the result can be the suffix
                // alone. The suffix appears only when HisTotal exceeds SubTotal: HisTotal 125.5
                // with SubTotal 100 appends " (125.50)", while equal values append nothing. N2
                // uses the current culture's separators.
                return (!OrderDate.HasValue ? "" : OrderDate.Value.ToString("yyyy-MM-dd")) +
                    ((HisTotal > SubTotal) ? $" ({HisTotal:N2})" : "");
            }
        }
        #endregion

        #region 定义字段
        [JsonProperty]
        public string OrderDateStrES
        {
            get
            {
                // Same rule as OrderDateStr with the day first. In a custom format the '/' is
                // replaced by the current culture's date separator, so the output is not a fixed
                // slash on every machine.
                return (!OrderDate.HasValue ? "" : OrderDate.Value.ToString("dd/MM/yyyy")) +
                    ((HisTotal > SubTotal) ? $" ({HisTotal:N2})" : "");
            }
        }
        #endregion

        #region 定义字段
        [JsonProperty]
        public string OrderDateStrFull
        {
            get
            {
                // A null RequiredDate gives an empty string. HH is the 24-hour clock, so 2:05 PM
                // shows as 14:05.
                return RequiredDate.HasValue ? RequiredDate.Value.ToString("yyyy-MM-dd HH:mm") : "";
            }
        }
        #endregion

        #region 定义字段
        [JsonProperty]
        public string TicketCountStr
        {
            get
            {
                // Zero hides the label entirely. Any other count, including a negative one,
                // renders as, for example, "Ticket:3".
                return TicketCount == 0 ? "" : $"Ticket:{TicketCount}";
            }
        }
        #endregion

        #region 定义字段
        long ticketCount;
        [JsonProperty]
        public long TicketCount
        {
            get { return ticketCount; }
            set
            {
                if (ticketCount == value) return;
                ticketCount = value;
                OnPropertyChanged("TicketCountStr");
                OnPropertyChanged("TicketCount");
            }
        }
        #endregion

        #region 定义字段
        string customerID;
        [JsonProperty]
        public string CustomerID
        {
            get { return customerID; }
            set
            {
                // The static object.Equals accepts null on either side, so setting to or from null
                // is compared without throwing.
                if (Equals(customerID, value)) return;
                customerID = value;
                OnPropertyChanged("CustomerID");
            }
        }
        #endregion

        #region 定义字段
        string invoiceLabel;
        [JsonProperty]
        [Column(StringLength = 100)]
        public string InvoiceLabel
        {
            get { return invoiceLabel; }
            set
            {
                if (Equals(invoiceLabel, value)) return;
                invoiceLabel = value;
                // FacturaIDStr starts with this label, so its change is announced alongside the
                // label's own.
                OnPropertyChanged("FacturaIDStr");
                OnPropertyChanged("InvoiceLabel");
            }
        }
        #endregion

        #region 定义字段
        int? facturaID;
        [JsonProperty]
        public int? FacturaID
        {
            get { return facturaID; }
            set
            {
                if (facturaID == value) return;
                facturaID = value;
                OnPropertyChanged("FacturaIDStr");
                OnPropertyChanged("FacturaID");
            }
        }
        #endregion

        #region 定义字段
        [JsonProperty]
        public string FacturaIDStr
        {
            get
            {
                // A null InvoiceLabel becomes empty and a null FacturaID interpolates as nothing.
                // Label "A" with id 17 gives "A17", a null label gives "17", and both null give an
                // empty string.
                return $"{InvoiceLabel??""}{FacturaID}"; 
            }
        }
        #endregion

        #region 定义字段
        decimal subTotal;
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal SubTotal
        {
            get { return subTotal; }
            set
            {
                if (subTotal == value) return;
                subTotal = value;
                // SubTotal is the threshold for the HisTotal suffix in both date strings, hence
                // the extra notifications.
                OnPropertyChanged("OrderDateStr");
                OnPropertyChanged("OrderDateStrES");
                OnPropertyChanged("SubTotal");
            }
        }
        #endregion

        /// <summary>
        /// Cash, VISA, PayOthers and Vouchers feed no computed string, so each setter announces
        /// only its own name.
        /// </summary>
        decimal cash;
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal Cash
        {
            get { return cash; }
            set
            {
                if (cash == value) return;
                cash = value;
                OnPropertyChanged("Cash");
            }
        }

        decimal vISA;
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal VISA
        {
            get { return vISA; }
            set
            {
                if (vISA == value) return;
                vISA = value;
                OnPropertyChanged("VISA");
            }
        }

        decimal payOthers;
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal PayOthers
        {
            get { return payOthers; }
            set
            {
                if (payOthers == value) return;
                payOthers = value;
                OnPropertyChanged("PayOthers");
            }
        }

        decimal vouchers;
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal Vouchers
        {
            get { return vouchers; }
            set
            {
                if (vouchers == value) return;
                vouchers = value;
                OnPropertyChanged("Vouchers");
            }
        }

        #region 定义字段
        string status;
        [JsonProperty]
        [Column(StringLength = 50)]
        public string Status
        {
            get { return status; }
            set
            {
                if (Equals(status, value)) return;
                status = value;
                OnPropertyChanged("Status");
            }
        }
        #endregion

        #region 定义字段
        decimal histotal;
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal HisTotal
        {
            get { return histotal; }
            set
            {
                if (histotal == value) return;
                histotal = value;
                // HisTotal is the amount shown in parentheses after the date, and it is compared
                // against SubTotal, so both date strings depend on it.
                OnPropertyChanged("OrderDateStr");
                OnPropertyChanged("OrderDateStrES");
                OnPropertyChanged("HisTotal");
            }
        }
        #endregion

        string shipCity;

        [JsonProperty]
        public string ShipCity
        {
            get { return shipCity; }
            set
            {
                if (Equals(shipCity, value)) return;
                shipCity = value;
                OnPropertyChanged("ShipCity");
            }
        }


        string _eInvoiceUUID;
        [JsonProperty]
        public string EInvoiceUUID
        {
            get { return _eInvoiceUUID; }
            set
            {
                if (Equals(_eInvoiceUUID, value)) return;
                _eInvoiceUUID = value;
                OnPropertyChanged("EInvoiceUUID");
            }
        }

        string _eInvoiceNote;
        [JsonProperty]
        public string EInvoiceNote
        {
            get { return _eInvoiceNote; }
            set
            {
                if (Equals(_eInvoiceNote, value)) return;
                _eInvoiceNote = value;
                OnPropertyChanged("EInvoiceNote");
            }
        }

        string _eInvoiceNumber;
        [JsonProperty]
        public string EInvoiceNumber
        {
            get { return _eInvoiceNumber; }
            set
            {
                if (Equals(_eInvoiceNumber, value)) return;
                _eInvoiceNumber = value;
                OnPropertyChanged("EInvoiceNumber");
            }
        }

        string _ivaDetalles;

        /// <summary>
        /// Unlike its neighbours, this property carries neither [JsonProperty] nor [Column].
        /// </summary>
        public string IvaDetalles
        {
            get { return _ivaDetalles; }
            set
            {
                if (Equals(_ivaDetalles, value)) return;
                _ivaDetalles = value;
                OnPropertyChanged("IvaDetalles");
            }
        }


        string _txtInvoice;
        [JsonProperty]
        [Column(StringLength = 150)]
        [DisplayName("发票抬头")]
        [BootstrapBlazor.Components.AutoGenerateColumn(Visible = false)]
        public string txtInvoice
        {
            get { return _txtInvoice; }
            set
            {
                if (Equals(_txtInvoice, value)) return;
                _txtInvoice = value;
                OnPropertyChanged("txtInvoice");
            }
        }


        string _invoiceTitle;
        [JsonProperty]
        [Column(StringLength = 150)]
        [DisplayName("发票名称")]
        [BootstrapBlazor.Components.AutoGenerateColumn(Visible = false)]
        public string InvoiceTitle
        {
            get { return _invoiceTitle; }
            set
            {
                if (Equals(_invoiceTitle, value)) return;
                _invoiceTitle = value;
                OnPropertyChanged("InvoiceTitle");
            }
        }
    }

    /// <summary>
    /// Export row: the shared amounts from ResReportTotalBase plus four free-text values. The
    /// strings are stored exactly as given, with no formatting or computed properties, and they
    /// carry no [JsonProperty].
    /// </summary>
    public class ResReportExport : ResReportTotalBase
    {
        #region 定义字段
        string _date;
        public string Date
        {
            get { return _date; }
            set
            {
                if (Equals(_date, value)) return;
                _date = value;
                OnPropertyChanged("Date");
            }
        }
        #endregion

        #region 定义字段
        string _title;
        public string Title
        {
            get { return _title; }
            set
            {
                if (Equals(_title, value)) return;
                _title = value;
                OnPropertyChanged("Title");
            }
        }
        #endregion

        #region 定义字段
        string _factura;
        public string Factura
        {
            get { return _factura; }
            set
            {
                if (Equals(_factura, value)) return;
                _factura = value;
                OnPropertyChanged("Factura");
            }
        }
        #endregion

        #region 定义字段
        string _mesa;
        public string Mesa
        {
            get { return _mesa; }
            set
            {
                if (Equals(_mesa, value)) return;
                _mesa = value;
                OnPropertyChanged("Mesa");
            }
        }
        #endregion

    }

    /// <summary>
    /// Totals row: the shared amounts plus two counts. Its TicketCount setter notifies only itself,
    /// because this class has no TicketCountStr to keep in step.
    /// </summary>
    public class ResReportTotal : ResReportTotalBase
    {
        #region 定义字段
        long ticketCount;
        [JsonProperty]
        public long TicketCount
        {
            get { return ticketCount; }
            set
            {
                if (ticketCount == value) return;
                ticketCount = value;
                OnPropertyChanged("TicketCount");
            }
        }
        #endregion

        #region 定义字段
        long body;
        [JsonProperty]
        public long Body
        {
            get { return body; }
            set
            {
                if (body == value) return;
                body = value;
                OnPropertyChanged("Body");
            }
        }
        #endregion
    }

    /// <summary>
    /// Amounts shared by total and export rows. Unlike ResReport, SubTotal here notifies only its
    /// own name, because no member in this hierarchy derives a string from it.
    /// </summary>
    public class ResReportTotalBase : DataTableBase
    {
        decimal subTotal;
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal SubTotal
        {
            get { return subTotal; }
            set
            {
                if (subTotal == value) return;
                subTotal = value;
                OnPropertyChanged("SubTotal");
            }
        }

        decimal cash;
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal Cash
        {
            get { return cash; }
            set
            {
                if (cash == value) return;
                cash = value;
                OnPropertyChanged("Cash");
            }
        }

        decimal vISA;
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal VISA
        {
            get { return vISA; }
            set
            {
                if (vISA == value) return;
                vISA = value;
                OnPropertyChanged("VISA");
            }
        }

        decimal payOthers;
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal PayOthers
        {
            get { return payOthers; }
            set
            {
                if (payOthers == value) return;
                payOthers = value;
                OnPropertyChanged("PayOthers");
            }
        }

        decimal vouchers;
        [JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal Vouchers
        {
            get { return vouchers; }
            set
            {
                if (vouchers == value) return;
                vouchers = value;
                OnPropertyChanged("Vouchers");
            }
        }

    }



    /// <summary>
    /// Container for a whole report: its rows, its totals and a 报表类型 value, all held in public
    /// fields. Fields raise no change notification and the lists start null, so they must be
    /// assigned before they are enumerated. Only IvaDetalles goes through OnPropertyChanged.
    /// </summary>
    public class ResReportFull : DataTableBase
    {
        public 报表类型 报表类型;

        public List<ResReport> ResReport;
        public List<ResReportTotal> ResReportTotal;

        string _ivaDetalles;

        public string IvaDetalles
        {
            get { return _ivaDetalles; }
            set
            {
                if (Equals(_ivaDetalles, value)) return;
                _ivaDetalles = value;
                OnPropertyChanged("IvaDetalles");
            }
        }

    }

    /// <summary>
    /// Maps a subset of the Suppliers table. DisableSyncStructure stops FreeSql from creating or
    /// altering that table from this class. OptIn serialization writes only members marked
    /// [JsonProperty], which here is all three.
    /// </summary>
    [FreeSql.DataAnnotations.Table(Name = "Suppliers", DisableSyncStructure = true)]
    [JsonObject(MemberSerialization.OptIn)]
    public class SuppliersNameOnly : DataTableBase
    {
        int supplierID;
        [JsonProperty]
        [Column(IsIdentity = true)]
        [DisplayName("序号")]
        public int SupplierID
        {
            get { return supplierID; }
            set
            {
                if (supplierID == value) return;
                supplierID = value;
                OnPropertyChanged("SupplierID");
            }
        }

        string companyName;
        [JsonProperty]
        [DisplayName("名称")]
        public string CompanyName
        {
            get { return companyName; }
            set
            {
                if (Equals(companyName, value)) return;
                companyName = value;
                OnPropertyChanged("CompanyName");
            }
        }

        bool? _hide;
        [JsonProperty]
        [DisplayName("隐藏")]
        public bool? hide
        {
            get { return _hide; }
            set
            {
                if (Equals(_hide, value)) return;
                _hide = value;
                OnPropertyChanged("hide");
            }
        }
    }

    /// <summary>
    /// Maps rows of the ResOrderDetails table without syncing its structure. The properties with
    /// setters raise change notifications; the auto-properties further down do not. Every member is
    /// marked [JsonProperty], so OptIn serialization writes them all.
    /// </summary>
    [FreeSql.DataAnnotations.Table(Name = "ResOrderDetails", DisableSyncStructure = true)]
    [JsonObject(MemberSerialization.OptIn)]
    public class TicketCookDetails : DataTableBase
    {
        string userCode;
        [JsonProperty]
        [Column(StringLength = 128)]
        [DisplayName("编号")]
        public string UserCode
        {
            get { return userCode; }
            set
            {
                if (Equals(userCode, value)) return;
                userCode = value;
                OnPropertyChanged("UserCode");
            }
        }

        string productName;
        [JsonProperty]
        [Column(StringLength = 128)]
        [DisplayName("菜品")]
        public string ProductName
        {
            get { return productName; }
            set
            {
                if (Equals(productName, value)) return;
                productName = value;
                OnPropertyChanged("ProductName");
            }
        }

        decimal? quantity;
        [JsonProperty]
        [Column(DbType = "numeric(18,2)")]
        [DisplayName("数量")]
        [BootstrapBlazor.Components.AutoGenerateColumn(FormatString = "N0", Align = BootstrapBlazor.Components.Alignment.Center)]
        public decimal? Quantity
        {
            get { return quantity; }
            set
            {
                // Lifted == on decimal? is true when both sides are null and false when only one
                // is, so a change from null to a value, or back, still notifies.
                if (quantity == value) return;
                quantity = value;
                OnPropertyChanged("Quantity");
            }
        }

        decimal? _prnQty;
        [JsonProperty]
        [Column(DbType = "numeric(18,2)")]
        [DisplayName("厨单数量")]
        [BootstrapBlazor.Components.AutoGenerateColumn(Visible = false)]
        public decimal? PrnQty
        {
            get { return _prnQty; }
            set
            {
                if (_prnQty == value) return;
                _prnQty = value;
                OnPropertyChanged("PrnQty");
            }
        }

        string _action;
        [JsonProperty]
        [Column(StringLength = 300)]
        [BootstrapBlazor.Components.AutoGenerateColumn(Visible = false)]
        public string Action
        {
            get { return _action; }
            set
            {
                if (Equals(_action, value)) return;
                _action = value;
                OnPropertyChanged("Action");
            }
        }

        string _remark;
        [JsonProperty]
        [Column(StringLength = 300)]
        [DisplayName("备注")]
        public string Remark
        {
            get { return _remark; }
            set
            {
                if (Equals(_remark, value)) return;
                _remark = value;
                OnPropertyChanged("Remark");
            }
        }

        int? _printGroup;
        [JsonProperty]
        [DisplayName("打印分组")]
        [Column(IsIgnore = true)]
        public int? PrintGroup
        {
            get { return _printGroup; }
            set
            {
                if (_printGroup == value) return;
                _printGroup = value;
                OnPropertyChanged("PrintGroup");
            }
        }


        /// <summary>
        /// These auto-properties store values directly and raise no change notification, so bound
        /// views do not refresh when they are assigned.
        /// </summary>
        [JsonProperty]
        public decimal? SalesAmount { get; set; }
        [JsonProperty]
        public string ProduceName { get; set; }
        [JsonProperty]
        public int ProductID { get; set; }
        [JsonProperty]
        public int? CategoryID { get; set; }
        [JsonProperty]
        public int? Option0 { get; set; }

        int? _option2;
        [JsonProperty]
        [DisplayName("指定打印通道")]
        public int? Option2
        {
            get { return _option2; }
            set
            {
                if (_option2 == value) return;
                _option2 = value;
                OnPropertyChanged("Option2");
            }
        }
    }
}
