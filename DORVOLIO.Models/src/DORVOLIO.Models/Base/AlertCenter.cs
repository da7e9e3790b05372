/*
 * Supplies alert-panel labels and a pending-order notice, in Spanish only for the exact es-ES
 * culture tag and in Chinese otherwise.
 */
namespace DORVOLIO.Models.Base
{
    public class AlertCenter
    {
        public string ButtonReadAll { get; set; } = "全部已读";
        public string ButtonRead { get; set; } = "查看";
        /// <summary>
        /// Read once per instance, before the constructor body runs.
        /// </summary>
        readonly string lang = System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag;
        public AlertCenter()
        {
            if (lang == "es-ES")
            {
                ButtonReadAll = "Leer todo";
                ButtonRead = "Leer";
            }
        }
        public string Count { get; set; }

        private string content;
        public string Content
        {
            get
            {

                // Built on first read and cached, so later Count changes don't show until Content
                // is set back to null.
                content = content ?? $"{(lang != "es-ES" ? $"有{Count}个网络订单必须处理，请使用相关权限操作" : $"Hay {Count} pedidos en línea que deben ser procesados, por favor, utilice los permisos correspondientes para operar")}";

                return content;
            }
            set { content = value; }
        }
    }
} 
