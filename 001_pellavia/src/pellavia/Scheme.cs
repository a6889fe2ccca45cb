/*
 * Holds a keyword string, a title string and an untyped ArrayList as plain settable properties.
 */
using System.Collections;


namespace pellavia
{
    public class Scheme
    {
        public string KeyWord { get; set; }
        public string Title { get; set; }
        public ArrayList Scritto { get; set; }
    }
}
