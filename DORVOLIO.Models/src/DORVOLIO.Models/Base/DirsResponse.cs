/*
 * Carries one file listing's name, size and times, all as strings.
 */
namespace DORVOLIO.Models.Base
{
    public class DirsResponse
    {
        public string Filename { get; set; }
        public string Size { get; set; }
        public string CreationTime { get; set; }
        public string LasFetch { get; set; }
    }
}
