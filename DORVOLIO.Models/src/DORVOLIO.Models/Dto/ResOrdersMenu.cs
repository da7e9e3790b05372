/*
 * Describes one selectable menu item: its identity, code, names, price, category, colour, picture
 * data, print group and remark, plus a Quantity that starts empty. It has the same shape as the
 * order-line DTO, including the PhotoUrl derived from UserCode. Every setter skips equal values;
 * otherwise it stores the value and calls OnPropertyChanged with the property name.
 */
using BootstrapBlazor.Components;
using Newtonsoft.Json;
using FreeSql.DataAnnotations;
using System.ComponentModel;

namespace DORVOLIO.Models.Dto
{
    public class ResOrdersMenu : DataTableBase
    {
        /// <summary>
        /// ProductID is marked as a FreeSql identity column placed first, so the database generates
        /// its value on insert rather than this code assigning it.
        /// </summary>
        private int productId;
        /// <summary>
        /// Feeds PhotoUrl as Product/{code}.jpg, hence the extra PhotoUrl notification in its
        /// setter. The Picture property is separate and plays no part in that path.
        /// </summary>
        private string userCode;
        private string productName;
        /// <summary>
        /// Nullable and unset by default, unlike unitPrice, which is a plain decimal and starts at
        /// 0.
        /// </summary>
        private decimal? quantity;
        private decimal unitPrice;
        /// <summary>
        /// Starts at 0 rather than null. The table edits it through the lookup registered under the
        /// key 类别列表, shown as a searchable select. CategoryName holds the text separately, and this
        /// setter does not update it.
        /// </summary>
        private int? categoryId = 0;
        private string color;
        private string productName2;
        /// <summary>
        /// Picture is mapped with StringLength -1, which FreeSql treats as an unlimited-length text
        /// column, and it has no display name.
        /// </summary>
        private string picture;
        /// <summary>
        /// PrintGroup carries neither JsonProperty nor a Column attribute, unlike most properties
        /// in this class.
        /// </summary>
        private int? printGroup;
        private string categoryName;
        private string remark;

        /// <summary>
        /// ID
        /// </summary>
        [DisplayName("ID")]
		[JsonProperty]
        [Column(IsIdentity = true, Position = 0)]
        public int ProductID { get { return productId; } set { if (productId == value) return; productId = value; OnPropertyChanged("ProductID"); } }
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
		[JsonProperty]
        [AutoGenerateColumn(LookupServiceKey = "类别列表", ShowSearchWhenSelect = true)]
        public int? CategoryID { get { return categoryId; } set { if (categoryId == value) return; categoryId = value; OnPropertyChanged("CategoryID"); } }
        /// <summary>
        /// 颜色
        /// </summary>
        [DisplayName("颜色")]
		[JsonProperty]
        [Column(StringLength = 128)]
        public string Color { get { return color; } set { if (color == value) return; color= value; OnPropertyChanged("Color"); } }
        /// <summary>
        /// 名称2
        /// </summary>
        [DisplayName("名称2")]
		[JsonProperty]
        public string ProductName2 { get { return productName2; } set { if (productName2 == value) return; productName2 = value; OnPropertyChanged("ProductName2"); } }
		[JsonProperty]
        [Column(StringLength = -1)]
        public string Picture { get { return picture; } set { if (picture == value) return; picture= value; OnPropertyChanged("Picture"); } }
        /// <summary>
        /// 图片
        /// </summary>
        [AutoGenerateColumn(IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true, Order = 2)]
        [DisplayName("图片")]
		[JsonProperty]
        [Column(IsIgnore = true)]
        public string PhotoUrl { get { return "Product/" + UserCode + ".jpg"; } set { if (PhotoUrl == value) return; OnPropertyChanged("PhotoUrl"); } }
        /// <summary>
        /// 打印分组
        /// </summary>
        [DisplayName("打印分组")]
        public int? PrintGroup { get { return printGroup; } set { if (printGroup == value) return; printGroup = value; OnPropertyChanged("PrintGroup"); } }
		/// <summary>
        /// 类别
        /// </summary>
        [DisplayName("类别")]
		[JsonProperty]
        public string CategoryName { get { return categoryName; } set { if (categoryName == value) return; categoryName = value; OnPropertyChanged("CategoryName"); } }
		/// <summary>
        /// 备注
        /// </summary>
        [DisplayName("备注")]
		[JsonProperty]
        public string Remark { get { return remark; } set { if (remark == value) return; remark = value; OnPropertyChanged("Remark"); } }
    }
}
