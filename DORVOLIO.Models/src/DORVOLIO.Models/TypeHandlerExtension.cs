/*
 * Converts ProductsJson to and from JSON text for FreeSql columns. AddTypeHandler puts the
 * converter into FreeSql's global TypeHandlers table, and the mapping takes effect only once it is
 * there. Serialize writes the object with Newtonsoft.Json. Deserialize casts the stored value to
 * string before parsing it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DORVOLIO.Models
{
    public class TypeHandlerExtension
    {
        public static void AddTypeHandler()
        {
            // TryAdd keeps any handler already registered for ProductsJson, so a repeated call
            // changes nothing.
            FreeSql.Internal.Utils.TypeHandlers.TryAdd(typeof(Models.ProductsJson), new String_ProductsJson());
        }

        class String_ProductsJson : FreeSql.Internal.Model.TypeHandler<Models.ProductsJson>
        {
            public override object Serialize(Models.ProductsJson value)
            {
                return JsonConvert.SerializeObject(value);
            }

            public override Models.ProductsJson Deserialize(object value)
            {
                // A stored value that is not a string throws InvalidCastException here.
                return JsonConvert.DeserializeObject<Models.ProductsJson>((string)value);
            }
        }

        /// <summary>
        /// Does the same JSON-text conversion for CategoriesFjson, and its getters still turn null
        /// fields into 0 after reading.
        /// </summary>
        class String_CategoriesFjson : FreeSql.Internal.Model.TypeHandler<Models.CategoriesFjson>
        {
            public override object Serialize(Models.CategoriesFjson value)
            {
                return JsonConvert.SerializeObject(value);
            }

            public override Models.CategoriesFjson Deserialize(object value)
            {
                return JsonConvert.DeserializeObject<Models.CategoriesFjson>((string)value);
            }
        }
    }
}
