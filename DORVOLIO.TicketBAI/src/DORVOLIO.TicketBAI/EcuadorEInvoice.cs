/*
 * Models the JSON request and response bodies for issuing Ecuadorian electronic vouchers
 * (invoices, purchase settlements, withholdings, credit and debit notes, remission guides) with
 * Newtonsoft.Json. Many request classes keep typed values such as enums, numeric IDs and DateTime
 * marked JsonIgnore. Matching string or int properties serialize those values in the wire format,
 * returning an explicitly set value when there is one and otherwise deriving it from the typed
 * value. The static Demo methods build sample invoices, either by deserializing literal JSON or by
 * filling objects in code, and the static path properties hold the relative path string for each
 * document kind. Response classes merge error information that may arrive as an array, a string or
 * an object into one text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace DORVOLIO.TicketBAI
{
    /// <summary>
    /// Ecuador
    /// </summary>
    public class EcuadorEInvoice
    {
        /// <summary>
        /// Builds a sample invoice by deserializing a fixed JSON literal, so every value passes
        /// through the property setters rather than the derived getters.
        /// </summary>
        public static EcuadorInvoice Demo()
        {
            var demo = @"{
  ""api_key"": ""<put your ecuador api key here>"",
  ""codigoDoc"": ""01"",
  ""emisor"": {""manejo_interno_secuencia"":""NO"",
""secuencial"": ""000000002"",""fecha_emision"": ""2018/01/10""}
  ,
  ""comprador"": {""tipo_identificacion"":""04"",
""identificacion"": ""0990000000001"",
""razon_social"": ""EMPRESA EJEMPLO S.A."",
""direccion"": ""AV. PRINCIPAL 100 Y CALLE SECUNDARIA"",
""telefono"": ""2 000000"",
""celular"": null,""correo"": ""facturacion@empresa.example""},
  ""items"": [
    {
      ""codigo_principal"": ""900053"",
      ""codigoauxiliar"": null,
      ""descripcion"": ""FRESSITA AMBIENTAL FRUTILLA"",
      ""tipoproducto"": 2,
      ""tipo_iva"": 2,
      ""precio_unitario"": 1.08,
      ""cantidad"": 24,""descuento"": 0,""tipo_ice"": 2034,
      ""valor_ice"": 2.34,""tarifa_ice"": 15}
  ],
  ""pagos"": [
    {""tipo"": ""20"",""total"": ""29.03""}
  ],
  ""informacion_adicional"": [
    {
      ""nombre"": ""Observaciones"",
      ""detalle"": ""0000000000 - TIENDA EJEMPLO""
    }
  ]
}";
            // Newtonsoft matches names such as "codigoDoc" to CodigoDoc without regard to case.
            // "01" is parsed to 1 (FACTURA), and "secuencial" and "fecha_emision" are stored in
            // backing fields, so Emisor.FacturaID and OrderDate stay unused.
            return JsonConvert.DeserializeObject<EcuadorInvoice>(demo);
        }

        /// <summary>
        /// Builds a test invoice in code. Emisor values are derived when serialized: facturaNO 2
        /// gives Secuencial "000000002", and the current time gives Fecha_emision in yyyy/MM/dd
        /// form. Pagos, Informacion_adicional and Documento_modificado are left null.
        /// </summary>
        public static EcuadorInvoice TestDates(Cliente comprador, int facturaNO, string api_key = null)
        {
            // When no buyer is passed, a tax-ID client is used; its type 税号 (4) serializes as
            // Tipo_identificacion "04".
            comprador = comprador ?? new Cliente
            {
                类型 = 客户类型.税号,
                Identificacion = "0990000000001",
                Razon_social = "EMPRESA EJEMPLO S.A.",
                direccion = "AV. PRINCIPAL 100 Y CALLE SECUNDARIA",
                telefono = "2 000000",
                correo = "facturacion@empresa.example"
            };
            var products = new List<EcuadorInvoiceProduct>
            {
                new EcuadorInvoiceProduct
                {
                    // 计税类型 is JsonIgnore, so it is not sent. Tipo_iva falls back to the default
                    // 增值税税率代码._15, which is 4, and Tipoproducto serializes 商品 as 1. The ICE fields
                    // stay 0.
                    Codigo_principal = "900053",
                    Codigoauxiliar = null,
                    Descripcion = "FRESSITA AMBIENTAL FRUTILLA",
                    类型 = 商品类型.商品,
                    计税类型 = 税务类型.IVA,
                    Precio_unitario = 10,
                    Cantidad = 10,
                    Descuento = 0
                }
            };

            // Setting 收据类型 to FACTURA makes CodigoDoc serialize as "01".
            return new EcuadorInvoice
            {
                Api_key = api_key ?? $"<put your ecuador api key here>",
                收据类型 = 收据类型代码.FACTURA,
                Emisor = new Emisor
                {
                    FacturaID = facturaNO,
                    OrderDate = DateTime.Now
                },

                Comprador = comprador,
                Items = products
            };
        }

        /// <summary>
        /// Sample credit note: codigoDoc "04" parses to 4, which is 收据类型代码.CREDITO. The
        /// documento_modificado block fills a Documento_Modi; its JSON motivo and anula_comprobante
        /// overwrite the initializer defaults, and its explicit date bypasses the OrderDate
        /// fallback.
        /// </summary>
        public static EcuadorInvoice Demo5()
        {
            var demo = @"{
  ""api_key"": ""<put your ecuador api key here>"",
  ""codigoDoc"": ""04"",
  ""emisor"": {
    ""manejo_interno_secuencia"": ""NO"",
    ""secuencial"": ""000000002"",
    ""fecha_emision"": ""2023/03/24""
  },
  ""comprador"": {
      ""tipo_identificacion"": ""04"",
      ""identificacion"": ""0990000000001"",
      ""razon_social"": ""EMPRESA EJEMPLO S.A."",
      ""direccion"": ""AV. PRINCIPAL 100 Y CALLE SECUNDARIA"",
      ""telefono"": ""2 000000"",
      ""celular"": null,
      ""correo"": ""facturacion@empresa.example""
  },
  ""items"": [
    {
      ""codigo_principal"": ""AVBC0026"",
      ""codigoauxiliar"": null,
      ""descripcion"": ""Coca Cola Light"",
      ""tipoproducto"": 2,
      ""tipo_iva"": 2,
      ""precio_unitario"": 10,
      ""cantidad"": 10,
      ""descuento"": 0,
      ""tipo_ice"": 0,
      ""valor_ice"": 0
    }
  ],
  ""documento_modificado"": {
    ""codigo_documento_sustento"": ""01"",
    ""numero_documento_sustento"": ""001002000000453"",
    ""fecha_documento_sustento"": ""2023/04/17"",
    ""motivo"": ""ANULACION DE FACTURAS / QUITAMOS UN PRODUCTO"",
    ""anula_comprobante"": ""SI""
  },
  ""informacion_adicional"": [
    {
      ""nombre"": ""Observaciones"",
      ""detalle"": ""0000000000 - TIENDA EJEMPLO""
    }
  ]
}";
            return JsonConvert.DeserializeObject<EcuadorInvoice>(demo);
        }

        /// <summary>
        /// Relative path strings, one per document kind plus a status query; they are initialized
        /// once and have no setters.
        /// </summary>
        public static string Ecuador发票 { get; } = "factura/emision";
        public static string Ecuador购买结算 { get; } = "liquidacion/emision";
        public static string Ecuador预扣税 { get; } = "retencion/emision";
        public static string EcuadorATS预扣税 { get; } = "retencionats/emision";
        public static string Ecuador信用票据 { get; } = "credito/emision";
        public static string Ecuador指南 { get; } = "guia/emision";
        public static string Ecuador借记单 { get; } = "debito/emision";
        public static string Ecuador凭证状态查询 { get; } = "consulta/comprobante";

        /// <summary>
        /// Adds the creation flag and the access key returned for a created voucher.
        /// </summary>
        public class EcuadorBaseRespone2 : EcuadorBaseRespone
        {
            public bool creado { get; set; }
            public string claveacceso { get; set; }
        }

        public class EcuadorBaseRespone
        {

            /// <summary>
            /// Joins ErrorDescripcion2 with whatever errors holds, and puts a comma only when text
            /// already exists. Example: ErrorDescripcion2 "x" with errors ["a","b"] gives "x,a,b";
            /// a null ErrorDescripcion2 gives "a,b".
            /// </summary>
            public string ErrorDescripcion
            {
                get
                {
                    // desc may be null; C# string concatenation treats null as empty, so the
                    // appends below still work.
                    var desc = ErrorDescripcion2;
                    if (errors is not null)
                    {
                        if ((errors.Type == Newtonsoft.Json.Linq.JTokenType.Array))
                        {
                            // string.Join uses each element token's ToString text.
                            desc += (string.IsNullOrEmpty(desc) ? "" : ",") + string.Join(",", errors.ToList());
                        }
                        else if (errors.Type == Newtonsoft.Json.Linq.JTokenType.String)
                        {
                            desc += (string.IsNullOrEmpty(desc) ? "" : ",") + (string)errors;
                        }
                        else
                        {
                            // Any other token type is read as an object with an "error" field;
                            // only that field's text is appended.
                            var errorInfo = JsonConvert.DeserializeObject<EcuadorEInvoice.Errors>(errors.ToString());
                            desc += (string.IsNullOrEmpty(desc) ? "" : ",") + errorInfo?.error;
                        }


                    }

                    return desc;
                }
            }
            public string ErrorDescripcion2 { get; set; }
            /// <summary>
            /// Held as a raw JToken so that one property accepts every shape of errors the service
            /// sends.
            /// </summary>
            public Newtonsoft.Json.Linq.JToken errors { get; set; }
        }

        public class EcuadorEInvoiceRespone : EcuadorBaseRespone2
        {
            /// <summary>
            /// Chooses text by creado: an error label followed by ErrorDescripcion when not
            /// created, otherwise the voucher id and access key on two lines.
            /// </summary>
            public string Descripcion
            {
                get
                {
                    if (!creado)
                    {
                        return "错误: " + ErrorDescripcion;
                    }
                    else
                    {
                        return $"号码: {id_comprobante}{System.Environment.NewLine}KEY: {claveacceso}";
                    }
                }
            }

            public int? id_comprobante { get; set; }
            public string NOMBRE { get; set; }
            public string COMPROBANTE { get; set; }
            public string RUC { get; set; }
            public string Fecha { get; set; }
            public int? estado { get; set; }
            public string estado_texto { get; set; }
            public string enlace_pdf { get; set; }
            public string enlace_xml { get; set; }
            /// <summary>
            /// An explicitly set code wins. Otherwise the code is 0 when creado is true and 1 when
            /// it is false.
            /// </summary>
            public int ErrorCodigo
            {
                get
                {
                    return errorCodigo ?? (creado ? 0 : 1);
                }
                set
                {
                    errorCodigo = value;
                }
            }

            private int? errorCodigo;
        }

        /// <summary>
        /// Declares errors as a string array, which hides the base JToken errors; ErrorDescripcion
        /// still reads the base property, a separate member.
        /// </summary>
        public class EcuadorEInvoiceRespone1 : EcuadorEInvoiceRespone
        {
            public string[] errors { get; set; }
        }
        /// <summary>
        /// Same hiding as above, with errors typed as an Errors object.
        /// </summary>
        public class EcuadorEInvoiceRespone2 : EcuadorEInvoiceRespone
        {
            public Errors errors { get; set; }
        }

        /// <summary>
        /// Object shape of errors, with a single error message.
        /// </summary>
        public class Errors
        {
            public string error { get; set; }
        }

        public class EcuadorInvoice
        {
            public string Api_key { get; set; }
            /// <summary>
            /// The getter formats the enum's numeric value as two digits (FACTURA gives "01",
            /// CREDITO gives "04"). The setter uses int.Parse, which throws on null or non-numeric
            /// text, and casts any number to the enum, whether or not a member exists for it.
            /// </summary>
            public string CodigoDoc { get { return ((int)(收据类型)).ToString("D2"); } set { 收据类型 = (收据类型代码)int.Parse(value); } }

            /// <summary>
            /// Kept out of JSON so that only the two-digit CodigoDoc is sent.
            /// </summary>
            [JsonIgnore]
            public 收据类型代码 收据类型 { get; set; }


            public Emisor Emisor { get; set; }

            public Cliente Comprador { get; set; }


            public List<EcuadorInvoiceProduct> Items { get; set; }

            public List<Pago> Pagos { get; set; }

            public List<Informacion_Add> Informacion_adicional { get; set; }

            public Documento_Modi Documento_modificado { get; set; }
        }

        /// <summary>
        /// Invoice line. The typed enum fields are JsonIgnore and surface through the int
        /// properties Tipoproducto and Tipo_iva.
        /// </summary>
        public class EcuadorInvoiceProduct
        {
            [JsonIgnore]
            [DisplayName("商品类型")]
            public 商品类型 类型 { get; set; } = 商品类型.商品;


            /// <summary>
            /// Default _15 has value 4 and is the Tipo_iva used unless one is set.
            /// </summary>
            [JsonIgnore]
            public 增值税税率代码 增值税税率代码 { get; set; } = 增值税税率代码._15;

            /// <summary>
            /// In-memory only; no serialized property reads it.
            /// </summary>
            [JsonIgnore]
            public 税务类型 计税类型 { get; set; } = 税务类型.IVA;

            [DisplayName("条码")]
            public string Codigo_principal { get; set; }

            [DisplayName("条码")]
            public string Codigoauxiliar { get; set; }

            [DisplayName("商品")]
            public string Descripcion { get; set; }

            /// <summary>
            /// Round-trips 类型 as its number: 商品 is 1 and 服务 is 2.
            /// </summary>
            [DisplayName("商品类型")]
            public int Tipoproducto { get { return (int)(this.类型); } set { 类型 = (商品类型)value; } }

            /// <summary>
            /// An explicitly set value wins, including one from deserialized JSON. Otherwise the
            /// rate code's number is used, so _12 gives 2.
            /// </summary>
            [DisplayName("计税类型")]
            public int Tipo_iva { get { return tipo_iva ?? (int)this.增值税税率代码; } set { tipo_iva = value; } }

            [DisplayName("不含税价")]
            public decimal Precio_unitario { get; set; }

            [DisplayName("数量")]
            public decimal Cantidad { get; set; }

            [DisplayName("折扣金额")]
            public decimal Descuento { get; set; }

            [DisplayName("ICE特别消费税")]
            public int Tipo_ice { get; set; }

            [DisplayName("ICE金额")]
            public decimal Valor_ice { get; set; }

            [DisplayName("ICE价目表")]
            public int Tarifa_ice { get; set; }

            /// <summary>
            /// Null until Tipo_iva is set; null means the value is derived from 增值税税率代码.
            /// </summary>
            private int? tipo_iva;

        }

        /// <summary>
        /// Purchase-settlement request. Its property names match the JSON keys directly, and
        /// codigoDoc is a raw string with no enum mapping.
        /// </summary>
        public class EcuadorLiquidacion
        {
            public string api_key { get; set; }
            public string codigoDoc { get; set; }
            public Emisor emisor { get; set; }
            public Proveedor proveedor { get; set; }
            public List<EcuadorLiquidacionProduct> items { get; set; }
            public List<Pago> pagos { get; set; }
            public List<Informacion_Add> informacion_adicional { get; set; }
        }

        public class EcuadorLiquidacionProduct
        {
            public string codigo_principal { get; set; }
            public object codigoauxiliar { get; set; }
            public string descripcion { get; set; }
            public int tipoproducto { get; set; }
            public int tipo_iva { get; set; }
            public float precio_unitario { get; set; }
            public int cantidad { get; set; }
            public int descuento { get; set; }
            public int tipo_ice { get; set; }
            public float valor_ice { get; set; }
            public int tarifa_ice { get; set; }
        }

        public class EcuadorRetencion
        {
            public string api_key { get; set; }
            public string codigoDoc { get; set; }
            public Emisor emisor { get; set; }
            public Proveedor proveedor { get; set; }
            public List<Retencione> retenciones { get; set; }
            public List<Informacion_Add> informacion_adicional { get; set; }
        }

        /// <summary>
        /// Withholding line that also names its own supporting document; the nullable annotations
        /// allow these fields to be omitted.
        /// </summary>
        public class Retencione : RetencioneBase
        {
            public string? codigo_documento_sustento { get; set; }
            public string? numero_documento_sustento { get; set; }
            public string? fecha_documento_sustento { get; set; }
        }

        /// <summary>
        /// ATS withholding. The supporting document is carried once in sustento, so the lines use
        /// the base type without per-line document fields.
        /// </summary>
        public class EcuadorRetencionATS
        {
            public string api_key { get; set; }
            public string codigoDoc { get; set; }
            public Emisor emisor { get; set; }
            public Proveedor proveedor { get; set; }
            public Sustento sustento { get; set; }
            public List<RetencioneBase> retenciones { get; set; }
            public List<Informacion_Add> informacion_adicional { get; set; }
        }

        /// <summary>
        /// Inherits the supporting-document code, number and derived date, and adds the accounting
        /// fields and the items.
        /// </summary>
        public class Sustento : Documento_ModificadoBase
        {
            public string codigo_sustento_tributario { get; set; }
            public string fecha_registro_contable { get; set; }
            public List<EcuadorSustentoProduct> items { get; set; }
        }

        public class EcuadorSustentoProduct
        {
            public string codigo_principal { get; set; }
            public object codigoauxiliar { get; set; }
            public string descripcion { get; set; }
            public int tipoproducto { get; set; }
            public int tipo_iva { get; set; }
            public int precio_unitario { get; set; }
            public int cantidad { get; set; }
            public int descuento { get; set; }
            public int tipo_ice { get; set; }
            public float valor_ice { get; set; }
            public int tarifa_ice { get; set; }
        }

        /// <summary>
        /// Debit-note request. documento_modificado uses the base class, so it carries no motivo or
        /// anula_comprobante.
        /// </summary>
        public class EcuadorDebito
        {
            public string api_key { get; set; }
            public string codigoDoc { get; set; }
            public Emisor emisor { get; set; }
            public Cliente comprador { get; set; }
            public List<Modificacione> modificaciones { get; set; }
            public Documento_ModificadoBase documento_modificado { get; set; }
            public List<Pago> pagos { get; set; }
            public List<Informacion_Add> informacion_adicional { get; set; }

        }
        public class Modificacione
        {
            public string razon_modificacion { get; set; }
            public float valor_modificacion { get; set; }
            public int tipo_modificacion { get; set; }
            public int valor_ice { get; set; }
            public int codigo_ice { get; set; }
        }
        /// <summary>
        /// Defaults the reason and the annulment flag "SI"; setting or deserializing either value
        /// replaces the default.
        /// </summary>
        public class Documento_Modi : Documento_ModificadoBase
        {
            public string Motivo { get; set; } = "ANULACION DE FACTURAS / QUITAMOS UN PRODUCTO";

            public string Anula_comprobante { get; set; } = "SI";
        }

        /// <summary>
        /// Remission-guide request, combining carrier, recipient, transfer route, supporting
        /// document and the goods moved.
        /// </summary>
        public class EcuadorGuia
        {
            public string api_key { get; set; }
            public string codigoDoc { get; set; }
            public Emisor emisor { get; set; }
            public Transportista transportista { get; set; }
            public Destinatario destinatario { get; set; }
            public Traslado traslado { get; set; }
            public Documento_Sustento documento_sustento { get; set; }
            public List<EcuadorGuiaProduct> items { get; set; }
            public List<Informacion_Add> informacion_adicional { get; set; }

        }
        public class Transportista
        {
            public string tipo_identificacion { get; set; }
            public string identificacion { get; set; }
            public string razon_social { get; set; }
            public string direccion { get; set; }
            public string telefono { get; set; }
            public object celular { get; set; }
            public string correo { get; set; }
            public string placa { get; set; }
        }
        public class Destinatario
        {
            public string tipo_identificacion { get; set; }
            public string identificacion { get; set; }
            public string razon_social { get; set; }
            public string direccion { get; set; }
            public string telefono { get; set; }
            public object celular { get; set; }
            public string correo { get; set; }
        }

        public class Traslado
        {
            public string fecha_inicio_transporte { get; set; }
            public string fecha_fin_transporte { get; set; }
            public string punto_partida { get; set; }
            public string direccion_destino { get; set; }
            public string ruta { get; set; }
            public string motivo_traslado { get; set; }
            public string codigo_establecimiento_destino { get; set; }
        }

        /// <summary>
        /// Extends the base supporting-document fields with issue date, authorization and customs
        /// document.
        /// </summary>
        public class Documento_Sustento : Documento_ModificadoBase
        {
            public string fecha_emision_documento_sustento { get; set; }
            public string autorizacion_documento_sustento { get; set; }
            public string documento_aduanero { get; set; }
        }

        public class EcuadorGuiaProduct
        {
            public int cantidad { get; set; }
            public string codigo_principal { get; set; }
            public object codigoauxiliar { get; set; }
            public string descripcion { get; set; }
            public List<Detalles_Adicionales> detalles_adicionales { get; set; }
        }
        /// <summary>
        /// Same nombre and detalle pair as Informacion_Add, used for per-item details.
        /// </summary>
        public class Detalles_Adicionales : Informacion_Add
        {
        }

        public class EcuadorEInvoiceKey
        {
            /// <summary>
            /// Both values are required; a null in either throws ArgumentNullException.
            /// </summary>
            public EcuadorEInvoiceKey(string api_key, string claveacceso)
            {
                this.api_key = api_key ?? throw new ArgumentNullException(nameof(api_key));
                this.claveacceso = claveacceso ?? throw new ArgumentNullException(nameof(claveacceso));
            }

            public string api_key { get; set; }
            public string claveacceso { get; set; }
        }

        /// <summary>
        /// Issuer block. Each serialized field returns an explicit value when one is set and
        /// otherwise derives one from the JsonIgnore fields.
        /// </summary>
        public class Emisor
        {
            [JsonIgnore]
            public int FacturaID { get; set; }

            [JsonIgnore]
            public DateTime OrderDate { get; set; }

            [JsonIgnore]
            public bool UseFacturaSerial { get; set; }

            /// <summary>
            /// Without an explicit value, gives "SI" when UseFacturaSerial is true and "NO"
            /// otherwise.
            /// </summary>
            public string Manejo_interno_secuencia { get { return manejo_interno_secuencia ?? (UseFacturaSerial ? "SI" : "NO"); } set { manejo_interno_secuencia = value; } }



            private string manejo_interno_secuencia;

            [DisplayName("发票号码")]
            public string Secuencial { get { return secuencial ?? (FacturaID.ToString("D9")); } set { secuencial = value; } }

            private string secuencial;

            [DisplayName("日期")]
            public string Fecha_emision { get { return fecha_emision ?? OrderDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture); } set { fecha_emision = value; } }

            private string fecha_emision;
        }

        /// <summary>
        /// Buyer block. The JsonIgnore fields hold order context, and the serialized fields derive
        /// defaults from 类型.
        /// </summary>
        public class Cliente
        {
            [JsonIgnore]
            public int CustomerID { get; set; }

            [JsonIgnore]
            public int? FacturaID { get; set; }

            [JsonIgnore]
            [DisplayName("退单")]
            public int? ReturnID { get; set; } = 0;


            [JsonIgnore]
            public DateTime OrderDate { get; set; }

            [JsonIgnore]
            public decimal SubTotal { get; set; }

            [JsonIgnore]
            public int? TaxType { get; set; }

            [JsonIgnore]
            public 客户类型 类型 { get; set; } = 客户类型.税号;

            /// <summary>
            /// Without an explicit value, formats 类型 as two digits: 税号 gives "04" and 最终消费者 gives
            /// "07".
            /// </summary>
            [DisplayName("客户类型")]
            public string Tipo_identificacion { get { return tipo_identificacion ?? (((int)this.类型).ToString("D2")); } set { tipo_identificacion = value; } }

            /// <summary>
            /// For a final consumer with no explicit value, gives thirteen nines; for the other
            /// types it gives back the null field.
            /// </summary>
            [DisplayName("税号")]
            public string Identificacion { get { return _identificacion ?? (this.类型 == 客户类型.最终消费者 ? "9999999999999" : _identificacion); } set { _identificacion = value; } }

            /// <summary>
            /// Same rule as Identificacion, giving "CONSUMIDOR FINAL" for a final consumer.
            /// </summary>
            [DisplayName("名称")]
            public string Razon_social { get { return _razon_social ?? (this.类型 == 客户类型.最终消费者 ? "CONSUMIDOR FINAL" : _razon_social); } set { _razon_social = value; } }

            /// <summary>
            /// Address, phone and email default to "N/A", but celular has no default and stays
            /// null.
            /// </summary>
            [DisplayName("地址")]
            public string direccion { get; set; } = "N/A";

            [DisplayName("电话")]
            public string telefono { get; set; } = "N/A";

            [DisplayName("手机")]
            public string celular { get; set; }

            [DisplayName("电子邮件")]
            public string correo { get; set; } = "N/A";

            private string tipo_identificacion;
            private string _identificacion;
            private string _razon_social;
        }

        /// <summary>
        /// Supplier block with the same fields and derivations as the buyer.
        /// </summary>
        public class Proveedor : Cliente
        {

        }

        public class Pago
        {
            public Pago()
            {
            }

            /// <summary>
            /// Keeps total as given; passing nothing leaves it null.
            /// </summary>
            public Pago(可用的付款类型 tipo, string total = null)
            {
                this.付款类型 = tipo;
                this.total = total;
            }

            /// <summary>
            /// Formats the amount with two decimals and a dot separator, so 29.5m gives "29.50"
            /// under any culture.
            /// </summary>
            public Pago(可用的付款类型 tipo, decimal total)
            {
                this.付款类型 = tipo;
                this.total = total.ToString("F2", CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// Defaults to code 20, so a new Pago serializes Tipo "20".
            /// </summary>
            [JsonIgnore]
            [DisplayName("付款类型")]
            public 可用的付款类型 付款类型 { get; set; } = 可用的付款类型.Otros_con_Utilizacion_del_Sistema_Financiero;

            [DisplayName("付款类型")]
            public string Tipo
            {
                // An explicit code wins; otherwise the enum's number is given as two digits, so
                // Tarjeta_de_Credito gives "19".
                get { return tipo ?? (((int)this.付款类型).ToString("D2")); }
                set { tipo = value; }
            }

            public string total { get; set; }

            private string tipo;

        }

        public class Informacion_Add
        {
            public Informacion_Add()
            {
            }

            public Informacion_Add(string nombre, string detalle)
            {
                this.nombre = nombre;
                this.detalle = detalle;
            }

            public string nombre { get; set; }
            public string detalle { get; set; }
        }

        public class RetencioneBase
        {
            public float base_imponible { get; set; }
            public int codigoimpuesto { get; set; }
            public int codigo_retencion { get; set; }
            public int porcentaje_retencion { get; set; }
            public float valor_retenido { get; set; }
        }

        /// <summary>
        /// Shared supporting-document fields. OrderDate is set at construction time and supplies
        /// the date when none is given.
        /// </summary>
        public class Documento_ModificadoBase
        {
            [JsonIgnore]
            public DateTime OrderDate { get; set; } = DateTime.Now;

            /// <summary>
            /// Defaults to document code "01" unless set.
            /// </summary>
            public string Codigo_documento_sustento { get; set; } = "01";
            public string Numero_documento_sustento { get; set; }


            private string fecha_documento_sustento;

            [DisplayName("日期")]
            public string Fecha_documento_sustento
            {
                get
                {
                    // Same invariant yyyy/MM/dd derivation as Emisor.Fecha_emision.
                    return fecha_documento_sustento ?? OrderDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                }
                set
                {
                    fecha_documento_sustento = value;
                }
            }
        }

        /// <summary>
        /// Its eight members follow, by name and order, the eight path properties above.
        /// </summary>
        public enum 发票类型
        {
            发票,
            购买结算,
            预扣税,
            ATS预扣税,
            信用票据,
            指南,
            借记单,
            凭证状态查询
        }

        /// <summary>
        /// The numeric values are what Cliente.Tipo_identificacion formats as two digits, from 04
        /// to 09; the Description attributes give display text.
        /// </summary>
        public enum 客户类型
        {
            [Description("RUC 税号")]
            税号 = 4,
            [Description("CEDULA 身份证")]
            身份证 = 5,
            [Description("PASAPORTE 护照")]
            护照 = 6,
            [Description("CONSUMIDOR FINAL 最终消费者")]
            最终消费者 = 7,
            [Description("IDENTIFICACION DEL EXTERIOR 外国身份证明")]
            外国身份证明 = 8,
            [Description("PLACA 车牌号")]
            车牌号 = 9
        }

        /// <summary>
        /// Implicit numbering makes _12 = 1, _14 = 2, _0 = 3, 无增值税对象 = 4 and 免征增值税 = 5.
        /// </summary>
        public enum 借记单修改类型
        {
            _12 = 1,
            _14,
            _0,
            无增值税对象,
            免征增值税
        }

        public enum 环境
        {
            测试 = 0,
            生产 = 1
        }

        /// <summary>
        /// Explicit values 0 through 7, each with a display Description.
        /// </summary>
        public enum 凭证状态
        {
            [Description("生成的")]
            Generado = 0,
            [Description("签")]
            Firmado = 1,
            [Description("已收到")]
            Recibido = 2,
            [Description("授权")]
            Autorizado = 3,
            [Description("未经授权 No Autorizado")]
            NoAutorizado = 4,
            [Description("退回")]
            Devuelto = 5,
            [Description("签名错误 Error en Firmado")]
            Error_en_Firmado = 6,
            [Description("进行中 En Procesamiento")]
            EnProcesamiento = 7
        }

        /// <summary>
        /// Pago.Tipo serializes these numbers as two digits, so 1 gives "01" and 16 gives "16";
        /// only the first member carries a Description.
        /// </summary>
        public enum 可用的付款类型
        {

            [Description("01")]
            EFECTIVO_Sin_utilización_del_sistema_financiero = 1,
            Tarjetas_de_Debito = 16,
            Dinero_Electrónico = 17,
            Tarjeta_Prepago = 18,
            Tarjeta_de_Credito = 19,
            Otros_con_Utilizacion_del_Sistema_Financiero = 20,
            Endoso_de_Títulos = 21
        }

        public enum 商品类型
        {
            商品 = 1,
            服务
        }

        /// <summary>
        /// Implicit numbering continues from the explicit values: _14 = 3, _15 = 4, EXCENTO_IVA =
        /// 7, IVA_DIFERENCIADO = 8. These numbers feed Tipo_iva.
        /// </summary>
        public enum 增值税税率代码
        {
            _0 = 0,
            _12 = 2,
            _14,
            _15,
            //不反映税款（增值税0）
            NO_OBJETO_impuesto = 6,
            //免征增值税（增值税0）
            EXCENTO_IVA,
            //反映税金（增值税0）
            IVA_DIFERENCIADO
        }

        /// <summary>
        /// The values are set explicitly and do not follow the order of the percentages named.
        /// </summary>
        public enum 增值税预扣税代码
        {
            _10 = 9,
            _20 = 10,
            _30 = 1,
            _50 = 11,
            _70 = 2,
            _100 = 3,
            _0_Retencion_en_cero = 7,
            //0%不预扣税
            _0_No_Procede_Retencion = 8,
            _5_Retencion_de_ISD = 4580
        }

        /// <summary>
        /// CREDITO, DEBITO, REMISION and RETENCION continue from 3 as 4 to 7. Each Description
        /// matches the two-digit text that CodigoDoc produces for that value.
        /// </summary>
        public enum 收据类型代码
        {

            [Description("01")]
            FACTURA = 1,
            [Description("03")]
            LIQUIDACION = 3,
            [Description("04")]
            CREDITO,
            [Description("05")]
            DEBITO,
            [Description("06")]
            REMISION,
            [Description("07")]
            RETENCION,
        }

        /// <summary>
        /// ICE follows IVA as 3; IRBPNR is set to 5.
        /// </summary>
        public enum 税务类型
        {
            IVA = 2,
            ICE,
            IRBPNR = 5
        }

        /// <summary>
        /// IVA follows RENTA as 2; ISD is set to 6.
        /// </summary>
        public enum 预扣税代码
        {
            RENTA = 1,
            IVA,
            ISD = 6
        }
    }
}
