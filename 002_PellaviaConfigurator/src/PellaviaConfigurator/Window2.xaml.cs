/*
 * Shows the keywords of a shared Hashtable in a list that narrows as the user types, and returns
 * the picked keyword to one of two targets. SetHash prepares the main-window path, where the pick
 * goes to MW.textBox_Keyword and the window closes. SetButton prepares the button path, where the
 * pick is written to a WinForms button's text and, on double-click, also to the matching AppConfig
 * editor setting. The targets are held in static fields, so one of the two setters must run before
 * a pick, and the values persist across every Window2 instance. Rows are built by KeywordList and
 * checked by RowCanBeCut before being cut back to the bare keyword.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace PellaviaConfigurator
{
    /// <summary>
    /// Window2.xaml の相互作用ロジック
    /// </summary>
    public partial class Window2 : Window
    {
        static MainWindow MW; // MainWindowのオブジェクト
        /// <summary>
        /// A non-null value selects the button path in both pick handlers. SetHash resets it to
        /// null so that a later main-window use is not sent to an old button.
        /// </summary>
        static System.Windows.Forms.Button BT;
        /// <summary>
        /// These four settings are shared by every message box shown from this window.
        /// </summary>
        static MessageBoxButton mbB = MessageBoxButton.OK;
        static MessageBoxImage mbI = MessageBoxImage.Asterisk;
        static MessageBoxResult mbR = MessageBoxResult.OK;
        static MessageBoxOptions mbO = MessageBoxOptions.DefaultDesktopOnly;

        /// <summary>
        /// This is the keyword table read by the list and by the OK button's colour check.
        /// </summary>
        static Hashtable Hat = new Hashtable();
        static Hashtable rHAT = new Hashtable();


        public Window2()
        {
            InitializeComponent();
        }


        public void SetHash(MainWindow mw, Hashtable hat, Hashtable rhat)
        {
            // The tables are assigned by reference, so later changes to the caller's tables are
            // seen here.
            Hat = hat;
            rHAT = rhat;
            MW = mw;
            BT = null;
        }

        /// <summary>
        /// MW keeps whatever an earlier SetHash set, because the button path never reads it.
        /// </summary>
        public void SetButton(System.Windows.Forms.Button bt, Hashtable hat, Hashtable rhat)
        {
            Hat = hat;
            rHAT = rhat;
            BT = bt;
        }

        private void TextBox1_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // The list is rebuilt on every caret or selection change in the box, so it follows
            // each keystroke.
            KeywordList(Hat, (TextBox)sender, ListBox1);
        }

        /// <summary>
        /// Lists the keywords of hat in listBox, narrowed by the text of tbox. The settings
        /// window's GridSearch lists them the same way.
        /// </summary>
        internal static void KeywordList(Hashtable hat, TextBox tbox, ListBox listBox)
        {
            //Hashtableをキー（短縮ショートカットによる登録したキーワード文字）の昇順ソートしてArrayListに登録する動作
            ArrayList alkey = new ArrayList();
            foreach (string key in hat.Keys)
            {
                // Only keys containing the <*> marker are listed. The two further tests drop keys
                // containing one fixed string and entries whose value equals another.
                if (key.Length > 0 && key.Contains("<*>") && !key.Contains("まみむめ") && hat[key].ToString() != "年月日")
                {
                    //キーワードを12文字に整形し、タブを付ける
                    string keyword = key.Replace("<*>", "").Replace("\\", "").PadRight(12, ' ') + "\t";
                    //キーワードと展開後の文字列を、テキストボックスに表示する形式の文字列を作り、作ったものをArrayListの配列要素に格納
                    //「12文字に整形したキーワード」+「タブ」+「展開後の文字列」　の形式
                    alkey.Add(keyword + hat[key].ToString());
                }
            }
            // For example, key ab<*> with value xyz becomes ab, ten spaces, a tab, then xyz.
            // Sorting whole rows therefore orders them by the padded keyword, since it leads each
            // row.
            alkey.Sort();

            //ListBox1への出力動作
            if (tbox.Text != null && tbox.Text.Length >= 0)
            {
                // Textboxに入っている文字列数でALの内容を絞り込んでリストに表示する
                ArrayList alkeylimit = new ArrayList(); // 絞り込み用ArrayList
                // The match runs against the whole row, so typed text can hit the expansion as
                // well as the keyword. An empty box keeps every row.
                foreach (string keyword in alkey)
                {
                    //キーワード＋文字列が、TextBox1.Textを含んでいるか確認する
                    if (tbox.Text.Length == 0 || keyword.Contains(tbox.Text))
                    {
                        //含まれているものは、絞り込み用ArrayListに追加
                        alkeylimit.Add(keyword);
                    }
                }

                //配列要素数が、AL数と同じ長さの配列
                string[] aly2 = new string[alkeylimit.Count];
                //ALの要素を配列へコピー
                alkeylimit.CopyTo(aly2);
                //ListBox1へのデータの出力
                listBox.ItemsSource = aly2;
            }
        }

        /// <summary>
        /// A row without a double space means the keyword took up at least 11 of its 12 padded
        /// characters, so it cannot be cut at the padding: the message is shown and the pick is
        /// refused. The settings window's GridSearch asks the same.
        /// </summary>
        internal static bool RowCanBeCut(string row)
        {
            // A keyword of up to 10 characters leaves at least two padding spaces, so abc gets
            // nine. An 11-character keyword gets a single space before the tab and is refused.
            if (row.Contains("  "))
            {
                return true;
            }
            MessageBox.Show("キーワードは10文字以内です。", " ", mbB, mbI, mbR, mbO);
            return false;
        }

        private void GridSearch_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        //ListBox1をダブルクリックすると、選んだ文字列がTextBox1にコピーされる
        private void ListBox1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListBox lbox = (ListBox)sender;
            //リストボックスの選択した要素が空っぽでなければ処理を実行（空っぽはリストボックスに表示した区切りのこと）
            if (lbox.SelectedItem != null && lbox.SelectedItem.ToString().Length > 0)
            {
                string keyword = lbox.SelectedItem.ToString();
                // The window stays open when the row is refused.
                if (!RowCanBeCut(keyword))
                {
                    return;
                }
                //キーワードを2文字の空白の手前までスライスする
                keyword = keyword.Substring(0, keyword.IndexOf("  ")).ToString();
                TextBox1.Text = keyword;
                // On the button path the window stays open, and the AppConfig setting matching the
                // button's name is updated as well.
                if (BT != null)
                {
                    //1行エディットのボタンに戻す
                    BT.Text = keyword;
                    EditorButtonNameToAC(BT.Name);
                }
                else
                {
                    // エディットウインドウのキーワード通常登録欄のテキストBoxへ戻す
                    MW.textBox_Keyword.Text = keyword;
                    this.Close();
                }
            }
        }

        public void EditorButtonNameToAC(string BT_name)
        {
            // Names other than button1 to button10 leave AppConfig unchanged. BT must already be
            // set, since only the button path calls this.
            switch (BT_name)
            {
                case "button1":
                    AppConfig.Current.Editor01Button = BT.Text;
                    break;
                case "button2":
                    AppConfig.Current.Editor02Button = BT.Text;
                    break;
                case "button3":
                    AppConfig.Current.Editor03Button = BT.Text;
                    break;
                case "button4":
                    AppConfig.Current.Editor04Button = BT.Text;
                    break;
                case "button5":
                    AppConfig.Current.Editor05Button = BT.Text;
                    break;
                case "button6":
                    AppConfig.Current.Editor06Button = BT.Text;
                    break;
                case "button7":
                    AppConfig.Current.Editor07Button = BT.Text;
                    break;
                case "button8":
                    AppConfig.Current.Editor08Button = BT.Text;
                    break;
                case "button9":
                    AppConfig.Current.Editor09Button = BT.Text;
                    break;
                case "button10":
                    AppConfig.Current.Editor10Button = BT.Text;
                    break;
            }
        }

        //キーボード動作
        private void GridSearch_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void Button_OK_Click(object sender, RoutedEventArgs e)
        {
            // The button path takes the typed text rather than the list selection and does not
            // update AppConfig. The window closes even when the box is empty, leaving the button
            // untouched.
            if (BT != null)
            {
                // 1行テキストエディタのボタンに戻す
                string keyword = TextBox1.Text;
                if (keyword.Length > 0 && TextBox1.Text != "")
                {
                    BT.Text = keyword;
                    // Pink marks text that is itself an exact key in Hat; otherwise the system
                    // info colour is used.
                    if (Hat.Contains(keyword))
                    {
                        BT.BackColor = System.Drawing.Color.LightPink;
                    }
                    else
                    {
                        BT.BackColor = System.Drawing.SystemColors.Info;
                    }
                }
                this.Close();
            }
            else
            {
                if (ListBox1.SelectedItem != null)
                {
                    string keyword = ListBox1.SelectedItem.ToString();
                    //リストボックスの選択した要素が空っぽでなければ処理を実行
                    if (ListBox1.SelectedItem != null && ListBox1.SelectedItem.ToString().Length > 0)
                    {
                        // Same 12-character padding rule as the double-click handler, also
                        // refusing the pick and keeping the window open.
                        if (!RowCanBeCut(keyword))
                        {
                            return;
                        }
                        //キーワードを2文字の空白の手前までスライスする
                        keyword = keyword.Substring(0, keyword.IndexOf("  ")).ToString();
                        // エディットウインドウのキーワード通常登録欄のテキストBoxへ戻す
                        MW.textBox_Keyword.Text = keyword;
                    }
                    // The window closes even when the selected row is empty text; only a refused
                    // row keeps it open.
                    this.Close();
                }
                else
                {
                    MessageBox.Show("キーワードを選んでください。", " ", mbB, mbI, mbR, mbO);
                    // With nothing selected, the window stays open and is kept in front of other
                    // windows.
                    this.Topmost = true;
                }
            }

        }

    }
}
