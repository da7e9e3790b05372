/*
 * Describes one order line: product code and name, quantity, unit price, kitchen-ticket quantity,
 * remark, a hidden action text and a print group. The line is mapped to FreeSql columns and
 * serialized with Json.NET. Setters store a value only when it differs and then call
 * OnPropertyChanged. PhotoUrl is computed from UserCode, left out of the database and read-only in
 * the table.
 */
using BootstrapBlazor.Components;
using Newtonsoft.Json;
using FreeSql.DataAnnotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORVOLIO.Models.Dto
{
    /// <summary>
    /// 订单明細(DTO)
    /// </summary>
    public class ResOrdersDto : DataTableBase
    {
        /// <summary>
        /// UserCode is the only input to PhotoUrl, so its setter also raises the PhotoUrl
        /// notification. For code A01 the path is Product/A01.jpg, and a null code gives
        /// Product/.jpg because string concatenation treats null as empty.
        /// </summary>
        private string userCode;
        private string productName;
        /// <summary>
        /// Stored with two decimal places but displayed with the N0 format, so a fractional
        /// quantity such as 1.5 appears rounded to a whole number.
        /// </summary>
        private decimal? quantity;
        /// <summary>
        /// Non-nullable, so an unset price is 0; the database keeps four decimals while the table
        /// shows two.
        /// </summary>
        private decimal unitPrice;
        /// <summary>
        /// Kitchen-ticket quantity, kept in the data and in JSON but hidden from the generated
        /// table.
        /// </summary>
        private decimal? prnQty;
        private string remark;
        private string action;
        private int? printGroup;

        /// <summary>
        /// 编号
        /// </summary>
        [DisplayName("编号")]
		[JsonProperty]
        [Column(StringLength = 128)]
        public string UserCode { get { return userCode; } set { if (userCode == value) return; userCode= value; OnPropertyChanged("PhotoUrl");OnPropertyChanged("UserCode"); } }
        /// <summary>
        /// 菜品
        /// </summary>
        [DisplayName("菜品")]
		[JsonProperty]
        [AutoGenerateColumn(TextWrap = true)]
        [Column(StringLength = 128)]
        public string ProductName { get { return productName; } set { if (productName == value) return; productName= value; OnPropertyChanged("ProductName"); } }
        /// <summary>
        /// 数量
        /// </summary>
        [DisplayName("数量")]
        [AutoGenerateColumn(FormatString = "N0", Align = Alignment.Center)]
		[JsonProperty]
        [Column(DbType = "numeric(18,2)")]
        public decimal? Quantity { get { return quantity; } set { if (quantity == value) return; quantity = value; OnPropertyChanged("Quantity"); } }
        /// <summary>
        /// 单价
        /// </summary>
        [DisplayName("单价")]
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right)]
		[JsonProperty]
        [Column(DbType = "decimal(19,4)")]
        public decimal UnitPrice { get { return unitPrice; } set { if (unitPrice == value) return; unitPrice = value; OnPropertyChanged("UnitPrice"); } }
        /// <summary>
        /// 厨单数量
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
        [DisplayName("厨单数量")]
		[JsonProperty]
        [Column(DbType = "numeric(18,2)")]
        public decimal? PrnQty { get { return prnQty; } set { if (prnQty == value) return; prnQty = value; OnPropertyChanged("PrnQty"); } }
        /// <summary>
        /// 备注
        /// </summary>
        [DisplayName("备注")]
		[JsonProperty]
        [Column(StringLength = 300)]
        public string Remark { get { return remark; } set { if (remark == value) return; remark= value; OnPropertyChanged("Remark"); } }
        /// <summary>
        /// Hidden from the table, yet serialized and stored up to 300 characters, with no display
        /// name.
        /// </summary>
        [AutoGenerateColumn(Visible = false)]
		[JsonProperty]
        [Column(StringLength = 300)]
        public string Action { get { return action; } set { if (action == value) return; action= value; OnPropertyChanged("Action"); } }
        /// <summary>
        /// 打印分组
        /// </summary>
        [DisplayName("打印分组")]
        public int? PrintGroup { get { return printGroup; } set { if (printGroup == value) return; printGroup = value; OnPropertyChanged("PrintGroup"); } }
		/// <summary>
        /// 图片
        /// </summary>
        [AutoGenerateColumn(IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true, Order = 2)]
        [DisplayName("图片")]
		[JsonProperty]
        [Column(IsIgnore = true)]
        public string PhotoUrl { get { return "Product/" + UserCode + ".jpg"; } set { if (PhotoUrl == value) return; OnPropertyChanged("PhotoUrl"); } }
    }
}
