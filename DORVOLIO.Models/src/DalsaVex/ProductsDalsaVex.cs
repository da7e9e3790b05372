/*
 * A product row in the table "menu", which FreeSql reads and writes without changing its
 * structure; Newtonsoft serializes only members marked JsonProperty. Each setter compares the new
 * value with its backing field and returns early if they match; otherwise it stores the value and
 * calls the inherited OnPropertyChanged. BarCode is a read-only mirror of UserCode, and
 * CategoryName falls back to the loaded Categories navigation. Tax and the other IsIgnore members
 * are never persisted.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using DORVOLIO.Models.Dto;
namespace DalsaVex
{
	[JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "menu", DisableSyncStructure = true)]
    public partial class ProductsDalsaVex : DataTableBase
    {
        /// <summary>
        /// Backing fields that the setters compare against before raising change notifications; the
        /// UserCode setter also raises BarCode, because BarCode simply returns UserCode.
        /// </summary>
        string _UserCode;
        string _ProductName;
        string _ProductName2;
        float _Discount;
        /// <summary>
        /// The 0.0000M literal keeps a scale of four, so an unset price prints as "0.0000",
        /// matching the four decimals of the decimal(13,4) columns.
        /// </summary>
        decimal _UnitPrice = 0.0000M;
        decimal _UnitPrice2 = 0.0000M;
        /// <summary>
        /// A new product starts in category 1 unless it is assigned, and this is the key that the
        /// Categories navigation follows.
        /// </summary>
        short _ClaseID = 1;
        /// <summary>
        /// An explicit category name; while it is null, CategoryName derives its text from
        /// Categories.
        /// </summary>
        string categoryName;


        /// <summary>
        /// 编号
        /// </summary>
        [DisplayName("编号")]
        [Newtonsoft.Json.JsonProperty]
        [Column(StringLength = 8, IsPrimary = true, IsNullable = false, Name = "MenuID")]
        public string UserCode { get => _UserCode; set { if (string.Equals(_UserCode, value, StringComparison.Ordinal)) return; _UserCode = value; OnPropertyChanged(nameof(BarCode)); OnPropertyChanged(nameof(UserCode));  } }

        /// <summary>
        /// 条码
        /// </summary>
        [DisplayName("条码")]
        [Newtonsoft.Json.JsonProperty]
        [Column(IsIgnore = true)]
        public string BarCode { get => UserCode; }
        /// <summary>
        /// 西文名称
        /// </summary>
        [DisplayName("商品")]
        [Newtonsoft.Json.JsonProperty]
        [Column(IsNullable = false, Name = "NombreES")]
        public string ProductName { get => _ProductName; set { if (string.Equals(_ProductName, value, StringComparison.Ordinal)) return; _ProductName = value; OnPropertyChanged(nameof(ProductName)); } }

        /// <summary>
        /// 中文名称
        /// </summary>
        [DisplayName("中文名")]
        [Newtonsoft.Json.JsonProperty]
        [Column(StringLength = 80, IsNullable = false, Name = "NombreCN")]
        public string ProductName2 { get => _ProductName2; set { if (string.Equals(_ProductName2, value, StringComparison.Ordinal)) return; _ProductName2 = value; OnPropertyChanged(nameof(ProductName2)); } }

        /// <summary>
        /// 折扣
        /// </summary>
        [DisplayName("折扣")]
        [Newtonsoft.Json.JsonProperty]
        [Column(DbType = "float(5,2)", Name = "Descuento")]
        public float Discount { get => _Discount; set { if (_Discount == value) return; _Discount = value; OnPropertyChanged(nameof(Discount)); } }
        
        /// <summary>
        /// 销售价格
        /// </summary>
        [DisplayName("售价")]
        [Newtonsoft.Json.JsonProperty]
        [Column(DbType = "decimal(13,4)", Name ="Precio1")]
        public decimal UnitPrice { get => _UnitPrice; set { if (decimal.Equals(_UnitPrice, value)) return; _UnitPrice = value; OnPropertyChanged(nameof(UnitPrice)); } }

        /// <summary>
        /// 销售价格2
        /// </summary>
        [DisplayName("售价2")]
        [Newtonsoft.Json.JsonProperty]
        [Column(DbType = "decimal(13,4)", Name = "Precio2")]
        public decimal UnitPrice2 { get => _UnitPrice2; set { if (decimal.Equals(_UnitPrice2, value)) return; _UnitPrice2 = value; OnPropertyChanged(nameof(UnitPrice2)); } }

        /// <summary>
        /// With no Column attribute, this maps by its own name. Changing it raises only ClaseID; it
        /// neither reloads nor clears Categories.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [DisplayName("类别ID")]
        public short ClaseID { get => _ClaseID; set { if (_ClaseID == value) return; _ClaseID = value; OnPropertyChanged(nameof(ClaseID)); } }
        

        /// <summary>
        /// 分类
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        [Column(IsIgnore = true)]
        [DisplayName("类别")]
        public string CategoryName
        {
            // Resolution order: explicit name, then the loaded category's NombreES, then "", so
            // the getter never returns null. Example: categoryName is null and Categories is not
            // loaded, so the result is "".
            get => categoryName ?? Categories?.NombreES ?? "";
            // Assigning null restores the derived value. The check compares the stored override,
            // not the derived text, so setting the text already shown by Categories still stores
            // it.
            set { if (string.Equals(categoryName, value, StringComparison.Ordinal)) return; categoryName = value; OnPropertyChanged(nameof(CategoryName)); }
        }

        Menuclase _Categories;
        [AutoGenerateColumn(Ignore = true)]
        [Navigate(nameof(ClaseID))]
        public virtual Menuclase Categories   //virtual 是必须的，延时查询机制(导航属性)
        {
            get { return _Categories; }
            set
            {
                // Object.Equals returns early for the same instance or for two nulls.
                if (Object.Equals(_Categories, value)) return;
                _Categories = value;
                // CategoryName is raised first, because its getter reads Categories whenever no
                // explicit name is set.
                OnPropertyChanged(nameof(CategoryName));
                OnPropertyChanged(nameof(Categories));
            }
        }


        /// <summary>
        /// DataAnnotations validation accepts 0 to 1 inclusive, and {0} in the message is filled
        /// with the display name.
        /// </summary>
        [Range(0, 1, ErrorMessage = "{0}范围 (0.00 - 1.00)")]
        [Newtonsoft.Json.JsonProperty]
        [Column(IsIgnore = true)]
        [DisplayName("税率")]
        public float Tax { get => _Tax; set { if (_Tax == value) return; _Tax = value; OnPropertyChanged(nameof(Tax)); } }
        /// <summary>
        /// Every new instance, including one that FreeSql loads, starts at 0.1, because the column
        /// is ignored and never stored.
        /// </summary>
        float _Tax = 0.1f;

    }

}
