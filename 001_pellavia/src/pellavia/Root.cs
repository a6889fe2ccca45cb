using System.Collections.Generic;


namespace pellavia
{
    /// <summary>
    /// Holds the whole collection of entries; each entry is a Scheme with its keyword, title and
    /// written content.
    /// </summary>
    public class Root
    {
        // List Element:
        // keyword          string
        // title, content   string, ArrayList()
        public IList<Scheme> Schemes { get; set; }
    }
}
