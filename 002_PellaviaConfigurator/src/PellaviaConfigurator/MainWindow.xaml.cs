using System;
using System.Reflection;

using System.Collections;
using System.IO;
using System.Text;

using System.Windows;
using System.Windows.Media;

using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using System.Xml.Linq;
using System.Linq;

using System.Diagnostics;

namespace PellaviaConfigurator
{
    public partial class MainWindow : System.Windows.Window
    {

        //MessageBox用に.
        private static MessageBoxButton    mbB = MessageBoxButton.OK;
        private static MessageBoxImage     mbI = MessageBoxImage.Asterisk;
        /// <summary>
        /// mbR is passed as the default result to every MessageBox.Show call in this class, so OK
        /// is the default button even on the OK/Cancel prompts.
        /// </summary>
        private static MessageBoxResult    mbR = MessageBoxResult.OK;
        private static MessageBoxResult mbRCancel = MessageBoxResult.Cancel;
        private static MessageBoxOptions   mbO = MessageBoxOptions.DefaultDesktopOnly;

        /// <summary>
        /// Used by the prompt that replaces an existing phrase under the same title; the other
        /// OK/Cancel prompts declare a local button value instead.
        /// </summary>
        private static MessageBoxButton mbOKCancel = MessageBoxButton.OKCancel;

        //保存用三つの初期設定
        private static string InitializingFile = "pellavia.ini";                    //設定ファイル

        //設定ファイル「pellavia.ini」が無い場合の初期値
        private static bool   IniFileExists_flag = false;                          //設定ファイルが無い場合の判定
        /// <summary>
        /// Folder of the text file and the Preference file, kept with a trailing separator because
        /// paths in this class are built by plain concatenation such as PathStr + PellaviaFileName.
        /// ReadInitializingFile sets it before anything reads a file.
        /// </summary>
        private static string PathStr  = "";                                       //ファイルを含むフォルダ：デフォルトは実行ファイルと同じディレクトリー
        /// <summary>
        /// ReadInitializingFile overwrites this from the first non-comment line of pellavia.ini, or
        /// resets it to this default when the ini is missing; ReadFile and WriteFile() resolve it
        /// against PathStr.
        /// </summary>
        public  static string PellaviaFileName   = "pellavia.txt";                       //キーワード・定型文のファイル名
        /// <summary>
        /// Comes from the second non-comment line of pellavia.ini. This class only checks that the
        /// file exists and passes the name on to PreferenceXDoc and confWindow.
        /// </summary>
        private static string PreferenceXML     = "Preference.XML";                //パネル割当と定型文ファイル名の設定ファイル名

        //「*DB.txt」から収録できる特殊定型文ワード配列
        //コメントで特殊な動作を行います。
        private static string[] SpecialWords = new string[]{ "パネル01",
                                                             "パネル02",
                                                             "パネル03",
                                                             "パネル04",
                                                             "パネル05",
                                                             "パネル06",
                                                             "パネル07",
                                                             "パネル08",
                                                             "パネル09",
                                                             "パネル10" };

        private static ArrayList      al;                    //Arraylist配列：キーワードと定型文共有
        /// <summary>
        /// Full raw text of the text file as ReadFile last read it, comments included. Edits
        /// rewrite this string and WriteFile() saves it as it is. Between SplitComments and
        /// AppendComments it holds only the part before the comment block.
        /// </summary>
        private static string         WholeLines = "";       //テキストファイル内容
        private static string         Comments = "";         //テキストファイル：コメント部分
        /// <summary>
        /// Keyword table built by ArrayListToString. For keyword "あ" of an entry titled "挨拶" with
        /// phrase "こんにちは", Hat["あ"] is "こんにちは" and Hat["あ&lt;*&gt;"] is "挨拶". Keys are cut from the
        /// text before the first "&lt;*&gt;" of a header, so a key ending in "&lt;*&gt;" is a title
        /// key, and the keyword box strips that marker from input.
        /// </summary>
        private static Hashtable      Hat = new Hashtable(); //キーワードにヒットする、Arraylistの内容。
        /// <summary>
        /// Reverse table from phrase to title, filled during parsing. Panel words are resolved
        /// through it, so a panel word works only when an ordinary keyword has already stored the
        /// same phrase. GetHashtable clears this object in place instead of replacing it.
        /// </summary>
        private static Hashtable      revHat = new Hashtable(); //定型文からキーを得られるHashtable。

        /// <summary>
        /// Recreated with the current folder and file names at startup and again after saving in
        /// button_Write_Click and button_Delete_Click.
        /// </summary>
        private static PreferenceXDoc PX;                    //Preferenceファイル

        //OBSでのSubWindow.処理系に与える影響を少なくするために追加しているウィンドウです。
        public static Window1         confWindow = new Window1();
        /// <summary>
        /// Shared selection window; button_Choice_Click replaces it with a new instance when
        /// showing the existing one throws.
        /// </summary>
        public static Window2         choiceWindow = new Window2();   // 選択ウィンドウ

        /// <summary>
        /// Set in MainWindow_Closing before the child windows are closed and read through
        /// NowMainWindowClosing; nothing here resets it.
        /// </summary>
        public static bool            NowMainWindowClosing_Flag = false;     //メインウィンドウをシャットダウンする最中の処理

        /// <summary>
        /// Startup order matters. ReadInitializingFile fixes PathStr and the file names that
        /// PreferenceXDoc and GetHashtable use. GetHashtable has to fill revHat before
        /// TitleScrittoConfirmation checks the panels, and only then are the tables handed to the
        /// child windows. The eight-argument SetHash also passes the ini state and the Preference
        /// object, which later calls leave out.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            //解析前のテキストファイル文字列配列＋HashTableがほしいが、Hashtableを返すだけ。
            ReadInitializingFile(InitializingFile);

            //Preferenceファイルから、パネルの定型文を取り出す。
            PX = new PreferenceXDoc(PathStr, PellaviaFileName, PreferenceXML);

            //「*.txt」ファイルをArryaListとしてを読み込んで、HashtableをMainWindow内に出す。
            GetHashtable();

            //パネルのタイトルコンファメーション
            TitleScrittoConfirmation();

            //小ウィンドウへの処理
            // Both child windows receive the same Hashtable objects, not separate tables.
            confWindow.SetHash(this, PathStr, IniFileExists_flag, InitializingFile, PreferenceXML, PX, Hat, revHat);
            choiceWindow.SetHash(this, Hat, revHat); 
        }
        /// <summary>
        /// パネルのタイトルコンファメーション...
        /// </summary>
        public void TitleScrittoConfirmation()
        { 
                // A panel keeps its title only while its stored phrase is still a key in revHat;
                // otherwise the title becomes "". For example, if Panel03Scritto holds a phrase
                // whose entry was removed from the text file, Panel03Title and then Panel03Scritto
                // are both cleared. The titles are tested first, while the phrase fields still
                // hold their old values.
                AppConfig.Current.Panel01Title
                    = revHat.Contains(AppConfig.Current.Panel01Scritto)
                    ? AppConfig.Current.Panel01Title : "";
                AppConfig.Current.Panel02Title
                    = revHat.Contains(AppConfig.Current.Panel02Scritto)
                    ? AppConfig.Current.Panel02Title : "";
                AppConfig.Current.Panel03Title
                    = revHat.Contains(AppConfig.Current.Panel03Scritto)
                    ? AppConfig.Current.Panel03Title : "";
                AppConfig.Current.Panel04Title
                    = revHat.Contains(AppConfig.Current.Panel04Scritto)
                    ? AppConfig.Current.Panel04Title : "";
                AppConfig.Current.Panel05Title
                    = revHat.Contains(AppConfig.Current.Panel05Scritto)
                    ? AppConfig.Current.Panel05Title : "";
                AppConfig.Current.Panel06Title
                    = revHat.Contains(AppConfig.Current.Panel06Scritto)
                    ? AppConfig.Current.Panel06Title : "";
                AppConfig.Current.Panel07Title
                    = revHat.Contains(AppConfig.Current.Panel07Scritto)
                    ? AppConfig.Current.Panel07Title : "";
                AppConfig.Current.Panel08Title
                    = revHat.Contains(AppConfig.Current.Panel08Scritto)
                    ? AppConfig.Current.Panel08Title : "";
                AppConfig.Current.Panel09Title
                    = revHat.Contains(AppConfig.Current.Panel09Scritto)
                    ? AppConfig.Current.Panel09Title : "";
                AppConfig.Current.Panel10Title
                    = revHat.Contains(AppConfig.Current.Panel10Scritto)
                    ? AppConfig.Current.Panel10Title : "";

                // Same test for the phrase fields; a phrase that revHat still knows is kept
                // unchanged. Parsing never stores "" as a revHat key, so a cleared panel stays
                // cleared on later calls.
                AppConfig.Current.Panel01Scritto
                    = revHat.Contains(AppConfig.Current.Panel01Scritto)
                    ? AppConfig.Current.Panel01Scritto : "";
                AppConfig.Current.Panel02Scritto
                    = revHat.Contains(AppConfig.Current.Panel02Scritto)
                    ? AppConfig.Current.Panel02Scritto : "";
                AppConfig.Current.Panel03Scritto
                    = revHat.Contains(AppConfig.Current.Panel03Scritto)
                    ? AppConfig.Current.Panel03Scritto : "";
                AppConfig.Current.Panel04Scritto
                    = revHat.Contains(AppConfig.Current.Panel04Scritto)
                    ? AppConfig.Current.Panel04Scritto : "";
                AppConfig.Current.Panel05Scritto
                    = revHat.Contains(AppConfig.Current.Panel05Scritto)
                    ? AppConfig.Current.Panel05Scritto : "";
                AppConfig.Current.Panel06Scritto
                    = revHat.Contains(AppConfig.Current.Panel06Scritto)
                    ? AppConfig.Current.Panel06Scritto : "";
                AppConfig.Current.Panel07Scritto
                    = revHat.Contains(AppConfig.Current.Panel07Scritto)
                    ? AppConfig.Current.Panel07Scritto : "";
                AppConfig.Current.Panel08Scritto
                    = revHat.Contains(AppConfig.Current.Panel08Scritto)
                    ? AppConfig.Current.Panel08Scritto : "";
                AppConfig.Current.Panel09Scritto
                    = revHat.Contains(AppConfig.Current.Panel09Scritto)
                    ? AppConfig.Current.Panel09Scritto : "";
                AppConfig.Current.Panel10Scritto
                    = revHat.Contains(AppConfig.Current.Panel10Scritto)
                    ? AppConfig.Current.Panel10Scritto : "";
        }
        /// <summary>
        /// 初期化ファイル等が無い場合の処理
        /// </summary>
        /// <param name="initializingfile"></param>
        public static bool ReadInitializingFile(string initializingfile)
        {
            // Holds each line of the ini during the read loop below.
            string stLine = "";
          

            // The ini is looked for only next to the executable. The trailing backslash lets a
            // file name be appended directly.
            string PathStrInJpn
                = GetExeAppPath() + @"\";


            // Missing ini: the defaults are restored, a new ini pointing at the executable's
            // folder is written, and an empty text file is created if none exists. Startup then
            // continues with an empty phrase list instead of exiting.
            if ( !File.Exists( PathStrInJpn + initializingfile ) )
            {   // 初期化ファイルが無い場合、仮作成する

                IniFileExists_flag = false;

                PellaviaFileName = "pellavia.txt";
                PreferenceXML = "Preference.XML";
                // PathStr is set here from the executable's folder. The ".\" written into the new
                // ini maps back to the same folder on the next start.
                PathStr = PathStrInJpn;

                // 初期化ファイル自動作成
                Make_initializingfile(PathStrInJpn + initializingfile,
                                        PellaviaFileName, PreferenceXML);

                MessageBox.Show(
                    PathStrInJpn + initializingfile + "\nが見つかりませんでした。\n " +
                    PathStr + PellaviaFileName + "\n " +
                    PathStr + PreferenceXML + "\nを読み込みます。 ", " ", mbB, mbI, mbR, mbO);

                // Only the text file is created here. For the Preference file this branch only
                // reports that it is missing.
                if (!File.Exists(PathStr + PellaviaFileName))
                {
                    MessageBox.Show(
                    PathStr + PellaviaFileName + "\nが見つかりませんでした。自動作成します。",
                    " ", mbB, mbI, mbR, mbO);

                    CreateFile(PathStr + PellaviaFileName);
                }

                if (!File.Exists(PathStr + PreferenceXML))
                {
                    MessageBox.Show(
                    PathStr + PreferenceXML + "\nが見つかりませんでした。自動作成します。\n",
                    " ", mbB, mbI, mbR, mbO);
                }

            }


            else
            {
                // Existing ini: lines starting with "//" are skipped, and the first three
                // remaining lines give the text file name, the Preference file name and the
                // folder, in that order. Blank lines are not skipped and count as one of the
                // three. Lines after the third are read and ignored.
                IniFileExists_flag = true;

                // The ini is read as Shift_JIS, like every file this class reads or writes.
                using (StreamReader sr = new StreamReader(PathStrInJpn + initializingfile, Encoding.GetEncoding("shift_jis")))
                {
                    int count_line = 0;
                    while ((stLine = sr.ReadLine()) != null)
                    {
                        if ( !((stLine.Length >= 2 && stLine.Substring(0, 2) == "//")) ) // 1バイト目と2バイト読めるか調べる
                        {
                             // 1行目：定型文テキストファイル
                            if (count_line == 0)
                            {
                                PellaviaFileName = stLine;

                            }

                            //2行目：Preferenceファイル
                            if (count_line == 1)
                            {
                                   PreferenceXML = stLine;
                            }

                            //3行目：定型文ファイルのフォルダ
                            if (count_line == 2)
                            {
                                PathStr = stLine;
                            }

                            //上の条件3項目だけ抽出
                            count_line++;

                        }
                    }

                    // Both names must be non-empty. A missing folder line is allowed: PathStr
                    // keeps its initial "", which the next test maps to the executable's folder.
                    if (PellaviaFileName.Length > 0 && PreferenceXML.Length > 0)
                    {
                        // Example: a folder line of C:\work becomes C:\work\, and a line of .\ or
                        // an empty line becomes the executable's folder. A line already ending in
                        // \ or / is kept as it is.
                        if (PathStr.Length == 0 || PathStr == @".\")
                        {
                            //定型文ファイルのフォルダ
                            PathStr = PathStrInJpn;
                        }
                        else if (!PathStr.EndsWith(@"\") && !PathStr.EndsWith("/"))
                        {
                            // File names are joined to the folder by plain concatenation.
                            PathStr = PathStr + @"\";
                        }

                        if (!File.Exists(PathStr + PellaviaFileName))
                        {
                            MessageBox.Show(
                                PathStr + PellaviaFileName + "\nが見つかりませんでした。自動作成します。",
                                " ", mbB, mbI, mbR, mbO);

                            CreateFile(PathStr + PellaviaFileName);
                        }

                        if (!File.Exists(PathStr + PreferenceXML))
                        {
                            MessageBox.Show(
                            PathStr + PreferenceXML + "\nが見つかりませんでした。自動作成します。\n",
                            " ", mbB, mbI, mbR, mbO);
                        }
                    }
                    else
                    {
                        // An ini whose first or second usable line is empty ends the process here
                        // with exit code 0.
                        MessageBox.Show(PathStrInJpn + initializingfile +
                            "\nの内容が不正です。\n ",
                             " ", mbB, mbI, mbR, mbO);

                        System.Environment.Exit(0);
                        return false;
                    }
                }

            }

            // Both branches end by showing the resolved folder and file names in confWindow's text
            // boxes; the early exit above skips this.
            confWindow.textBox_DataFolder.Text = PathStr;
            confWindow.textBox_PellaviaTextFileName.Text = PellaviaFileName;
            confWindow.textBox_PreferanceXMLFile.Text = PreferenceXML;

            return true;

        }



        /// <summary>
        /// Hashtable作成
        /// </summary>
        public void GetHashtable()
        {
            // ReadFile also replaces WholeLines with the text on disk, so any unsaved change to
            // WholeLines is dropped here. The callers in this class save with WriteFile before
            // calling this.
            al = ReadFile(PellaviaFileName);

            // The old table is dropped. ArrayListToString returns a fresh one and refills revHat,
            // which is emptied in place, as the child windows hold the same object.
            Hat = null;
            revHat.Clear();

            // Parsing also rewrites confWindow's panel buttons and the panel fields of
            // AppConfig.Current for each panel word it meets, so this call has effects beyond the
            // two tables.
            Hat = ArrayListToString(al);

        }

        /// <summary>
        /// テキストボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBlockWatermarkZIndexTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Shared handler for the watermark text boxes; the cast expects every wired sender to
            // be a TextBox. An empty box is dimmed to half opacity.
            TextBox tb = (TextBox)sender;

            if (tb.Text == "")
               tb.Opacity = 0.5;
            else
                tb.Opacity = 1;

            // Only the keyword box is filtered. Backslash, comma and the "<*>" marker are removed:
            // a comma separates keywords on a header line and "<*>" ends the keyword part, so a
            // keyword holding either could not be stored as one field.
            if (tb == textBox_Keyword)
            {
                tb.Text = tb.Text.Replace(@"\", "").Replace(",", "").Replace(@"<*>", "");

                // A keyword longer than ten characters is cut after the message, so "abcdefghijkl"
                // becomes "abcdefghij".
                if (tb.Text.Length > 10)
                {
                    MessageBox.Show(
                       "キーワード:" + tb.Text +
                       "\nは１０文字以内にして下さい。",
                        " ", mbB, mbI, mbR, mbO);

                    tb.Text = tb.Text.Remove(10);
                }

                // While the search toggle is checked, each change to the keyword refills the title
                // and phrase boxes at once.
                if (button_Search.IsChecked == true)
                {
                    SearchKeyWord(tb.Text);
                }
            }
        }

        /// <summary>
        /// キーワードの検索
        /// </summary>
        /// <param name="Candidate_Key"></param>
        private void SearchKeyWord(string Candidate_Key)
        {
            //空でなく、キーワードがHashtableの"まみむめも"と合致しなくて、"Key<*>"に該当が無い定型文のとき：
            if (Candidate_Key.Length != 0 &&
                !Candidate_Key.Contains(@"<*>") &&
                Hat[Candidate_Key] != null &&
                !(Candidate_Key.Contains("まみむめ")) &&
                Hat[Candidate_Key].ToString() != @"年月日")
            {
                //タイトル
                textBox_Title.Text = Hat[Candidate_Key + @"<*>"].ToString();
                //定型文
                textBox_Scritto.Text = Hat[Candidate_Key].ToString();
            }
            else
            {
                // A hit needs a non-empty key without "<*>" that is present in Hat, does not
                // contain "まみむめ", and whose phrase is not "年月日"; the title then comes from the key
                // plus "<*>". Every other case ends here and clears both boxes, which overwrites
                // anything typed into them while search is on.
                textBox_Title.Text = "";
                textBox_Scritto.Text = "";
            }
        }

        /// <summary>
        /// 設定ファイル「pellavia.ini」を作成する関数
        /// </summary>
        /// <param name="ini"></param>
        /// <param name="ptxt"></param>
        /// <param name="PXML"></param>
        /// <returns></returns>
        public static bool Make_initializingfile(string ini, string ptxt, string PXML)
        {
            // Writes three lines in Shift_JIS and replaces any existing file: the text file name,
            // the Preference file name, and ".\" for the folder. With the defaults the file holds
            // pellavia.txt, Preference.XML and .\ on separate lines, with no line break after the
            // last.
            using (StreamWriter sr = new StreamWriter(ini, false, Encoding.GetEncoding("shift_jis")))
            {
                string stLine = ptxt + sr.NewLine + // 1行目：定型文テキストファイル
                                PXML + sr.NewLine + // 2行目：Preferenceファイル
                                      @".\";

                try
                {
                    sr.Write(stLine);
                }
                catch
                {
                    MessageBox.Show(
                     ini + "\nに書き込めませんでした。\n",
                     " ", mbB, mbI, mbR, mbO);

                    return false;
                }

                // The notice appears only after the write succeeds. When the write fails, the
                // method shows the error message and returns false.
                MessageBox.Show(
                  ini + "\nを自動生成します。\n",
                  " ", mbB, mbI, mbR, mbO);

                return true;
            }
        }

        /// <summary>
        /// ファイルを書き込む関数
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="W"></param>
        /// <returns></returns>
        static private bool WriteFile(string filename, string W)
        {
            // filename is resolved against PathStr, like every read, so the write goes to the
            // folder chosen by the ini.
            string PathStrInJpn = PathStr + filename;

            // append is false, so the whole file is replaced by W, encoded as Shift_JIS.
            using (StreamWriter sr = new StreamWriter(PathStrInJpn, false, Encoding.GetEncoding("shift_jis")))
            {
                try
                {
                    sr.Write(W);
                }
                catch
                {
                    MessageBox.Show(
                     PathStrInJpn + "\nに書き込めませんでした。\n",
                     " ", mbB, mbI, mbR, mbO);

                    return false;
                }

                return true;

            }
        }

        /// <summary>
        /// パス取得
        /// </summary>
        /// <returns></returns>
        public static string GetExeAppPath()
        {
            //アプリケーション実行ファイルのパスを取得
            Assembly myAssembly = Assembly.GetEntryAssembly();

            // Without an entry assembly the result is "", and ReadInitializingFile then looks for
            // the ini at "\" followed by its name.
            if (myAssembly == null)
                return "";

            string path = myAssembly.Location;

            //取得したパスからフォルダ部分を取得して、戻り値とする
            return System.IO.Path.GetDirectoryName(path);

        }

        /// <summary>
        /// Saves WholeLines under PellaviaFileName. Callers that used SplitComments must call
        /// AppendComments first, or the comment block is not written.
        /// </summary>
        static internal bool WriteFile()
        {
            return WriteFile(PellaviaFileName, WholeLines);
        }

        /// <summary>
        /// Wholelineにキーワードを追加する
        /// </summary>
        /// <param name="K"></param>
        /// <param name="T"></param>
        /// <param name="S"></param>
        static private void NewKeyWordRegistration(string K, string T, string S)
        {
            // Appends one entry in the file's layout: a header made of keyword, "<*>" and title,
            // then the phrase, then a blank line. K "あ", T "挨拶", S "こんにちは" adds
            // "\r\nあ<*>挨拶\r\nこんにちは\r\n\r\n". The leading line break keeps the header on its own
            // line, and callers run this between SplitComments and AppendComments so the entry
            // lands before the comment block.
            WholeLines = WholeLines + "\r\n" + K + @"<*>" + T + "\r\n" + S + "\r\n\r\n";
        }

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        static private ArrayList ReadFile(string filename)
        {
            ArrayList al = new ArrayList();

            string stLine = "";

            string PathStrInJpn = PathStr + filename;

            // A missing text file ends the process with exit code 0 after the message.
            if (!File.Exists(PathStrInJpn))
            {
                MessageBox.Show(
                    PathStrInJpn + "\nが見つかりませんでした。\n",
                    " ", mbB, mbI, mbR, mbO);

                System.Environment.Exit(0);
            }

            using (StreamReader sr = new StreamReader(PathStrInJpn, Encoding.GetEncoding("shift_jis")))
            {
                // The whole text goes to WholeLines for later editing. The stream is then rewound
                // and the reader's buffer dropped, so ReadLine starts again from the first line;
                // without DiscardBufferedData the reader would still return the buffered end.
                WholeLines = sr.ReadToEnd();

                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                sr.DiscardBufferedData();

                while ((stLine = sr.ReadLine()) != null)
                {
                    // Lines beginning with "//" are neither parsed nor a stop marker; they remain
                    // only in WholeLines.
                    if ( !((stLine.Length >= 2 && stLine.Substring(0, 2) == "//")) )
                    {   //コメントはSkip

                        //コメント内のキーワードに隠れているので、コメントが出るまで抽出する
                        if (stLine.Length >= 2 && stLine.Substring(0, 2) == "/*")
                        {   //Splitはさせない
                            break;
                        }
                        al.Add(stLine);
                    }
                }
            }

            return al;

        }


        /// <summary>
        /// ファイルを新規作成する関数
        /// </summary>
        /// <param name="stFilePath"></param>
        static public void CreateFile(string stFilePath)
        {
            // File.Create makes an empty file, or empties an existing one, and the using block
            // closes it again so that later reads can open it.
            using (FileStream fs = File.Create(stFilePath))
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="stFilePath"></param>
        static public void DeleteFile(string stFilePath)
        {
            // A read-only file is first set to Normal because FileInfo.Delete refuses read-only
            // files; this also clears every other attribute. A missing file is ignored.
            FileInfo fi = new FileInfo(stFilePath);

            //「リードオンリー」属性を削除
            if (fi.Exists)
            {
                if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fi.Attributes = FileAttributes.Normal;
                }
                fi.Delete();
            }
        }

        /// <summary>
        /// ArrayListの中身を分析してサブ関数へ引き渡す（やばい　スパゲティ）。
        /// </summary>
        /// <param name="al"></param>
        /// <returns></returns>
        private static Hashtable ArrayListToString(ArrayList al)
        {
            // Parses al as a run of entries, each a header line "keywords<*>title" followed by
            // phrase lines and a blank line. An entry is handled only when the next header or the
            // last line closes it, so the loop keeps the previous header in nex_fol and
            // dah_Keyword and gathers the phrase lines in HUGEScritto. Example: "あ<*>挨拶", "こんにちは",
            // "" followed by another header gives HUGEScritto "こんにちは\r\n\r\n", and Remove(Length -
            // 4) drops the closing two line breaks to leave "こんにちは".
            int count = 0;
            Hashtable HashInfo = new Hashtable();

            string dah_Keyword = "";
            string nex_fol = "";

            //テキストで得られた永長い定型文
            string HUGEScritto = "";

            int nex_fol_pos = 0;

            foreach (string s in al)
            {
                //<*>が含まれていなく、
                if (!(s.Contains(@"<*>")) && (count + 1 != al.Count))
                {
                    // Phrase lines, the blank separator included, are added with a line break
                    // each. A two-line phrase "a", "b", "" yields "a\r\nb\r\n\r\n", which is
                    // stored as "a\r\nb".
                    HUGEScritto = HUGEScritto + s + "\r\n";
                }
                //<*>が含まれていたり、
                //定型文に改行"/r/n"が含まれている場合はこっち
                else
                {
                    // The last line closes the final entry. A phrase line there is collected, and
                    // the blank line that ends every entry is added when the file leaves it out, so
                    // the four-character trim below stays valid.
                    if (count + 1 == al.Count && !(s.Contains(@"<*>")))
                    {
                        HUGEScritto = HUGEScritto + s + "\r\n";

                        // A last line "abc" adds "abc\r\n\r\n" in total; an empty last line adds
                        // only "\r\n", because the blank line is already there.
                        if (s.Length > 0)
                        {   //ALと逆で定形+\r\が必要でした。
                            HUGEScritto = HUGEScritto + "\r\n";
                        }
                    }

                    //キーワードにヒット...140302
                    nex_fol_pos = nex_fol.IndexOf("<*>");

                    // dah_Keyword is "" before the first header, so any lines ahead of it are
                    // collected and then discarded when the first header resets HUGEScritto.
                    if (dah_Keyword != "")
                    {
                        // CsvToArrayList splits the keyword part, so a keyword may be quoted. Each
                        // string of each returned row is handled as a candidate key by the switch
                        // below.
                        ArrayList Cand_AL = CsvToArrayList(dah_Keyword);

                        foreach (ArrayList CAL in Cand_AL)
                        {
                            foreach (string Candidate_Key in CAL)
                            {
                                // Panel words get no Hat entry; they only put the entry's phrase
                                // and title on a button. The mapping is not in numeric order:
                                // パネル01 drives button_09 and Panel09, and then 02→07, 03→08,
                                // 04→02, 05→03, 06→04, 07→01, 08→05, 09→06, 10→10.
                                switch (Candidate_Key)
                                {
                                    //Keywordにマッチする定型文とタイトルを引っ張り出す処理Leave*1
                                    #region
                                    case "パネル01":
                                        // revHat holds the phrase only if an ordinary keyword,
                                        // earlier in this header or in an earlier entry with the
                                        // same phrase, has already stored it. A header whose first
                                        // or only keyword is a panel word therefore stops the
                                        // process here, unless another entry shares its phrase.
                                        if (!revHat.Contains((HUGEScritto.Remove(HUGEScritto.Length - 4))))
                                        {
                                            MessageBox.Show(
                                                "キーワード：" + Candidate_Key +
                                                " は行の先頭ではなく、2番目以降に登録して下さい。",
                                                " ", mbB, mbI, mbR, mbO);

                                            // Environment.Exit ends the process in the middle of
                                            // parsing, so nothing is saved or rebuilt after this
                                            // message.
                                            System.Environment.Exit(0);
                                        }
                                        else
                                        {
                                            // The title comes from revHat rather than from this
                                            // header, so it is the title last stored for that
                                            // phrase.
                                            string s01 = (string)revHat[(HUGEScritto.Remove(HUGEScritto.Length - 4))];

                                            // An empty title puts the phrase on the button instead
                                            // and leaves Panel09Title and Panel09Scritto as they
                                            // were.
                                            if (s01.Length > 0)
                                            {
                                                // In a title, "&" stands for a line break, so
                                                // "朝の&挨拶" shows on two lines of the button.
                                                confWindow.theUserControl.button_09.Content
                                                    = AppConfig.Current.Panel09Title = s01.Replace(@"&", "\r\n");

                                                AppConfig.Current.Panel09Scritto = HUGEScritto.Remove(HUGEScritto.Length - 4);

                                                // Each "&" becomes two characters, so the shown text
                                                // is longer than the title by the number of "&".
                                                // "A&B&C" has 5 characters and shows as 7, which
                                                // exceeds 6, so the size is 10.2. "A&B" shows as 4,
                                                // which does not exceed 4, so it stays 15.
                                                if (confWindow.theUserControl.button_09.Content.ToString().Length > s01.Length + 1)
                                                {
                                                    confWindow.theUserControl.button_09.FontSize = 10.2;
                                                }
                                                else
                                                {
                                                    confWindow.theUserControl.button_09.FontSize = 15;
                                                }

                                            }
                                            else
                                            {
                                                confWindow.theUserControl.button_09.Content = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                            }

                                            // Whether or not a title is shown, the tooltip carries
                                            // the full phrase.
                                            confWindow.theUserControl.button_09.ToolTip = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                        }
                                        break;

                                    // Same steps as パネル01, applied to button_07 and the Panel07
                                    // settings.
                                    case "パネル02":
                                        if (!revHat.Contains((HUGEScritto.Remove(HUGEScritto.Length - 4))))
                                        {
                                            MessageBox.Show(
                                                   "キーワード：" + Candidate_Key +
                                                   " は行の先頭ではなく、2番目以降に登録して下さい。",
                                                   " ", mbB, mbI, mbR, mbO);

                                            System.Environment.Exit(0);
                                        }
                                        else
                                        {
                                            string s02 = (string)revHat[(HUGEScritto.Remove(HUGEScritto.Length - 4))];

                                            if (s02.Length > 0)
                                            {
                                                confWindow.theUserControl.button_07.Content
                                                    = AppConfig.Current.Panel07Title = s02.Replace(@"&", "\r\n");

                                                AppConfig.Current.Panel07Scritto = HUGEScritto.Remove(HUGEScritto.Length - 4);

                                                if (confWindow.theUserControl.button_07.Content.ToString().Length > s02.Length + 1)
                                                {
                                                    confWindow.theUserControl.button_07.FontSize = 10.2;
                                                }
                                                else
                                                {
                                                    confWindow.theUserControl.button_07.FontSize = 15;
                                                }

                                            }
                                            else
                                            {
                                                confWindow.theUserControl.button_07.Content = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                            }

                                            confWindow.theUserControl.button_07.ToolTip = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                        }
                                        break;

                                    // パネル03 fills button_08 and Panel08; each case repeats the
                                    // check, title, font size and tooltip steps for its own
                                    // button.
                                    case "パネル03":
                                        if (!revHat.Contains((HUGEScritto.Remove(HUGEScritto.Length - 4))))
                                        {
                                            MessageBox.Show(
                                                   "キーワード：" + Candidate_Key +
                                                   " は行の先頭ではなく、2番目以降に登録して下さい。",
                                                   " ", mbB, mbI, mbR, mbO);

                                            System.Environment.Exit(0);
                                        }
                                        else
                                        {
                                            string s03 = (string)revHat[(HUGEScritto.Remove(HUGEScritto.Length - 4))];

                                            if (s03.Length > 0)
                                            {
                                                confWindow.theUserControl.button_08.Content
                                                    = AppConfig.Current.Panel08Title = s03.Replace(@"&", "\r\n");

                                                AppConfig.Current.Panel08Scritto = HUGEScritto.Remove(HUGEScritto.Length - 4);

                                                if (confWindow.theUserControl.button_08.Content.ToString().Length > s03.Length + 1)
                                                {
                                                    confWindow.theUserControl.button_08.FontSize = 10.2;
                                                }
                                                else
                                                {
                                                    confWindow.theUserControl.button_08.FontSize = 15;
                                                }

                                            }
                                            else
                                            {
                                                confWindow.theUserControl.button_08.Content = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                            }

                                            confWindow.theUserControl.button_08.ToolTip = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                        }
                                        break;

                                    // パネル04 maps to button_02 and the Panel02 settings.
                                    case "パネル04":
                                        if (!revHat.Contains((HUGEScritto.Remove(HUGEScritto.Length - 4))))
                                        {
                                            MessageBox.Show(
                                                   "キーワード：" + Candidate_Key +
                                                   " は行の先頭ではなく、2番目以降に登録して下さい。",
                                                   " ", mbB, mbI, mbR, mbO);

                                            System.Environment.Exit(0);
                                        }
                                        else
                                        {
                                            string s04 = (string)revHat[(HUGEScritto.Remove(HUGEScritto.Length - 4))];

                                            if (s04.Length > 0)
                                            {
                                                confWindow.theUserControl.button_02.Content
                                                    = AppConfig.Current.Panel02Title = s04.Replace(@"&", "\r\n");

                                                AppConfig.Current.Panel02Scritto = HUGEScritto.Remove(HUGEScritto.Length - 4);

                                                if (confWindow.theUserControl.button_02.Content.ToString().Length > s04.Length + 1)
                                                {
                                                    confWindow.theUserControl.button_02.FontSize = 10.2;
                                                }
                                                else
                                                {
                                                    confWindow.theUserControl.button_02.FontSize = 15;
                                                }

                                            }
                                            else
                                            {
                                                confWindow.theUserControl.button_02.Content = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                            }

                                            confWindow.theUserControl.button_02.ToolTip = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                        }
                                        break;

                                    // パネル05 maps to button_03 and the Panel03 settings.
                                    case "パネル05":
                                        if (!revHat.Contains((HUGEScritto.Remove(HUGEScritto.Length - 4))))
                                        {
                                            MessageBox.Show(
                                                   "キーワード：" + Candidate_Key + 
                                                   " は行の先頭ではなく、2番目以降に登録して下さい。",
                                                   " ", mbB, mbI, mbR, mbO);

                                            System.Environment.Exit(0);
                                        }
                                        else
                                        {
                                            string s05 = (string)revHat[(HUGEScritto.Remove(HUGEScritto.Length - 4))];

                                            if (s05.Length > 0)
                                            {
                                                confWindow.theUserControl.button_03.Content
                                                    = AppConfig.Current.Panel03Title = s05.Replace(@"&", "\r\n");

                                                AppConfig.Current.Panel03Scritto = HUGEScritto.Remove(HUGEScritto.Length - 4);

                                                if (confWindow.theUserControl.button_03.Content.ToString().Length > s05.Length + 1)
                                                {
                                                    confWindow.theUserControl.button_03.FontSize = 10.2;
                                                }
                                                else
                                                {
                                                    confWindow.theUserControl.button_03.FontSize = 15;
                                                }

                                            }
                                            else
                                            {
                                                confWindow.theUserControl.button_03.Content = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                            }

                                            confWindow.theUserControl.button_03.ToolTip = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                        }
                                        break;

                                    // パネル06 maps to button_04 and the Panel04 settings.
                                    case "パネル06":
                                        if (!revHat.Contains((HUGEScritto.Remove(HUGEScritto.Length - 4))))
                                        {
                                            MessageBox.Show(
                                                   "キーワード：" + Candidate_Key + 
                                                   " は行の先頭ではなく、2番目以降に登録して下さい。",
                                                   " ", mbB, mbI, mbR, mbO);

                                            System.Environment.Exit(0);
                                        }
                                        else
                                        {
                                            string s06 = (string)revHat[(HUGEScritto.Remove(HUGEScritto.Length - 4))];

                                            if (s06.Length > 0)
                                            {
                                                confWindow.theUserControl.button_04.Content
                                                    = AppConfig.Current.Panel04Title = s06.Replace(@"&", "\r\n");

                                                AppConfig.Current.Panel04Scritto = HUGEScritto.Remove(HUGEScritto.Length - 4);

                                                if (confWindow.theUserControl.button_04.Content.ToString().Length > s06.Length + 1)
                                                {
                                                    confWindow.theUserControl.button_04.FontSize = 10.2;
                                                }
                                                else
                                                {
                                                    confWindow.theUserControl.button_04.FontSize = 15;
                                                }

                                            }
                                            else
                                            {
                                                confWindow.theUserControl.button_04.Content = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                            }

                                            confWindow.theUserControl.button_04.ToolTip = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                        }
                                        break;

                                    // パネル07 maps to button_01 and the Panel01 settings.
                                    case "パネル07":
                                        if (!revHat.Contains((HUGEScritto.Remove(HUGEScritto.Length - 4))))
                                        {
                                            MessageBox.Show(
                                                   "キーワード：" + Candidate_Key +
                                                   " は行の先頭ではなく、2番目以降に登録して下さい。",
                                                   " ", mbB, mbI, mbR, mbO);

                                            System.Environment.Exit(0);
                                        }
                                        else
                                        {
                                            string s07 = (string)revHat[(HUGEScritto.Remove(HUGEScritto.Length - 4))];

                                            if (s07.Length > 0)
                                            {
                                                confWindow.theUserControl.button_01.Content
                                                    = AppConfig.Current.Panel01Title = s07.Replace(@"&", "\r\n");

                                                AppConfig.Current.Panel01Scritto = HUGEScritto.Remove(HUGEScritto.Length - 4);

                                                if (confWindow.theUserControl.button_01.Content.ToString().Length > s07.Length + 1)
                                                {
                                                    confWindow.theUserControl.button_01.FontSize = 10.2;
                                                }
                                                else
                                                {
                                                    confWindow.theUserControl.button_01.FontSize = 15;
                                                }

                                            }
                                            else
                                            {
                                                confWindow.theUserControl.button_01.Content = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                            }

                                            confWindow.theUserControl.button_01.ToolTip = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                        }
                                        break;

                                    // パネル08 maps to button_05 and the Panel05 settings.
                                    case "パネル08":
                                        if (!revHat.Contains((HUGEScritto.Remove(HUGEScritto.Length - 4))))
                                        {
                                            MessageBox.Show(
                                                   "キーワード：" + Candidate_Key +
                                                   " は行の先頭ではなく、2番目以降に登録して下さい。",
                                                   " ", mbB, mbI, mbR, mbO);

                                            System.Environment.Exit(0);
                                        }
                                        else
                                        {
                                            string s08 = (string)revHat[(HUGEScritto.Remove(HUGEScritto.Length - 4))];

                                            if (s08.Length > 0)
                                            {
                                                confWindow.theUserControl.button_05.Content
                                                    = AppConfig.Current.Panel05Title = s08.Replace(@"&", "\r\n");

                                                AppConfig.Current.Panel05Scritto = HUGEScritto.Remove(HUGEScritto.Length - 4);

                                                if (confWindow.theUserControl.button_05.Content.ToString().Length > s08.Length + 1)
                                                {
                                                    confWindow.theUserControl.button_05.FontSize = 10.2;
                                                }
                                                else
                                                {
                                                    confWindow.theUserControl.button_05.FontSize = 15;
                                                }

                                            }
                                            else
                                            {
                                                confWindow.theUserControl.button_05.Content = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                            }

                                            confWindow.theUserControl.button_05.ToolTip = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                        }
                                        break;

                                    // パネル09 maps to button_06 and the Panel06 settings.
                                    case "パネル09":
                                        if (!revHat.Contains((HUGEScritto.Remove(HUGEScritto.Length - 4))))
                                        {
                                            MessageBox.Show(
                                                   "キーワード：" + Candidate_Key +
                                                   " は行の先頭ではなく、2番目以降に登録して下さい。",
                                                   " ", mbB, mbI, mbR, mbO);

                                            System.Environment.Exit(0);
                                        }
                                        else
                                        {
                                            string s09 = (string)revHat[(HUGEScritto.Remove(HUGEScritto.Length - 4))];

                                            if (s09.Length > 0)
                                            {
                                                confWindow.theUserControl.button_06.Content
                                                    = AppConfig.Current.Panel06Title = s09.Replace(@"&", "\r\n");

                                                AppConfig.Current.Panel06Scritto = HUGEScritto.Remove(HUGEScritto.Length - 4);

                                                if (confWindow.theUserControl.button_06.Content.ToString().Length > s09.Length + 1)
                                                {
                                                    confWindow.theUserControl.button_06.FontSize = 10.2;
                                                }
                                                else
                                                {
                                                    confWindow.theUserControl.button_06.FontSize = 15;
                                                }

                                            }
                                            else
                                            {
                                                confWindow.theUserControl.button_06.Content = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                            }

                                            confWindow.theUserControl.button_06.ToolTip = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                        }
                                        break;

                                    // パネル10 is the only panel word whose number matches its
                                    // button: button_10 and the Panel10 settings.
                                    case "パネル10":
                                        if (!revHat.Contains((HUGEScritto.Remove(HUGEScritto.Length - 4))))
                                        {
                                            MessageBox.Show(
                                                   "キーワード：" + Candidate_Key +
                                                   " は行の先頭ではなく、2番目以降に登録して下さい。",
                                                   " ", mbB, mbI, mbR, mbO);

                                            System.Environment.Exit(0);
                                        }
                                        else
                                        {
                                            string s10 = (string)revHat[(HUGEScritto.Remove(HUGEScritto.Length - 4))];

                                            if (s10.Length > 0)
                                            {
                                                confWindow.theUserControl.button_10.Content
                                                    = AppConfig.Current.Panel10Title = s10.Replace(@"&", "\r\n");

                                                AppConfig.Current.Panel10Scritto = HUGEScritto.Remove(HUGEScritto.Length - 4);

                                                if (confWindow.theUserControl.button_10.Content.ToString().Length > s10.Length + 1)
                                                {
                                                    confWindow.theUserControl.button_10.FontSize = 10.2;
                                                }
                                                else
                                                {
                                                    confWindow.theUserControl.button_10.FontSize = 15;
                                                }

                                            }
                                            else
                                            {
                                                confWindow.theUserControl.button_10.Content = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                            }

                                            confWindow.theUserControl.button_10.ToolTip = HUGEScritto.Remove(HUGEScritto.Length - 4);
                                        }
                                        break;
                                    #endregion
                                    //ハッシュ作成
                                    // パネルでない、ふつうの場合
                                    default:

                                        // An entry without phrase text leaves HUGEScritto at no
                                        // more than the four characters of "\r\n\r\n". Stopping
                                        // here means the phrase stored below is never empty and
                                        // Remove(Length - 4) never gets a negative index.
                                        if (HUGEScritto.Length <= (4))
                                        {
                                            MessageBox.Show(
                                                PellaviaFileName + "：" 
                                                + @"からデータベースを構築できませんでした。",
                                                " ", mbB, mbI, mbR, mbO);

                                            // Because of this exit, a file with an empty entry
                                            // stops both startup and any later reload.
                                            System.Environment.Exit(0);

                                        }

                                        // A keyword that appears twice, in one header or in two,
                                        // ends the process after the message names it.
                                        if (HashInfo.Contains(Candidate_Key) || 
                                            HashInfo.Contains(Candidate_Key + "<*>"))
                                        {
                                            MessageBox.Show(
                                               PellaviaFileName
                                                    +
"　に重複したキーワード：「　" +
                                                Candidate_Key 
                                                    +
"　」が含まれています。",
                                               " ", mbB, mbI, mbR, mbO);

                                            System.Environment.Exit(0);
                                        }
                                        else
                                        {
                                           // Three stores per keyword. The first is the phrase
                                           // without its closing "\r\n\r\n". The second is the
                                           // title cut from the stored header after "<*>": for
                                           // "あ<*>挨拶", nex_fol_pos is 1 and Substring(4) gives
                                           // "挨拶". The third is the phrase-to-title pair in
                                           // revHat, which a later keyword with the same phrase
                                           // overwrites.
                                           HashInfo[Candidate_Key] =       HUGEScritto.Remove(HUGEScritto.Length - 4);
                                           HashInfo[Candidate_Key + @"<*>"] = nex_fol.Substring(nex_fol_pos + 3);
                                           
                                           revHat[HUGEScritto.Remove(HUGEScritto.Length - 4)] = nex_fol.Substring(nex_fol_pos + 3);
                                        }
                                        break;
                                }
                            }
                        }
                    }

                    // A header on the last line of al is not recorded, so an entry with no lines
                    // after its header is not stored.
                    if (count + 1 < al.Count)
                    {
                        //定型文作成
                        // A header starts a new phrase, even when only one line follows it.
                        HUGEScritto = "";

                        //定型文はタイトルの次の行にある
                        // Remember this header line. Its keywords and title are applied when the
                        // next header line, or the end of the list, closes the entry.
                        nex_fol_pos = s.IndexOf(@"<*>");
                        // The text before the first "<*>" is the keyword list; for "あ<*>挨拶" it is
                        // "あ". nex_fol keeps the whole line so that the title can be cut from it
                        // when the entry closes.
                        dah_Keyword = s.Substring(0, nex_fol_pos);
                        nex_fol = s;
                    }

                    //ハットの作成（実際にはシフトする行とハットのタイトルが異なる）
                }

                count++;
            }

            // Only the new keyword table is returned. revHat, the panel buttons and the AppConfig
            // panel fields were changed in place along the way.
            return HashInfo;
        }

        /// <summary>
        /// CSV文字列を分割
        /// </summary>
        /// <param name="csvText"></param>
        /// <returns></returns>
        public static ArrayList CsvToArrayList(string csvText)
        {

            // Line breaks at either end are dropped first, so a trailing newline does not add an
            // empty row. The result is a list of rows, each an ArrayList of strings; an empty
            // input gives one row holding one empty string.
            csvText = csvText.Trim(new char[] { '\r', '\n' });


            //結果を格納するためのArrayList
            ArrayList arList = new ArrayList();

            ArrayList tempArList = new ArrayList();

            //csvの長さを取得しておく
            int csvLen = csvText.Length;

            //x行目の取得
            int gyoS = 0;

            //作業用変数
            int i = 0;
            string s = "";

            //作業用ループ
            for (; ; gyoS++)
            {
                //行の先頭にあるスペースとタブを飛ばす
                for (; gyoS < csvLen && (csvText[gyoS] == ' ' || csvText[gyoS] == '\t'); gyoS++);
                //項目が「"」で始まっているか調べる
                if (gyoS < csvLen && csvText[gyoS] == '"')
                {
                    //「"」で囲われている
                    //「"」で終わっているものを検索する
                    i = gyoS;
                    for (; ; )
                    {
                        // Inside quotes a doubled quote is data, so the search skips each pair and
                        // stops at a single quote. A quote with no closing partner throws
                        // ApplicationException.
                        i = csvText.IndexOf('"', i + 1);
                        if (i < 0)
                        {
                            //「"」がない時はエラー
                            throw new System.ApplicationException(
                                "\"が不正");
                        }
                        if (i + 1 == csvLen || csvText[i + 1] != '"')
                        {
                            //「""」でない「"」が見つかった
                            break;
                        }
                        //「""」は「"」を文字としてデータに入れるという意味なので
                        //飛ばす
                        i++;
                    }
                    //「"」で囲われた文字列を取得
                    s = csvText.Substring(gyoS, i - gyoS + 1);
                    // For the field "a""b" the outer quotes are cut and the doubled quote
                    // collapses, leaving a"b.
                    s = s.Substring(1, s.Length - 2).Replace("\"\"", "\"");
                    //インデックスを「"」の直後に変更する
                    i++;
                    //「,」もしくは「 」の前にスペース・タブがあった時のため
                    //飛ばす
                    for (; i < csvLen && csvText[i] != ',' && csvText[i] != '\n'; i++) ;
                }
                else
                {
                    //「"」で囲われていない
                    //「,」を探す
                    i = gyoS;
                    // An unquoted field ends at a comma or a '\n'. TrimEnd removes trailing spaces
                    // and a '\r' that came before the '\n'; leading spaces and tabs were skipped
                    // above.
                    for (; i < csvLen && (csvText[i] != ',' && csvText[i] != '\n'); i++) ;
                    //「,」で区切られた文字列を取得
                    s = csvText.Substring(gyoS, i - gyoS);
                    s = s.TrimEnd();
                }
                //取得した値をArrayListに追加する
                tempArList.Add(s);

                //「,」で終わっているか、調べる
                if (i >= csvLen || csvText[i] == '\n')
                {
                    //終わっていればArryLisに追加して、次の行の解析へ
                    //ArryListをトリミング
                    tempArList.TrimToSize();

                    //ArrayListに追加
                    arList.Add(tempArList);

                    //tempArListを再度定義
                    tempArList = new ArrayList(tempArList.Count);

                    // Only the end of the text ends the loop. A '\n' closes the current row and
                    // parsing continues into a new one.
                    if (i >= csvLen)
                    {
                        //終わっていれば、ループを抜ける
                        break;
                    }
                }
                gyoS = i + 1;
            }
            //ArrayListをトリミング
            arList.TrimToSize();

            //結果を返す
            return arList;
        }

        /// <summary>
        /// 定型文の書き込み処理拡充
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Write_Click(object sender, RoutedEventArgs e)
        {
            //キーワード未入力
            if (textBox_Keyword.Text.Length == 0)
            {
                MessageBox.Show(
                   "キーワードを入力して下さい。",
                   @"", mbB, mbI, mbR, mbO);

                return;
            }

            // タイトル未入力
            if (textBox_Title.Text.Length == 0)
            {
                MessageBox.Show(
                   "タイトルを入力して下さい。",
                   @"", mbB, mbI, mbR, mbO);
                return;
            }

            // 定型文未入力
            if (textBox_Scritto.Text.Length == 0)
            {
                MessageBox.Show(
                   "定型文を入力して下さい。",
                   @"", mbB, mbI, mbR, mbO);

                return;
            }

            // Panel words are refused as keywords, since the parser treats them as panel
            // assignments instead of keywords.
            if (!CneckSpecialWords()) 
            {   //特殊ワード変更対策
                return;
            }
            
            // When this returns true, CheckKeywordTitleScritto has already saved the file and
            // reloaded the tables. The write here saves the reloaded WholeLines again, and the
            // child windows then get the new Hat, because GetHashtable replaced the object they
            // held.
            if (CheckKeywordTitleScritto
                (textBox_Keyword.Text, textBox_Title.Text, textBox_Scritto.Text))
            {
                WriteFile();

                PX = new PreferenceXDoc(PathStr, PellaviaFileName, PreferenceXML);
                confWindow.SetHash(this, Hat, revHat);
                choiceWindow.SetHash(this, Hat, revHat);
            }

        }

        /// <summary>
        /// Mainwindowだけ再起動
        /// </summary>
        private void RestartMW()
        {
            //アプリケーション実行ファイルのパスを取得
            Assembly myAssembly = Assembly.GetEntryAssembly();

            //プロセスを再び立ち上げる
            string thisPath = myAssembly.Location;

            // Shuts the application down and starts the same executable again, with no arguments.
            Application.Current.Shutdown();
            Process.Start(thisPath, "");
        }

        /// <summary>
        /// 特殊ワードの配列を見て、引っかかるか調べる
        /// </summary>
        private bool CneckSpecialWords()
        {
            // Exact comparison against the ten panel words, so "パネル1" or "パネル11" pass.
            string wrong = textBox_Keyword.Text;

            if (SpecialWords.Contains(wrong)) 
            {
                MessageBox.Show(
                   "キーワード：[ " + wrong + " ]は特殊変換をするため、変更できません。",
                   @"", mbB, mbI, mbR, mbO);

                return false;
            }

            return true;
        }

        /// <summary>
        /// テキストファイルの定型文部分を分割する
        /// </summary>
        public void SplitComments()
        {
            //セパレータ
            string[] words = { "\r\n" + @"/*" };

            //コメント開始位置で文字列を分割
            string[] lines = WholeLines.Split(words, 2, StringSplitOptions.None );

            //定型文のみ
            WholeLines = lines[0];

            if (lines.Count() > 1)
            {
                //コメント部分
                Comments = "\r\n" + @"/*" + lines[1];
            }
            else
            {
                Comments = "";
            }
        }

        /// <summary>
        /// コメントを止め置いていたComments文字列を追加
        /// </summary>
        public void AppendComments()
        {
            // Restores the tail cut by SplitComments, so WholeLines ends with the comment block
            // again and entries appended in between sit before it.
            if(Comments.Length > 0)
            {
                WholeLines += Comments;
            }
        }

        /// <summary>
        /// キーワードの削除
        /// </summary>
        /// <param name="Keyword"></param>
        /// <returns></returns>
        public bool DeleteKeyword(string Keyword)
        {
            // K is the keyword escaped for patterns; the plain Keyword is used where text is
            // replaced literally.
            string K = RegexEscSet(Keyword);

            bool Found_I = false;

            //--単発の削除
            MatchCollection ml
                = Regex.Matches(WholeLines, "\r\n" + K + @"<\*>");
            // First case: K is the only keyword on a header. The whole entry
            // "\r\nK<*>title\r\nphrase\r\n" is rebuilt from the tables and cut, so
            // "x\r\n\r\nK<*>T\r\nP\r\n\r\ny" becomes "x\r\n\r\ny" with one blank line left. The
            // keyword also leaves Hat and revHat at once, and the child windows are refreshed.
            foreach (Match m in ml)
            {
                if (m.Success)
                {
                    Found_I = true;
                }

                WholeLines = WholeLines.Replace("\r\n" + Keyword + @"<*>" + 
                                                revHat[Hat[Keyword]] + "\r\n" +
                                                Hat[Keyword] + "\r\n", "");

                revHat.Remove(Hat[Keyword]);

                Hat.Remove(Keyword);
                Hat.Remove(Keyword + @"<*>");

                confWindow.SetHash(this, Hat, revHat);
                choiceWindow.SetHash(this, Hat, revHat);
            }

            //パネルに設定してあるのを削除
            ml = Regex.Matches(WholeLines, "\r\n" + K + ",(.+<\\*>)");

            // Second case: K is the first of several keywords. "\r\nK,B<*>" becomes "\r\nB<*>";
            // the match ends at the last "<*>" of the line, so the title is not touched.
            foreach (Match m in ml)
            {

                if (m.Success)
                {
                    Found_I = true;
                }

                string hitStrValue = m.Value.ToString();
                string regist_value = "\r\n" + m.Groups[1];

                WholeLines = WholeLines.Replace(hitStrValue, regist_value );
            }
            //後ろの方にパネルで使用されているのを削除
            ml = Regex.Matches(WholeLines, @"\r\n(?!//)+(.*,)" + K + ",(.+<\\*>)");

            // Third case: K sits between other keywords with a comma on each side, so a keyword
            // that merely ends in K is not matched. "\r\nA,K,B<*>" becomes "\r\nA,B<*>", and the
            // lookahead keeps lines starting with "//" out.
            foreach (Match m in ml)
            {
                if (m.Success)
                {
                    Found_I = true;
                }

                string hitStrValue = m.Value.ToString();
                string regist_value = "\r\n" + m.Groups[1] + m.Groups[2];

                WholeLines = WholeLines.Replace(hitStrValue, regist_value);
            }

            //ゴミ残し消し...20140621
            ml = Regex.Matches(WholeLines, "\r\n(?!//)+(.*)," + K + "<\\*>");

            // Last case: K ends the keyword list, so "\r\nA,K<*>" becomes "\r\nA<*>".
            foreach (Match m in ml)
            {
                if (m.Success)
                {
                    Found_I = true;
                }

                string hitStrValue = m.Value.ToString();
                string regist_value = "\r\n" + m.Groups[1] + @"<*>";

                WholeLines = WholeLines.Replace(hitStrValue, regist_value);
            }

            // True when any of the four forms was found. The replacements use string.Replace with
            // the matched text, so identical lines elsewhere change as well.
            return Found_I;
        }

        /// <summary>
        ///  最終キーワードをパネルより削除
        /// </summary>
        /// <param name="theLastKeyword"></param>
        public bool DeleteOrphanPanel(string theLastKeyword)
        {
            // P has two groups, the whole panel word and its digits, so in the first pattern the
            // rest of a header after "パネルNN," is group 3.
            String P = "(パネル(01|02|03|04|05|06|07|08|09|10))";

            bool Found_II = false;

            MatchCollection ml
                = Regex.Matches(WholeLines, "\r\n" + P + ",(.+<\\*>)");

            // A header led by a panel word loses it: "\r\nパネル01,B<*>" becomes "\r\nB<*>".
            foreach (Match m in ml)
            {
                if (m.Success)
                {
                    Found_II = true;
                }

                string hitStrValue = m.Value.ToString();
                string regist_value = "\r\n" + m.Groups[3];

                WholeLines = WholeLines.Replace(hitStrValue, regist_value);
            }

             ml = Regex.Matches(WholeLines, "\r\n" + P + "<\\*>");

            // A header whose only keyword is a panel word has its whole entry removed. The title
            // and phrase for the removal text come from the tables for theLastKeyword, so the text
            // is found only when that entry belongs to theLastKeyword.
            foreach (Match m in ml)
            {
                if (m.Success)
                {
                    Found_II = true;
                }

                WholeLines = WholeLines.Replace(
                                                "\r\n"
                                                + m.Groups[1] +
                                                @"<*>" +
                                                revHat[Hat[theLastKeyword]] + "\r\n" +
                                                Hat[theLastKeyword] + "\r\n",
                                                "");
            }

            //再分解してワード中にワードを含み消し壊してしまうのを防止する。
            ml = Regex.Matches(WholeLines,
                                        "\r\n" + P + ",(.+<\\*>)|\r\n" + P + "<\\*>");

            // Repeats until neither form is left; a header led by two panel words needs two
            // passes. The value returned comes from this pass only.
            if (ml.Count > 0)
            {
                DeleteOrphanPanel(theLastKeyword);
            }

            return Found_II;
        }

        /// <summary>
        /// 孤立しているパネルを削除
        /// </summary>
        public void DeletePanel()
        {
            // Finds each header that still carries a panel word in one of four forms: alone,
            // first, first of several, or after another keyword. Each hit loses the panel word and
            // one neighbouring comma, and the method calls itself until no form matches.
            String P = "パネル(01|02|03|04|05|06|07|08|09|10)";

            MatchCollection ml
                = Regex.Matches(WholeLines,
                                "\r\n" + P + "<\\*>|\\r\\n" + P
                                + @"(,.+)+<\*>|\r\n(?!//)+.*," + P
                                + @"(,.+)+<\*>|\r\n(?!//)+.*," + P
                                + @"<\*>");

            foreach (Match m in ml)
            {
                //パネル５,あ,い,う<*>
                //パネル５<*>

                string hitStrValue = RegexEscSet(m.Value.ToString());

                //パネル５ 　→削除対象
                // A panel word first on the line, or alone, has no comma before it; it goes with
                // the comma after it, if there is one ("\r\n" takes the first two characters).
                int DELETE_POS = hitStrValue.IndexOf(",パネル");
                // For the first-position case, "\r\n" takes two characters and a panel word five,
                // so index 7 is the character right after the word. For "\r\nパネル01,あ<\*>" it is a
                // comma and the six characters "パネル01," are cut; when it is not a comma, only the
                // five-character word goes.
                string DELETE_VALUE = (DELETE_POS >= 0)
                    ? hitStrValue.Substring(DELETE_POS, 6)
                    : hitStrValue.Substring(2, (hitStrValue[7] == ',') ? 6 : 5);

                // The hit is still escaped. Removing the panel word and unescaping gives the plain
                // replacement, while the escaped form serves as the pattern so "." or "(" in
                // keywords match literally.
                string regist_value = RegexEscReset(hitStrValue.Replace(DELETE_VALUE, ""));

                //正規表現だとドット（.）が正規表現に転ぶので一時回避。
                WholeLines = Regex.Replace(WholeLines,
                                            hitStrValue,
                                            regist_value,
                                            RegexOptions.Multiline);
            }

            //パネルフラグがあったら、再度処理
            ml = Regex.Matches(WholeLines,
                                "\r\n" + P + "<\\*>|\\r\\n" + P
                                + @"(,.+)+<\*>|\r\n(?!//)+.*," + P
                                + @"(,.+)+<\*>|\r\n(?!//)+.*," + P
                                + @"<\*>");
            // Another pass runs while any form remains, which handles headers holding several
            // panel words.
            if (ml.Count > 0)
            {
                DeletePanel();
            }


        }

        /// <summary>
        /// 正規表現でエスケープ
        /// </summary>
        /// <param name="str"></param>
        private string RegexEscSet(string str)
        {
            // The backslash is doubled first, so the backslashes added for the other characters
            // are not doubled again: "a.b(c)" becomes "a\.b\(c\)". Characters such as "#", spaces
            // and line breaks are left as they are.
            return
                str.Replace(@"\", @"\\")
                    .Replace(@".", @"\.")
                    .Replace(@"$", @"\$")
                    .Replace(@"^", @"\^")
                    .Replace(@"{", @"\{")
                    .Replace(@"}", @"\}")
                    .Replace(@"[", @"\[")
                    .Replace(@"]", @"\]")
                    .Replace(@"(", @"\(")
                    .Replace(@")", @"\)")
                    .Replace(@"|", @"\|")
                    .Replace(@"*", @"\*")
                    .Replace(@"+", @"\+")
                    .Replace(@"?", @"\?");
        }


        /// <summary>
        /// 正規表現のエスケープを復元
        /// </summary>
        private string RegexEscReset(string str)
        {
            // Reverses what RegexEscSet produced: "a\.b\(c\)" returns to "a.b(c)". It is applied
            // to replacement strings built from escaped match text.
            return
                str.Replace(@"\\", @"\")
                    .Replace(@"\.", @".")
                    .Replace(@"\$", @"$")
                    .Replace(@"\^", @"^")
                    .Replace(@"\{", @"{")
                    .Replace(@"\}", @"}")
                    .Replace(@"\[", @"[")
                    .Replace(@"\]", @"]")
                    .Replace(@"\(", @"(")
                    .Replace(@"\)", @")")
                    .Replace(@"\|", @"|")
                    .Replace(@"\*", @"*")
                    .Replace(@"\+", @"+")
                    .Replace(@"\?", @"?");
        }

        /// <summary>
        /// タイトル確認
        /// </summary>
        /// <param name="Keyword"></param>
        /// <param name="Title"></param>
        /// <param name="Scritto"></param>
        public bool CheckKeywordTitleScritto(string Keyword, string Title, string Scritto)
        {
            // Chooses between an in-place overwrite, splitting the keyword off a shared header,
            // adding the keyword to an existing entry, or a new entry. It returns true only when
            // the file was rewritten and the tables reloaded. Each editing path asks for OK first;
            // Cancel, refusals and "no change" return false and leave the text untouched.
            string K = RegexEscSet(Keyword);

            bool Judge = false;

            // Existing keyword: both its phrase key and its title key must be present, and parsing
            // always stores the two together.
            if (Hat[Keyword] != null && Hat[Keyword + @"<*>"] != null)
            {
                //既存のキーワードがある場合：
                if (Hat[Keyword].ToString() != Scritto &&
                    Hat[Keyword + @"<*>"].ToString() != Title)
                {
                    //キーワード（が定型文として存在するのと、キーワード<*>が存在するの）と重複しない場合
                    MatchCollection ml
                        = Regex.Matches(WholeLines, "\r\n" + K + @"<\*>");

                    // Phrase and title both differ. When K is the only keyword on exactly one
                    // header, the entry is rewritten in place, so "K<*>old title\r\nold phrase"
                    // becomes "K<*>new title\r\nnew phrase". When more than one such header
                    // exists, nothing changes and the method returns false.
                    if (ml.Count == 1)
                    {
                        MessageBoxButton bb = MessageBoxButton.OKCancel;
                        MessageBoxResult rs = MessageBoxResult.Cancel;

                        //Cancelが押されても元の既存タイトル・
                        rs = MessageBox.Show(
                                               "キーワード：" + Keyword +
                                               " を新規登録し、既存のタイトル、定型文を上書き削除します。",
                                               " ", bb, mbI, mbR, mbO);

                        if (rs == MessageBoxResult.OK)
                        {
                            //タイトルも定型文も合致する。
                            string SearchWord = Keyword + @"<*>"
                                            + Hat[Keyword + @"<*>"].ToString() + "\r\n"
                                            + Hat[Keyword].ToString();

                            // SplitComments runs before the replace, so matching text inside the
                            // comment block is not rewritten.
                            SplitComments();

                            WholeLines = WholeLines.Replace(SearchWord,
                                                    Keyword + @"<*>" + Title + "\r\n" + Scritto);
                            AppendComments();

                            WriteFile();

                            //ハッシュを更新
                            GetHashtable();
                            Judge = true;
                        }
                    }
                    else if (ml.Count == 0)
                    {
                        // K shares a header with other keywords. Each test below looks for one
                        // position of K, splits it off only when a single header matches, and
                        // reports several matches as duplicates.
                        ml
                        = Regex.Matches(WholeLines,
                                                "\r\n" + K + @"(,.+)+<\*>");

                        if (ml.Count > 1)
                        {
                            MessageBox.Show(
                                "キーワード：" + Keyword + " が重複登録 (" + ml.Count.ToString() + ")されています。",
                                " ", mbB, mbI, mbR, mbO);

                            return false;
                        }

                        else if (ml.Count == 1)
                        {
                            MessageBoxButton bb = MessageBoxButton.OKCancel;
                            MessageBoxResult rs = MessageBoxResult.Cancel;

                            //Cancelが押されても元の既存タイトル・定型文から分離新規...
                            rs = MessageBox.Show(
                                                   "キーワード：" + Keyword +
                                                   " を既存のタイトル、定型文から分離し新規登録します。",
                                                   " ", bb, mbI, mbR, mbO);

                            if (rs == MessageBoxResult.OK)
                            {
                                // Pattern for the whole header line: K first, the other keywords,
                                // "<*>", the escaped old title and the line break. For
                                // "\r\nK,B<*>T\r\n", REw becomes "\r\nB<*>T\r\n", and K is then
                                // appended as its own entry with the new title and phrase.
                                string s01 = "\r\n" + K + @"(,.+)+<\*>" +
                                    RegexEscSet((Hat[Keyword + @"<*>"].ToString())) +
                                    "\r\n";

                                SplitComments();

                                string w = RegexEscSet(Regex.Match(WholeLines, s01).Value);

                                // Removing "K," takes K off the shared header. The keyword then
                                // gets its own new entry. w holds K escaped, so the pattern
                                // escapes it once more, and the line break before it keeps a
                                // keyword that ends in K whole.
                                string REw = RegexEscReset(
                                    Regex.Replace(w, "\r\n" + RegexEscSet(K) + ",", "\r\n", RegexOptions.Multiline)
                                    );

                                // The escaped w serves as the pattern, so the header line is
                                // matched as literal text and replaced by REw.
                                WholeLines = Regex.Replace(WholeLines, w, REw, RegexOptions.Multiline);

                                NewKeyWordRegistration(Keyword, Title, Scritto);

                                AppendComments();

                                WriteFile();

                                GetHashtable();
                                Judge = true;
                            }
                            else
                            {
                                return false;
                            }

                        }
                        else if (ml.Count == 0)
                        {// 20141024_II.

                            // K is not first: this looks for K somewhere before another keyword on
                            // a non-comment header.
                            ml
                            = Regex.Matches(WholeLines,
                                                    @"\r\n(?!//)+.*" + K + @"(,.+)+<\*>");

                            if (ml.Count > 1)
                            {
                                MessageBox.Show(
                                    "キーワード：" + Keyword + " が重複登録 (" + ml.Count.ToString() + ")されています。",
                                    " ", mbB, mbI, mbR, mbO);

                                return false;
                            }

                            else if (ml.Count == 1)
                            {
                                MessageBoxButton bb = MessageBoxButton.OKCancel;
                                MessageBoxResult rs = MessageBoxResult.Cancel;

                                //Cancelが押されても元の既存タイトル・定型文から分離新規...
                                rs = MessageBox.Show(
                                                       "キーワード：" + Keyword +
                                                       " を既存のタイトル、定型文から分離し新規登録します。",
                                                       " ", bb, mbI, mbR, mbO);

                                if (rs == MessageBoxResult.OK)
                                {
                                    // Same as above, but K is not first on the header line, so
                                    // it stands between two commas.
                                    string s01 = @"\r\n(?!//)+.*" + K + @"(,.+)+<\*>" +
                                        RegexEscSet((Hat[Keyword + @"<*>"].ToString())) +
                                        "\r\n";

                                    SplitComments();

                                    string w = RegexEscSet(Regex.Match(WholeLines, s01).Value);

                                    // For "\r\nA,K,B<*>T\r\n" the header becomes "\r\nA,B<*>T\r\n"
                                    // before K gets its own entry.
                                    string REw = RegexEscReset(
                                        Regex.Replace(w, @"," + RegexEscSet(K) + @",", @",", RegexOptions.Multiline)
                                        );

                                    WholeLines = Regex.Replace(WholeLines, w, REw, RegexOptions.Multiline);

                                    NewKeyWordRegistration(Keyword, Title, Scritto);

                                    AppendComments();

                                    WriteFile();

                                    GetHashtable();
                                    Judge = true;
                                }
                                else
                                {
                                    return false;
                                }

                            }
                            else if (ml.Count == 0)
                            {// 20141024_II.

                                // Last position: K directly before "<*>".
                                ml
                                = Regex.Matches(WholeLines,
                                                        @"\r\n(?!//)+.*" + K + @"<\*>");

                                if (ml.Count > 1)
                                {
                                    MessageBox.Show(
                                        "キーワード：" + Keyword +
                                        " が重複登録 (" + ml.Count.ToString() + ")されています。",
                                        " ", mbB, mbI, mbR, mbO);

                                    return false;
                                }

                                else if (ml.Count == 1)
                                {
                                    MessageBoxButton bb = MessageBoxButton.OKCancel;
                                    MessageBoxResult rs = MessageBoxResult.Cancel;

                                    //Cancelが押されても元の既存タイトル・定型文から分離新規...
                                    rs = MessageBox.Show(
                                                           "キーワード：" + Keyword +
                                                           " を既存のタイトル、定型文から分離し新規登録します。",
                                                           " ", bb, mbI, mbR, mbO);

                                    if (rs == MessageBoxResult.OK)
                                    {
                                        string s01 = @"\r\n(?!//)+.*" + K + @"<\*>" +
                                            RegexEscSet((Hat[Keyword + @"<*>"].ToString())) +
                                            "\r\n";

                                        SplitComments();

                                        string w = RegexEscSet(Regex.Match(WholeLines, s01).Value);

                                        // K is last here, so the preceding comma is removed
                                        // together with it. The escaped marker "<\*>" must follow.
                                        string REw = RegexEscReset(
                                            Regex.Replace(w, @"," + RegexEscSet(K) + @"(?=<\\\*>)", "", RegexOptions.Multiline)
                                            );

                                        // For "\r\nA,K<*>T\r\n" the header becomes
                                        // "\r\nA<*>T\r\n". The lookahead needs the escaped marker
                                        // because w is escaped text.
                                        WholeLines = Regex.Replace(WholeLines, w, REw, RegexOptions.Multiline);

                                        NewKeyWordRegistration(Keyword, Title, Scritto);

                                        AppendComments();

                                        WriteFile();
                                        GetHashtable();
                                        Judge = true;
                                    }
                                    else
                                    {
                                        return false;
                                    }

                                }
                                else
                                {
                                    // Hat holds the keyword, but no header holds K in any of the
                                    // searched forms.
                                    MessageBox.Show(
                                        "キーワード：" + Keyword + " で矛盾したロジックが発生しました。",
                                        " ", mbB, mbI, mbR, mbO);
                                    return false;

                                }
                                }
                        }
                    }

                    }
                else if (Hat[Keyword].ToString() != Scritto &&
                         Hat[Keyword + @"<*>"].ToString() == Title)
                {
                    // Same title with a new phrase: after confirmation the entry's phrase is
                    // replaced in place, the same rewrite as the single-header case above.
                    MessageBoxResult rs = MessageBox.Show("既存のキーワード[ " + Keyword +
                        " ]と既存のタイトル[ " + Hat[Keyword + @"<*>"].ToString() +
                        " ]に他の新しい定型文を２重登録できません。\n\n☆☆既存の定型文は本当に削除してよろしいですか？",
                           " ", mbOKCancel, mbI, mbR, mbO);

                    if (rs == MessageBoxResult.OK)
                    {
                        //タイトルも定型文も合致する。
                        string SearchWord = Keyword + @"<*>"
                                        + Hat[Keyword + @"<*>"].ToString() + "\r\n"
                                        + Hat[Keyword].ToString();

                        SplitComments();

                        WholeLines = WholeLines.Replace(SearchWord,
                                                        Keyword + @"<*>" + Title + "\r\n" + Scritto);
                        AppendComments();

                        WriteFile();

                        //ハッシュを更新
                        GetHashtable();
                        Judge = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // The same phrase with a new title is refused, and identical values report no
                    // change; neither path touches the file.
                    if (Hat[Keyword].ToString() == Scritto &&
                         Hat[Keyword + @"<*>"].ToString() != Title)
                    {
                        MessageBox.Show("既存のキーワード[ " + Keyword + " ]と既存の定型文\r\n[ " + Hat[Keyword].ToString() +
                            " ]\r\nに他の新しいタイトルを２重登録できません。",
                               " ", mbB, mbI, mbR, mbO);

                        return false;
                    }
                    else
                    {
                        MessageBox.Show("キーワード：" + Keyword + " に変更はありません。",
                               " ", mbB, mbI, mbR, mbO);

                        return false;
                    }
                }
            }
            //既存のキーワードが無い場合：
            //既存のタイトル、定型文なら、Keywordをパネルに挿入する処理。
            else if (Hat.ContainsValue(Title) &&
                     Hat.ContainsValue(Scritto) &&
                     revHat.Contains(Scritto) &&
                     Title == (string)revHat[Scritto])
            { 
                        // New keyword for an entry that already has this title and phrase; revHat
                        // must map the phrase to exactly this title. Hat.ContainsValue scans all
                        // values, titles and phrases alike.
                        MessageBoxButton bb = MessageBoxButton.OKCancel;
                        MessageBoxResult rs = MessageBoxResult.Cancel;

                        //Cancelが押されても元の既存タイトル・
                        rs = MessageBox.Show(
                                               "キーワード：" + Keyword +
                                               " を既存タイトル、既存定型文に追加更新します。",
                                               " ", bb, mbI, mbR, mbO);

                        if (rs == MessageBoxResult.OK)
                        {
                            // 見つけたタイトル文字列
                            // 同じタイトルには同じ定型文がくっつくので、こっちのタイトル文字列を抽出してやる。
                            string s02 = @"\r\n(?!//)+.*<\*>" + RegexEscSet(Title) + "\r\n";

                            SplitComments();

                            //Searchword header
                            string hitStrValue = RegexEscSet(Regex.Match(WholeLines, s02).Value);

                            // A header on the first line has no line break before it and is not
                            // found. An empty pattern would match at every position.
                            if (hitStrValue.Length == 0)
                            {
                                AppendComments();

                                MessageBox.Show(
                                    "キーワード：" + Keyword + " で矛盾したロジックが発生しました。",
                                    " ", mbB, mbI, mbR, mbO);
                                return false;
                            }

                            //挿入する文字列
                            string regist_value = "\r\n" + Keyword +
                                "," + RegexEscReset(hitStrValue).Replace("\r\n","") + 
                                "\r\n";

                            // The first header with this title gains the keyword in front: for
                            // keyword "A", "\r\nB<*>T\r\n" becomes "\r\nA,B<*>T\r\n". The escaped
                            // match serves as the pattern, and its plain text, with line breaks
                            // stripped and rewrapped, as the replacement.
                            WholeLines = Regex.Replace(WholeLines, hitStrValue, regist_value, RegexOptions.Multiline);

                            AppendComments();

                            WriteFile();

                            //ハッシュを更新
                            GetHashtable();

                            Judge = true;
                        }
                        else
                        {
                            return false;
                        }
            }
            //囚われの重なりではない場合、新規登録する。
            else
            {
                // No existing entry fits, so after confirmation a new entry is appended before the
                // comment block.
                MessageBoxButton bb = MessageBoxButton.OKCancel;
                MessageBoxResult rs = MessageBoxResult.Cancel;

                rs = MessageBox.Show("キーワード：" + Keyword + " のタイトル、定型文を新規登録します。",
                                        " ", bb, mbI, mbR, mbO);

                if (rs == MessageBoxResult.OK)
                {
                    SplitComments();

                    NewKeyWordRegistration(Keyword, Title, Scritto);

                    AppendComments();

                    WriteFile();

                    GetHashtable();
                    Judge = true;
                }
                else
                {
                    return false;
                }
            }

            return Judge;

        }

        /// <summary>
        /// パネル設定
        /// </summary>
        /// <param name="Title"></param>
        public void PanelSet(string Keyword, string Title)
        {
            // An empty title does nothing. Line breaks in Title become "&" before the search,
            // matching the header form in which "&" stands for a line break on panel buttons.
            if (Title.Length == 0)
            {
                return;
            }
            //見つけたタイトル文字列
            string s01 ="\\r\\n(?!//)+.*<\\*>" + RegexEscSet(Title).Replace("\r\n","&").Replace("\n","&") + "\r\n";
            SplitComments();

            string w = RegexEscSet(Regex.Match(WholeLines, s01).Value);

            // A header on the first line has no line break before it and is not found; nothing
            // is written then.
            if (w.Length == 0)
            {
                AppendComments();
                return;
            }

            // The keyword goes right before the escaped marker and so becomes the last keyword:
            // with Keyword "パネル01", "\r\nあ<*>挨拶\r\n" becomes "\r\nあ,パネル01<*>挨拶\r\n". The search
            // takes the first header with this title.
            string REw = RegexEscReset( w.Insert(w.IndexOf("<\\*>"), "," + Keyword) );

            WholeLines = Regex.Replace(WholeLines, w, REw, RegexOptions.Multiline);

            AppendComments();

            WriteFile();

            GetHashtable();

        }

        /// <summary>
        /// キーワード検索ボタン押した状態
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Search_Checked(object sender, RoutedEventArgs e)
        {
            // Checking the toggle also runs a search on the current keyword at once, so the title
            // and phrase boxes are filled or cleared right away.
            ToggleButton tb = (ToggleButton)sender;
            textBlock_KeyWord.Text = @"キーワード(検索あり)";
            tb.BorderBrush = System.Windows.Media.Brushes.Chocolate;
            tb.Opacity = 1;
            tb.Content = @"検索あり";
            SearchKeyWord(textBox_Keyword.Text);
        }

        /// <summary>
        /// キーワード検索ボタン押していない状態
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Search_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking changes only the look. The boxes keep their text, and typing no longer
            // searches.
            ToggleButton tb = (ToggleButton)sender;
            tb.BorderBrush = System.Windows.Media.Brushes.Black;
            //129125 メニューが同色なので、黒でなくグレーの半透明に変更
            tb.Opacity = 0.7;
            tb.Content = @"検索なし";
            textBlock_KeyWord.Text = @"キーワード(検索なし)";
        }

        /// <summary>
        /// 環境設定Window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_preference_Click(object sender, RoutedEventArgs e)
        {
            // Both child windows get the current tables before the settings window opens, because
            // PanelSet replaces Hat through GetHashtable without calling SetHash.
            choiceWindow.SetHash(this, Hat, revHat);
            // pellavia01とpanel01はそれぞれ別の情報を使んで、sethashを二回走らせる
            confWindow.SetHash(this, Hat, revHat);
            confWindow.Title = @"環境設定";
            confWindow.Visibility = System.Windows.Visibility.Visible;
            confWindow.GridSearch.Visibility = System.Windows.Visibility.Hidden;
            confWindow.tabControl1.Visibility = System.Windows.Visibility.Visible;
            confWindow.tabControl1.SelectedIndex = 0;
            //薄緑OBSボタンの情報参照に使う
            confWindow.SetPanelfromAC(AppConfig.Current);
            confWindow.SetCharSet();
            //入力欄が空のとき元の文字列を書き込むので定型文の消去が行われる..
            confWindow.GetTotalDirtyStr_Wirte();
            // ShowDialog blocks this handler until the settings window is closed.
            confWindow.ShowDialog();

        }
        /// <summary>
        /// 定型文の削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Delete_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxButton bb = MessageBoxButton.OKCancel;
            MessageBoxResult rs = MessageBoxResult.Cancel;

            if (textBox_Keyword.Text.Length == 0)
            {
                MessageBox.Show("キーワードに文字を入力してください",
                           " ", mbB, mbI, mbR, mbO);
                return;
            }

            //テキストに記載の定形文を削除する処理
            if (Hat.Contains(textBox_Keyword.Text))
            {
                //Cancelが押されたら何もしない
                rs = MessageBox.Show("[ " + textBox_Keyword.Text + " ]\r\nを削除します。",
                                       " ", bb, mbI, mbR, mbO);
                if (rs != MessageBoxResult.OK)
                {
                    return;
                }

                // This copy is taken before SplitComments, so a cancel restores the full text
                // including comments. The tables are copied too, as DeleteKeyword takes the keyword
                // out of them.
                string WholeLinesMomo = WholeLines;
                Hashtable HatMomo = (Hashtable)Hat.Clone();
                Hashtable revHatMomo = (Hashtable)revHat.Clone();

                // The comment block is detached, so the deletion patterns only see entries.
                SplitComments();

                //キーワードを消す。
                DeleteKeyword(textBox_Keyword.Text);

                //残ったパネルを消す    
                if (DeleteOrphanPanel(textBox_Keyword.Text))
                {
                    // Panel words remained as the only keyword on a header. On Cancel the saved
                    // text and tables come back, and nothing is written.
                    rs = MessageBox.Show("パネルの登録を削除します。",
                                        " ", bb, mbI, mbR, mbO);

                    if (rs != MessageBoxResult.OK)
                    {
                        // Comments still holds the detached block here, but WholeLinesMomo already
                        // contains it, so the restored text is complete.
                        WholeLines = WholeLinesMomo;
                        Hat = HatMomo;
                        revHat = revHatMomo;
                        confWindow.SetHash(this, Hat, revHat);
                        choiceWindow.SetHash(this, Hat, revHat);
                        return;
                    }
                    //登録二重化に備えて、キーワード属性のハッシュから削除する
                    revHat.Remove(Hat[textBox_Keyword.Text]);

                    // Removes the keyword and its title key once more; when DeleteKeyword has
                    // already done so, these removals find nothing.
                    Hat.Remove(textBox_Keyword.Text);
                    Hat.Remove(textBox_Keyword.Text + @"<*>");

                    confWindow.SetHash(this, Hat, revHat);
                    choiceWindow.SetHash(this, Hat, revHat);
                }

                // From here the edited text is saved, PreferenceXDoc and the tables are rebuilt
                // from it, TitleScrittoConfirmation clears panels whose phrase is gone, and the
                // panel buttons are refreshed.
                AppendComments();

                WriteFile();

                PX = new PreferenceXDoc(PathStr, PellaviaFileName, PreferenceXML);

                GetHashtable();

                TitleScrittoConfirmation();

                confWindow.MakePanelRefresh();

                textBox_Keyword.Text = textBox_Title.Text = textBox_Scritto.Text = "";
            }
            else
            {
                MessageBox.Show("キーワードは登録されていません。",
                           " ", mbB, mbI, mbR, mbO);
                return;
            }
        }

        /// <summary>
        /// 選択ウィンドウ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Choice_Click(object sender, RoutedEventArgs e)
        {
            // A WPF window that has been closed cannot be shown again and throws, and the catch
            // then creates a fresh Window2. In both cases the tables are handed over after it is
            // shown.
            try
            {
                choiceWindow.Visibility = System.Windows.Visibility.Visible;
            }
            catch
            {
                choiceWindow = new Window2();
                choiceWindow.Visibility = System.Windows.Visibility.Visible;
            }
            choiceWindow.SetHash(this, Hat, revHat);

        }
        /// <summary>
        /// キャンセルボタン--
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            //終了処理
            this.Close();
        }

        /// <summary>
        /// メインウィンドウのxボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Clears the shared tables in place, so child windows that still hold these objects
            // see them empty. revHat is cleared, but its field keeps the object.
            al.Clear();
            al = null;
            Hat.Clear();
            Hat = null;
            
            //RevHat.
            revHat.Clear();
            Hat = null;

            PX = null;

            // 選択ウィンドウが応答なしになるのを回避...
            NowMainWindowClosing_Flag = true;
            // The flag is set before confWindow and choiceWindow are closed, so
            // NowMainWindowClosing already reports true while they close.
            confWindow.Close();
            //選択ウィンドウも閉じる
            choiceWindow.Close(); 
            
            // e.Cancel = true;なら、アプリケーションはとまらない。0ならとまる
            e.Cancel = false;

        }

        /// <summary>
        /// Reports NowMainWindowClosing_Flag, which turns true in MainWindow_Closing and stays
        /// true.
        /// </summary>
        public bool NowMainWindowClosing()
        {
            if (NowMainWindowClosing_Flag)
            {
                return true;
            }
            return false;
        }



    }
}
