/*
 * Declares the reply for identity-number verification and the enums the Peru invoice model turns
 * into request text. One data type serves both lookups, carrying ruc-side and dni-side fields
 * together. Canals and Moneda are sent by member name, 客户类型 carries its codes in Description
 * attributes, and InvoiceType and ModificatorType are handed to EnumExtensions as numbers.
 */
using System;
using System.ComponentModel;
using static DORVOLIO.TicketBAI.PeruModels;

namespace DORVOLIO.TicketBAI;

public partial class PeruModels
{
    public class PeruVerificationDataRespone
    {
        public bool success { set; get; }
        public bool cached { set; get; }
        public PeruVerificationData data { set; get; }
        [Newtonsoft.Json.JsonProperty("message")]
        public string ErrorDescripcion { set; get; }
        public string status { set; get; }
        public int ErrorCodigo { set; get; }
    }

    public class PeruVerificationData
    {
        public string ruc { set; get; }
        public string name { set; get; }
        public string commercial_name { set; get; }
        public string address { set; get; }
        public string region { set; get; }
        public string province { set; get; }
        public string district { set; get; }
        public string status { set; get; }
        public string condition { set; get; }
        public string type { set; get; }
        public string location { set; get; }
        /// <summary>
        /// DNI是DNI
        /// </summary>
        public string dni { set; get; }
        /// <summary>
        /// 母亲姓
        /// </summary>
        public string mothers_lastname { set; get; }
        /// <summary>
        /// 父亲姓
        /// </summary>
        public string fathers_lastname { set; get; }
        public string fullname { set; get; }
        public string verification_code { set; get; }
        /// <summary>
        /// Non-nullable, so a JSON null here makes deserialization fail, while a missing key leaves
        /// DateTime.MinValue.
        /// </summary>
        public DateTime updated_at { set; get; }
    }

    /// <summary>
    /// 秘鲁验证客户税号的类型
    /// </summary>
    public enum PeruVerificationType
    {
        /// <summary>
        /// Member names are interpolated into the verification URL path, so they must stay
        /// lowercase dni and ruc.
        /// </summary>
        dni, ruc
    }


    /// <summary>
    /// 秘鲁客户证件种类
    /// </summary>
    public enum 客户类型
    {
        /// <summary>
        /// Implicit numbering gives SIN_RUC 0, DNI 1 and 外国身份证明 2. 税号RUC is pinned to 6, so 护照
        /// becomes 7 and the last three become 8, 9 and 10. The document codes live in the
        /// Description strings, which differ from the numbers from 外国身份证明 on (2 against "4").
        /// </summary>
        [Description("0")]
        SIN_RUC,

        [Description("1")]
        DNI,

        /// <summary>
        /// 客户外国身份证明
        /// </summary>
        [Description("4")]
        外国身份证明,

        /// <summary>
        /// 客户税号
        /// </summary>
        [Description("6")]
        税号RUC = 6,

        /// <summary>
        /// 客户护照
        /// </summary>
        [Description("7")]
        护照,

        [Description("A")]
        CED_DIPLOMATICA_DE_IDENTIDAD,

        [Description("B")]
        DOC_IDENT_PAIS_RESIDENCIA_NO_D,

        [Description("C")]
        TIN_Tax_Identification_Number,
    }


    /// <summary>
    /// channel sends ToString of this value, so the member name is the text sent and renaming a
    /// member changes what is sent.
    /// </summary>
    public enum Canals
    {
        /// <summary>
        /// 直接在店里开只能是Local
        /// </summary>
        Local,
        Telefono,
        Whatsapp,

        Rappi,
        PedidosYa,
        Cornershop,
        UberEats
    }
    /// <summary>
    /// currency sends the member name, such as PEN, not the Description text. An unset currencys is
    /// 0, which is PEN.
    /// </summary>
    public enum Moneda
    {
        [Description("Soles")] PEN,

        [Description("Dolares")] //美金
            USD,

        [Description("Euros")] EUR
    }

    /// <summary>
    /// 发票类型
    /// </summary>
    public enum InvoiceType
    {
        /// <summary>
        /// 发票
        /// </summary>
        Factura = 1,

        /// <summary>
        /// 单据
        /// </summary>
        Boleta = 3,

        /// <summary>
        /// 退单
        /// </summary>
        Nota_de_credito = 7,
    }

    /// <summary>
    /// 退单原因
    /// </summary>
    public enum ModificatorType
    {
        /// <summary>
        /// Starting at 1, each later member counts up by one, so RUC错误 is 2 and 其他原因 is 10.
        /// </summary>
        取消 = 1,

        RUC错误,

        更正描述中的错误,

        整单折扣,

        每件商品折扣,

        整单退单,

        按商品退单,

        Bonificacion,

        减少价格,

        其他原因,
    }
}
