/*
 * Checks how Pellavia.ReadFile and GetHashtable turn a Shift_JIS keyword file into a table from
 * phrase to title, covering the lines that are skipped, the trailing line ends kept in a phrase,
 * and a missing file.
 */
using System.IO;
using System.Text;
using pellavia;
using Xunit;

namespace PellaviaTests
{
    public class PellaviaReaderTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the provider is registered before every
        /// GetEncoding("shift_jis") call.
        /// </summary>
        public PellaviaReaderTests()
        {
            // .NET Framework has Shift_JIS built in; here it comes from the code-pages provider.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        [Fact]
        public void KeywordFileGivesPhraseToTitleTable()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file,
                "// コメント\r\n見出しの前の行\r\n" +
                "あ,い<*>タイトル&一\r\n一行目\r\n二行目\r\n\r\n\r\n" +
                "う<*>題\r\n本文\r\n\r\n" +
                "お<*>空\r\n\r\n" +
                "/*\r\nえ<*>隠れた題\r\n隠れた本文\r\n\r\n",
                Encoding.GetEncoding("shift_jis"));

            var rHAT = Pellavia.GetHashtable(Pellavia.ReadFile(file));
            File.Delete(file);

            Assert.Equal(2, rHAT.Count);
            // Three line ends follow 二行目 and one of them stays in the phrase; 本文, with two after
            // it, keeps none.
            Assert.Equal("タイトル&一", rHAT["一行目\r\n二行目\r\n"]);
            Assert.Equal("題", rHAT["本文"]);
        }

        [Fact]
        public void LastEntryWithoutItsBlankLineKeepsEveryLine()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "あ<*>題\r\n一行目\r\n\r\nい<*>最後\r\n本文一\r\n本文二\r\n", Encoding.GetEncoding("shift_jis"));

            var rHAT = Pellavia.GetHashtable(Pellavia.ReadFile(file));
            File.Delete(file);

            Assert.Equal("題", rHAT["一行目"]);
            Assert.Equal("最後", rHAT["本文一\r\n本文二"]);
        }

        [Fact]
        public void MissingFileGivesEmptyTable()
        {
            var rHAT = Pellavia.GetHashtable(Pellavia.ReadFile(Path.Combine(Path.GetTempPath(), "no-such-pellavia.txt")));

            Assert.Empty(rHAT);
        }
    }
}
