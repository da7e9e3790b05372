/*
 * Shapes a paged product reply: code and message wrap data, which holds the page size, number,
 * page count, total count and that page's products.
 */
using DORVOLIO.Models.Dto;

namespace MiniProgramApi.Model;

public class PosProductsRequests
{
    public class PosRootProducts
    {
        public Datas data { get; set; }
        public int code { get; set; }
        public string message { get; set; }
    }

    public class Datas
    {
        public int pagesize { get; set; }
        public int pagenumber { get; set; }
        public int pagecount { get; set; }
        public int count { get; set; }
        public List<ProductsDto> prods { get; set; }
    }
}
