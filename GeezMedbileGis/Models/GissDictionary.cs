/*
 * Plain data record holding a geez entry, its beteseb value and Amharic text.
 */
namespace GeezMedbileGis.Models
{
    public class GissDictionary
    {
        public string geez { get; set; }
        public string beteseb { get; set; }
        public string amharic { get; set; }
    }
}
