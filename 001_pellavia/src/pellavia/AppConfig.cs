/*
 * Keeps the program's settings in one object: ten numbered sets of panel title, text, colours and
 * visibility, ten editor button and label strings, character-set switches, and a few loose flags,
 * counts and file names. The constructor gives every field a default. The static Current instance
 * is built from it before Current is first read, and code across the program reads and writes
 * settings through it. CloneDeep and Copy both make field-for-field copies; they differ only in
 * whether the change listeners carry over. GetExeAppPath supplies the folder that the constructor
 * turns into the default DataFolder.
 */
using System.CodeDom.Compiler;
using System.IO;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Reflection;

namespace pellavia
{
    /// <summary>
    /// Holds every user setting as plain fields. A process-wide instance lives in Current. Only
    /// ValueB, PellaviaTextFileName, PreferanceXMLFile and DataFolder raise PropertyChanged, so
    /// bindings to any other property will not refresh when it is set in code.
    /// </summary>
    class AppConfig : INotifyPropertyChanged
    {
        /// <summary>
        /// Every field is given an explicit value here, so a new instance holds no null strings
        /// until a caller assigns one. None of the setters reject null or check ranges.
        /// </summary>
        public AppConfig()
        {
            // Both flags start true. The two Duration fields then start at different counts, 3 and
            // 8.
            _BoolA = true;
            _BoolB = true;
            _DurationA = 3;
            _DurationB = 8;
            // ValueA and ValueB start with the same text. After construction they are separate
            // fields, so setting one leaves the other unchanged.
            _ValueA = @"popup.js";
            _ValueB = @"popup.js";
            // These defaults are bare file names with no folder part. Nothing in this class joins
            // them to DataFolder, so each caller that needs a full path does the joining itself.
            _PellaviaTextFileName = @"pellavia.txt";
            _PreferanceXMLFile = @"Preference.XML";
            // GetExeAppPath returns the folder without a trailing separator, so one is appended
            // here. That lets file names be joined by plain concatenation; for example "C:\Tools"
            // becomes "C:\Tools\", and "C:\Tools\" + "pellavia.txt" gives "C:\Tools\pellavia.txt".
            // When there is no entry assembly, the result is just "\".
            _DataFolder = GetExeAppPath() + @"\";
            // The setter does no range check on this double, so any value is stored exactly as
            // given, including negative ones and values above 100.
            _PanelTransParency = 70;
            // All ten panels start visible. Each panel's five settings (visibility, background,
            // foreground, title and Scritto text) live in separately numbered fields rather than
            // an array. Adding an eleventh panel therefore takes a new field and property in each
            // of the five groups, plus a default line in each block here.
            _Panel01IsVisible = true;
            _Panel02IsVisible = true;
            _Panel03IsVisible = true;
            _Panel04IsVisible = true;
            _Panel05IsVisible = true;
            _Panel06IsVisible = true;
            _Panel07IsVisible = true;
            _Panel08IsVisible = true;
            _Panel09IsVisible = true;
            _Panel10IsVisible = true;
            // Color.FromRgb sets alpha to 255, so every default background is fully opaque. All
            // ten panels share the same RGB value.
            _Panel01BackgroundColor = Color.FromRgb(0, 98, 143);
            _Panel02BackgroundColor = Color.FromRgb(0, 98, 143);
            _Panel03BackgroundColor = Color.FromRgb(0, 98, 143);
            _Panel04BackgroundColor = Color.FromRgb(0, 98, 143);
            _Panel05BackgroundColor = Color.FromRgb(0, 98, 143);
            _Panel06BackgroundColor = Color.FromRgb(0, 98, 143);
            _Panel07BackgroundColor = Color.FromRgb(0, 98, 143);
            _Panel08BackgroundColor = Color.FromRgb(0, 98, 143);
            _Panel09BackgroundColor = Color.FromRgb(0, 98, 143);
            _Panel10BackgroundColor = Color.FromRgb(0, 98, 143);
            // Foregrounds start as opaque black: red, green and blue are 0, and FromRgb adds alpha
            // 255.
            _Panel01ForegroundColor = Color.FromRgb(0, 0, 0);
            _Panel02ForegroundColor = Color.FromRgb(0, 0, 0);
            _Panel03ForegroundColor = Color.FromRgb(0, 0, 0);
            _Panel04ForegroundColor = Color.FromRgb(0, 0, 0);
            _Panel05ForegroundColor = Color.FromRgb(0, 0, 0);
            _Panel06ForegroundColor = Color.FromRgb(0, 0, 0);
            _Panel07ForegroundColor = Color.FromRgb(0, 0, 0);
            _Panel08ForegroundColor = Color.FromRgb(0, 0, 0);
            _Panel09ForegroundColor = Color.FromRgb(0, 0, 0);
            _Panel10ForegroundColor = Color.FromRgb(0, 0, 0);
            // Titles start as empty strings rather than null, so code that reads them can use
            // string members without a null check until a caller assigns null.
            _Panel01Title = "";
            _Panel02Title = "";
            _Panel03Title = "";
            _Panel04Title = "";
            _Panel05Title = "";
            _Panel06Title = "";
            _Panel07Title = "";
            _Panel08Title = "";
            _Panel09Title = "";
            _Panel10Title = "";
            // Scritto text starts empty for all ten panels, just like the titles.
            _Panel01Scritto = "";
            _Panel02Scritto = "";
            _Panel03Scritto = "";
            _Panel04Scritto = "";
            _Panel05Scritto = "";
            _Panel06Scritto = "";
            _Panel07Scritto = "";
            _Panel08Scritto = "";
            _Panel09Scritto = "";
            _Panel10Scritto = "";
            // Button text and label text are set in pairs that share a number. Pair 01 is empty on
            // both sides, and pairs 02 and 10 hold the same text on both sides. Every other pair
            // differs between button and label, for example 03 has the sign wrapped in full-width
            // brackets on the button but bare on the label. So one group cannot be rebuilt from
            // the other.
            _Editor01Button = @"";
            _Editor02Button = @"今";
            _Editor03Button = @"（＋）";
            _Editor04Button = @"（－）";
            _Editor05Button = @"（±）";
            _Editor06Button = @"Ｒ＞Ｌ";
            _Editor07Button = @"Ｒ＜Ｌ";
            _Editor08Button = @"Ｒ≒Ｌ";
            _Editor09Button = @"（）";
            _Editor10Button = @"☆";
            _Editor01Label = @"";
            _Editor02Label = @"今";
            _Editor03Label = @"＋";
            _Editor04Label = @"－";
            _Editor05Label = @"±";
            _Editor06Label = @"＞";
            _Editor07Label = @"＜";
            _Editor08Label = @"≒";
            _Editor09Label = @"）";
            _Editor10Label = @"☆";
            // Both editor flags start true.
            _EditorNotAutoClose = true;
            _EditorWhitePopup = true;
            // The number, uppercase and lowercase sets start enabled, and the hiragana and
            // katakana sets start disabled. Nothing in this class checks that at least one set
            // stays enabled.
            _CharsetNumber = true;
            _CharsetUppercase = true;
            _CharsetLowercase = true;
            _CharsetHiragana = false;
            _CharsetKatakana = false;
        }

        /// <summary>
        /// 全フィールドを複製してクローンを作る
        /// </summary>
        /// <param name="AC"></param>
        /// <returns></returns>
        public static AppConfig CloneDeep(AppConfig AC)
        {
            // A null input yields null instead of throwing, so a caller can pass an unset
            // reference straight through and check the result.
            if (AC == null)
            {
                return null;
            }
            // MemberwiseClone copies each field as it stands. Strings are immutable, and Color,
            // bool, int and double are value types, so the copy shares nothing that can be changed
            // in place. Setting a property on the clone never alters the source, and the reverse
            // also holds.
            AppConfig ret = (AppConfig)AC.MemberwiseClone();
            // The copied event field would still hold the source's subscribers. Clearing it means
            // a notifying setter on the clone reaches no handler, so bindings attached to the
            // source are not triggered by edits made to the clone. Copy below skips this step.
            ret.PropertyChanged = null;
            return ret;
        }

        /// <summary>
        /// APP BODY
        /// </summary>
        public static AppConfig Current = new AppConfig();

        #region PROPERTIES

        /// <summary>
        /// These are plain backing fields with one flag per character set. The constructor sets
        /// each one, so none keeps the bool default by accident.
        /// </summary>
        private bool _CharsetNumber;
        private bool _CharsetUppercase;
        private bool _CharsetLowercase;
        private bool _CharsetHiragana;
        private bool _CharsetKatakana;

        /// <summary>
        /// The getter and setter pass straight through to the field, with no validation, no
        /// equality check and no side effect. The same shape repeats for every property below
        /// except the four that call NotifyPropertyChanged.
        /// </summary>
        public bool CharsetNumber
        {
            get
            {
                return _CharsetNumber;
            }
            set
            {
                _CharsetNumber = value;
            }
        }

        /// <summary>
        /// This one passes straight through, the same as CharsetNumber.
        /// </summary>
        public bool CharsetUppercase
        {
            get
            {
                return _CharsetUppercase;
            }
            set
            {
                _CharsetUppercase = value;
            }
        }

        public bool CharsetLowercase
        {
            get
            {
                return _CharsetLowercase;
            }
            set
            {
                _CharsetLowercase = value;
            }
        }

        /// <summary>
        /// This set starts disabled, like CharsetKatakana. Both are plain pass-throughs.
        /// </summary>
        public bool CharsetHiragana
        {
            get
            {
                return _CharsetHiragana;
            }
            set
            {
                _CharsetHiragana = value;
            }
        }

        public bool CharsetKatakana
        {
            get
            {
                return _CharsetKatakana;
            }
            set
            {
                _CharsetKatakana = value;
            }
        }



        /// <summary>
        /// Each button field pairs with the label field of the same number. The constructor fills
        /// both halves of a pair, so a new pair needs a default in both blocks.
        /// </summary>
        private string _Editor01Button;
        private string _Editor02Button;
        private string _Editor03Button;
        private string _Editor04Button;
        private string _Editor05Button;
        private string _Editor06Button;
        private string _Editor07Button;
        private string _Editor08Button;
        private string _Editor09Button;
        private string _Editor10Button;

        /// <summary>
        /// Accepts null or any text and stores it unchanged. Nothing here limits its length or
        /// content.
        /// </summary>
        public string Editor01Button
        {
            get
            {
                return _Editor01Button;
            }
            set
            {
                _Editor01Button = value;
            }
        }

        public string Editor02Button
        {
            get
            {
                return _Editor02Button;
            }
            set
            {
                _Editor02Button = value;
            }
        }

        public string Editor03Button
        {
            get
            {
                return _Editor03Button;
            }
            set
            {
                _Editor03Button = value;
            }
        }

        public string Editor04Button
        {
            get
            {
                return _Editor04Button;
            }
            set
            {
                _Editor04Button = value;
            }
        }

        public string Editor05Button
        {
            get
            {
                return _Editor05Button;
            }
            set
            {
                _Editor05Button = value;
            }
        }

        public string Editor06Button
        {
            get
            {
                return _Editor06Button;
            }
            set
            {
                _Editor06Button = value;
            }
        }

        public string Editor07Button
        {
            get
            {
                return _Editor07Button;
            }
            set
            {
                _Editor07Button = value;
            }
        }

        public string Editor08Button
        {
            get
            {
                return _Editor08Button;
            }
            set
            {
                _Editor08Button = value;
            }
        }

        public string Editor09Button
        {
            get
            {
                return _Editor09Button;
            }
            set
            {
                _Editor09Button = value;
            }
        }

        public string Editor10Button
        {
            get
            {
                return _Editor10Button;
            }
            set
            {
                _Editor10Button = value;
            }
        }



        /// <summary>
        /// Label fields, 01 to 10. They match the button fields by number.
        /// </summary>
        private string _Editor01Label;
        private string _Editor02Label;
        private string _Editor03Label;
        private string _Editor04Label;
        private string _Editor05Label;
        private string _Editor06Label;
        private string _Editor07Label;
        private string _Editor08Label;
        private string _Editor09Label;
        private string _Editor10Label;

        /// <summary>
        /// A plain pass-through, like the button properties. Only pair 01's label starts empty.
        /// </summary>
        public string Editor01Label
        {
            get
            {
                return _Editor01Label;
            }
            set
            {
                _Editor01Label = value;
            }
        }

        public string Editor02Label
        {
            get
            {
                return _Editor02Label;
            }
            set
            {
                _Editor02Label = value;
            }
        }

        public string Editor03Label
        {
            get
            {
                return _Editor03Label;
            }
            set
            {
                _Editor03Label = value;
            }
        }

        public string Editor04Label
        {
            get
            {
                return _Editor04Label;
            }
            set
            {
                _Editor04Label = value;
            }
        }

        public string Editor05Label
        {
            get
            {
                return _Editor05Label;
            }
            set
            {
                _Editor05Label = value;
            }
        }

        public string Editor06Label
        {
            get
            {
                return _Editor06Label;
            }
            set
            {
                _Editor06Label = value;
            }
        }

        public string Editor07Label
        {
            get
            {
                return _Editor07Label;
            }
            set
            {
                _Editor07Label = value;
            }
        }

        public string Editor08Label
        {
            get
            {
                return _Editor08Label;
            }
            set
            {
                _Editor08Label = value;
            }
        }

        public string Editor09Label
        {
            get
            {
                return _Editor09Label;
            }
            set
            {
                _Editor09Label = value;
            }
        }

        public string Editor10Label
        {
            get
            {
                return _Editor10Label;
            }
            set
            {
                _Editor10Label = value;
            }
        }


        /// <summary>
        /// Both flags start true in the constructor.
        /// </summary>
        private bool _EditorNotAutoClose;
        private bool _EditorWhitePopup;

        /// <summary>
        /// A plain pass-through to the flag. A change made here reaches the UI only when it reads
        /// the property again.
        /// </summary>
        public bool EditorNotAutoClose
        {
            get
            {
                return _EditorNotAutoClose;
            }
            set
            {
                _EditorNotAutoClose = value;
            }
        }

        public bool EditorWhitePopup
        {
            get
            {
                return _EditorWhitePopup;
            }
            set
            {
                _EditorWhitePopup = value;
            }
        }

        /// <summary>
        /// One text field per panel, 01 to 10. Each starts empty and accepts any text, including
        /// null.
        /// </summary>
        private string _Panel01Scritto;
        private string _Panel02Scritto;
        private string _Panel03Scritto;
        private string _Panel04Scritto;
        private string _Panel05Scritto;
        private string _Panel06Scritto;
        private string _Panel07Scritto;
        private string _Panel08Scritto;
        private string _Panel09Scritto;
        private string _Panel10Scritto;

        /// <summary>
        /// A plain pass-through. The numbering matches the Title, colour and visibility properties
        /// for the same panel.
        /// </summary>
        public string Panel01Scritto
        {
            get
            {
                return _Panel01Scritto;
            }
            set
            {
                _Panel01Scritto = value;
            }
        }

        public string Panel02Scritto
        {
            get
            {
                return _Panel02Scritto;
            }
            set
            {
                _Panel02Scritto = value;
            }
        }

        public string Panel03Scritto
        {
            get
            {
                return _Panel03Scritto;
            }
            set
            {
                _Panel03Scritto = value;
            }
        }

        public string Panel04Scritto
        {
            get
            {
                return _Panel04Scritto;
            }
            set
            {
                _Panel04Scritto = value;
            }
        }

        public string Panel05Scritto
        {
            get
            {
                return _Panel05Scritto;
            }
            set
            {
                _Panel05Scritto = value;
            }
        }

        public string Panel06Scritto
        {
            get
            {
                return _Panel06Scritto;
            }
            set
            {
                _Panel06Scritto = value;
            }
        }

        public string Panel07Scritto
        {
            get
            {
                return _Panel07Scritto;
            }
            set
            {
                _Panel07Scritto = value;
            }
        }

        public string Panel08Scritto
        {
            get
            {
                return _Panel08Scritto;
            }
            set
            {
                _Panel08Scritto = value;
            }
        }

        public string Panel09Scritto
        {
            get
            {
                return _Panel09Scritto;
            }
            set
            {
                _Panel09Scritto = value;
            }
        }

        public string Panel10Scritto
        {
            get
            {
                return _Panel10Scritto;
            }
            set
            {
                _Panel10Scritto = value;
            }
        }

        /// <summary>
        /// One title per panel, each starting as an empty string.
        /// </summary>
        private string _Panel01Title;
        private string _Panel02Title;
        private string _Panel03Title;
        private string _Panel04Title;
        private string _Panel05Title;
        private string _Panel06Title;
        private string _Panel07Title;
        private string _Panel08Title;
        private string _Panel09Title;
        private string _Panel10Title;

        /// <summary>
        /// A plain pass-through. An empty string and null are stored as distinct values.
        /// </summary>
        public string Panel01Title
        {
            get
            {
                return _Panel01Title;
            }
            set
            {
                _Panel01Title = value;
            }
        }

        public string Panel02Title
        {
            get
            {
                return _Panel02Title;
            }
            set
            {
                _Panel02Title = value;
            }
        }

        public string Panel03Title
        {
            get
            {
                return _Panel03Title;
            }
            set
            {
                _Panel03Title = value;
            }
        }

        public string Panel04Title
        {
            get
            {
                return _Panel04Title;
            }
            set
            {
                _Panel04Title = value;
            }
        }

        public string Panel05Title
        {
            get
            {
                return _Panel05Title;
            }
            set
            {
                _Panel05Title = value;
            }
        }

        public string Panel06Title
        {
            get
            {
                return _Panel06Title;
            }
            set
            {
                _Panel06Title = value;
            }
        }

        public string Panel07Title
        {
            get
            {
                return _Panel07Title;
            }
            set
            {
                _Panel07Title = value;
            }
        }

        public string Panel08Title
        {
            get
            {
                return _Panel08Title;
            }
            set
            {
                _Panel08Title = value;
            }
        }

        public string Panel09Title
        {
            get
            {
                return _Panel09Title;
            }
            set
            {
                _Panel09Title = value;
            }
        }

        public string Panel10Title
        {
            get
            {
                return _Panel10Title;
            }
            set
            {
                _Panel10Title = value;
            }
        }

        /// <summary>
        /// One foreground colour per panel, each starting as opaque black.
        /// </summary>
        private Color _Panel01ForegroundColor;
        private Color _Panel02ForegroundColor;
        private Color _Panel03ForegroundColor;
        private Color _Panel04ForegroundColor;
        private Color _Panel05ForegroundColor;
        private Color _Panel06ForegroundColor;
        private Color _Panel07ForegroundColor;
        private Color _Panel08ForegroundColor;
        private Color _Panel09ForegroundColor;
        private Color _Panel10ForegroundColor;

        /// <summary>
        /// Color is a struct, so the setter stores a copy. A later change to the caller's own Color
        /// variable does not reach this field.
        /// </summary>
        public Color Panel01ForegroundColor
        {
            get
            {
                return _Panel01ForegroundColor;
            }
            set
            {
                _Panel01ForegroundColor = value;
            }
        }

        public Color Panel02ForegroundColor
        {
            get
            {
                return _Panel02ForegroundColor;
            }
            set
            {
                _Panel02ForegroundColor = value;
            }
        }

        public Color Panel03ForegroundColor
        {
            get
            {
                return _Panel03ForegroundColor;
            }
            set
            {
                _Panel03ForegroundColor = value;
            }
        }

        public Color Panel04ForegroundColor
        {
            get
            {
                return _Panel04ForegroundColor;
            }
            set
            {
                _Panel04ForegroundColor = value;
            }
        }

        public Color Panel05ForegroundColor
        {
            get
            {
                return _Panel05ForegroundColor;
            }
            set
            {
                _Panel05ForegroundColor = value;
            }
        }

        public Color Panel06ForegroundColor
        {
            get
            {
                return _Panel06ForegroundColor;
            }
            set
            {
                _Panel06ForegroundColor = value;
            }
        }

        public Color Panel07ForegroundColor
        {
            get
            {
                return _Panel07ForegroundColor;
            }
            set
            {
                _Panel07ForegroundColor = value;
            }
        }

        public Color Panel08ForegroundColor
        {
            get
            {
                return _Panel08ForegroundColor;
            }
            set
            {
                _Panel08ForegroundColor = value;
            }
        }

        public Color Panel09ForegroundColor
        {
            get
            {
                return _Panel09ForegroundColor;
            }
            set
            {
                _Panel09ForegroundColor = value;
            }
        }

        public Color Panel10ForegroundColor
        {
            get
            {
                return _Panel10ForegroundColor;
            }
            set
            {
                _Panel10ForegroundColor = value;
            }
        }

        /// <summary>
        /// One background colour per panel, each starting with the same opaque value.
        /// </summary>
        private Color _Panel01BackgroundColor;
        private Color _Panel02BackgroundColor;
        private Color _Panel03BackgroundColor;
        private Color _Panel04BackgroundColor;
        private Color _Panel05BackgroundColor;
        private Color _Panel06BackgroundColor;
        private Color _Panel07BackgroundColor;
        private Color _Panel08BackgroundColor;
        private Color _Panel09BackgroundColor;
        private Color _Panel10BackgroundColor;

        /// <summary>
        /// Any alpha is stored as given. Nothing in this class combines the stored colour with
        /// PanelTransParency.
        /// </summary>
        public Color Panel01BackgroundColor
        {
            get
            {
                return _Panel01BackgroundColor;
            }
            set
            {
                _Panel01BackgroundColor = value;
            }
        }

        public Color Panel02BackgroundColor
        {
            get
            {
                return _Panel02BackgroundColor;
            }
            set
            {
                _Panel02BackgroundColor = value;
            }
        }

        public Color Panel03BackgroundColor
        {
            get
            {
                return _Panel03BackgroundColor;
            }
            set
            {
                _Panel03BackgroundColor = value;
            }
        }

        public Color Panel04BackgroundColor
        {
            get
            {
                return _Panel04BackgroundColor;
            }
            set
            {
                _Panel04BackgroundColor = value;
            }
        }

        public Color Panel05BackgroundColor
        {
            get
            {
                return _Panel05BackgroundColor;
            }
            set
            {
                _Panel05BackgroundColor = value;
            }
        }

        public Color Panel06BackgroundColor
        {
            get
            {
                return _Panel06BackgroundColor;
            }
            set
            {
                _Panel06BackgroundColor = value;
            }
        }

        public Color Panel07BackgroundColor
        {
            get
            {
                return _Panel07BackgroundColor;
            }
            set
            {
                _Panel07BackgroundColor = value;
            }
        }

        public Color Panel08BackgroundColor
        {
            get
            {
                return _Panel08BackgroundColor;
            }
            set
            {
                _Panel08BackgroundColor = value;
            }
        }

        public Color Panel09BackgroundColor
        {
            get
            {
                return _Panel09BackgroundColor;
            }
            set
            {
                _Panel09BackgroundColor = value;
            }
        }

        public Color Panel10BackgroundColor
        {
            get
            {
                return _Panel10BackgroundColor;
            }
            set
            {
                _Panel10BackgroundColor = value;
            }
        }

        /// <summary>
        /// One visibility flag per panel, each starting true.
        /// </summary>
        private bool _Panel01IsVisible;
        private bool _Panel02IsVisible;
        private bool _Panel03IsVisible;
        private bool _Panel04IsVisible;
        private bool _Panel05IsVisible;
        private bool _Panel06IsVisible;
        private bool _Panel07IsVisible;
        private bool _Panel08IsVisible;
        private bool _Panel09IsVisible;
        private bool _Panel10IsVisible;

        /// <summary>
        /// Only two states are possible here, because the type is bool, not a nullable bool or a
        /// Visibility value. Any mapping to hidden or collapsed happens outside this class.
        /// </summary>
        public bool Panel01IsVisible
        {
            get
            {
                return _Panel01IsVisible;
            }
            set
            {
                _Panel01IsVisible = value;
            }
        }

        public bool Panel02IsVisible
        {
            get
            {
                return _Panel02IsVisible;
            }
            set
            {
                _Panel02IsVisible = value;
            }
        }

        public bool Panel03IsVisible
        {
            get
            {
                return _Panel03IsVisible;
            }
            set
            {
                _Panel03IsVisible = value;
            }
        }

        public bool Panel04IsVisible
        {
            get
            {
                return _Panel04IsVisible;
            }
            set
            {
                _Panel04IsVisible = value;
            }
        }

        public bool Panel05IsVisible
        {
            get
            {
                return _Panel05IsVisible;
            }
            set
            {
                _Panel05IsVisible = value;
            }
        }

        public bool Panel06IsVisible
        {
            get
            {
                return _Panel06IsVisible;
            }
            set
            {
                _Panel06IsVisible = value;
            }
        }

        public bool Panel07IsVisible
        {
            get
            {
                return _Panel07IsVisible;
            }
            set
            {
                _Panel07IsVisible = value;
            }
        }

        public bool Panel08IsVisible
        {
            get
            {
                return _Panel08IsVisible;
            }
            set
            {
                _Panel08IsVisible = value;
            }
        }

        public bool Panel09IsVisible
        {
            get
            {
                return _Panel09IsVisible;
            }
            set
            {
                _Panel09IsVisible = value;
            }
        }

        public bool Panel10IsVisible
        {
            get
            {
                return _Panel10IsVisible;
            }
            set
            {
                _Panel10IsVisible = value;
            }
        }

        /// <summary>
        /// Starts at 70 in the constructor.
        /// </summary>
        private double _PanelTransParency;

        /// <summary>
        /// Because the type is double, a fractional value such as 70.5 passes through the property
        /// unchanged.
        /// </summary>
        public double PanelTransParency
        {
            get
            {
                return _PanelTransParency;
            }
            set
            {
                _PanelTransParency = value;
            }
        }

        /// <summary>
        /// Both start true in the constructor.
        /// </summary>
        private bool _BoolA;
        private bool _BoolB;

        public bool BoolA
        {
            get
            {
                return _BoolA;
            }
            set
            {
                _BoolA = value;
            }
        }

        public bool BoolB
        {
            get
            {
                return _BoolB;
            }
            set
            {
                _BoolB = value;
            }
        }

        /// <summary>
        /// Defaults are 3 and 8. The setters accept zero and negative values without any check.
        /// </summary>
        private int _DurationA;
        private int _DurationB;

        /// <summary>
        /// A plain pass-through. No unit or range is enforced on the stored int.
        /// </summary>
        public int DurationA
        {
            get
            {
                return _DurationA;
            }
            set
            {
                _DurationA = value;
            }
        }

        public int DurationB
        {
            get
            {
                return _DurationB;
            }
            set
            {
                _DurationB = value;
            }
        }

        /// <summary>
        /// Both start as the same file name in the constructor.
        /// </summary>
        private string _ValueA;
        private string _ValueB;

        public string ValueA
        {
            get
            {
                return _ValueA;
            }
            set
            {
                _ValueA = value;
            }
        }

        /// <summary>
        /// The only one of the two Value properties that raises PropertyChanged. A binding on
        /// ValueA must be refreshed some other way.
        /// </summary>
        public string ValueB
        {
            get
            {
                return _ValueB;
            }
            set
            {
                // The field is written before the event fires, so a handler that reads ValueB back
                // already sees the new text.
                _ValueB = value;
                // Fires on every assignment, even when the new text equals the old, because there
                // is no comparison first. The name passed must match the property name exactly, or
                // bindings will not match the notice.
                NotifyPropertyChanged("ValueB");
            }
        }

        private string _PellaviaTextFileName;

        public string PellaviaTextFileName
        {
            get
            {
                return _PellaviaTextFileName;
            }
            set
            {
                // Same order as ValueB: store the value first, then notify.
                _PellaviaTextFileName = value;
                NotifyPropertyChanged("PellaviaTextFileName");
            }
        }

        private string _PreferanceXMLFile;

        public string PreferanceXMLFile
        {
            get
            {
                return _PreferanceXMLFile;
            }
            set
            {
                // Store, then notify, as in the other notifying setters.
                _PreferanceXMLFile = value;
                // The notified name keeps the property's own spelling, PreferanceXMLFile. It must
                // stay identical to the property name if either one is renamed.
                NotifyPropertyChanged("PreferanceXMLFile");
            }
        }

        /// <summary>
        /// Unlike the file-name fields, this default is computed at construction from the program's
        /// location rather than taken from fixed text.
        /// </summary>
        private string _DataFolder;

        public string DataFolder
        {
            get
            {
                return _DataFolder;
            }
            set
            {
                // The setter stores the text as given and adds no trailing separator. A caller who
                // assigns a folder and then joins names by plain concatenation has to include the
                // separator itself.
                _DataFolder = value;
                NotifyPropertyChanged("DataFolder");
            }
        }
        #endregion PROPERTIES

        public void DuplationB()
        {

        }

        /// <summary>
        /// Like CloneDeep, this copies every field, but it keeps the copied PropertyChanged
        /// subscribers. A notifying setter on the copy calls the same handlers as the source, with
        /// the copy as sender. Being an instance method, it needs a non-null source.
        /// </summary>
        public AppConfig Copy()
        {

            return (AppConfig)this.MemberwiseClone();
        }


        /// <summary>
        /// A field-like event. Inside the class its name refers to the delegate field itself, which
        /// is why CloneDeep can assign null to it on the clone.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with this object as sender and the given name. When no handler is
        /// attached, the field is null and the call does nothing. Because the method is protected
        /// virtual, a derived class can override it to change how notices are sent.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        public void Save()
        {
        }

        public void Load()
        {
        }

        /// <summary>
        /// Returns the folder of the program's entry executable without a trailing separator, or an
        /// empty string when there is no entry assembly. The constructor appends the separator to
        /// either result.
        /// </summary>
        public static string GetExeAppPath()
        {
            // GetEntryAssembly returns the assembly whose entry point started the process. It can
            // return null, for example when managed code is loaded by an unmanaged host.
            Assembly myAssembly = Assembly.GetEntryAssembly();
            if (myAssembly == null)
            {
                return "";
            }
            // GetDirectoryName drops the file name, so for an executable at C:\Tools\app.exe this
            // returns C:\Tools.
            return System.IO.Path.GetDirectoryName(myAssembly.Location);
        }



    }


}
