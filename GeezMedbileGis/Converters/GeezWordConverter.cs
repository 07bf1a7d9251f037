/*
 * Appends a bracketed word-family tag to each Ge'ez word in a bound value, choosing the tag from a
 * Label passed as the converter parameter. The value is split on the Ethiopic word separator '፡',
 * and the label's text is split the same way. Each word gets the tag for the label part at the
 * same position. Without a separator, the whole label text selects a single tag. Only Convert
 * works; both ConvertBack overloads throw.
 */
using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace GeezMedbileGis.Converters
{
    public class GeezWordConverter : IValueConverter
    {
        private string geez { get; set; }
        private string beteseb { get; set; }

        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // If the parameter is not a Label, this is null, bete stays empty and no tag is added.
            var betesebLabel = parameter as Label;

            var geez = value.ToString();

            string family = "";

            string bete = "";

            if (betesebLabel != null)
            {
                bete = betesebLabel.Text;
            }

            if (geez.Contains("፡"))
            {
                var geezes = geez.Split('፡');

                var betesebes = bete.Split('፡');

                for (int i = 0; i < geezes.Length; i++)
                {
                    // Words beyond the label's part count are left unchanged. For example, value
                    // "a፡b፡c" with label text "1፡9" gives "a [ቀተ]፡b፡c", because "9" maps to no tag
                    // and "c" has no label part.
                    if (betesebes.Length >= i + 1)
                    {
                        family = wordFamily(betesebes[i]);
                        geezes[i] = geezes[i] + family;
                    }
                }
                return string.Join("፡", geezes);
            }
            else
            {
                family = wordFamily(bete);
                return geez + family;
            }
        }

        /// <summary>
        /// Maps the ids "1" to "8" to a tag that starts with a space. Any other id, including an
        /// empty string, returns "", so the word is unchanged.
        /// </summary>
        public string wordFamily(string id)
        {
            string family = "";
            switch (id)
            {
                case "1":
                    family = " [ቀተ]";
                    break;
                case "2":
                    family = " [ቀደ]";
                    break;
                case "3":
                    family = " [ተን]";
                    break;
                case "4":
                    family = " [ባረ]";
                    break;
                case "5":
                    family = " [ማህ]";
                    break;
                case "6":
                    family = " [ሴሰ]";
                    break;
                case "7":
                    family = " [ክህ]";
                    break;
                case "8":
                    family = " [ጦመ]";
                    break;

            }
            return family;
        }

        /// <summary>
        /// A two-way binding that pushes a value back to the source would throw here.
        /// </summary>
        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public Object[] ConvertBack(Object value, Type[] targetTypes, Object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
