/*
 * Two row types that each hold only an OrderID, for the Sys_log and Sys_log_All tables; the first
 * inherits its column from the second.
 */
using FreeSql.DataAnnotations;

namespace DORVOLIO.Models.Dto;

[Table(Name = "Sys_log", DisableSyncStructure = true)]
public class SimpleSys_log : SimpleSys_log_All {
}

[Table(Name = "Sys_log_All", DisableSyncStructure = true)]
public class SimpleSys_log_All {
    public int OrderID { get; set; }
}
