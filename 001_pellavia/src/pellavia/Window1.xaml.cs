/*
 * Builds the main window: it loads the stored preferences, turns the keyword file into a
 * phrase-to-title table handed to the user control, and then styles ten panel buttons from the
 * values in AppConfig.Current. Order matters, because the file path and every panel setting are
 * read from AppConfig.Current only after the preferences have been loaded into it.
 * SpecialTransformationFree is a public hook that swaps one fixed phrase for the current date and
 * passes all other text through unchanged.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace pellavia
{
    /// <summary>
    /// Window1.xaml の相互作用ロジック
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            // Must come first: theUserControl and its button_1 to button_10 fields are only set
            // once the XAML has been loaded.
            InitializeComponent();

            // Preference.XML を AppConfig.Current に読む（無ければ初期値で書き出す）
            new PreferenceXDoc(AppConfig.Current.DataFolder, AppConfig.Current.PellaviaTextFileName, AppConfig.Current.PreferanceXMLFile);

            // キーワードファイルから 定型文 → タイトル の表を作る（右クリックでボタンにタイトルを付ける）
            Hashtable rHAT = Pellavia.GetHashtable(Pellavia.ReadFile(AppConfig.Current.DataFolder + AppConfig.Current.PellaviaTextFileName));
            // The window itself is passed along with the table; an absent keyword file yields an
            // empty table rather than an error.
            theUserControl.SetHash(this, rHAT);

            // 構成ツールで設定したパネルを表示する
            AppConfig ac = AppConfig.Current;
            SetPanel(theUserControl.button_1, ac.Panel01Title, ac.Panel01Scritto, ac.Panel01BackgroundColor, ac.Panel01ForegroundColor, ac.Panel01IsVisible);
            SetPanel(theUserControl.button_2, ac.Panel02Title, ac.Panel02Scritto, ac.Panel02BackgroundColor, ac.Panel02ForegroundColor, ac.Panel02IsVisible);
            SetPanel(theUserControl.button_3, ac.Panel03Title, ac.Panel03Scritto, ac.Panel03BackgroundColor, ac.Panel03ForegroundColor, ac.Panel03IsVisible);
            SetPanel(theUserControl.button_4, ac.Panel04Title, ac.Panel04Scritto, ac.Panel04BackgroundColor, ac.Panel04ForegroundColor, ac.Panel04IsVisible);
            SetPanel(theUserControl.button_5, ac.Panel05Title, ac.Panel05Scritto, ac.Panel05BackgroundColor, ac.Panel05ForegroundColor, ac.Panel05IsVisible);
            SetPanel(theUserControl.button_6, ac.Panel06Title, ac.Panel06Scritto, ac.Panel06BackgroundColor, ac.Panel06ForegroundColor, ac.Panel06IsVisible);
            SetPanel(theUserControl.button_7, ac.Panel07Title, ac.Panel07Scritto, ac.Panel07BackgroundColor, ac.Panel07ForegroundColor, ac.Panel07IsVisible);
            SetPanel(theUserControl.button_8, ac.Panel08Title, ac.Panel08Scritto, ac.Panel08BackgroundColor, ac.Panel08ForegroundColor, ac.Panel08IsVisible);
            SetPanel(theUserControl.button_9, ac.Panel09Title, ac.Panel09Scritto, ac.Panel09BackgroundColor, ac.Panel09ForegroundColor, ac.Panel09IsVisible);
            SetPanel(theUserControl.button_10, ac.Panel10Title, ac.Panel10Scritto, ac.Panel10BackgroundColor, ac.Panel10ForegroundColor, ac.Panel10IsVisible);
        }

        /// <summary>
        /// One panel button: the title on its face, the phrase in its ToolTip (a click copies the
        /// ToolTip), its colours, and hidden when the panel is switched off.
        /// </summary>
        private void SetPanel(Button button, string title, string scritto, Color background, Color foreground, bool isVisible)
        {
            button.Content = title;
            button.ToolTip = scritto;
            button.Background = new SolidColorBrush(background);
            button.Foreground = new SolidColorBrush(foreground);
            if (!isVisible)
            {
                // Hidden, unlike Collapsed, keeps the button's space in the layout, so the other
                // buttons stay where they are.
                button.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// ボタンのクリックでクリップボードへ送る前に呼ばれる。特殊な定型文「年月日」は今日の日付に変わる。
        /// </summary>
        public string SpecialTransformationFree(string text)
        {
            // Only an exact match is replaced; any other text, even with extra spaces around it,
            // comes back unchanged.
            if (text == "年月日")
            {
                // M and d are single-letter specifiers, so the month and day carry no leading
                // zero; the time is local.
                return DateTime.Now.ToString("yyyy年M月d日");
            }
            return text;
        }
    }
}
