/*
 * A row of the table named after the class; FreeSql maps it without altering the table's
 * structure. It is keyed by a three-character OrderID, and its setters raise change notifications
 * only when the value actually differs.
 */
using System;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex
{
	[JsonObject(MemberSerialization.OptIn)]
    [Table(DisableSyncStructure = true)]
    public partial class orderdevice: DORVOLIO.Models.Dto.DataTableBase
    {
        /// <summary>
        /// Backing fields checked by the setters before they notify.
        /// </summary>
        string _OrderID;
        short? _EmpleadoID;
        string _LastContent;
        System.DateTime? _LastTime;
        string _OrderNumber;
        short _StationID;

        [JsonProperty]
        [Column(StringLength = 3, IsPrimary = true, IsNullable = false)]
        public string OrderID { get => _OrderID; set { if (string.Equals(_OrderID, value, StringComparison.Ordinal)) return; _OrderID = value; OnPropertyChanged(nameof(OrderID)); } }

        /// <summary>
        /// Nullable.Equals treats two nulls as equal, so assigning null over null raises nothing.
        /// </summary>
        [JsonProperty]
        public short? EmpleadoID { get => _EmpleadoID; set { if (Nullable.Equals(_EmpleadoID, value)) return; _EmpleadoID = value; OnPropertyChanged(nameof(EmpleadoID)); } }

        [JsonProperty]
        [Column(StringLength = 80)]
        public string LastContent { get => _LastContent; set { if (string.Equals(_LastContent, value, StringComparison.Ordinal)) return; _LastContent = value; OnPropertyChanged(nameof(LastContent)); } }

        /// <summary>
        /// An unset time stays null rather than DateTime.MinValue.
        /// </summary>
        [JsonProperty]
        [Column(DbType = "datetime")]
        public System.DateTime? LastTime { get => _LastTime; set { if (Nullable.Equals(_LastTime, value)) return; _LastTime = value; OnPropertyChanged(nameof(LastTime)); } }

        [JsonProperty]
        [Column(StringLength = 20)]
        public string OrderNumber { get => _OrderNumber; set { if (string.Equals(_OrderNumber, value, StringComparison.Ordinal)) return; _OrderNumber = value; OnPropertyChanged(nameof(OrderNumber)); } }

        /// <summary>
        /// Not nullable, so an unset station reads as 0.
        /// </summary>
        [JsonProperty]
        public short StationID { get => _StationID; set { if (_StationID == value) return; _StationID = value; OnPropertyChanged(nameof(StationID)); } }

    }
}
