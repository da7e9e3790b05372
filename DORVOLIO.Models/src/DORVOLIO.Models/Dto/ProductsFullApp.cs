/*
 * Maps a wider product row from the Products table, adding six nullable extra price columns, a
 * pack quantity, a storage location and two two-state options to what ProductsBaseRes2 holds.
 * FreeSql reads the existing table, while DisableSyncStructure stops it from altering the table's
 * structure for this type. The Column attributes fix database types and positions, the
 * BootstrapBlazor attributes hide these columns by default, and every setter skips an unchanged
 * value before notifying. The constructor seeds the pack quantity and two of the prices.
 */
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
        private decimal? unitPrice3;

        /// <summary>
        /// Stored with four decimal places but shown with two, so a stored 12.3456 displays as
        /// 12.35; UnitPrice4 through UnitPrice8 follow the same scheme at positions 10 to 14.
        /// </summary>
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
                // Lifted == on decimal? treats null and 0 as different, so clearing a 0 price to
                // null stores null and notifies.
                if (this.unitPrice3 == value)
                    return;
                this.unitPrice3 = value;
                this.OnPropertyChanged(nameof(UnitPrice3));
            }
        }

        private decimal? unitPrice4;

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
                if (this.unitPrice4 == value)
                    return;
                this.unitPrice4 = value;
                this.OnPropertyChanged(nameof(UnitPrice4));
            }
        }

        private decimal? unitPrice5;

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
                if (this.unitPrice5 == value)
                    return;
                this.unitPrice5 = value;
                this.OnPropertyChanged(nameof(UnitPrice5));
            }
        }

        private decimal? unitPrice6;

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
                if (this.unitPrice6 == value)
                    return;
                this.unitPrice6 = value;
                this.OnPropertyChanged(nameof(UnitPrice6));
            }
        }

        private decimal? unitPrice7;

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
                if (this.unitPrice7 == value)
                    return;
                this.unitPrice7 = value;
                this.OnPropertyChanged(nameof(UnitPrice7));
            }
        }

        private decimal? unitPrice8;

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
                if (this.unitPrice8 == value)
                    return;
                this.unitPrice8 = value;
                this.OnPropertyChanged(nameof(UnitPrice8));
            }
        }

        private int quantityPerUnit;

        /// <summary>
        /// The constructor sets the field to 1, and the getter never reports 0.
        /// </summary>
        [FreeSql.DataAnnotations.Column(Position = 4)]
        [AutoGenerateColumn(Visible = false, Order = -1)]
        [DisplayName("小包")]
        [JsonProperty]
        public int QuantityPerUnit
        {
            get
            {
                // A stored 0 reads back as 1: stored 0 gives 1, stored 6 gives 6, and a negative
                // value passes through unchanged.
                if (this.quantityPerUnit != 0)
                    return this.quantityPerUnit;
                return 1;
            }
            set
            {
                // The guard compares the raw field, not the getter's result, so with 0 stored,
                // setting 1 still goes through even though the getter already returned 1.
                if (this.quantityPerUnit == value)
                    return;
                // Unlike the other setters, this one passes the field by reference to SetProperty
                // instead of assigning it and calling OnPropertyChanged itself.
                this.SetProperty(ref this.quantityPerUnit, value);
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
                if (string.Equals(this.storageLocation, value, StringComparison.Ordinal))
                    return;
                this.storageLocation = value;
                this.OnPropertyChanged(nameof(StorageLocation));
            }
        }

        /// <summary>
        /// The field starts at the enum's first member, which is stored as 0.
        /// </summary>
        private ProductsFullApp.Enum启用状态 option6;

        /// <summary>
        /// MapType stores the enum in an integer column, 0 for the first member and 1 for the
        /// second.
        /// </summary>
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
                if (this.option6 == value)
                    return;
                this.option6 = value;
                this.OnPropertyChanged(nameof(Option6));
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
                if (this.option7 == value)
                    return;
                this.option7 = value;
                this.OnPropertyChanged(nameof(Option7));
            }
        }

        /// <summary>
        /// Fields are set directly, so construction raises no change notifications; UnitPrice3 and
        /// UnitPrice4 start at 0, while UnitPrice5 to UnitPrice8 stay null.
        /// </summary>
        public ProductsFullApp()
        {
            this.unitPrice3 = 0M;
            this.unitPrice4 = 0M;
            this.quantityPerUnit = 1;
        }

        /// <summary>
        /// Two members with default numbering, so the first is 0 and the second 1, matching the
        /// integers that Option6 and Option7 store.
        /// </summary>
        public enum Enum启用状态
        {
            否,
            是,
        }
    }
}
