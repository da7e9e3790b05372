/*
 * Defines the JSON request and response shapes for creating, deleting, checking and verifying
 * invoices, plus a small text re-encoding helper. Newtonsoft attributes control the wire names.
 * Request types keep typed enum properties marked JsonIgnore and pair each with a read-only string
 * property built by the GetEnumName extension, so the JSON carries that string, or null when a
 * nullable enum is unset. Response types carry an error code and description next to the returned
 * data. Several request wrappers reuse FacturasAlta.Titular, FacturaInfo and Comprobar rather than
 * declaring their own.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Text;

namespace DORVOLIO.TicketBAI
{
    /// <summary>
    /// Invoice creation payload: issuer, recipient, header, line items, and lists of earlier
    /// invoices that this one rectifies or substitutes, each referenced by serie, numero and fecha.
    /// </summary>
    public class FacturasAlta
    {
        public Titular titular { get; set; }
        public Destinatario destinatario { get; set; }
        public Factura factura { get; set; }
        public List<Detalle> detalles { get; set; }
        public List<FacturaInfo> rectificadas { get; set; }
        public List<FacturaInfo> sustituidas { get; set; }

        public class Destinatario
        {
            /// <summary>
            /// CustomerID and TaxType are JsonIgnore, so they stay on the object for local use but
            /// are never written to or read from the JSON.
            /// </summary>
            [JsonIgnore]
            public int CustomerID { get; set; }
            [JsonIgnore]
            public int? TaxType { get; set; }
            public string nombre { get; set; }
            public string nif { get; set; }
            public string documento_extranjero { get; set; }
            /// <summary>
            /// Null when the enum is unset, otherwise the GetEnumName result for it. Having no
            /// setter, Newtonsoft writes it but skips it when deserializing, so reading JSON back
            /// does not restore Tipo_documento_extranjero.
            /// </summary>
            public string tipo_documento_extranjero
            {
                get
                {
                    if (!Tipo_documento_extranjero.HasValue) return null;
                    return Tipo_documento_extranjero.Value.GetEnumName();
                }
            }
            [JsonIgnore]
            public Tipo_documento_extranjero? Tipo_documento_extranjero { get; set; }
            public string codigo_pais_extranjero { get; set; }
            public string operacion_extranjero { get; set; }
            public string domicilio { get; set; }
            public string codigo_postal { get; set; }
            public string localidad { get; set; }
            public string provincia { get; set; }
            /// <summary>
            /// Defaults to 1 but is JsonIgnore, so it never leaves the object;
            /// Factura.detalles_con_iva, which has the same default, is the one that is serialized.
            /// </summary>
            [JsonIgnore]
            public int? detalles_con_iva { get; set; } = 1;
            public int? re { get; set; }
        }

        public class Detalle
        {
            public string nombre { get; set; }
            public decimal precio_unidad { get; set; }
            public decimal? descuento { get; set; }
            public decimal? descuento_porcentual { get; set; }
            public int? no_sujeta { get; set; }
            /// <summary>
            /// Same pattern as the recipient's document type: the JsonIgnore enum below is the
            /// settable source, and this getter gives null when it is unset. causa_exenta follows
            /// the same rule.
            /// </summary>
            public string causa_no_sujeta
            {
                get
                {
                    if (!Causa_no_sujeta.HasValue) return null;
                    return Causa_no_sujeta.Value.GetEnumName();
                }
            }
            [JsonIgnore]
            public Causa_no_sujeta? Causa_no_sujeta { get; set; }
            public int? exenta { get; set; }
            public string causa_exenta
            {
                get
                {
                    if (!Causa_exenta.HasValue) return null;
                    return Causa_exenta.Value.GetEnumName();
                }
            }
            [JsonIgnore]
            public Causa_exenta? Causa_exenta { get; set; }
            public string tipo_operacion_extranjero { get; set; }
            public int? re { get; set; }

            /// <summary>
            /// With these defaults, a line that only sets nombre and precio_unidad = 10 is sent
            /// with cantidad 1 and iva 21, unless the caller overwrites them.
            /// </summary>
            public decimal cantidad { get; set; } = 1;
            public int iva { get; set; } = 21;

            public int? numero { get; set; }
            public string descripcion { get; set; }
            public decimal? importe_total_sin_iva { get; set; }
            public decimal? importe_total_con_iva { get; set; }
            public decimal? importe { get; set; }
            public List<DesgloseIva> desglose_iva { get; set; }
        }

        public class DesgloseIva
        {
            /// <summary>
            /// base is a C# keyword, so the property is named _base and JsonProperty maps it back
            /// to "base" on the wire.
            /// </summary>
            [JsonProperty("base")]
            public decimal? _base { get; set; }
            public decimal? cuota { get; set; }
            /// <summary>
            /// tipo_iva and operacion_sujeta_no_exenta are not nullable, so they are always
            /// written: 0 and false when never set, unlike the nullable base and cuota.
            /// </summary>
            public float tipo_iva { get; set; }
            public bool operacion_sujeta_no_exenta { get; set; }
        }

        public class Factura
        {
            public string descripcion { get; set; }
            /// <summary>
            /// FacturaTipo is not nullable, so tipo is always written; an instance whose
            /// FacturaTipo was never set holds value 0, the first member 简易发票, which F2 also names.
            /// </summary>
            public string tipo { get { return FacturaTipo.GetEnumName(); } }
            [JsonIgnore]
            public FacturaTipo FacturaTipo { get; set; }
            /// <summary>
            /// Null whenever RectificativaTipo is unset, so non-rectifying invoices send no
            /// rectification type; codigo_rectificativa behaves the same with CodigoRectificativa.
            /// </summary>
            public string tipo_rectificativa
            {
                get
                {
                    if (!RectificativaTipo.HasValue) return null;
                    return RectificativaTipo.Value.GetEnumName();
                }
            }
            [JsonIgnore]
            public RectificativaTipo? RectificativaTipo { get; set; }
            public string codigo_rectificativa
            {
                get
                {
                    if (!CodigoRectificativa.HasValue) return null;
                    return CodigoRectificativa.Value.GetEnumName();
                }
            }
            [JsonIgnore]
            public CodigoRectificativa? CodigoRectificativa { get; set; }
            public decimal? descuento_global { get; set; }
            public decimal? descuento_global_porcentual { get; set; }
            public decimal? retencion { get; set; }
            public string fecha_operacion { get; set; }
            public int? retorno_xml { get; set; }
            /// <summary>
            /// Unlike the recipient's copy this one is serialized, so every invoice header sends
            /// detalles_con_iva = 1 unless changed.
            /// </summary>
            public int? detalles_con_iva { get; set; } = 1;
        }

        /// <summary>
        /// Identifies an existing invoice by serie, numero and fecha. It is reused by
        /// DeleteFactura, FacturaExist and the rectificadas and sustituidas lists. fecha is a free
        /// string; no format is enforced here.
        /// </summary>
        public class FacturaInfo
        {
            public string serie { get; set; }
            public int numero { get; set; }
            public string fecha { get; set; }
        }

        public class Titular
        {
            public string nif { get; set; }
            public string codigo { get; set; }
        }

        /// <summary>
        /// nif and nombre pair, sent inside VerificationNIF.comprobar and received back as
        /// VerificationNIFRespone.comprobado.
        /// </summary>
        public class Comprobar
        {
            public string nif { get; set; }
            public string nombre { get; set; }
        }

        /// <summary>
        /// The member names are the codes themselves and carry no Description. Causa_no_sujeta and
        /// CodigoRectificativa follow the same form.
        /// </summary>
        public enum Causa_exenta//豁免编号
        {
            E1,
            E2,
            E3,
            E4,
            E5,
            E6,
        }
        public enum Causa_no_sujeta//不征税编号
        {
            OT,
            RL,
        }
        public enum CodigoRectificativa
        {
            R1,
            R2,
            R3,
            R4,
            R5,
        }
        /// <summary>
        /// The first five members get implicit values 0 to 4. F1 and F2 are aliases holding the
        /// values of 完整发票 (1) and 简易发票 (0) with the same Descriptions, so a stored value cannot
        /// tell an alias from the member it copies.
        /// </summary>
        public enum FacturaTipo
        {
            [Description("Simplificada")]
            简易发票,
            [Description("Completa")]
            完整发票,
            [Description("Simplificada Rectificativa")]
            更正简化发票,
            [Description("Completa Rectificativa")]
            更正完整发票,
            [Description("Sustitutiva")]
            简易发票转完整发票,
            [Description("Completa")]
            F1 = 完整发票,
            [Description("Simplificada")]
            F2 = 简易发票,
        }
        public enum RectificativaTipo
        {
            [Description("I")]
            差异更正I,
            [Description("S")]
            替换更正S,
        }
        /// <summary>
        /// Explicit values 2 to 6 line up with the two-digit Descriptions. No member has value 0 or
        /// 1, so a default or cast value of 0 or 1 matches no name.
        /// </summary>
        public enum Tipo_documento_extranjero
        {
            [Description("02")]
            NIF_IVA_Union_Europea = 2,
            [Description("03")]
            Pasaporte = 3,
            [Description("04")]
            DocumentoOficialExpedidoResidencia = 4,
            [Description("05")]
            CertificadoResidencia = 5,
            [Description("06")]
            OtroDocumento = 6,
        }
        /// <summary>
        /// The Descriptions are composite format strings with placeholders {0}, {1} and {2}; 小票转发票
        /// and 小票转完整发票 carry identical text. The last three members have no Description attribute.
        /// </summary>
        public enum 编辑发票原因
        {
            [Description("Esta factura corresponde a la factura simplificada {0} fecha {1}, nuevo facturas completas {2}")]
            小票转发票,
            [Description("Esta factura corresponde a la pedido {0} fecha {1}, nuevo facturas simplificadas {2}")]
            小票转简易发票,
            [Description("Esta factura corresponde a la factura simplificada {0} fecha {1}, nuevo facturas completas {2}")]
            小票转完整发票,
            [Description("Esta factura corresponde a la facturas simplificadas serial {0} fecha {1}, facturas completas serial {2}")]
            简易发票转正规完整发票,
            单序列发票转双序列发票,
            单序列发票转双序列简易发票,
            单序列发票转双序列完整发票


        }

    }
    /// <summary>
    /// Invoice response: the processed invoice, its lines, per-rate tax totals, and
    /// ErrorCode/Error. Its nested types share names with the request's nested types but are
    /// separate classes with different fields.
    /// </summary>
    public class FacturasRespone
    {
        public Titular titular { get; set; }
        public Destinatario destinatario { get; set; }
        public FacturaR factura { get; set; }

        public List<Detalle> detalles { get; set; }
        public List<Iva> ivas { get; set; }
        public int ErrorCode { get; set; }
        public string Error { get; set; }
        public class Titular
        {
            public string nombre { get; set; }
            public string nif { get; set; }
        }

        public class Destinatario
        {
            public string nombre { get; set; }
            public string nif { get; set; }
            public string domicilio { get; set; }
            public string codigo_postal { get; set; }
            public string localidad { get; set; }
            public string provincia { get; set; }
        }

        /// <summary>
        /// Here numero is a string, whereas FacturaInfo.numero is an int, so values moved between
        /// the two need converting.
        /// </summary>
        public class FacturaR
        {
            public string entorno { get; set; }
            public string estado { get; set; }
            public string tipo { get; set; }
            public string serie { get; set; }
            public string numero { get; set; }
            public string fecha { get; set; }
            public string hora { get; set; }
            public decimal total { get; set; }
            public decimal retencion { get; set; }
            public decimal total_final { get; set; }
            public string descripcion { get; set; }
            public string tbai { get; set; }
            public string qr { get; set; }
        }
        public class Detalle
        {
            public string nombre { get; set; }
            public decimal importe_unitario_sin_iva { get; set; }
            public decimal importe_unitario_con_iva { get; set; }
            public decimal cantidad { get; set; }
            public decimal subtotal_sin_iva { get; set; }
            public decimal subtotal_con_iva { get; set; }
            public decimal descuento_sin_iva { get; set; }
            public decimal descuento_con_iva { get; set; }
            public decimal importe_no_sujeta { get; set; }
            public string causa_no_sujeta { get; set; }
            public decimal importe_exenta { get; set; }
            public string causa_exenta { get; set; }
            /// <summary>
            /// Same keyword mapping as in DesgloseIva: _base is serialized as "base". Iva below
            /// does the same.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("base")]
            public decimal _base { get; set; }
            public decimal tipo_iva { get; set; }
            public decimal cuota_iva { get; set; }
            public decimal tipo_re { get; set; }
            public decimal cuota_re { get; set; }
            public decimal total { get; set; }
        }
        public class Iva
        {
            [Newtonsoft.Json.JsonProperty("base")]
            public decimal _base { get; set; }
            public decimal importe_no_sujeta { get; set; }
            public decimal importe_exenta { get; set; }
            public decimal tipo_iva { get; set; }
            public decimal cuota_iva { get; set; }
            public decimal tipo_re { get; set; }
            public decimal cuota_re { get; set; }
            public decimal total { get; set; }
        }


    }

    /// <summary>
    /// Delete request: the issuer plus the serie, numero and fecha of the invoice to remove,
    /// reusing the creation payload's types.
    /// </summary>
    public class DeleteFactura
    {
        public FacturasAlta.Titular titular { get; set; }
        public FacturasAlta.FacturaInfo factura { get; set; }
    }

    public class DeleteFacturaResponse
    {
        public int ErrorCodigo { get; set; }
        public string ErrorDescripcion { get; set; }
    }


    public class VerficaeResponse
    {
        public int ErrorCodigo { get; set; }
        public string ErrorDescripcion { get; set; }
    }

    public class Converter
    {
        /// <summary>
        /// Encodes sText to bytes with sCodepageIn, then decodes those bytes with sCodepageOut.
        /// ASCII text comes out unchanged, because both default codepages give ASCII characters the
        /// same single bytes. Other characters come out as whatever the output codepage makes of
        /// their input bytes. A null sText or an unknown codepage name throws inside the try, and
        /// the method then returns an empty string instead of failing.
        /// </summary>
        public static string fnStringConverterCodepage(string sText, string sCodepageIn = "ISO-8859-1", string sCodepageOut = "UTF-8")
        {
            string sStringOut = string.Empty;
            try
            {
                byte[] aByte = System.Text.Encoding.GetEncoding(sCodepageIn).
                    GetBytes(sText);
                sStringOut = System.Text.Encoding.GetEncoding(sCodepageOut).GetString(aByte);
            }
            catch (Exception ex)
            {
                sStringOut = "";
            }
            return sStringOut;
        }
    }

    /// <summary>
    /// Inherits titular and factura (a FacturaInfo) from FacturaExist, so the invoice is identified
    /// by serie, numero and fecha. The nested Factura class below is not the type of that inherited
    /// property.
    /// </summary>
    public class FormatoRetorno : FacturaExist
    {
        public FacturasAlta.Destinatario destinatario { get; set; }
        public List<Detalle> detalles { get; set; }
        public Iva[] ivas { get; set; }

        public int? retorno_xml { get; set; }

        public class Factura
        {
            public string descripcion { get; set; }
            public string tipo { get { return FacturaTipo.GetEnumName(); } }
            [JsonIgnore]
            public FacturasAlta.FacturaTipo FacturaTipo { get; set; }
            public string serie { get; set; }
            public int numero { get; set; }
            public string fecha { get; set; }
            public string hora { get; set; }
            public decimal? total { get; set; }
            public string retencion { get; set; }
            public decimal? total_final { get; set; }
            public string tbai { get; set; }
            public string qr { get; set; }
            /// <summary>
            /// A new instance reports estado "Grabada" until it is set otherwise.
            /// </summary>
            public string estado { get; set; } = "Grabada";
        }
        public class Iva
        {
            [JsonProperty("base")]
            public decimal _base { get; set; }
            public decimal tipo_iva { get; set; }
            public decimal cuota_iva { get; set; }
        }
        /// <summary>
        /// Unlike FacturasAlta.Detalle, the cause fields here are plain settable strings, so they
        /// round-trip through JSON exactly as given.
        /// </summary>
        public class Detalle
        {
            public string nombre { get; set; }
            public decimal precio_unidad { get; set; }
            public decimal? descuento { get; set; }
            public decimal? descuento_porcentual { get; set; }
            public int? no_sujeta { get; set; }
            public string causa_no_sujeta { get; set; }
            public int? exenta { get; set; }
            public string causa_exenta { get; set; }
            public string tipo_operacion_extranjero { get; set; }
            public int? re { get; set; }

            public decimal cantidad { get; set; } = 1;
            public int iva { get; set; } = 21;
        }

    }

    /// <summary>
    /// Identifies an existing invoice: the issuer plus its serie, numero and fecha. FormatoRetorno
    /// builds on it.
    /// </summary>
    public class FacturaExist
    {
        public FacturasAlta.Titular titular { get; set; }
        public FacturasAlta.FacturaInfo factura { get; set; }
    }

    /// <summary>
    /// Response holding the issuer, the invoice summary and ErrorCodigo/ErrorDescripcion. In
    /// FacturaRetorno, total is a string rather than a number.
    /// </summary>
    public class FormatoRetornoRespone
    {
        public Titular titular { get; set; }

        public FacturaRetorno factura { get; set; }
        public int ErrorCodigo { get; set; }
        public string ErrorDescripcion { get; set; }

        public class Titular
        {
            public string nombre { get; set; }
            public string nif { get; set; }
        }

        public class FacturaRetorno
        {
            public string serie { get; set; }
            public int numero { get; set; }
            public string fecha { get; set; }
            public string hora { get; set; }
            public string total { get; set; }
            public string estado { get; set; }
        }
    }

    public class Verifications
    {
        public FacturasAlta.Titular titular { get; set; }
    }

    public class VerificationRespone
    {
        public Titular titular { get; set; }
        public Software software { get; set; }
        public int ErrorCodigo { get; set; }
        public string ErrorDescripcion { get; set; }
        /// <summary>
        /// Builds a multi-line text from titular and software, with Environment.NewLine between
        /// lines. Reading it throws NullReferenceException if either object is null, for example
        /// when a failed response carries only error fields.
        /// </summary>
        public string Descripcion
        {
            get
            {
                return $" - Info de verification -{Environment.NewLine}Nombre : {titular.nombre}{Environment.NewLine}NIF : {titular.nif}{Environment.NewLine}{Environment.NewLine} - Info de desarrollador -{Environment.NewLine}Desarrollador : {software.nombre_desarrollador}{Environment.NewLine}NIF : {software.nif_desarrollador}{Environment.NewLine}Nombre : {software.nombre_software}{Environment.NewLine}Version : {software.version_software}";
            }
        }

        public class Titular
        {
            public string nombre { get; set; }
            public string nif { get; set; }
        }
        public class Software
        {
            public string nombre_desarrollador { get; set; }
            public string nif_desarrollador { get; set; }
            public string nombre_software { get; set; }
            public string version_software { get; set; }
        }
    }

    /// <summary>
    /// Adds the nif and nombre pair to check on top of the issuer that Verifications already
    /// carries.
    /// </summary>
    public class VerificationNIF : Verifications
    {
        public FacturasAlta.Comprobar comprobar { get; set; }
    }
    public class VerificationNIFRespone
    {
        public FacturasAlta.Comprobar comprobado { get; set; }

        public int ErrorCodigo { get; set; }
        public string ErrorDescripcion { get; set; }
        /// <summary>
        /// Same as VerificationRespone.Descripcion: it dereferences comprobado without a null
        /// check, so it throws when that object is missing.
        /// </summary>
        public string Descripcion
        {
            get
            {

                return $" - Info de verification -{Environment.NewLine}Nombre : {comprobado.nombre}{Environment.NewLine}NIF : {comprobado.nif}{Environment.NewLine}";
            }
        }
    }
}
