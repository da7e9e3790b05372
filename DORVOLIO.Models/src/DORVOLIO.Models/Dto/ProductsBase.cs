using static DORVOLIO.Enums;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace DORVOLIO.Models.Dto {
    /// <summary>
    /// Both codes are unique indexes. DisableSyncStructure keeps FreeSql from altering the existing
    /// table, and with OptIn only members marked JsonProperty are serialized.
    /// </summary>
    [Index("uk_UserCode", nameof(UserCode), true)]
    [Index("uk_BarCode", nameof(BarCode), true)]
    [JsonObject(MemberSerialization = MemberSerialization.OptIn), Table(Name = "Products", DisableSyncStructure = true)]
    public class ProductsBase : DataTableBase {
        /// <summary>
        /// Defaults for a new product: zero purchase price, second price and stock, a 0.21 tax rate
        /// that sits inside Tax's 0–1 range, and status 正常.
        /// </summary>
        public ProductsBase() {
            pricePurchase = 0;
            unitPrice2 = 0;
            tax = 0.21f;
            unitsInStock = 0;
            marketingNO = 商品状态.正常;
        }
        #region  Properties
        [AutoGenerateColumn(Ignore = true), DisplayName("ID")]
        [JsonProperty, Column(IsIdentity = true, Position = 0)] public int ProductID { get => productID; set { if (productID == value) return; productID = value; OnPropertyChanged(); } }
        private int productID;
        [AutoGenerateColumn(Order = 3), Required(ErrorMessage = "{0}不能为空"), JsonProperty, Column(StringLength = 128, Position = 1), DisplayName("编号")]
        public string UserCode {
            get => userCode;
            set {
                if (string.Equals(userCode, value, StringComparison.Ordinal)) return;
                SetProperty(ref userCode, value);
                OnPropertyChanged(nameof(BarCode));
                OnPropertyChanged(nameof(PhotoUrl));
            }
        }
        private string userCode;
        [AutoGenerateColumn(Order = 4), Required(ErrorMessage = "{0}不能为空"), JsonProperty, Column(StringLength = 128, Position = 2), DisplayName("条码")]
        public string BarCode { get => string.IsNullOrWhiteSpace(barCode) ? userCode : barCode; set { if (string.Equals(barCode, value, StringComparison.Ordinal)) return; SetProperty(ref barCode, value); } }
        private string barCode;

        [AutoGenerateColumn(TextEllipsis = true, ShowTips = true, Order = 5, Width = 150), Required(ErrorMessage = "商品{0}不能为空"), JsonProperty, Column(Position = 3), DisplayName("名称")]
        public string ProductName { get => productName; set { if (string.Equals(productName, value, StringComparison.Ordinal)) return; SetProperty(ref productName, value); } }
        private string productName;
        /// <summary>
        /// Nullable, stored as decimal(19,4), shown with two decimals and hidden in generated
        /// tables by default.
        /// </summary>
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Visible = false, Order = 6), JsonProperty, Column(DbType = "decimal(19,4)", Position = 6), DisplayName("进价")]
        public decimal? PricePurchase { get => pricePurchase; set { if (pricePurchase == value) return; SetProperty(ref pricePurchase, value); } }
        private decimal? pricePurchase;
        [AutoGenerateColumn(FormatString = "N2", Step = "0.01", Align = Alignment.Right, Order = 7), JsonProperty, Column(DbType = "decimal(19,4)", Position = 7), DisplayName("售价")]
        public decimal UnitPrice { get => unitPrice; set { if (unitPrice == value) return; SetProperty(ref unitPrice, value); } }
        private decimal unitPrice;
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Visible = false, Order = 8), JsonProperty, Column(DbType = "decimal(19,4)", Position = 8), DisplayName("售价2")]
        public decimal? UnitPrice2 { get => unitPrice2; set { if (unitPrice2 == value) return; unitPrice2 = value; OnPropertyChanged(); } }
        private decimal? unitPrice2;
        /// <summary>
        /// Validated as a fraction between 0 and 1 rather than a percentage, while Discount below
        /// takes whole numbers from 0 to 100.
        /// </summary>
        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Center, Order = 15), Range(0, 1, ErrorMessage = "{0}范围 (0.00 - 1.00)"), JsonProperty, Column(Position = 15), DisplayName("税率")]
        public float Tax { get => tax; set { if (tax == value) return; SetProperty(ref tax, value); } }
        private float tax;
        [AutoGenerateColumn(FormatString = "N2", Step = "1", Align = Alignment.Center, Order = 16), Range(typeof(int), "0", "100", ErrorMessage = "{0}范围 (0-100)."), JsonProperty, Column(Position = 16), DisplayName("折扣")]
        public int Discount { get => discount; set { if (discount == value) return; SetProperty(ref discount, value); } }
        private int discount;
        [AutoGenerateColumn(FormatString = "N0", Step = "0.01", Align = Alignment.Center, Order = 17), JsonProperty, Column(Position = 17), DisplayName("库存")]
        public double? UnitsInStock { get => unitsInStock; set { if (unitsInStock == value) return; if (SetProperty(ref unitsInStock, value)) { OnPropertyChanged("Unit2"); OnPropertyChanged("Unit3"); } } }
        private double? unitsInStock;
        /// <summary>
        /// Stored as an int column through MapType, while in memory it stays the nullable enum.
        /// </summary>
        [AutoGenerateColumn(Visible = false, Order = 15), JsonProperty, DisplayName("状态"), Column(MapType = typeof(int))]
        public 商品状态? MarketingNO { get => marketingNO; set { if (marketingNO == value) return; marketingNO = value; OnPropertyChanged(); } }
        private 商品状态? marketingNO;
        [AutoGenerateColumn(IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true, Order = 2), JsonProperty, Column(IsIgnore = true), DisplayName("图片")]
        public string PhotoUrl {
            get => $"Product/{UserCode}.jpg";
            set { if (string.Equals(PhotoUrl, value, StringComparison.Ordinal)) return; OnPropertyChanged(); }
        }
        [AutoGenerateColumn(TextEllipsis = true, ShowTips = true, Visible = false), JsonProperty, DisplayName("名称2")]
        public string ProductName2 { get => productName2; set { if (string.Equals(productName2, value, StringComparison.Ordinal)) return; SetProperty(ref productName2, value); } }
        private string productName2;
        [AutoGenerateColumn(Visible = false), JsonProperty, DisplayName("排序")]
        public string OptionS2 { get => optionS2; set { if (string.Equals(optionS2, value, StringComparison.Ordinal)) return; optionS2 = value; OnPropertyChanged(); } }
        private string optionS2;
        #endregion
        #region 多对一

        /// <summary>
        /// Navigation properties resolved by FreeSql: the two import entities are linked through
        /// BarCode, and the replacement entity through ProductID. Assigning an object that Equals
        /// treats as different raises a notification.
        /// </summary>
        [AutoGenerateColumn(Ignore = true), Navigate("BarCode")] public virtual ProductsImport2 ProductsImports { get => productsImports; set { if (Equals(productsImports, value)) return; productsImports = value; OnPropertyChanged(); } }
        private ProductsImport2 productsImports;
        [AutoGenerateColumn(Ignore = true), Navigate("BarCode")] public virtual ProductsImportRes ProductsResImports { get => productsResImports; set { if (Equals(productsResImports, value)) return; productsResImports = value; OnPropertyChanged(); } }
        private ProductsImportRes productsResImports;
        [AutoGenerateColumn(Ignore = true), Navigate("ProductID")] public virtual ProductsReplace ProductsReplaces { get => productsReplaces; set { if (Equals(productsReplaces, value)) return; productsReplaces = value; OnPropertyChanged(); } }
        private ProductsReplace productsReplaces;
        #endregion
    }
}
