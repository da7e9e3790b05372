/*
 * Describes one receipt layout as a database row with an identity key: the labels printed for
 * discount, tax, totals and change, an invoice prefix and number range, currency display switches,
 * multi-line remark text and a template. Each setter stores the value and calls OnPropertyChanged
 * only when it differs, with strings compared ordinally so a change of case counts. The two static
 * presets each return a fresh, preconfigured instance, so callers can edit one without affecting
 * the other.
 */
using DORVOLIO.Models.Dto;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel;

namespace DORVOLIO.Models.Base
{
    /// <summary>
    /// Field initializers give a new instance usable defaults, such as name 格式, Factura, Sub Total,
    /// Recibido, a range of 1 to 10000 and the currency prefix on.
    /// </summary>
    public class TicketFormat:DataTableBase
    {
		int id;
		/// <summary>
		/// The database assigns the key on insert, so the value stays 0 until then.
		/// </summary>
		[Column(IsIdentity = true, IsPrimary = true)]
		public int ID { get => id; set { if (id != value) { id = value; OnPropertyChanged(nameof(ID)); } } }
		string? name = "格式";
		/// <summary>
		/// 名称
		/// </summary>
		[DisplayName("名称")]
		public string? Name { get => name; set { if (!String.Equals(name, value, StringComparison.Ordinal)) { name = value; OnPropertyChanged(nameof(Name)); } } }
		string? invoiceText = "Factura";
		/// <summary>
		/// 发票文字
		/// </summary>
		[DisplayName("发票文字")]
		public string? InvoiceText { get => invoiceText; set { if (!String.Equals(invoiceText, value, StringComparison.Ordinal)) { invoiceText = value; OnPropertyChanged(nameof(InvoiceText)); } } }


		/// <summary>
		/// Starts null; only the Honduras preset fills it.
		/// </summary>
		string? invoicePrefix;
		/// <summary>
		/// 发票前缀
		/// </summary>
		[DisplayName("Lote前缀")]
		public string? InvoicePrefix { get => invoicePrefix; set { if (!String.Equals(invoicePrefix, value, StringComparison.Ordinal)) { invoicePrefix = value; OnPropertyChanged(nameof(InvoicePrefix)); } } }

		/// <summary>
		/// Start and end are stored independently with defaults 1 and 10000; each setter accepts
		/// any int on its own.
		/// </summary>
		int invoiceNumberRangeStart = 1;
		/// <summary>
		/// 发票号码区间开始数字
		/// </summary>
		[DisplayName("Lote发票号码范围起始")]
		public int InvoiceNumberRangeStart { get => invoiceNumberRangeStart; set { if (invoiceNumberRangeStart != value) { invoiceNumberRangeStart = value; OnPropertyChanged(nameof(InvoiceNumberRangeStart)); } } }

		int invoiceNumberRangeEnd = 10000;
		/// <summary>
		/// 发票号码区间结束数字
		/// </summary>
		[DisplayName("Lote发票号码范围结束")]
		public int InvoiceNumberRangeEnd { get => invoiceNumberRangeEnd; set { if (invoiceNumberRangeEnd != value) { invoiceNumberRangeEnd = value; OnPropertyChanged(nameof(InvoiceNumberRangeEnd)); } } }

		/// <summary>
		/// Hidden in generated tables and edited through a textarea, because presets put
		/// CRLF-separated lines in it.
		/// </summary>
		string? invoicePrefixText;
		/// <summary>
		/// 发票号码前缀说明
		/// </summary>
		[DisplayName("Lote前缀说明")]
		[AutoGenerateColumn(Visible = false, ShowTips = true, TextEllipsis = true, ComponentType = typeof(Textarea))]
		public string? InvoicePrefixText { get => invoicePrefixText; set { if (!String.Equals(invoicePrefixText, value, StringComparison.Ordinal)) { invoicePrefixText = value; OnPropertyChanged(nameof(InvoicePrefixText)); } } }


		/// <summary>
		/// StringLength -1 maps it to an unlimited-length column; like InvoicePrefixText, it is
		/// hidden in generated tables and edited in a textarea.
		/// </summary>
		string? customRemark;
		/// <summary>
		/// 自定义备注，多行文本文字
		/// </summary>
		[DisplayName("自定义备注")]
		[JsonProperty]
		[Column(StringLength = -1)]
		[AutoGenerateColumn(Visible = false,ShowTips =true,TextEllipsis =true,ComponentType =typeof(Textarea))]
		public string? CustomRemark { get => customRemark; set { if (!String.Equals(customRemark, value, StringComparison.Ordinal)) { customRemark = value; OnPropertyChanged(nameof(CustomRemark)); } } }



		string? currencyCode;
		/// <summary>
		/// 货币代码
		/// </summary>
		[DisplayName("货币代码")]
		public string? CurrencyCode { get => currencyCode; set { if (!String.Equals(currencyCode, value, StringComparison.Ordinal)) { currencyCode = value; OnPropertyChanged(nameof(CurrencyCode)); } } }

		/// <summary>
		/// Neither preset sets this, so it stays null in both.
		/// </summary>
		string? currencyName;
		/// <summary>
		/// 货币名称
		/// </summary>
		[DisplayName("货币名称")]
		public string? CurrencyName { get => currencyName; set { if (!String.Equals(currencyName, value, StringComparison.Ordinal)) { currencyName = value; OnPropertyChanged(nameof(CurrencyName)); } } }


		/// <summary>
		/// The prefix defaults on while currency printing defaults off; both presets turn currency
		/// printing on.
		/// </summary>
		bool enableCurrencyPrefix = true;
		/// <summary>
		/// 打印货币前缀
		/// </summary>
		[DisplayName("打印货币前缀")]
		public bool EnableCurrencyPrefix { get => enableCurrencyPrefix; set { if (enableCurrencyPrefix != value) { enableCurrencyPrefix = value; OnPropertyChanged(nameof(EnableCurrencyPrefix)); } } }

		bool enableCurrency;
		/// <summary>
		/// 打印货币
		/// </summary>
		[DisplayName("打印货币")]
		public bool EnableCurrency { get => enableCurrency; set { if (enableCurrency != value) { enableCurrency = value; OnPropertyChanged(nameof(EnableCurrency)); } } }





		/// <summary>
		/// The strings from here through Change hold label text rather than numbers, and the
		/// presets fill them with Spanish wording.
		/// </summary>
		string? discount;
		/// <summary>
		/// 折扣
		/// </summary>
		[DisplayName("折扣")]
		public string? Discount { get => discount; set { if (!String.Equals(discount, value, StringComparison.Ordinal)) { discount = value; OnPropertyChanged(nameof(Discount)); } } }

		string? exempt;
		/// <summary>
		/// 豁免金额
		/// </summary>
		[DisplayName("豁免金额")]
		public string? Exempt { get => exempt; set { if (!String.Equals(exempt, value, StringComparison.Ordinal)) { exempt = value; OnPropertyChanged(nameof(Exempt)); } } }

		string? taxfree;
		/// <summary>
		/// 免税金额
		/// </summary>
		[DisplayName("免税金额")]
		public string? Taxfree { get => taxfree; set { if (!String.Equals(taxfree, value, StringComparison.Ordinal)) { taxfree = value; OnPropertyChanged(nameof(Taxfree)); } } }

		string? _base;

		/// <summary>
		/// 记录金额
		/// </summary>
		[DisplayName("记录金额")]
		public string? Base { get => _base; set { if (!String.Equals(_base, value, StringComparison.Ordinal)) { _base = value; OnPropertyChanged(nameof(Base)); } } }

		string? tax;

		/// <summary>
		/// 税率名称
		/// </summary>
		[DisplayName("税率名称")]
		public string? Tax { get => tax; set { if (!String.Equals(tax, value, StringComparison.Ordinal)) { tax = value; OnPropertyChanged(nameof(Tax)); } } }


		string? subtotal = "Sub Total";
		/// <summary>
		/// 总额
		/// </summary>
		[DisplayName("合计")]
		public string? Subtotal { get => subtotal; set { if (!String.Equals(subtotal, value, StringComparison.Ordinal)) { subtotal = value; OnPropertyChanged(nameof(Subtotal)); } } }

		string? receipt = "Recibido";
		/// <summary>
		/// 收款
		/// </summary>
		[DisplayName("收款金额")]
		public string? Receipt { get => receipt; set { if (!String.Equals(receipt, value, StringComparison.Ordinal)) { receipt = value; OnPropertyChanged(nameof(Receipt)); } } }


		string? _change;
		/// <summary>
		/// 找钱
		/// </summary>
		[DisplayName("找钱金额")]
		public string? Change { get => _change; set { if (!String.Equals(_change, value, StringComparison.Ordinal)) { _change = value; OnPropertyChanged(nameof(Change)); } } }


		/// <summary>
		/// Unlimited-length column for the receipt template; neither preset sets it, so it stays
		/// null.
		/// </summary>
		string? template;
		[DisplayName("小票模板")]
		[JsonProperty]
		[Column(StringLength = -1)]
		[AutoGenerateColumn(Visible = false, ShowTips = true, TextEllipsis = true, ComponentType = typeof(Textarea))]
		public string? Template { get => template; set { if (!String.Equals(template, value, StringComparison.Ordinal)) { template = value; OnPropertyChanged(nameof(Template)); } } }









		/// <summary>
		/// 洪都拉斯
		/// </summary>
		public static TicketFormat Format1_Honduras()
        {
			// Sets every label, the invoice prefix and range, and CRLF-separated prefix text and
			// remark lines; CurrencyName and Template stay unset.
			return new TicketFormat()
			{
				Name = "洪都拉斯 Honduras",
				InvoiceText = "Factura",
				InvoicePrefix = "004-001-01-",
				InvoiceNumberRangeStart = 1,
				InvoiceNumberRangeEnd = 10000,
				InvoicePrefixText = "Fecha Limite Emisin 29/8/2024\r\nRango Autorizado",
				CustomRemark = "#OCExcena\r\nRegistro SAG\r\n\r\nOriginal: Cliente\r\nCopia: Obligado Tributario Emisor",
				CurrencyCode = "L.",
				EnableCurrencyPrefix = true,
				EnableCurrency = true,
				Discount = "Descuento y Rebajas",
				Exempt = "Importe Exonerado",
				Taxfree = "Importe Excento",
				Base = "Importe Grabado",
				Tax = "ISV",
				Subtotal = "Sub Total",
				Receipt = "Recibido",
				Change = "Su Cambio",

			};
        }
		/// <summary>
		/// 巴拿马
		/// </summary>
		public static TicketFormat Format2_Panama()
		{

			// Leaves InvoicePrefix, InvoicePrefixText and CustomRemark null and the range at the 1
			// to 10000 defaults, and uses a different tax label from the Honduras preset.
			return new TicketFormat()
			{
				Name = "巴拿马 Panama",
				InvoiceText = "Factura",
				CurrencyCode = "B/.",
				EnableCurrencyPrefix = true,
				EnableCurrency = true,
				Discount = "Descuento y Rebajas",
				Exempt = "Importe Exonerado",
				Taxfree = "Importe Excento",
				Base = "Importe Grabado",
				Tax = "ITBMS",
				Subtotal = "Sub Total",
				Receipt = "Recibido",
				Change = "Su Camblo",

			};
		}
	}
}
