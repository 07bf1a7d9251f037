/*
 * Supplies the verb dictionary as a fixed in-memory list of 18 entries. Each entry pairs a Ge'ez
 * verb with its beteseb code and an Amharic meaning. Codes are numeric strings. An entry with more
 * than one form separates the forms with ፡ and gives one code per form in the same order; the last
 * entry's codes 7፡2 go with its two forms.
 */
using System.Collections.Generic;
using GeezMedbileGis.Models;

namespace GeezMedbileGis.Services
{
    public static class GissDataService
    {
        /// <summary>
        /// Returns a new list on every call, so a caller may filter or reorder its copy without
        /// changing what later callers get.
        /// </summary>
        public static List<GissDictionary> GetGissList()
        {
            return new List<GissDictionary>
            {
                new GissDictionary { geez = "ቀተለ", beteseb = "1", amharic = "ገደለ" },
                new GissDictionary { geez = "ነገረ", beteseb = "1", amharic = "ተናገረ" },
                new GissDictionary { geez = "ጸሐፈ", beteseb = "1", amharic = "ጻፈ" },
                new GissDictionary { geez = "ፈጠረ", beteseb = "1", amharic = "ፈጠረ" },
                new GissDictionary { geez = "ሰገደ", beteseb = "1", amharic = "ሰገደ" },
                new GissDictionary { geez = "ቀደሰ", beteseb = "2", amharic = "አመሰገነ" },
                new GissDictionary { geez = "ፈጸመ", beteseb = "2", amharic = "ፈጸመ" },
                new GissDictionary { geez = "ከፈለ", beteseb = "2", amharic = "ከፈለ" },
                new GissDictionary { geez = "ዘመረ", beteseb = "2", amharic = "ዘመረ" },
                new GissDictionary { geez = "ተንበለ", beteseb = "3", amharic = "ለመነ" },
                new GissDictionary { geez = "ባረከ", beteseb = "4", amharic = "ባረከ" },
                new GissDictionary { geez = "ማህረከ", beteseb = "5", amharic = "ማረከ" },
                new GissDictionary { geez = "ሴሰየ", beteseb = "6", amharic = "መገበ" },
                new GissDictionary { geez = "ክህለ", beteseb = "7", amharic = "ቻለ" },
                new GissDictionary { geez = "ገብረ", beteseb = "7", amharic = "ሠራ" },
                new GissDictionary { geez = "ለብሰ", beteseb = "7", amharic = "ለበሰ" },
                new GissDictionary { geez = "ጦመረ", beteseb = "8", amharic = "ደብዳቤ ጻፈ" },
                new GissDictionary { geez = "ሰብሐ፡ሰበሐ", beteseb = "7፡2", amharic = "አመሰገነ" },
            };
        }
    }
}
