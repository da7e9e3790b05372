/*
 * Two plain property bags. ProductsJson's strings are serialized as one JSON value, and
 * TypeHandlerExtension registers it with FreeSql so it is stored as a JSON string. ProductsJson2
 * holds a discount switch, ratio and price pairs numbered 2 to 8, size, weight and a photo string,
 * and has no serializer helper.
 */
namespace DORVOLIO.Models
{
    public class ProductsJson
    {
        public string MU { get; set; }
        /// <summary>
        /// Quantities are kept as strings, so any arithmetic needs parsing first.
        /// </summary>
        public string preQty { get; set; }
        public string Pcolor { get; set; }
        public string Psize { get; set; }
        public string preOrderQty { get; set; }

        /// <summary>
        /// Null input gives a new instance whose five strings serialize as null.
        /// </summary>
        public static string ToString(object? fJsons) => Newtonsoft.Json.JsonConvert.SerializeObject(fJsons ?? new ProductsJson());
    }
    public class ProductsJson2
    {
        public bool DiscountRatioOn { get; set; }
        public decimal DiscountRatio2 { get; set; }
        public decimal DiscountRatio3 { get; set; }
        public decimal DiscountRatio4 { get; set; }
        public decimal DiscountRatio5 { get; set; }
        public decimal DiscountRatio6 { get; set; }
        public decimal DiscountRatio7 { get; set; }
        public decimal DiscountRatio8 { get; set; }

        public decimal DiscountRatioPrice2 { get; set; }
        public decimal DiscountRatioPrice3 { get; set; }
        public decimal DiscountRatioPrice4 { get; set; }
        public decimal DiscountRatioPrice5 { get; set; }
        public decimal DiscountRatioPrice6 { get; set; }
        public decimal DiscountRatioPrice7 { get; set; }
        public decimal DiscountRatioPrice8 { get; set; }
        public decimal Size { get; set; }
        public decimal Weight { get; set; }
        public string Photo { get; set; }
    }
}
