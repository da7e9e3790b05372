/*
 * Adds an object extension that serializes any value to indented JSON with null members dropped.
 */
using Newtonsoft.Json;

namespace DORVOLIO.Models.Entity
{
    internal static class ObjectExtensions
    {
        /// <summary>
        /// Shared static settings used by every call to the extension method.
        /// </summary>
        private static JsonSerializerSettings indentedSettings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore, // 忽略 null 值
            Formatting = Formatting.Indented              // 带格式输出
        };

        internal static string ObjectToJsonIndented(this object obj)
        {
            return JsonConvert.SerializeObject(obj, indentedSettings);
        }
    }
}
