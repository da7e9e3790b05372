/*
 * Wraps a Panama server reply: a success flag, the message text mapped to ErrorDescripcion, and a
 * payload of type SyteNex.EnviarResponse.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using static System.Net.Mime.MediaTypeNames;

namespace DORVOLIO.TicketBAI
{
    public class PanamaModels
    {
        /// <summary>
        /// 用于返回Panamá服务器返回的数据
        /// </summary>
        public class PanamaEInvoiceRespone
        {
            private int? errorCodigo;
            public string Descripcion => success == false ? $"错误: " + ErrorDescripcion : $"QR: {data?.qr} , 响应代码{data?.codigo}";
            /// <summary>
            /// Unless a code is set explicitly, success yields 0 and failure yields 1. Descripcion
            /// likewise switches between the error text and the QR and code of data.
            /// </summary>
            public int? ErrorCodigo { get => errorCodigo ?? (success ? 0 : 1); set => errorCodigo = value; }
            public bool success { set; get; }
            /// <summary>
            /// 如果失败这将包含详细的错误信息
            /// </summary>
            [JsonProperty("message")]
            public string ErrorDescripcion { set; get; }
            /// <summary>
            /// 如果成功就会返回表示成功的数据，如果失败则为空
            /// </summary>
            public SyteNex.EnviarResponse data { set; get; }
        }
    }
}
