/*
 * Maps a named product group and its detail rows for FreeSql. ProductGroup holds an identity key
 * and a name, and FreeSql loads its Details list through ProductGroupDetails.GroupID, so each
 * detail row belongs to the group whose ID it stores. ProductGroupDetails reuses the ID, ProductID
 * and Products members it inherits from ProductSalesTemplate and adds only that group key. Each
 * setter returns early on an equal value; otherwise it stores the value and calls
 * OnPropertyChanged.
 */
using DORVOLIO.Models.Dto;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace DORVOLIO.Models.Entity
{
    public class ProductGroupDetails : ProductSalesTemplate
    {
        #region str


        private int _productgroupID;
        /// <summary>
        /// 组ID
        /// </summary>
        public int GroupID
        {
            get => _productgroupID;
            set
            {
                if (_productgroupID == value)
                {
                    return;
                }

                _productgroupID = value;
                this.OnPropertyChanged();
            }
        }
        #endregion
    }

    public class ProductGroup : DataTableBase
    {
        #region str

        private int _id;

        [Column(IsPrimary = true, IsIdentity = true)]
        public int ID
        {
            get => _id;
            set
            {
                if (_id == value)
                {
                    return;
                }

                _id = value;
                this.OnPropertyChanged();
            }
        }

        private string _group;
        /// <summary>
        /// 成品组
        /// </summary>
        [DisplayName("组名")]
        public string GroupName
        {
            get => _group;
            set
            {
                if (string.Equals(_group, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _group = value;
                this.OnPropertyChanged();
            }
        }

        private List<ProductGroupDetails> _Details;
        /// <summary>
        /// 明细
        /// </summary>
        [JsonProperty]
        [Navigate(nameof(ProductGroupDetails.GroupID))]
        public virtual List<ProductGroupDetails> Details
        {
            get => _Details;
            set
            {
                // List<T> does not override Equals, so this compares references. Adding or
                // removing items in the current list raises no notification; only assigning a
                // different list instance does.
                if (Equals(_Details, value))
                {
                    return;
                }

                _Details = value;
                this.OnPropertyChanged();
            }
        }
        #endregion
    }






}
