/*
 * Maps the Products table with grid hints and a computed photo path. UpdateOrder looks products up
 * by UserCode, takes the price, second price, tax, discount and limit from the row, and reads
 * print flags through the category navigation.
 */
using System.ComponentModel;
using BootstrapBlazor.Components;
using DORVOLIO.Models.Dto;
using FreeSql.DataAnnotations;

namespace DORVOLIO.Models.Restaurant
{
    /// <summary>
    /// 餐厅商品 (表 Products)
    /// </summary>
    [Table(Name = "Products", DisableSyncStructure = true)]
    public class ResProducts : DataTableBase
    {
        /// <summary>
        /// Identity key, read-only in both the add and edit forms because the database assigns it.
        /// </summary>
        [AutoGenerateColumn(Visible = false, IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true), DisplayName("ID"), Column(IsIdentity = true)]
        public int ProductID { get; set; }
        /// <summary>
        /// UpdateOrder matches products by this code, not by ProductID, and copies it to the order
        /// line.
        /// </summary>
        [AutoGenerateColumn(Order = 1), DisplayName("编号"), Column(StringLength = 128)]
        public string UserCode { get; set; }
        [AutoGenerateColumn(Visible = false), DisplayName("条码"), Column(StringLength = 128)]
        public string BarCode { get; set; }
        [DisplayName("菜品"), Column(StringLength = 128)]
        public string ProductName { get; set; }
        [DisplayName("菜品2"), Column(StringLength = 128)]
        public string ProductName2 { get; set; }
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right), DisplayName("价格"), Column(DbType = "decimal(19,4)")]
        public decimal UnitPrice { get; set; }
        /// <summary>
        /// Used instead of UnitPrice for new lines when the table's group has UsePrice2; a null
        /// here falls back to UnitPrice.
        /// </summary>
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right), DisplayName("价格2"), Column(DbType = "decimal(19,4)")]
        public decimal? UnitPrice2 { get; set; }
        [AutoGenerateColumn(LookupServiceKey = "GetCategoryList"), DisplayName("类别")]
        public int? CategoryID { get; set; }
        /// <summary>
        /// A fraction: UpdateOrder divides the price by 1 + Tax, so 0.1 means 10%.
        /// </summary>
        [DisplayName("税%")]
        public float Tax { get; set; }
        [DisplayName("折扣")]
        public int Discount { get; set; }
        [AutoGenerateColumn(Visible = false), DisplayName("销量")]
        public double? UnitsOnOrder { get; set; } = 0;
        /// <summary>
        /// When above zero, UpdateOrder caps a requested quantity at this value: asking for 5 with
        /// a limit of 3 stores 3.
        /// </summary>
        [AutoGenerateColumn(Visible = false), DisplayName("限量")]
        public int? limitQty { get; set; }
        [AutoGenerateColumn(Visible = false), Column(StringLength = 128)]
        public string Parent { get; set; }
        [AutoGenerateColumn(Visible = false), Column(StringLength = -2)]
        public string Picture { get; set; }
        [DisplayName("备注"), Column(StringLength = 500)]
        public string Remark { get; set; }
        /// <summary>
        /// Not a column. Returns the assigned value, or when there is none
        /// "Product/{UserCode}.jpg", such as "Product/A12.jpg" for code A12; assigning null brings
        /// the default back.
        /// </summary>
        [AutoGenerateColumn(Ignore = true), Column(IsIgnore = true)]
        public string PhotoUrl { get => photoUrl ?? $"Product/{UserCode}.jpg"; set => photoUrl = value; }
        private string photoUrl;

        [AutoGenerateColumn(Ignore = true), Navigate(nameof(CategoryID))]
        public virtual ResCategories resCategories { get; set; }
    }
}
