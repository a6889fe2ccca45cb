/*
 * The settings dialog that MainWindow keeps and reshows. SetHash hands it the preference folder,
 * the file name, the PreferenceXDoc and the keyword tables, and GetTotalDirtyStr_Wirte records the
 * settings as XML text. SetCharSet and SetPanelfromAC fill the controls from AppConfig.Current. OK
 * copies every control back into AppConfig.Current and compares fresh XML text with that record;
 * only when they differ are the panel keywords rebuilt through MainWindow and the preference file
 * rewritten. The editor buttons and the GridSearch list borrow Window2's keyword list and static
 * choice window, and the close box only hides the window until MainWindow itself is closing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace PellaviaConfigurator
{
    /// <summary>
    /// Window1.xaml の相互作用ロジック（環境設定ウィンドウ）
    /// MainWindow keeps one instance (confWindow) and opens it with ShowDialog again and again.
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Set by SetHash; OK and the close box both call through it, so SetHash must run before
        /// the window is shown.
        /// </summary>
        MainWindow MW;                              // MainWindowのオブジェクト
        string PathStr = "";                        // 環境設定ファイルのフォルダ
        string PreferenceXML = "";                  // 環境設定ファイル名
        PreferenceXDoc PX;                          // MainWindowのPreferenceファイル
        Hashtable Hat = new Hashtable();            // キーワード → 定型文、キーワード<*> → タイトル
        Hashtable revHat = new Hashtable();         // 定型文 → タイトル

        /// <summary>
        /// The settings as XML text when the window opened; OK writes only when they changed.
        /// </summary>
        string TotalDirtyStr = "";

        /// <summary>
        /// The panel button that opened GridSearch (CosmicButtons, mode T).
        /// </summary>
        public Button LastPressedButton;

        public Window1()
        {
            InitializeComponent();
            theUserControl.SendWindow(this);
        }

        /// <summary>
        /// MainWindowの起動時：パスとファイル名、Preferenceファイル、Hashtableを受け取る
        /// The ini file's name and whether it existed come too; nothing here reads them.
        /// </summary>
        internal void SetHash(MainWindow mw, string pathStr, bool iniFileExists, string initializingFile, string preferenceXML, PreferenceXDoc px, Hashtable hat, Hashtable revhat)
        {
            PathStr = pathStr;
            PreferenceXML = preferenceXML;
            PX = px;

            //エディタのボタン
            button1.Text = AppConfig.Current.Editor01Button;
            // Each editor button shows the keyword text saved for it; OK copies the texts back in
            // the same button-to-property pairs.
            button2.Text = AppConfig.Current.Editor02Button;
            button3.Text = AppConfig.Current.Editor03Button;
            button4.Text = AppConfig.Current.Editor04Button;
            button5.Text = AppConfig.Current.Editor05Button;
            button6.Text = AppConfig.Current.Editor06Button;
            button7.Text = AppConfig.Current.Editor07Button;
            button8.Text = AppConfig.Current.Editor08Button;
            button9.Text = AppConfig.Current.Editor09Button;
            button10.Text = AppConfig.Current.Editor10Button;

            SetHash(mw, hat, revhat);
        }

        /// <summary>
        /// Hashtableの更新。パネルの右クリックは revHat で定型文のタイトルを引く。
        /// </summary>
        public void SetHash(MainWindow mw, Hashtable hat, Hashtable revhat)
        {
            MW = mw;
            // Only references are stored, so this window and MainWindow share the same tables and
            // each sees changes the other makes to them.
            Hat = hat;
            revHat = revhat;
            theUserControl.SetHash(revHat);
        }

        /// <summary>
        /// パネルの表示・背景色・文字色・タイトル・定型文を設定から
        /// </summary>
        internal void SetPanelfromAC(AppConfig ac)
        {
            // Applies visibility, colours, title and phrase for every panel from the given
            // settings; OK reads them back into AppConfig.Current with the matching Get calls.
            theUserControl.SetVisivility(ac);
            theUserControl.SetBackground(ac);
            theUserControl.SetForeground(ac);
            theUserControl.SetTitle(ac);
            theUserControl.SetScritto(ac);
        }

        /// <summary>
        /// 文字種のチェックボックスを設定から
        /// </summary>
        public void SetCharSet()
        {
            checkBox_CharsetNumber.IsChecked = AppConfig.Current.CharsetNumber;
            checkBox_CharsetUppercase.IsChecked = AppConfig.Current.CharsetUppercase;
            checkBox_CharsetLowercase.IsChecked = AppConfig.Current.CharsetLowercase;
            checkBox_CharsetHiragana.IsChecked = AppConfig.Current.CharsetHiragana;
            checkBox_CharsetKatakana.IsChecked = AppConfig.Current.CharsetKatakana;
        }

        /// <summary>
        /// 開いた時点の設定を控える（OKで変更の有無を見る）
        /// </summary>
        public void GetTotalDirtyStr_Wirte()
        {
            // Must run after the controls and AppConfig.Current hold the loaded settings and
            // before OK; if it never runs, the record stays empty, any non-empty XML text from OK
            // counts as a change, and everything is rewritten.
            TotalDirtyStr = PX.SetXML().ToString();
        }

        /// <summary>
        /// パネルの表示・非表示の四角がクリックされた
        /// </summary>
        public void GetRectangleVisivility(Rectangle rect)
        {
            // Makes the same call that OK starts with, so a click on a visibility square reaches
            // AppConfig.Current at once.
            theUserControl.GetVisivility(AppConfig.Current);
        }

        /// <summary>
        /// 削除の後：パネルのタイトルと定型文を設定から
        /// </summary>
        public void MakePanelRefresh()
        {
            theUserControl.SetTitle(AppConfig.Current);
            theUserControl.SetScritto(AppConfig.Current);
        }

        /// <summary>
        /// 表示 V、背景色 B、文字色 F、定型文 T：パネルボタンのクリックの動作
        /// </summary>
        private void radioButton_Checked(object sender, RoutedEventArgs e)
        {
            // The Tag holds the mode letter, so every radio button wired here needs a string Tag;
            // a Tag of another type throws InvalidCastException.
            theUserControl.RadioCheckStr = (string)((RadioButton)sender).Tag;
        }

        /// <summary>
        /// エディタのボタン：選択ウィンドウでキーワードを選ぶ
        /// </summary>
        private void editorButton_Click(object sender, EventArgs e)
        {
            // 閉じられていたら、MainWindow.button_Choice_Click と同じく作り直す
            try
            {
                // WPF throws InvalidOperationException when Visibility is set on a window that has
                // closed; the catch then makes a new Window2, and since choiceWindow is static,
                // MainWindow uses that new one too.
                MainWindow.choiceWindow.Visibility = Visibility.Visible;
            }
            catch
            {
                MainWindow.choiceWindow = new Window2();
                MainWindow.choiceWindow.Visibility = Visibility.Visible;
            }
            // The sender is a Windows Forms button, whose Text the choice window sets when a
            // keyword is chosen; both tables go along for that list.
            MainWindow.choiceWindow.SetButton((System.Windows.Forms.Button)sender, Hat, revHat);
        }

        /// <summary>
        /// GridSearch：TextBox1の文字で絞り込んだキーワードの一覧
        /// </summary>
        private void TextBox1_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Every keystroke rebuilds ListBox1 from Hat, narrowed by the text typed so far.
            Window2.KeywordList(Hat, TextBox1, ListBox1);
        }

        /// <summary>
        /// GridSearch：選んだ行のキーワードのタイトルと定型文をパネルボタンへ
        /// </summary>
        private void ListBox1_Choice(object sender, RoutedEventArgs e)
        {
            if (ListBox1.SelectedItem != null && ListBox1.SelectedItem.ToString().Length > 0)
            {
                string keyword = ListBox1.SelectedItem.ToString();
                // Window2 と同じく、11文字以上のキーワードは2文字の空白が無く切り出せないので選ばせない
                if (!Window2.RowCanBeCut(keyword))
                {
                    // Returning here skips CloseGridSearch, so the list stays open for another
                    // choice.
                    return;
                }
                //キーワードを2文字の空白の手前までスライスする
                keyword = keyword.Substring(0, keyword.IndexOf("  "));
                // LastPressedButton must be set before GridSearch is shown. The title key is the
                // keyword plus <*>, and each & in it becomes a line break, so "タイトル&一" shows on
                // two lines; the tooltip is the phrase itself.
                LastPressedButton.Content = Hat[keyword + @"<*>"].ToString().Replace("&", "\r\n");
                LastPressedButton.ToolTip = Hat[keyword].ToString();
            }
            CloseGridSearch();
        }

        /// <summary>
        /// GridSearchを閉じて、タブとOKボタンに戻す
        /// </summary>
        private void CloseGridSearch()
        {
            GridSearch.Visibility = Visibility.Hidden;
            tabControl1.Visibility = Visibility.Visible;
            button_Ok.Visibility = Visibility.Visible;
            Title = @"環境設定";
        }

        /// <summary>
        /// OK：画面の設定をAppConfigへ。変わっていれば、パネルをキーワードファイルに、設定を環境設定ファイルに書く。
        /// </summary>
        private void button_Ok_Click(object sender, RoutedEventArgs e)
        {
            // The panels, charset boxes and editor buttons all go into AppConfig.Current before
            // the comparison below, which is the only test for whether anything is written.
            theUserControl.GetVisivility(AppConfig.Current);
            theUserControl.GetBackground(AppConfig.Current);
            theUserControl.GetForeground(AppConfig.Current);
            theUserControl.GetTitle(AppConfig.Current);
            theUserControl.GetScritto(AppConfig.Current);

            AppConfig.Current.CharsetNumber = checkBox_CharsetNumber.IsChecked == true;
            AppConfig.Current.CharsetUppercase = checkBox_CharsetUppercase.IsChecked == true;
            AppConfig.Current.CharsetLowercase = checkBox_CharsetLowercase.IsChecked == true;
            AppConfig.Current.CharsetHiragana = checkBox_CharsetHiragana.IsChecked == true;
            AppConfig.Current.CharsetKatakana = checkBox_CharsetKatakana.IsChecked == true;

            // Window2のOKはボタンの文字だけを変えるので、ここでAppConfigへ
            AppConfig.Current.Editor01Button = button1.Text;
            AppConfig.Current.Editor02Button = button2.Text;
            AppConfig.Current.Editor03Button = button3.Text;
            AppConfig.Current.Editor04Button = button4.Text;
            AppConfig.Current.Editor05Button = button5.Text;
            AppConfig.Current.Editor06Button = button6.Text;
            AppConfig.Current.Editor07Button = button7.Text;
            AppConfig.Current.Editor08Button = button8.Text;
            AppConfig.Current.Editor09Button = button9.Text;
            AppConfig.Current.Editor10Button = button10.Text;

            // This difference in XML text is the only trigger; if the settings are unchanged,
            // neither the keyword file nor the preference file is written.
            if (PX.SetXML().ToString() != TotalDirtyStr)
            {
                // パネルのキーワードを消してから、タイトルのあるパネルを付け直す。
                // The deletion is saved at once, since PanelSet writes nothing for an empty title.
                // The panel keyword of each button is the one ArrayListToString puts on it.
                MW.DeletePanel();
                MainWindow.WriteFile();
                // Title numbers do not match keyword numbers: Panel01Title goes under パネル07 and
                // Panel09Title under パネル01, so a pair changed here alone puts a title on another
                // button.
                MW.PanelSet("パネル07", AppConfig.Current.Panel01Title);
                MW.PanelSet("パネル04", AppConfig.Current.Panel02Title);
                MW.PanelSet("パネル05", AppConfig.Current.Panel03Title);
                MW.PanelSet("パネル06", AppConfig.Current.Panel04Title);
                MW.PanelSet("パネル08", AppConfig.Current.Panel05Title);
                MW.PanelSet("パネル09", AppConfig.Current.Panel06Title);
                MW.PanelSet("パネル02", AppConfig.Current.Panel07Title);
                MW.PanelSet("パネル03", AppConfig.Current.Panel08Title);
                MW.PanelSet("パネル01", AppConfig.Current.Panel09Title);
                MW.PanelSet("パネル10", AppConfig.Current.Panel10Title);

                PX.WriteXML(PathStr, PreferenceXML);
            }

            // ShowDialog を終える
            Hide();
        }

        /// <summary>
        /// ×ボタン：MainWindowの終了時のほかは閉じずに隠す（閉じたウィンドウには ShowDialog できない）
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!MW.NowMainWindowClosing())
            {
                // Cancelling keeps the window alive for the next ShowDialog; GridSearch is closed
                // first, so the next opening starts on the tabs.
                e.Cancel = true;
                CloseGridSearch();
                Hide();
            }
        }
    }
}
