/*
 * Holds the deserialized reply returned when an invoice number is found to exist already. It
 * carries the stored invoice details, the submission status, and an error code and description.
 * Descripcion reads both nested objects to build a multi-line text summary for display.
 */
using Newtonsoft.Json;
using System;
using static System.Net.WebRequestMethods;

namespace DORVOLIO.TicketBAI
{
    /// <summary>
    /// 发票过程中发现，单号已存在时查询的说明
    /// </summary>
    public class FacturaExistRespone
    {
        /// <summary>
        /// 单据信息
        /// </summary>
        public FacturaExistInfo factura { set; get; }
        /// <summary>
        /// 状态信息(这里面说发送成功，说明已经发给官方了，已经可以了)
        /// </summary>
        public Envio envio { set; get; }

        /// <summary>
        /// Returns an empty string when factura is null. envio may be null, which leaves the 备注
        /// line empty. Each field sits on its own line separated by Environment.NewLine. The
        /// cancellation label is added only when fecha_hora_anulacion is non-blank. Example: tipo
        /// F, serie A and numero 12 give the line 号码: [F] A-12.
        /// </summary>
        public string Descripcion => factura == null ? "" : $"日期: {factura.fecha} {factura.hora}{Environment.NewLine}通道: {factura.entorno}{Environment.NewLine}状态: {factura.estado}{Environment.NewLine}号码: [{factura.tipo}] {factura.serie}-{factura.numero}{Environment.NewLine}合计: {factura.total}{Environment.NewLine}TBAI: {factura.tbai}{Environment.NewLine}备注: {envio?.descripcion_envio}{Environment.NewLine}QR : {factura.qr}{Environment.NewLine}{(string.IsNullOrWhiteSpace(factura.fecha_hora_anulacion) ? "" : "销单日期: ")}{factura.fecha_hora_anulacion}";
        public int ErrorCodigo { set; get; }
        public string ErrorDescripcion { set; get; }

        /// <summary>
        /// Property names serve directly as the JSON keys, since no attribute renames them; numero
        /// is the only non-string field in this class.
        /// </summary>
        public class FacturaExistInfo
        {
            public string entorno { set; get; }
            public string tipo { set; get; }
            public string estado { set; get; }
            public string nif_emisor { set; get; }
            public string nombre_emisor { set; get; }
            public string id_provincia_emisor { set; get; }
            public string nombre_provincia_emisor { set; get; }
            public string serie { set; get; }
            public int numero { set; get; }
            public string fecha { set; get; }
            public string hora { set; get; }
            public string total { set; get; }
            public string retencion { set; get; }
            public string total_final { set; get; }
            public string descripcion { set; get; }
            public string tbai { set; get; }
            public string qr { set; get; }
            public string fecha_hora_anulacion { set; get; }
        }

        public class Envio
        {
            public string estado_envio { set; get; }
            public string descripcion_envio { set; get; }
            public string fecha_hora_recepcion_envio { set; get; }
            public string anulacion_estado_envio { set; get; }
            public string anulacion_descripcion_envio { set; get; }
            public string anulacion_fecha_hora_recepcion_envio { set; get; }
        }
    }
}
