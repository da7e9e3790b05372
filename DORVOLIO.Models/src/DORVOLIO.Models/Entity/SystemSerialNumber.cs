/*
 * Holds one row of nullable integer values (S0 through S6, R0 and R1) under an identity ID, and
 * each of them is serialized to JSON and mapped as an ordinary column. Each setter calls
 * OnPropertyChanged only on a real change. Nothing in this class increments, resets or formats
 * these values; it only stores what callers assign.
 */
using DORVOLIO.Models.Dto;
using BootstrapBlazor.Components;
using FreeSql;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace DORVOLIO.Models.Entity
{
    /// <summary>
    /// 系统序列
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class SystemSerialNumber : DataTableBase
    {
        /// <summary>
        /// Identity column: the database assigns the value on insert, so a new instance holds 0
        /// until something assigns it.
        /// </summary>
        int _id;
        [JsonProperty]
        [Column(IsIdentity = true)]
        public int ID { get => _id; set { if (_id != value) { _id = value; OnPropertyChanged(); } } }

        /// <summary>
        /// Every value here is nullable, and the lifted != treats null and 0 as different.
        /// Resetting a stored 0 to null therefore counts as a change and notifies, while assigning
        /// null over null does not.
        /// </summary>
        int? _S0;
        /// <summary>
        /// 日期 yyMMdd
        /// </summary>
        [JsonProperty]
        public int? S0 { get => _S0; set { if (_S0 != value) { _S0 = value; OnPropertyChanged(); } } }

        int? _S1;
        /// <summary>
        /// 普通订单
        /// </summary>
        [JsonProperty]
        public int? S1 { get => _S1; set { if (_S1 != value) { _S1 = value; OnPropertyChanged(); } } }

        int? _S2;
        /// <summary>
        /// 毫秒订单
        /// </summary>
        [JsonProperty]
        public int? S2 { get => _S2; set { if (_S2 != value) { _S2 = value; OnPropertyChanged(); } } }

        int? _S3;
        /// <summary>
        /// 产品ID
        /// </summary>
        [JsonProperty]
        public int? S3 { get => _S3; set { if (_S3 != value) { _S3 = value; OnPropertyChanged(); } } }

        int? _S4;
        /// <summary>
        /// 库存
        /// </summary>
        [JsonProperty]
        public int? S4 { get => _S4; set { if (_S4 != value) { _S4 = value; OnPropertyChanged(); } } }

        int? _S5;
        /// <summary>
        /// 员工表
        /// </summary>
        [JsonProperty]
        public int? S5 { get => _S5; set { if (_S5 != value) { _S5 = value; OnPropertyChanged(); } } }

        int? _S6;
        /// <summary>
        /// 检查报告编号
        /// </summary>
        [JsonProperty]
        public int? S6 { get => _S6; set { if (_S6 != value) { _S6 = value; OnPropertyChanged(); } } }

        int? _R0;
        /// <summary>
        /// 支付编码
        /// </summary>
        [JsonProperty]
        public int? R0 { get => _R0; set { if (_R0 != value) { _R0 = value; OnPropertyChanged(); } } }

        int? _R1;
        /// <summary>
        /// 预留1
        /// </summary>
        [JsonProperty]
        public int? R1 { get => _R1; set { if (_R1 != value) { _R1 = value; OnPropertyChanged(); } } }

    }
}
