/*
 * Maps an entity keyed by a table name for FreeSql and Json.NET, with two tinyint(1) flags and a
 * nullable update time, using the same compare, store and notify setters as the other entities.
 */
using System;
using DORVOLIO.Models.Dto;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DalsaVex
{
    [JsonObject(MemberSerialization.OptIn)]
    [Table(DisableSyncStructure = true)]
    public class tablapropiedad : DataTableBase
    {
        private string _tablaNombre;
        private sbyte _basico;
        private sbyte _publico;
        private DateTime? _tiempoActualizar;

        /// <summary>
        /// A string primary key of up to 100 characters; the setter compares ordinally, so a change
        /// in case alone counts as a new value and notifies.
        /// </summary>
        [JsonProperty]
        [Column(StringLength=100, IsPrimary=true, IsNullable=false)]
        public string TablaNombre
        {
            get => _tablaNombre;
            set
            {
                if (string.Equals(_tablaNombre, value, StringComparison.Ordinal)) return;
                _tablaNombre = value;
                OnPropertyChanged("TablaNombre");
            }
        }
        [JsonProperty]
        [Column(DbType="tinyint(1)")]
        public sbyte Basico
        {
            get => _basico;
            set
            {
                if (_basico == value) return;
                _basico = value;
                OnPropertyChanged("Basico");
            }
        }
        [JsonProperty]
        [Column(DbType="tinyint(1)")]
        public sbyte Publico
        {
            get => _publico;
            set
            {
                if (_publico == value) return;
                _publico = value;
                OnPropertyChanged("Publico");
            }
        }
        [JsonProperty]
        [Column(DbType="datetime")]
        public DateTime? TiempoActualizar
        {
            get => _tiempoActualizar;
            set
            {
                // Lifted DateTime? equality treats null to null as a no-op and notifies on null to
                // a value. Two values with equal ticks but different Kind count as equal, so
                // changing only Kind raises no notification.
                if (_tiempoActualizar == value) return;
                _tiempoActualizar = value;
                OnPropertyChanged("TiempoActualizar");
            }
        }
    }
}
