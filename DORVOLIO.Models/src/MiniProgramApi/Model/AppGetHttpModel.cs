/*
 * Shapes the JSON that the app exchanges for its product menu. RootProducts wraps a code, a
 * message and data, which holds category groups, and each group holds its foods. ResAppProduct and
 * Cart carry FreeSql column hints as well, so the same types can also map to tables.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace MiniProgramApi.Model;

public class ResProductsRequests
{
    /// <summary>
    /// Has no opt-in attribute, so all three properties serialize.
    /// </summary>
    public class RootProducts
    {
        public RootResAppProducts data { get; set; }
        public int code { get; set; }
        public string message { get; set; }
    }
    [JsonObject(MemberSerialization.OptIn)]
    public class RootResAppProducts
    {
        [JsonProperty]
        public List<ResAppCategorys> goods { get; set; }
    }
    /// <summary>
    /// One menu group: its name, two numeric type codes and the products listed under it.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ResAppCategorys
    {
        [JsonProperty]
        public string name { get; set; }
        [JsonProperty]
        public int type { get; set; }
        [JsonProperty]
        public int ptype { get; set; }
        [JsonProperty]
        public List<ResAppProduct> foods { get; set; }
    }

    /// <summary>
    /// The identity attribute lets the database number rows when this type is stored.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ResAppProduct
    {
        [JsonProperty]
        [Column(IsIdentity = true)]
        public int ProductID { get; set; }
        [JsonProperty]
        public string name { get; set; }
        [JsonProperty]
        public decimal price { get; set; }
        [JsonProperty]
        public decimal oldPrice { get; set;}
        [JsonProperty]
        public string description { get; set; }
        [JsonProperty]
        public int sellCount { get; set; }
        [JsonProperty]
        public int rating { get; set; }
        [JsonProperty]
        public string info { get; set; }
        [JsonProperty]
        public string icon { get; set; }
        [JsonProperty]
        public string image { get; set; }
        /// <summary>
        /// Marked ignored as a column, so the quantity travels only in JSON and is never persisted.
        /// </summary>
        [JsonProperty]
        [Column(IsIgnore = true)]
        public int qty { get; set; }
        [JsonProperty]
        [Column(IsIgnore = true)]
        public string? type { get; set; }
        /// <summary>
        /// Defaults to an empty string so a stored row never holds null here, and is capped at 128
        /// characters.
        /// </summary>
        [JsonProperty]
        [Column(StringLength = 128)]
        public string UserCode { get; set; } = string.Empty;
        [JsonProperty]
        [Column(StringLength = 128)]
        public string timestamp { get; set; } = string.Empty;
    }

    /// <summary>
    /// A cart line holds only quantity, price and user code, with the same column hints as in
    /// ResAppProduct.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Cart
    {
        [JsonProperty]
        [Column(IsIgnore = true)]
        public int qty { get; set; }
        [JsonProperty]
        public decimal price { get; set; }
        [JsonProperty]
        [Column(StringLength = 128)]
        public string UserCode { get; set; } = string.Empty;
    }
}
