/*
 * Plain name-and-row-count shape with no change notification; DisableSyncStructure stops FreeSql
 * creating a table for it.
 */
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using System.ComponentModel;

namespace DORVOLIO.Models.Entity
{
    [Table(DisableSyncStructure = true)]
    public class TableInfo
    {
        [DisplayName("表名")]
        public string Name { get; set; }

        [DisplayName("记录行数")]
        public long Rows { get; set; }
    }
}
