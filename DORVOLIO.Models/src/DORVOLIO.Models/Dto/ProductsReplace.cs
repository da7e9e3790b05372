/*
 * Carries a single product identifier and nothing else.
 */
using DORVOLIO.Models.Dto;
using BootstrapBlazor.Components;
using FreeSql.DataAnnotations;
using Newtonsoft.Json;

namespace DORVOLIO.Models.Dto
{
    public class ProductsReplace
    {
        public int ProductID { get; set; }

    }
}
