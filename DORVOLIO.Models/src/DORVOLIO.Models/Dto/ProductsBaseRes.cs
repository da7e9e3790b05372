/*
 * Builds the product row variants used with a category lookup. ProductsBaseRes1 adds an editable
 * CategoryID bound to the lookup keyed 类别列表, ProductsBaseRes adds the CategoryName shown beside it
 * and the navigation that supplies it, and ProductsBaseRes2 adds the edit-date string. All three
 * map onto the Products table without altering its structure.
 */
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace DORVOLIO.Models.Dto {
    [Table(Name = "Products", DisableSyncStructure = true)]
    public class ProductsBaseRes : ProductsBaseRes1 {
        #region  Properties
        private string categoryName;
        [AutoGenerateColumn(IsReadonlyWhenAdd = true, IsReadonlyWhenEdit = true, Order = 1), JsonProperty, Column(IsIgnore = true), DisplayName("类别")]
        public string CategoryName {
            // Prefers an explicitly assigned name, then the name from the loaded Categories
            // navigation, and finally an empty string, so it is never null. It is not a database
            // column.
            get => categoryName ?? Categories?.CategoryName ?? "";
            set { if (string.Equals(categoryName, value, StringComparison.Ordinal)) return; categoryName = value; OnPropertyChanged(); }
        }
        private CategoriesNameOnly categories;

        #endregion
        #region 多对一

        [AutoGenerateColumn(Ignore = true), Navigate("CategoryID")]
        public virtual CategoriesNameOnly Categories { get => categories; set { if (Equals(categories, value)) return; categories = value; OnPropertyChanged(nameof(CategoryName)); OnPropertyChanged(); } }
        #endregion
    }
    [Table(Name = "Products", DisableSyncStructure = true)]
    public class ProductsBaseRes1 : ProductsBase {
        #region  Properties
        /// <summary>
        /// New objects start with category 1 rather than null.
        /// </summary>
        private int? categoryID = 1;

        [AutoGenerateColumn(Order = 1, LookupServiceKey = "类别列表", ShowSearchWhenSelect = true), DisplayName("类别"), JsonProperty]
        public int? CategoryID {
            get => categoryID;
            set {
                if (Equals(categoryID, value)) return; categoryID = value; OnPropertyChanged();
            }
        }
        #endregion
    }
    [Table(Name = "Products", DisableSyncStructure = true)]
    public class ProductsBaseRes2 : ProductsBaseRes {
        #region  Properties
        /// <summary>
        /// Set to the construction day as yyyy-MM-dd and stored at column position 22, but hidden
        /// in generated tables.
        /// </summary>
        private string productName3 = DateTime.Now.ToString("yyyy-MM-dd");
        [AutoGenerateColumn(Visible = false, FormatString = "yyyy-MM-dd"), JsonProperty, Column(Position = 22), DisplayName("编辑日期")]
        public string ProductName3 { get => productName3; set { if (string.Equals(productName3, value, StringComparison.Ordinal)) return; productName3 = value; OnPropertyChanged(); } }
        #endregion
    }
}
