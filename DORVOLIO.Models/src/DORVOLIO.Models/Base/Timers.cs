/*
 * Pairs content text with an interval kept as unparsed text; the empty constructor leaves both
 * null.
 */
using System.ComponentModel;

namespace DORVOLIO.Models.Base
{
    public class Timers
    {

        public Timers(string content, string interval) { Content = content; Interval = interval; }
        public Timers() { }
        [DisplayName("定时内容")]
        public string Content { get; set; }
        [DisplayName("定时时间")]
        public string Interval { get; set; }
    }
}
