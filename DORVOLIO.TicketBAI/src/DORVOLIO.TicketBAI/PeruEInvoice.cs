/*
 * Holds helpers and constants for the Peru invoice service: a builder for the identity-number
 * verification URL, a sample invoice parsed from embedded JSON, relative request paths, and a
 * small creation-result model.
 */
using Newtonsoft.Json;

namespace DORVOLIO.TicketBAI;

public class PeruEInvoice
{
    /// <summary>
    /// 秘鲁验证客户税号接口的地址
    /// </summary>
    public static string Peru验证客户税号Get(string document, PeruModels.PeruVerificationType api, string api_token)
    {
        // The enum member name becomes the path segment, so PeruVerificationType.ruc yields a path
        // ending in ruc. document and api_token are inserted verbatim without URL escaping, for
        // example document=20100000001.
        return $"https://api.peruapis.com/v1/{api}?document={document}&api_token={api_token}";
    }
    /// <summary>
    /// 秘鲁Invoice发票 Demo
    /// </summary>
    public static PeruModels.PeruInvoice Demo()
    {
        var example = @"{
    ""customer_name"": ""EMPRESA DEMO"",
    ""customer_document_type"": 6,
    ""customer_document_number"": ""20100000001"",
    ""customer_address"": ""AV LIMA 123"",
    ""customer_phone"": ""900000000"",
    ""customer_email"": ""contacto@empresa-demo.example"",
    ""shipping_address"": ""AV GRAU 256"",
    ""invoice_type"": ""01"",
    ""invoice_operation"": ""0101"",
    ""date"": ""2021-11-26 15:36:06"",
    ""total"": 100,
    ""items"": [
        {
            ""name"": ""Chilaquiles"",
            ""code"": ""1102"",
            ""qty"": -2,
            ""price"": 40,
            ""tax_percent"": 18,
            ""tax_apply"": 10,
            ""discount_percent"": 5
        },
        {
            ""name"": ""PEPSI COLA"",
            ""code"": ""PE134"",
            ""qty"": 1,
            ""price"": 60,
            ""tax_percent"": 18,
            ""tax_apply"": 10,
            ""discount_percent"": 5
        }
    ],
    ""currency"": ""PEN"",
    ""currency_symbol"": ""S/"",
    ""shipping_method"": ""flat-rate"",
    ""channel"": ""rappi"",
    ""payment_method"": ""aaaa"",
    ""payment_condition"": ""cash"",
    ""dues"": null,
    ""total_due"": 0,
    ""email_send"": false,
    ""fetch_company"": false
}";
        // customer_document_type, invoice_type, currency and channel are read-only on PeruInvoice,
        // so Json.NET skips them here and their values come from the enum-typed property defaults
        // instead. The ?? fallback guarantees a non-null result.
        return JsonConvert.DeserializeObject<PeruModels.PeruInvoice>(example) ?? new PeruModels.PeruInvoice();
    }

    /// <summary>
    /// 秘鲁新增订单/发票
    /// </summary>
    public static string Peru发票 = "sales/orders";
    /// <summary>
    /// These paths are relative and carry no host, so callers must combine them with a base
    /// address.
    /// </summary>
    public static string Peru取消发票Get = "sales/orders/582/cancel";
    public static string Peru列出发票Get = "/sales/orders?pageSize=20&created_at=2023-01-01*2023-10-31&filter_date=date&api_token=YOUR_API_TOKEN";
    public static string Peru凭证状态查询 = "?";

    /// <summary>
    /// 秘鲁发票Model，类似XML，但是是Model
    /// </summary>
    public class PeruEInvoiceKeyRespone
    {
        /// <summary>
        /// true是成功
        /// </summary>
        public bool creado { set; get; }

        public string claveacceso { set; get; }
    }
}
