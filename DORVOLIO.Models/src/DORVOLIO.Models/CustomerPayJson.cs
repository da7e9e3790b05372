/*
 * Two change-notifying models for payments. CustomerPayJson records a pay mode, an amount and an
 * order date against an order id. CustomerPayChange holds one checkout's figures: subtotal, cash,
 * card, other, vouchers, amount due, change and a print flag. BootstrapBlazor column attributes
 * show its money values as right-aligned N2. Every setter returns early when the new value equals
 * the old one, so OnPropertyChanged fires only on a real change.
 */
using DORVOLIO.Models.Dto;
using BootstrapBlazor.Components;
using System;
using System.Text.Json.Serialization;

namespace DORVOLIO.Models
{
    /// <summary>
    /// OnPropertyChanged, which each setter calls, comes from PayModeBase.
    /// </summary>
    public class CustomerPayJson : PayModeBase
    {
        private int _OID;
        private string _PayMode;
        private decimal _Amount;
        private DateTime _OrderDate;

        /// <summary>
        /// The equality guard keeps bound views from being notified when the same value is assigned
        /// again.
        /// </summary>
        public int OID { get => _OID;set { if (_OID == value) return; _OID = value; OnPropertyChanged(); } }

        public string PayMode { get => _PayMode; set { if (_PayMode== value) return; _PayMode = value; OnPropertyChanged(); } }

        [System.ComponentModel.DisplayName("总计")]
        public decimal Amount { get => _Amount;set { if (_Amount== value) return; _Amount = value; OnPropertyChanged(); } }
        public DateTime OrderDate { get => _OrderDate; set { if (_OrderDate == value) return; _OrderDate = value; OnPropertyChanged(); } }
        /// <summary>
        /// Null input serializes a new CustomerPayJson, where PayMode is null, Amount is 0 and
        /// OrderDate is DateTime.MinValue.
        /// </summary>
        public static string ToString(object? fJsons) => Newtonsoft.Json.JsonConvert.SerializeObject(fJsons ?? new CustomerPayJson());
    }

    /// <summary>
    /// Follows the same guarded-setter pattern on DataTableBase, and its attributes drive table
    /// columns.
    /// </summary>
    public class CustomerPayChange : DataTableBase
    {
        private int _OrderID;
        /// <summary>
        /// A new instance starts with the enum's zero value until a pay mode is assigned.
        /// </summary>
        private EnumsRes.PayMode _PayMode;
        private decimal _SubTotal;
        private decimal _Cash;
        private decimal _VISA;
        private decimal _PayOthers;
        private decimal _Vouchers;
        private decimal _NeedPay;
        private decimal _Change;
        private bool _PrnTicket;

        public int OrderID { get => _OrderID; set { if (_OrderID == value) return; _OrderID = value; OnPropertyChanged(); } }
        [System.ComponentModel.DisplayName("付款方式")]
        public EnumsRes.PayMode PayMode { get => _PayMode; set { if (_PayMode == value) return; _PayMode = value; OnPropertyChanged(); } }
        [System.ComponentModel.DisplayName("总计")]
        [AutoGenerateColumn(FormatString = "N2", Align = BootstrapBlazor.Components.Alignment.Right)]
        public decimal SubTotal { get => _SubTotal; set { if (_SubTotal == value) return; _SubTotal = value; OnPropertyChanged(); } }
        [System.ComponentModel.DisplayName("现金")]
        [AutoGenerateColumn(FormatString = "N2", Align = BootstrapBlazor.Components.Alignment.Right)]
        public decimal Cash { get => _Cash; set { if (_Cash == value) return; _Cash = value; OnPropertyChanged(); } }
        [System.ComponentModel.DisplayName("刷卡")]
        [AutoGenerateColumn(FormatString = "N2", Align = BootstrapBlazor.Components.Alignment.Right)]
        public decimal VISA { get => _VISA; set { if (_VISA == value) return; _VISA = value; OnPropertyChanged(); } }
        [System.ComponentModel.DisplayName("其他")]
        [AutoGenerateColumn(FormatString = "N2", Align = BootstrapBlazor.Components.Alignment.Right)]

        public decimal PayOthers { get => _PayOthers; set { if (_PayOthers == value) return; _PayOthers = value; OnPropertyChanged(); } }
        [System.ComponentModel.DisplayName("饭票")]
        [AutoGenerateColumn(FormatString = "N2", Align = BootstrapBlazor.Components.Alignment.Right)]

        public decimal Vouchers { get => _Vouchers; set { if (_Vouchers == value) return; _Vouchers = value; OnPropertyChanged(); } }
        [System.ComponentModel.DisplayName("应收")]
        [AutoGenerateColumn(FormatString = "N2", Align = BootstrapBlazor.Components.Alignment.Right)]

        public decimal NeedPay { get => _NeedPay; set { if (_NeedPay == value) return; _NeedPay = value; OnPropertyChanged(); } }
        [System.ComponentModel.DisplayName("找零")]
        [AutoGenerateColumn(FormatString = "N2", Align = BootstrapBlazor.Components.Alignment.Right)]

        public decimal Change { get => _Change; set { if (_Change == value) return; _Change = value; OnPropertyChanged(); } }
        /// <summary>
        /// Has no column format and defaults to false.
        /// </summary>
        [System.ComponentModel.DisplayName("打印")]
        public bool PrnTicket { get => _PrnTicket; set { if (_PrnTicket == value) return; _PrnTicket = value; OnPropertyChanged(); } }
    }
}
