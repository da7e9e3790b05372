/*
 * Shapes a category reply as a two-level tree: each root carries a CategoryName2 and a Childs list
 * of categories with an ID, a name and an image.
 */
namespace MiniProgramApi.Model;

public class PosCategorysRequests
{
    public class PosRootCategorys
    {
        public List<RootCategorys> data { get; set; }
        public int code { get; set; }
        public string message { get; set; }
    }

    public class RootCategorys
    {
        public int ID { get; set; }
        public string CategoryName2 { get; set; }
        public List<Categorys> Childs { get; set; }
    }

    public class Categorys
    {
        public int CategoryID { get; set; }
        public string CategoryName { get; set; }
        public string Image { get; set; }
    }
}
