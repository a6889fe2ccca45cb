using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;


namespace pellavia
{
    /// <summary>
    /// Reads the keyword file that the configurator writes. It uses no WPF type.
    /// </summary>
    public class Pellavia
    {
        /// <summary>
        /// キーワードファイルを読み、見出し行「K1,K2&lt;*&gt;タイトル」ごとに Scheme を作る
        /// </summary>
        /// <param name="filename">folder + file name</param>
        public static Root ReadFile(string filename)
        {
            Root root = new Root();
            root.Schemes = new List<Scheme>();

            // A missing file gives an empty collection.
            if (!File.Exists(filename))
            {
                return root;
            }

            Scheme scheme = null;
            string stLine = "";

            using (StreamReader sr = new StreamReader(filename, Encoding.GetEncoding("shift_jis")))
            {
                while ((stLine = sr.ReadLine()) != null)
                {
                    //コメントはSkip
                    if (stLine.StartsWith("//"))
                    {
                        continue;
                    }

                    //コメント以降は読まない
                    if (stLine.StartsWith("/*"))
                    {
                        break;
                    }

                    int pos = stLine.IndexOf("<*>");
                    if (pos >= 0)
                    {
                        scheme = new Scheme();
                        scheme.KeyWord = stLine.Substring(0, pos);
                        scheme.Title = stLine.Substring(pos + 3);
                        scheme.Scritto = new ArrayList();
                        root.Schemes.Add(scheme);
                    }
                    else if (scheme != null)
                    {
                        // Lines before the first header belong to no entry.
                        scheme.Scritto.Add(stLine);
                    }
                }
            }

            // The last entry may end at its phrase with no blank line; it is read as if the blank
            // line were there, as the configurator's ArrayListToString reads it.
            if (scheme != null && scheme.Scritto.Count > 0 && (string)scheme.Scritto[scheme.Scritto.Count - 1] != "")
            {
                scheme.Scritto.Add("");
            }

            return root;
        }

        /// <summary>
        /// 定型文 → タイトル の Hashtable。定型文は構成ツールの ArrayListToString と同じく、
        /// 各行に "\r\n" を付けて連結し、末尾の4文字（空行の分）を除いたもの。
        /// </summary>
        public static Hashtable GetHashtable(Root root)
        {
            Hashtable rHAT = new Hashtable();

            foreach (Scheme scheme in root.Schemes)
            {
                string scritto = "";
                foreach (string line in scheme.Scritto)
                {
                    scritto = scritto + line + "\r\n";
                }

                // An entry with no text left after the trim is skipped.
                if (scritto.Length <= 4)
                {
                    continue;
                }

                rHAT[scritto.Remove(scritto.Length - 4)] = scheme.Title;
            }

            return rHAT;
        }
    }
}
