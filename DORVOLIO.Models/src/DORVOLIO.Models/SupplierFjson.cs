/*
 * Supplier-side settings serialized with Newtonsoft.Json in opt-in mode, so only members marked
 * JsonProperty are written. FreeSql structure sync is off for the type. Setters follow the
 * DataTableBase change-notification pattern and skip OnPropertyChanged when the value is
 * unchanged. The static ToString serializes any object and falls back to a default instance on
 * null.
 */
using DORVOLIO.Models.Dto;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DORVOLIO.Models
{
    /// <summary>
    /// 客户Fjson
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(DisableSyncStructure = true)]
    public class SupplierFjson:DataTableBase
    {
        private string _Sales_profit_rate;
        private string _username;
        private string _pw;
        private Enums.suptype功能代码 _suptype;
        /// <summary>
        /// The three nullable type codes start at 0 rather than null, so a fresh instance
        /// serializes 0 for each.
        /// </summary>
        private int? _suptypeVIP = 0;
        private int? _supCostType = 0;
        private int? _supPickUpType = 0;
        /// <summary>
        /// Starts at 100, unlike the other numeric settings, so a default instance serializes
        /// supCostRate as 100.
        /// </summary>
        private double? _supCostRate = 100;

        [JsonProperty]
        [System.ComponentModel.DisplayName("销售利润率公式")]
        public string Sales_profit_rate { get => _Sales_profit_rate; set { if (_Sales_profit_rate == value) return; _Sales_profit_rate = value; OnPropertyChanged(); } }

        [JsonProperty]
        [System.ComponentModel.DisplayName("用户名")]
        public string username { get => _username; set { if (_username == value) return; _username = value; OnPropertyChanged(); } }

        [JsonProperty]
        [System.ComponentModel.DisplayName("密码")]
        public string pw { get => _pw; set { if (_pw == value) return; _pw = value; OnPropertyChanged(); } }

        [JsonProperty]
        [Column(MapType = typeof(int))]
        [System.ComponentModel.DisplayName("类型")]
        public Enums.suptype功能代码 suptype { get => _suptype; set { if (_suptype == value) return; _suptype = value; OnPropertyChanged(); } }
        [JsonProperty]
        [System.ComponentModel.DisplayName("VIP类型")]
        public int? suptypeVIP { get => _suptypeVIP; set { if (_suptypeVIP == value) return; _suptypeVIP = value; OnPropertyChanged(); } }
        [JsonProperty]
        [System.ComponentModel.DisplayName("费用方式")]
        public int? supCostType { get => _supCostType; set { if (_supCostType == value) return; _supCostType = value; OnPropertyChanged(); } }
        [JsonProperty]
        [System.ComponentModel.DisplayName("拣货方式")]
        public int? supPickUpType { get => _supPickUpType; set { if (_supPickUpType == value) return; _supPickUpType = value; OnPropertyChanged(); } }


        [JsonProperty]
        [System.ComponentModel.DisplayName("计费比率")]
        public double? supCostRate { get => _supCostRate; set { if (_supCostRate == value) return; _supCostRate = value; OnPropertyChanged(); } }

        /// <summary>
        /// For null it writes a new SupplierFjson, carrying the 0 type codes and the 100 rate.
        /// </summary>
        public static string ToString(object? fJsons) => JsonConvert.SerializeObject(fJsons ?? new SupplierFjson());
    }
}
