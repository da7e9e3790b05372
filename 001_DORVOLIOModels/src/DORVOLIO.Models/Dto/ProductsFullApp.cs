using System;
using System.ComponentModel;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DORVOLIO.Models.Dto
{
    [FreeSql.DataAnnotations.Table(Name = "Products", DisableSyncStructure = true)]
    public class ProductsFullApp : ProductsBaseRes2
    {
        private decimal? unitPrice3 = new decimal?();

        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Order = 9, Visible = false)]
        [FreeSql.DataAnnotations.Column(DbType = "decimal(19,4)", Position = 9)]
        [JsonProperty]
        [DisplayName("售价3")]
        public decimal? UnitPrice3
        {
            get
            {
                return this.unitPrice3;
            }
            set
            {
                ProductsFullApp productsFullApp = this;
                decimal? nullable = this.unitPrice3;
                decimal? newValue = value;
                if ((nullable.HasValue == newValue.HasValue ? (nullable.HasValue ? (nullable.GetValueOrDefault() == newValue.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
                    return;
                this.unitPrice3 = value;
                productsFullApp.OnPropertyChanged(nameof(UnitPrice3));
            }
        }

        private decimal? unitPrice4 = new decimal?();

        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Order = 10, Visible = false)]
        [FreeSql.DataAnnotations.Column(DbType = "decimal(19,4)", Position = 10)]
        [JsonProperty]
        [DisplayName("售价4")]
        public decimal? UnitPrice4
        {
            get
            {
                return this.unitPrice4;
            }
            set
            {
                ProductsFullApp productsFullApp = this;
                decimal? nullable = this.unitPrice4;
                decimal? newValue = value;
                if ((nullable.HasValue == newValue.HasValue ? (nullable.HasValue ? (nullable.GetValueOrDefault() == newValue.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
                    return;
                this.unitPrice4 = value;
                productsFullApp.OnPropertyChanged(nameof(UnitPrice4));
            }
        }

        private decimal? unitPrice5 = new decimal?();

        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Order = 11, Visible = false)]
        [FreeSql.DataAnnotations.Column(DbType = "decimal(19,4)", Position = 11)]
        [JsonProperty]
        [DisplayName("售价5")]
        public decimal? UnitPrice5
        {
            get
            {
                return this.unitPrice5;
            }
            set
            {
                ProductsFullApp productsFullApp = this;
                decimal? nullable = this.unitPrice5;
                decimal? newValue = value;
                if ((nullable.HasValue == newValue.HasValue ? (nullable.HasValue ? (nullable.GetValueOrDefault() == newValue.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
                    return;
                this.unitPrice5 = value;
                productsFullApp.OnPropertyChanged(nameof(UnitPrice5));
            }
        }

        private decimal? unitPrice6 = new decimal?();

        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Order = 12, Visible = false)]
        [FreeSql.DataAnnotations.Column(DbType = "decimal(19,4)", Position = 12)]
        [JsonProperty]
        [DisplayName("售价6")]
        public decimal? UnitPrice6
        {
            get
            {
                return this.unitPrice6;
            }
            set
            {
                ProductsFullApp productsFullApp = this;
                decimal? nullable = this.unitPrice6;
                decimal? newValue = value;
                if ((nullable.HasValue == newValue.HasValue ? (nullable.HasValue ? (nullable.GetValueOrDefault() == newValue.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
                    return;
                this.unitPrice6 = value;
                productsFullApp.OnPropertyChanged(nameof(UnitPrice6));
            }
        }

        private decimal? unitPrice7 = new decimal?();

        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Order = 13, Visible = false)]
        [FreeSql.DataAnnotations.Column(DbType = "decimal(19,4)", Position = 13)]
        [JsonProperty]
        [DisplayName("售价7")]
        public decimal? UnitPrice7
        {
            get
            {
                return this.unitPrice7;
            }
            set
            {
                ProductsFullApp productsFullApp = this;
                decimal? nullable = this.unitPrice7;
                decimal? newValue = value;
                if ((nullable.HasValue == newValue.HasValue ? (nullable.HasValue ? (nullable.GetValueOrDefault() == newValue.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
                    return;
                this.unitPrice7 = value;
                productsFullApp.OnPropertyChanged(nameof(UnitPrice7));
            }
        }

        private decimal? unitPrice8 = new decimal?();

        [AutoGenerateColumn(FormatString = "N2", Align = Alignment.Right, Order = 14, Visible = false)]
        [FreeSql.DataAnnotations.Column(DbType = "decimal(19,4)", Position = 14)]
        [JsonProperty]
        [DisplayName("售价8")]
        public decimal? UnitPrice8
        {
            get
            {
                return this.unitPrice8;
            }
            set
            {
                ProductsFullApp productsFullApp = this;
                decimal? nullable = this.unitPrice8;
                decimal? newValue = value;
                if ((nullable.HasValue == newValue.HasValue ? (nullable.HasValue ? (nullable.GetValueOrDefault() == newValue.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
                    return;
                this.unitPrice8 = value;
                productsFullApp.OnPropertyChanged(nameof(UnitPrice8));
            }
        }

        private int quantityPerUnit;

        [FreeSql.DataAnnotations.Column(Position = 4)]
        [AutoGenerateColumn(Visible = false, Order = -1)]
        [DisplayName("小包")]
        [JsonProperty]
        public int QuantityPerUnit
        {
            get
            {
                if (this.quantityPerUnit != 0)
                    return this.quantityPerUnit;
                return 1;
            }
            set
            {
                if (this.quantityPerUnit == value)
                    return;
                this.SetProperty<int>(ref this.quantityPerUnit, value, "QuantityPerUnit", (Action)null, false);
            }
        }

        private string storageLocation;

        [AutoGenerateColumn(TextEllipsis = true, ShowTips = true, Visible = false, Order = -2)]
        [FreeSql.DataAnnotations.Column(StringLength = 100)]
        [JsonProperty]
        [DisplayName("存放位置")]
        public string StorageLocation
        {
            get
            {
                return this.storageLocation;
            }
            set
            {
                ProductsFullApp productsFullApp = this;
                if (string.Equals(this.storageLocation, value, StringComparison.Ordinal))
                    return;
                this.storageLocation = value;
                productsFullApp.OnPropertyChanged(nameof(StorageLocation));
            }
        }

        private ProductsFullApp.Enum启用状态 option6;

        [FreeSql.DataAnnotations.Column(MapType = typeof(int))]
        [AutoGenerateColumn(Visible = false, Order = -1)]
        [DisplayName("App隐藏")]
        [JsonProperty]
        public ProductsFullApp.Enum启用状态 Option6
        {
            get
            {
                return this.option6;
            }
            set
            {
                ProductsFullApp productsFullApp = this;
                if (this.option6 == value)
                    return;
                this.option6 = value;
                productsFullApp.OnPropertyChanged(nameof(Option6));
            }
        }

        private ProductsFullApp.Enum启用状态 option7;

        [FreeSql.DataAnnotations.Column(MapType = typeof(int))]
        [AutoGenerateColumn(Visible = false, Order = -1)]
        [DisplayName("批发")]
        [JsonProperty]
        public ProductsFullApp.Enum启用状态 Option7
        {
            get
            {
                return this.option7;
            }
            set
            {
                ProductsFullApp productsFullApp = this;
                if (this.option7 == value)
                    return;
                this.option7 = value;
                productsFullApp.OnPropertyChanged(nameof(Option7));
            }
        }

        public ProductsFullApp()
        {
            decimal num;
            num = 0M;
            this.unitPrice3 = new decimal?(num);
            num = 0M;
            this.unitPrice4 = new decimal?(num);
            this.quantityPerUnit = 1;
        }

        public enum Enum启用状态
        {
            否,
            是,
        }
    }
}
