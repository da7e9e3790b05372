/*
 * A plain menu entry: name, title, 菜单执行 text, menu type, and an integer order.
 */
using System;

namespace DORVOLIO.Model
{
    public class MenuDorvolio
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public String 菜单执行 { get; set; }
        public Enums.菜单类型 Type { get; set; }
        public Int32 Order { get; set; }
    }
}
