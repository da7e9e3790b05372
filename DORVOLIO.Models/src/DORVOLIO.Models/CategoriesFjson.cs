/*
 * Holds twelve nullable integer settings, DG1 to DG8 and EDG1 to EDG4, that Newtonsoft.Json writes
 * as one JSON object. Each getter turns a null backing field into 0, so callers and the serializer
 * read 0 instead of null. The Table attribute turns off FreeSql structure sync for this type. The
 * static ToString serializes whatever object it is given and falls back to a new instance when
 * that is null.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DORVOLIO.Models
{
    /// <summary>
    /// With opt-in serialization, only members marked JsonProperty are written, so the private
    /// backing fields stay out of the JSON.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(DisableSyncStructure = true)]
    public class CategoriesFjson
    {
        [JsonProperty]
        [System.ComponentModel.DisplayName("组1")]
        public int? DG1
        {
            // Setting null is kept in the field, but the property still reads 0: after DG1 = null,
            // DG1 returns 0, and so does the serialized value.
            get => _DG1 ?? 0;
            set => _DG1 = value;
        }
        private int? _DG1;
        [JsonProperty]
        public int? DG2
        {
            get => _DG2 ?? 0;
            set => _DG2 = value;
        }
        private int? _DG2;

        [JsonProperty]
        public int? DG3
        {
            get => _DG3 ?? 0;
            set => _DG3 = value;
        }
        private int? _DG3;

        [JsonProperty]
        public int? DG4
        {
            get => _DG4 ?? 0;
            set => _DG4 = value;
        }
        private int? _DG4;

        [JsonProperty]
        public int? DG5
        {
            get => _DG5 ?? 0;
            set => _DG5 = value;
        }
        private int? _DG5;

        [JsonProperty]
        public int? DG6
        {
            get => _DG6 ?? 0;
            set => _DG6 = value;
        }
        private int? _DG6;

        [JsonProperty]
        public int? DG7
        {
            get => _DG7 ?? 0;
            set => _DG7 = value;
        }
        private int? _DG7;

        [JsonProperty]
        public int? DG8
        {
            get => _DG8 ?? 0;
            set => _DG8 = value;
        }
        private int? _DG8;

        [JsonProperty]
        public int? EDG1
        {
            get => _EDG1 ?? 0;
            set => _EDG1 = value;
        }
        private int? _EDG1;

        [JsonProperty]
        public int? EDG2
        {
            get => _EDG2 ?? 0;
            set => _EDG2 = value;
        }
        private int? _EDG2;
        [JsonProperty]
        public int? EDG3
        {
            get => _EDG3 ?? 0;
            set => _EDG3 = value;
        }
        private int? _EDG3;
        [JsonProperty]
        public int? EDG4
        {
            get => _EDG4 ?? 0;
            set => _EDG4 = value;
        }
        private int? _EDG4;


        /// <summary>
        /// Takes any object, not only this class, and does not override object.ToString. Null
        /// serializes a fresh instance, which gives all twelve values as 0.
        /// </summary>
        public static string ToString(object? fJsons) => JsonConvert.SerializeObject(fJsons ?? new CategoriesFjson());


    }




}
