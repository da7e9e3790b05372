/*
 * Models a Peru invoice service reply: a success flag, a message mapped to ErrorDescripcion, and a
 * data block describing the stored invoice with its customer, addresses, billing record and line
 * items. Descripcion and ErrorCodigo derive display text and a numeric code from success, so
 * callers can report the result without inspecting the nested data. The nested types mirror the
 * JSON shape. Most of their numeric and date fields are nullable, so absent or null values
 * deserialize without error.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using static System.Net.Mime.MediaTypeNames;
using System.Timers;

namespace DORVOLIO.TicketBAI
{
    public partial class PeruModels
    {
        /// <summary>
        /// 查询后返回的模型
        /// </summary>
        public class PeruEInvoiceRespone
        {
            /// <summary>
            /// Null means no code was set explicitly, which lets ErrorCodigo fall back to a value
            /// derived from success.
            /// </summary>
            private int? errorCodigo;

            /// <summary>
            /// On failure the text is 错误: followed by the message. Otherwise it shows
            /// invoice_number and public_invoice_link on two lines, each empty if data is null.
            /// </summary>
            public string Descripcion => success == false ? $"错误: " + ErrorDescripcion : $"号码: {data?.invoice_number}{Environment.NewLine}URL: {data?.public_invoice_link}";
            /// <summary>
            /// A value that has been set wins regardless of success. Otherwise success gives 0 and
            /// failure gives 1, so a reply {success:false} with no code reads as 1.
            /// </summary>
            public int? ErrorCodigo { get => errorCodigo ?? (success ? 0 : 1); set => errorCodigo = value; }
            public bool success { set; get; }

            [Newtonsoft.Json.JsonProperty("message")]
            public string ErrorDescripcion { set; get; }
            public Datas data { set; get; }

            public class Datas
            {
                public int? id { get; set; }
                /// <summary>
                /// created_at, discount_stock, valid_cpe and is_invoice are non-nullable value
                /// types. An absent key leaves the type's default value, but a JSON null makes
                /// Json.NET raise an error.
                /// </summary>
                public DateTime created_at { get; set; }
                public DateTime? date { get; set; }
                public string date_formatted { get; set; }
                public string invoice_type { get; set; }
                public string invoice_type_name { get; set; }

                public string number { get; set; }

                /// <summary>
                /// Descripcion shows invoice_number, not number.
                /// </summary>
                public string invoice_number { get; set; }

                public string serie { get; set; }
                public string correlative { get; set; }
                public Customer customer { get; set; }
                /// <summary>
                /// Billing and shipping are kept as raw JToken values, so any JSON shape there is
                /// accepted without a fixed model: object, array, string or null.
                /// </summary>
                public AddressList address { get; set; }
                /// <summary>
                /// Line items of the stored invoice. A null or absent items key leaves this array
                /// null.
                /// </summary>
                public Items[] items { get; set; }
                public string customer_name { get; set; }
                public string customer_document_type { get; set; }
                public string customer_document_number { get; set; }
                public string customer_document { get; set; }
                public string customer_address { get; set; }
                public string status { get; set; }
                public string status_name { get; set; }
                public decimal? tax_total { get; set; }
                public decimal? total { get; set; }
                public string due_date { get; set; }
                public string currency { get; set; }
                public string currency_symbol { get; set; }
                public string xml_url { get; set; }
                public string pdf_url { get; set; }
                public string pdf_url_show { get; set; }
                public decimal? taxed_operation { get; set; }
                public decimal? unaffected_operation { get; set; }
                public decimal? exonerated_operation { get; set; }
                public decimal? free_operation { get; set; }
                public decimal? total_discount { get; set; }
                public string notes { get; set; }
                public string origin { get; set; }
                public string shipping_address { get; set; }
                public string shipping_location_code { get; set; }
                public string metadata { get; set; }
                public string document_type_name { get; set; }
                public string payment_method { get; set; }
                public string payment_status { get; set; }
                /// <summary>
                /// bill is null when the reply omits it or sends null, so check it before reading
                /// its fields.
                /// </summary>
                public Bills bill { get; set; }
                public string transporter { get; set; }
                public string shipping_method { get; set; }
                public decimal discount_stock { get; set; }
                public string estimated_delivery { get; set; }
                public string seller_name { get; set; }
                public string ip_address { get; set; }
                public string channel { get; set; }
                public string public_invoice_link { get; set; }
                public string _void { get; set; }
                public string list { get; set; }
                public bool valid_cpe { get; set; }
                public string verified { get; set; }
                public bool is_invoice { get; set; }
                public string related { get; set; }
                public string modificator { get; set; }
                public string modificator_type { get; set; }
                public string modificator_serie { get; set; }
                public string modificator_number { get; set; }
                public string modificator_id { get; set; }
                public int? warehouse_id { get; set; }
                public string promocode { get; set; }
                public string urbaner_init { get; set; }
                public string location { get; set; }
                public string external_id { get; set; }
                public string xml_hash { get; set; }
                /// <summary>
                /// Typed as object, so Json.NET stores whatever appears there as a JObject, a
                /// JArray or a primitive value.
                /// </summary>
                public object summary { get; set; }


            }

            /// <summary>
            /// Flags and counters are nullable, so partial customer records still deserialize.
            /// is_active is an int, not a bool.
            /// </summary>
            public class Customer
            {
                public int? id { get; set; }
                public bool? is_company { get; set; }
                public bool? is_customer { get; set; }
                public bool? is_provider { get; set; }
                public string document_type { get; set; }
                public string document_number { get; set; }
                public string name { get; set; }
                public string stars { get; set; }
                public string status { get; set; }
                public string country { get; set; }
                public string email { get; set; }
                public string phone { get; set; }
                public string website { get; set; }
                public string image_path { get; set; }
                public string notes { get; set; }
                public string deleted_at { get; set; }
                public DateTime? created_at { get; set; }
                public DateTime? updated_at { get; set; }
                public int? is_active { get; set; }
                public DateTime? email_verified_at { get; set; }

                public int? attempts { get; set; }
                public string ip_register { get; set; }
                public string origin { get; set; }
                public string pricing_list_id { get; set; }
                public string person_type { get; set; }
                public Addresss[] addresses { get; set; }
            }

            /// <summary>
            /// lat and lng are strings, so their text is kept exactly as received with no numeric
            /// parsing.
            /// </summary>
            public class Addresss
            {
                public int? id { get; set; }
                public string address { get; set; }
                public string secondary_address { get; set; }
                public string postcode { get; set; }
                public string city { get; set; }
                public string province { get; set; }
                public string state { get; set; }
                public string country { get; set; }
                public string contact_name { get; set; }
                public string phone { get; set; }
                public string email { get; set; }
                public string lat { get; set; }
                public string lng { get; set; }
                public string type { get; set; }
                public int? customer_id { get; set; }
                public DateTime? created_at { get; set; }
                public DateTime? updated_at { get; set; }
                public string location_code { get; set; }

            }

            public class AddressList
            {
                public Newtonsoft.Json.Linq.JToken billing { get; set; }
                public Newtonsoft.Json.Linq.JToken shipping { get; set; }
            }

            /// <summary>
            /// status, error and message are plain strings, so any value the service returns is
            /// accepted as is.
            /// </summary>
            public class Bills
            {
                public int? id { get; set; }
                public DateTime? created_at { get; set; }
                public DateTime? accepted_at { get; set; }
                public string error { get; set; }
                public string message { get; set; }
                public int? order_id { get; set; }
                public string cdr_url { get; set; }

                public string status { get; set; }
            }

            /// <summary>
            /// Amounts and percentages are nullable decimals, which keeps exact decimal values and
            /// tolerates missing ones. has_discount is an integer, not a bool.
            /// </summary>
            public class Items
            {
                public int? id { get; set; }
                public int? order_id { get; set; }
                public int? product_id { get; set; }
                public string code { get; set; }
                public string unity { get; set; }
                public string name { get; set; }
                public string tax_apply_code { get; set; }
                public decimal? qty { get; set; }
                public decimal? unit_amount_cost { get; set; }
                public int? has_discount { get; set; }
                public decimal? discount_base { get; set; }
                public decimal? discount_percent { get; set; }
                public decimal? discount_amount { get; set; }
                public decimal? amount_cost { get; set; }
                public decimal? base_amount { get; set; }
                public decimal? tax_percent { get; set; }
                public decimal? tax { get; set; }
                public decimal? tax_total { get; set; }
                public decimal? unit_amount_price { get; set; }
                public string image_url { get; set; }
                /// <summary>
                /// Each element is deserialized untyped, as a JToken or a primitive value.
                /// </summary>
                public object[] subitems { get; set; }
            }
        }
    }
}
