/*
 * Maps the Customers table to a group number, group name and UsePrice2 flag; DisableSyncStructure
 * stops FreeSql from creating or altering that table.
 */
using Newtonsoft.Json;
using FreeSql.DataAnnotations;

namespace DORVOLIO.Models.Restaurant
{
    [JsonObject(MemberSerialization.OptIn), Table(Name = "Customers", DisableSyncStructure = true)]
    public class CustomerGroupDto
    {
        public string CusGroupname { get; set; }
        public int CusGroup { get; set; }
        public bool UsePrice2 { get; set; }
    }
}
