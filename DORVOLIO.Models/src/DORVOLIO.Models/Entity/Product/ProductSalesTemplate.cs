/*
 * Base entity for rows that tie a record to a product. It has an identity primary key, the
 * ProductID foreign key, and the Products navigation that FreeSql resolves by matching ProductID.
 * ProductGroupDetails derives from it to add a group key. Setters skip equal values, so
 * OnPropertyChanged fires only on real changes.
 */
using DORVOLIO.Models.Dto;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DORVOLIO.Models.Entity
{
    public class ProductSalesTemplate : DataTableBase
    {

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

        private int _productID;
        /// <summary>
        /// 成品ID
        /// </summary>
        public int ProductID
        {
            get => _productID;
            set
            {
                if (_productID == value)
                {
                    return;
                }

                _productID = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Setting ProductID leaves this field untouched. A loaded Products object can therefore
        /// refer to a different ID until this property is reassigned.
        /// </summary>
        private Products _Products;
        /// <summary>
        /// 成品
        /// </summary>
        [JsonProperty]
        [Navigate(nameof(ProductID))]
        public virtual Products Products
        {
            get => _Products;
            set
            {
                if (Equals(_Products, value))
                {
                    return;
                }

                _Products = value;
                this.OnPropertyChanged();
            }
        }
    }
}
