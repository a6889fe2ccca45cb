/*
 * Loads and saves the application's settings as an XML file and copies them to and from the shared
 * AppConfig.Current object. The constructor records the folder and file names in AppConfig. If the
 * file exists, it reads it into the static doc and SetPreference copies the stored values into
 * AppConfig; otherwise it writes a new file built from the current AppConfig values. SetXML alone
 * lays out the element tree, and SetPreference looks the same element and attribute names back up,
 * so the two must change together. WriteXML is public and saves the AppConfig values of the moment
 * over the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml;
using System.Xml.Linq;

namespace pellavia
{
    /// <summary>
    /// State lives in static fields, so doc, PathStr and PreferenceXML are shared by every instance
    /// and keep whatever the last constructor or WriteXML call put in them; the methods are
    /// instance methods only because they are not declared static.
    /// </summary>
    class PreferenceXDoc
    {
        // mbOption（MessageBoxoptions）
        private static MessageBoxButton mbB = MessageBoxButton.OK;
        /// <summary>
        /// Together with mbB above, these values are passed unchanged to both MessageBox.Show calls
        /// in this class. Each of its dialogs therefore has one OK button, the asterisk icon, OK as
        /// its default result and the DefaultDesktopOnly option.
        /// </summary>
        private static MessageBoxImage mbI = MessageBoxImage.Asterisk;
        private static MessageBoxResult mbR = MessageBoxResult.OK;
        private static MessageBoxOptions mbO = MessageBoxOptions.DefaultDesktopOnly;

        /// <summary>
        /// PreferenceXDoc.csを非初期化状態で走らせた際に参照している場所がNULL値を返してしまうため、
        /// public static XDocument doc にしてます。
        /// ほか変数も同様に public static付けてるます。
        /// </summary>
        public static XDocument doc;

        // 保存先ファイル名（環境設定）初期値 ①ISO8601型, ②「config.xml」は廃止しました。
        private static string PathStr = ""; // preferences.xml（AppConfig.PreferanceXMLFile）の出力先のフォルダ（AppConfig.DataFolder）
        /// <summary>
        /// Assigned only by WriteXML, together with the private PathStr. The two are joined by
        /// plain concatenation into the output path, so the folder part must already end with a
        /// path separator.
        /// </summary>
        public static string PreferenceXML = ""; // 環境設定とボタンラベルで使う XDocument型 のXMLファイル(PreferanceXML)

        // PreferenceXDoc -------- 非静的メソッド
        public PreferenceXDoc(string pathstr, string pellaviaFileName, string preferenceXML)
        {
            // ↑ Pellavia.csから受け取った引数の フォルダパス と environment.xml　の値を入力
            string pathX = AppConfig.Current.DataFolder = pathstr; // AppConfigにも値を入力
            // The locals hold the same values just stored in AppConfig.Current, so the rest of the
            // program sees the folder and file name used here. The path is built as pathX + Pref_X
            // with nothing inserted: "data\\" and "preferences.xml" give "data\\preferences.xml",
            // while "data" without the trailing backslash gives "datapreferences.xml", a different
            // file.
            string Pref_X = AppConfig.Current.PreferanceXMLFile = preferenceXML; // AppConfigにも値を入力
            // The text file name is only recorded in AppConfig; nothing in this class reads or
            // writes that file.
            AppConfig.Current.PellaviaTextFileName = pellaviaFileName; // AppConfigにも値を入力

                // ファイル存在を確認　→ あれば内容適用。　なければ環境設定を出力
                if (System.IO.File.Exists(pathX + Pref_X))
                {
                    // Only this branch assigns the static doc, and SetPreference reads it, so the
                    // load has to come first. Parse errors and I/O errors from ReadXML are not
                    // caught here and pass out of the constructor.
                    doc = ReadXML(pathX + Pref_X); // 初回起動時にxmlから読込むため
                    // If a value is missing or cannot be parsed, SetPreference shows one message
                    // and stops at that value. AppConfig then has the values read up to that point
                    // and its earlier values for the rest.
                    SetPreference(); // xmlファイルから設定読み込み
                }
                else
                {
                    SetXML(); // 出力用xmlファイルを出しておく方がサクサク
                    // With no file yet, the values AppConfig.Current holds at this point are
                    // written out, so the next start finds the file and takes the read branch.
                    // This branch leaves the static doc unassigned, and SetPreference depends on
                    // it.
                    WriteXML(pathX, Pref_X); // 指定フォルダに外部XMLファイル出力
                }
        }

        /// <summary>
        /// XDocument型 のXMLからConfigのデータを編成するメソッド
        /// </summary>
        public void SetPreference()
        {
            // Each setting is looked up by name, and Last takes the final match. A duplicated
            // element therefore uses the later copy, and a missing one makes Last throw
            // InvalidOperationException. Assignments run one at a time in this order, so a failure
            // jumps to the catch: settings above it are already in AppConfig and those below keep
            // their earlier values. Exceptions outside the four filtered types, such as a
            // NullReferenceException when doc was never loaded, are not caught and leave the
            // method.
            try
            {
                // The javaScripts settings are searched under doc.Root, while the lines further
                // down search the whole document. Both find the same elements, because none of the
                // names looked up is the root's own name.
                string SettingBoolA = doc.Root.Descendants("Candidates").Attributes("Enable").Last().Value;
                string SettingDurationA = doc.Root.Descendants("Candidates").Attributes("Duration").Last().Value;
                string SettingValueA = doc.Root.Descendants("Candidates").Elements("Filename").Last().Value;
                string SettingBoolB = doc.Root.Descendants("Recognitions").Attributes("Enable").Last().Value;
                string SettingDurationB = doc.Root.Descendants("Recognitions").Attributes("Duration").Last().Value;
                string SettingValueB = doc.Root.Descendants("Recognitions").Elements("Filename").Last().Value;
                // A flag is true only for the exact text "True", which is what bool.ToString
                // writes in SetXML. "true", "TRUE" or any other text gives false instead of an
                // error.
                AppConfig.Current.BoolA = (SettingBoolA == "True") ? true : false;
                AppConfig.Current.BoolB = (SettingBoolB == "True") ? true : false;
                // Int32.Parse takes the attribute text as written by DurationA.ToString().
                // Non-numeric text throws FormatException, which the catch below reports.
                AppConfig.Current.DurationA = Int32.Parse(SettingDurationA);
                // Int32.Parse uses the current culture, and a number beyond the int range, such as
                // "3000000000", throws OverflowException, which the catch also handles.
                AppConfig.Current.DurationB = Int32.Parse(SettingDurationB);
                // The Filename text is copied as it is; an empty element gives an empty string,
                // not an error.
                AppConfig.Current.ValueA = SettingValueA;
                AppConfig.Current.ValueB = SettingValueB;

                // The number is parsed with the current culture and rounded to a whole number with
                // Math.Round's default to-even rule, so "40.5" becomes 40 and "41.5" becomes 42.
                // Double.Parse accepts group separators, so under a culture that uses the comma
                // for grouping, "40,5" reads as 405 rather than failing.
                AppConfig.Current.PanelTransParency = Math.Round(Double.Parse(doc.Descendants("Panel").Elements("PanelTransParencyValue").Last().Value), 0);
                // The ten visibility flags use the same exact "True" test as BoolA. Elements looks
                // only at direct children, and the same PanelNN names also appear under
                // BackgroundColor, ForegroundColor, Title and Scritto, so the group name in
                // Descendants decides which set is read.
                AppConfig.Current.Panel01IsVisible = (doc.Descendants("IsVisible").Elements("Panel01").Last().Value.ToString() == "True") ? true : false;
                AppConfig.Current.Panel02IsVisible = (doc.Descendants("IsVisible").Elements("Panel02").Last().Value.ToString() == "True") ? true : false;
                AppConfig.Current.Panel03IsVisible = (doc.Descendants("IsVisible").Elements("Panel03").Last().Value.ToString() == "True") ? true : false;
                AppConfig.Current.Panel04IsVisible = (doc.Descendants("IsVisible").Elements("Panel04").Last().Value.ToString() == "True") ? true : false;
                AppConfig.Current.Panel05IsVisible = (doc.Descendants("IsVisible").Elements("Panel05").Last().Value.ToString() == "True") ? true : false;
                AppConfig.Current.Panel06IsVisible = (doc.Descendants("IsVisible").Elements("Panel06").Last().Value.ToString() == "True") ? true : false;
                AppConfig.Current.Panel07IsVisible = (doc.Descendants("IsVisible").Elements("Panel07").Last().Value.ToString() == "True") ? true : false;
                AppConfig.Current.Panel08IsVisible = (doc.Descendants("IsVisible").Elements("Panel08").Last().Value.ToString() == "True") ? true : false;
                AppConfig.Current.Panel09IsVisible = (doc.Descendants("IsVisible").Elements("Panel09").Last().Value.ToString() == "True") ? true : false;
                AppConfig.Current.Panel10IsVisible = (doc.Descendants("IsVisible").Elements("Panel10").Last().Value.ToString() == "True") ? true : false;

                // SetXML writes Color.ToString(), which gives "#AARRGGBB", for example
                // "#FF0000FF". ColorConverter parses that text back into a Color. Text it cannot
                // parse throws, and the catch below reports that too.
                AppConfig.Current.Panel01BackgroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor").Elements("Panel01").Last().Value.ToString());
                AppConfig.Current.Panel02BackgroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor").Elements("Panel02").Last().Value.ToString());
                AppConfig.Current.Panel03BackgroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor").Elements("Panel03").Last().Value.ToString());
                AppConfig.Current.Panel04BackgroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor").Elements("Panel04").Last().Value.ToString());
                AppConfig.Current.Panel05BackgroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor").Elements("Panel05").Last().Value.ToString());
                AppConfig.Current.Panel06BackgroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor").Elements("Panel06").Last().Value.ToString());
                AppConfig.Current.Panel07BackgroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor").Elements("Panel07").Last().Value.ToString());
                AppConfig.Current.Panel08BackgroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor").Elements("Panel08").Last().Value.ToString());
                AppConfig.Current.Panel09BackgroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor").Elements("Panel09").Last().Value.ToString());
                AppConfig.Current.Panel10BackgroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor").Elements("Panel10").Last().Value.ToString());

                // Foreground colors use the same "#AARRGGBB" text and parsing as the background
                // colors; only the ForegroundColor group name keeps these PanelNN elements apart
                // from the ones above.
                AppConfig.Current.Panel01ForegroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor").Elements("Panel01").Last().Value.ToString());
                AppConfig.Current.Panel02ForegroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor").Elements("Panel02").Last().Value.ToString());
                AppConfig.Current.Panel03ForegroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor").Elements("Panel03").Last().Value.ToString());
                AppConfig.Current.Panel04ForegroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor").Elements("Panel04").Last().Value.ToString());
                AppConfig.Current.Panel05ForegroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor").Elements("Panel05").Last().Value.ToString());
                AppConfig.Current.Panel06ForegroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor").Elements("Panel06").Last().Value.ToString());
                AppConfig.Current.Panel07ForegroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor").Elements("Panel07").Last().Value.ToString());
                AppConfig.Current.Panel08ForegroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor").Elements("Panel08").Last().Value.ToString());
                AppConfig.Current.Panel09ForegroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor").Elements("Panel09").Last().Value.ToString());
                AppConfig.Current.Panel10ForegroundColor = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor").Elements("Panel10").Last().Value.ToString());

                // Titles are copied as raw text with no parsing, so apart from a missing element
                // these lines cannot fail. ToString on the string Value returns it unchanged.
                AppConfig.Current.Panel01Title = doc.Descendants("Title").Elements("Panel01").Last().Value.ToString();
                AppConfig.Current.Panel02Title = doc.Descendants("Title").Elements("Panel02").Last().Value.ToString();
                AppConfig.Current.Panel03Title = doc.Descendants("Title").Elements("Panel03").Last().Value.ToString();
                AppConfig.Current.Panel04Title = doc.Descendants("Title").Elements("Panel04").Last().Value.ToString();
                AppConfig.Current.Panel05Title = doc.Descendants("Title").Elements("Panel05").Last().Value.ToString();
                AppConfig.Current.Panel06Title = doc.Descendants("Title").Elements("Panel06").Last().Value.ToString();
                AppConfig.Current.Panel07Title = doc.Descendants("Title").Elements("Panel07").Last().Value.ToString();
                AppConfig.Current.Panel08Title = doc.Descendants("Title").Elements("Panel08").Last().Value.ToString();
                AppConfig.Current.Panel09Title = doc.Descendants("Title").Elements("Panel09").Last().Value.ToString();
                AppConfig.Current.Panel10Title = doc.Descendants("Title").Elements("Panel10").Last().Value.ToString();

                // Scritto text is read the same way as the titles, from its own group element.
                AppConfig.Current.Panel01Scritto = doc.Descendants("Scritto").Elements("Panel01").Last().Value.ToString();
                AppConfig.Current.Panel02Scritto = doc.Descendants("Scritto").Elements("Panel02").Last().Value.ToString();
                AppConfig.Current.Panel03Scritto = doc.Descendants("Scritto").Elements("Panel03").Last().Value.ToString();
                AppConfig.Current.Panel04Scritto = doc.Descendants("Scritto").Elements("Panel04").Last().Value.ToString();
                AppConfig.Current.Panel05Scritto = doc.Descendants("Scritto").Elements("Panel05").Last().Value.ToString();
                AppConfig.Current.Panel06Scritto = doc.Descendants("Scritto").Elements("Panel06").Last().Value.ToString();
                AppConfig.Current.Panel07Scritto = doc.Descendants("Scritto").Elements("Panel07").Last().Value.ToString();
                AppConfig.Current.Panel08Scritto = doc.Descendants("Scritto").Elements("Panel08").Last().Value.ToString();
                AppConfig.Current.Panel09Scritto = doc.Descendants("Scritto").Elements("Panel09").Last().Value.ToString();
                AppConfig.Current.Panel10Scritto = doc.Descendants("Scritto").Elements("Panel10").Last().Value.ToString();

                // Button and Label both hold Editor01 to Editor10 children, so only the group name
                // passed to Descendants selects which set is read.
                AppConfig.Current.Editor01Button = doc.Descendants("Button").Elements("Editor01").Last().Value.ToString();
                AppConfig.Current.Editor02Button = doc.Descendants("Button").Elements("Editor02").Last().Value.ToString();
                AppConfig.Current.Editor03Button = doc.Descendants("Button").Elements("Editor03").Last().Value.ToString();
                AppConfig.Current.Editor04Button = doc.Descendants("Button").Elements("Editor04").Last().Value.ToString();
                AppConfig.Current.Editor05Button = doc.Descendants("Button").Elements("Editor05").Last().Value.ToString();
                AppConfig.Current.Editor06Button = doc.Descendants("Button").Elements("Editor06").Last().Value.ToString();
                AppConfig.Current.Editor07Button = doc.Descendants("Button").Elements("Editor07").Last().Value.ToString();
                AppConfig.Current.Editor08Button = doc.Descendants("Button").Elements("Editor08").Last().Value.ToString();
                AppConfig.Current.Editor09Button = doc.Descendants("Button").Elements("Editor09").Last().Value.ToString();
                AppConfig.Current.Editor10Button = doc.Descendants("Button").Elements("Editor10").Last().Value.ToString();

                AppConfig.Current.Editor01Label = doc.Descendants("Label").Elements("Editor01").Last().Value.ToString();
                AppConfig.Current.Editor02Label = doc.Descendants("Label").Elements("Editor02").Last().Value.ToString();
                AppConfig.Current.Editor03Label = doc.Descendants("Label").Elements("Editor03").Last().Value.ToString();
                AppConfig.Current.Editor04Label = doc.Descendants("Label").Elements("Editor04").Last().Value.ToString();
                AppConfig.Current.Editor05Label = doc.Descendants("Label").Elements("Editor05").Last().Value.ToString();
                AppConfig.Current.Editor06Label = doc.Descendants("Label").Elements("Editor06").Last().Value.ToString();
                AppConfig.Current.Editor07Label = doc.Descendants("Label").Elements("Editor07").Last().Value.ToString();
                AppConfig.Current.Editor08Label = doc.Descendants("Label").Elements("Editor08").Last().Value.ToString();
                AppConfig.Current.Editor09Label = doc.Descendants("Label").Elements("Editor09").Last().Value.ToString();
                AppConfig.Current.Editor10Label = doc.Descendants("Label").Elements("Editor10").Last().Value.ToString();

                // IsNotAutoClose and IsEditorWhitePopup are direct children of Editor, as Elements
                // requires, and use the exact "True" test.
                AppConfig.Current.EditorNotAutoClose = (doc.Descendants("Editor").Elements("IsNotAutoClose").Last().Value.ToString() == "True") ? true : false;
                AppConfig.Current.EditorWhitePopup = (doc.Descendants("Editor").Elements("IsEditorWhitePopup").Last().Value.ToString() == "True") ? true : false;

                // The five character-set flags sit in CharSet inside Editor. Descendants finds
                // CharSet at any depth, and Elements then reads only its direct children.
                AppConfig.Current.CharsetNumber = (doc.Descendants("CharSet").Elements("CharsetNumberIncluded").Last().Value.ToString() == "True") ? true : false;
                AppConfig.Current.CharsetUppercase = (doc.Descendants("CharSet").Elements("CharsetUppercaseIncluded").Last().Value.ToString() == "True") ? true : false;
                AppConfig.Current.CharsetLowercase = (doc.Descendants("CharSet").Elements("CharsetLowercaseIncluded").Last().Value.ToString() == "True") ? true : false;
                AppConfig.Current.CharsetHiragana = (doc.Descendants("CharSet").Elements("CharsetHiraganaIncluded").Last().Value.ToString() == "True") ? true : false;
                AppConfig.Current.CharsetKatakana = (doc.Descendants("CharSet").Elements("CharsetKatakanaIncluded").Last().Value.ToString() == "True") ? true : false;
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is FormatException || ex is OverflowException || ex is NotSupportedException)
            {
                // One general message is shown whatever failed, without naming the setting. Its
                // result is ignored, and the method returns with the settings partly applied.
                MessageBox.Show("環境設定ファイルのデータに問題があるようです。\n", " ", mbB, mbI, mbR, mbO);
            }
        }

        /// <summary>
        /// XML(preferences.xmlの事)を読み, XDocumentクラスのオブジェクトを返却
        /// </summary>
        /// <param name="xmlfile">directory + Pref_X</param>
        /// <returns></returns>
        private XDocument ReadXML(string xmlfile)
        {
            // The file is read through an XmlReader so the parser settings can be set before
            // loading. DtdProcessing.Ignore skips a DOCTYPE, where the reader's default would
            // throw on one. With no XmlResolver, nothing the file refers to outside itself is
            // fetched.
            XDocument xdoc;
            XmlReaderSettings readersettings = new XmlReaderSettings();
            readersettings.DtdProcessing = DtdProcessing.Ignore;
            readersettings.XmlResolver = null;
            // XmlReader.Create opens the file itself, so a missing or locked file throws here.
            // Malformed XML throws XmlException from Load. Neither is caught in this method.
            using (XmlReader reader = XmlReader.Create(xmlfile, readersettings))
            {
                // Load reads the whole tree into memory, so the using block can dispose the reader
                // before the document is returned.
                xdoc = XDocument.Load(reader);
            }
            return xdoc;
        }

        /// <summary>
        /// 設定値からXMLを作成
        /// </summary>
        public XDocument SetXML()
        {
            //宣言
            var declaration = new XDeclaration("1.0", "utf-8", "true");
            //XMLオブジェクト
            var doc = new XDocument(declaration,
                new XComment("LINQ to XML Preference"),
                new XElement("Preference",
                    new XElement("javaScripts",
                        new XElement("Candidates",
                            new XAttribute("Enable", AppConfig.Current.BoolA.ToString()),
                            new XAttribute("Duration", AppConfig.Current.DurationA.ToString()),
                            new XElement("Filename", AppConfig.Current.ValueA.ToString())
                        ),
                        new XElement("Recognitions",
                            new XAttribute("Enable", AppConfig.Current.BoolB.ToString()),
                            new XAttribute("Duration", AppConfig.Current.DurationB.ToString()),
                            new XElement("Filename", AppConfig.Current.ValueB.ToString())
                        )
                    ),
                    new XElement("Panel",
                        new XElement("PanelTransParencyValue", AppConfig.Current.PanelTransParency.ToString()),
                        new XElement("IsVisible",
                            new XElement("Panel01", AppConfig.Current.Panel01IsVisible.ToString()),
                            new XElement("Panel02", AppConfig.Current.Panel02IsVisible.ToString()),
                            new XElement("Panel03", AppConfig.Current.Panel03IsVisible.ToString()),
                            new XElement("Panel04", AppConfig.Current.Panel04IsVisible.ToString()),
                            new XElement("Panel05", AppConfig.Current.Panel05IsVisible.ToString()),
                            new XElement("Panel06", AppConfig.Current.Panel06IsVisible.ToString()),
                            new XElement("Panel07", AppConfig.Current.Panel07IsVisible.ToString()),
                            new XElement("Panel08", AppConfig.Current.Panel08IsVisible.ToString()),
                            new XElement("Panel09", AppConfig.Current.Panel09IsVisible.ToString()),
                            new XElement("Panel10", AppConfig.Current.Panel10IsVisible.ToString())
                        ),
                        new XElement("BackgroundColor",
                            new XElement("Panel01", AppConfig.Current.Panel01BackgroundColor.ToString()),
                            new XElement("Panel02", AppConfig.Current.Panel02BackgroundColor.ToString()),
                            new XElement("Panel03", AppConfig.Current.Panel03BackgroundColor.ToString()),
                            new XElement("Panel04", AppConfig.Current.Panel04BackgroundColor.ToString()),
                            new XElement("Panel05", AppConfig.Current.Panel05BackgroundColor.ToString()),
                            new XElement("Panel06", AppConfig.Current.Panel06BackgroundColor.ToString()),
                            new XElement("Panel07", AppConfig.Current.Panel07BackgroundColor.ToString()),
                            new XElement("Panel08", AppConfig.Current.Panel08BackgroundColor.ToString()),
                            new XElement("Panel09", AppConfig.Current.Panel09BackgroundColor.ToString()),
                            new XElement("Panel10", AppConfig.Current.Panel10BackgroundColor.ToString())
                        ),
                        new XElement("ForegroundColor",
                            new XElement("Panel01", AppConfig.Current.Panel01ForegroundColor.ToString()),
                            new XElement("Panel02", AppConfig.Current.Panel02ForegroundColor.ToString()),
                            new XElement("Panel03", AppConfig.Current.Panel03ForegroundColor.ToString()),
                            new XElement("Panel04", AppConfig.Current.Panel04ForegroundColor.ToString()),
                            new XElement("Panel05", AppConfig.Current.Panel05ForegroundColor.ToString()),
                            new XElement("Panel06", AppConfig.Current.Panel06ForegroundColor.ToString()),
                            new XElement("Panel07", AppConfig.Current.Panel07ForegroundColor.ToString()),
                            new XElement("Panel08", AppConfig.Current.Panel08ForegroundColor.ToString()),
                            new XElement("Panel09", AppConfig.Current.Panel09ForegroundColor.ToString()),
                            new XElement("Panel10", AppConfig.Current.Panel10ForegroundColor.ToString())
                        ),
                        new XElement("Title",
                            new XElement("Panel01", AppConfig.Current.Panel01Title.ToString()),
                            new XElement("Panel02", AppConfig.Current.Panel02Title.ToString()),
                            new XElement("Panel03", AppConfig.Current.Panel03Title.ToString()),
                            new XElement("Panel04", AppConfig.Current.Panel04Title.ToString()),
                            new XElement("Panel05", AppConfig.Current.Panel05Title.ToString()),
                            new XElement("Panel06", AppConfig.Current.Panel06Title.ToString()),
                            new XElement("Panel07", AppConfig.Current.Panel07Title.ToString()),
                            new XElement("Panel08", AppConfig.Current.Panel08Title.ToString()),
                            new XElement("Panel09", AppConfig.Current.Panel09Title.ToString()),
                            new XElement("Panel10", AppConfig.Current.Panel10Title.ToString())
                        ),
                        new XElement("Scritto",
                            new XElement("Panel01", AppConfig.Current.Panel01Scritto.ToString()),
                            new XElement("Panel02", AppConfig.Current.Panel02Scritto.ToString()),
                            new XElement("Panel03", AppConfig.Current.Panel03Scritto.ToString()),
                            new XElement("Panel04", AppConfig.Current.Panel04Scritto.ToString()),
                            new XElement("Panel05", AppConfig.Current.Panel05Scritto.ToString()),
                            new XElement("Panel06", AppConfig.Current.Panel06Scritto.ToString()),
                            new XElement("Panel07", AppConfig.Current.Panel07Scritto.ToString()),
                            new XElement("Panel08", AppConfig.Current.Panel08Scritto.ToString()),
                            new XElement("Panel09", AppConfig.Current.Panel09Scritto.ToString()),
                            new XElement("Panel10", AppConfig.Current.Panel10Scritto.ToString())
                        )
                    ),
                    new XElement("Editor",
                        new XElement("Button",
                            new XElement("Editor01", AppConfig.Current.Editor01Button.ToString()),
                            new XElement("Editor02", AppConfig.Current.Editor02Button.ToString()),
                            new XElement("Editor03", AppConfig.Current.Editor03Button.ToString()),
                            new XElement("Editor04", AppConfig.Current.Editor04Button.ToString()),
                            new XElement("Editor05", AppConfig.Current.Editor05Button.ToString()),
                            new XElement("Editor06", AppConfig.Current.Editor06Button.ToString()),
                            new XElement("Editor07", AppConfig.Current.Editor07Button.ToString()),
                            new XElement("Editor08", AppConfig.Current.Editor08Button.ToString()),
                            new XElement("Editor09", AppConfig.Current.Editor09Button.ToString()),
                            new XElement("Editor10", AppConfig.Current.Editor10Button.ToString())
                        ),
                        new XElement("Label",
                            new XElement("Editor01", AppConfig.Current.Editor01Label.ToString()),
                            new XElement("Editor02", AppConfig.Current.Editor02Label.ToString()),
                            new XElement("Editor03", AppConfig.Current.Editor03Label.ToString()),
                            new XElement("Editor04", AppConfig.Current.Editor04Label.ToString()),
                            new XElement("Editor05", AppConfig.Current.Editor05Label.ToString()),
                            new XElement("Editor06", AppConfig.Current.Editor06Label.ToString()),
                            new XElement("Editor07", AppConfig.Current.Editor07Label.ToString()),
                            new XElement("Editor08", AppConfig.Current.Editor08Label.ToString()),
                            new XElement("Editor09", AppConfig.Current.Editor09Label.ToString()),
                            new XElement("Editor10", AppConfig.Current.Editor10Label.ToString())
                        ),
                        new XElement("IsNotAutoClose", AppConfig.Current.EditorNotAutoClose.ToString()),
                        new XElement("IsEditorWhitePopup", AppConfig.Current.EditorWhitePopup.ToString()),
                        new XElement("CharSet",
                            new XElement("CharsetNumberIncluded", AppConfig.Current.CharsetNumber.ToString()),
                            new XElement("CharsetUppercaseIncluded", AppConfig.Current.CharsetUppercase.ToString()),
                            new XElement("CharsetLowercaseIncluded", AppConfig.Current.CharsetLowercase.ToString()),
                            new XElement("CharsetHiraganaIncluded", AppConfig.Current.CharsetHiragana.ToString()),
                            new XElement("CharsetKatakanaIncluded", AppConfig.Current.CharsetKatakana.ToString())
                        )
                    )
                )
            );

            // The tree is built from AppConfig.Current at call time. Booleans become "True" or
            // "False", numbers use the current culture's ToString, and colors become "#AARRGGBB"
            // text; these are exactly the forms SetPreference parses back. The local doc is
            // separate from the static field of the same name, so building it does not change what
            // SetPreference reads. The declaration marks the document standalone, and the comment
            // node comes before the Preference root. Nothing is saved here; callers decide where
            // the returned document goes.
            return doc;
        }

        /// <summary>
        /// 引数で受け取った値で新規XML作成
        /// 送られてくる値で書いたほうが、新しいデータ構造に対応できるため
        /// </summary>
        /// <param name="pathstr"></param>
        /// <param name="preferenceXML"></param>
        public void WriteXML(string pathstr, string preferenceXML)
        {
            // The folder and file name are stored in the static fields before anything is built,
            // so they stay set even if the save fails. They are joined without a separator, as in
            // the constructor.
            PathStr = pathstr;
            PreferenceXML = preferenceXML;
            // Each call builds a fresh document from the current AppConfig values, so the file
            // reflects AppConfig at save time, not whatever was last read into the static doc.
            XDocument doc = SetXML();

            // インデントを付けて書き込むので、XDocumentの中身をXmlWriterに渡します
            using (StringWriter stringwriter = new StringWriter())
            {
                // The try covers creating the writer and both saves. Any exception here, such as
                // an unwritable folder or a file held open elsewhere, ends in a message and does
                // not leave this method.
                try // プレファレンスエディタが開いてる時 を補足できなかったためTry句の構造で
                {
                    XmlWriterSettings xmlwritersettings = new XmlWriterSettings();
                    xmlwritersettings.Indent = true; // インデントを有効にします

                    using (XmlWriter xmlWriter = XmlWriter.Create(stringwriter, xmlwritersettings))
                    {
                        // This writes the indented XML into the in-memory StringWriter, and Close
                        // flushes it. The using block's dispose of the already closed writer then
                        // has nothing left to do.
                        doc.Save(xmlWriter); // 書き込み
                        xmlWriter.Close(); // 出力を閉じておく
                        // XDocument.Save with a path creates or overwrites the file. By default it
                        // indents the output and uses the UTF-8 encoding named in the declaration.
                        doc.Save(PathStr + PreferenceXML);
                    }
                }
                catch // 排他処理などで失敗した。値がおかしいなど
                {
                    // The message names the full path that was tried. The exception itself is
                    // neither shown nor rethrown, so the caller cannot tell that the save failed.
                    MessageBox.Show(PathStr + PreferenceXML + "\nに書き込めませんでした。\n", " ", mbB, mbI, mbR, mbO);
                }
            }
        }
    }
}
