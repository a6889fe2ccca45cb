/*
 * Holds one bag of application settings: character-set flags, ten editor button and label pairs,
 * ten panels each with text, title, foreground and background colour and visibility, plus
 * durations, file names and a data folder. The constructor gives every setting a default,
 * including a data folder taken from the directory of the running executable. A shared instance is
 * exposed as Current, and callers can take a copy that keeps or drops the change listeners. Only a
 * few file and folder properties announce their changes through INotifyPropertyChanged; every
 * other property is a plain field wrapper.
 */
using System.Reflection;
using System.IO;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Forms;

namespace PellaviaConfigurator
{
    /// <summary>
    /// Implements INotifyPropertyChanged so that WPF bindings can subscribe to PropertyChanged. The
    /// class is internal, so only code in this assembly can create or read these settings.
    /// </summary>
    internal class AppConfig : INotifyPropertyChanged
    {
        /// <summary>
        /// Built by the static field initializer, so the constructor, and with it GetExeAppPath,
        /// runs before the first use of any static member of AppConfig. The field is public and not
        /// readonly, so any caller can swap in a whole new instance. Views bound to the old
        /// instance keep watching that old object.
        /// </summary>
        public static AppConfig Current = new AppConfig();

        /// <summary>
        /// Every string starts as "" rather than null, so callers can concatenate or compare these
        /// values without null checks until something assigns null.
        /// </summary>
        public AppConfig()
        {
            _CharsetNumber = true;
            _CharsetUppercase = true;
            _CharsetLowercase = true;
            _CharsetHiragana = false;
            _CharsetKatakana = false;

            _Editor01Button = "";
            _Editor02Button = "";
            _Editor03Button = "";
            _Editor04Button = "";
            _Editor05Button = "";
            _Editor06Button = "";
            _Editor07Button = "";
            _Editor08Button = "";
            _Editor09Button = "";
            _Editor10Button = "";
            _Editor01Label = "";
            _Editor02Label = "";
            _Editor03Label = "";
            _Editor04Label = "";
            _Editor05Label = "";
            _Editor06Label = "";
            _Editor07Label = "";
            _Editor08Label = "";
            _Editor09Label = "";
            _Editor10Label = "";
            _EditorNotAutoClose = true;
            _EditorWhitePopup = true;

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
            // Color.FromRgb sets alpha to 255, so all ten panels start with fully opaque black
            // text.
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
            // Opaque white backgrounds, which pair with the black foregrounds above to give dark
            // text on a light panel by default.
            _Panel01BackgroundColor = Color.FromRgb(255, 255, 255);
            _Panel02BackgroundColor = Color.FromRgb(255, 255, 255);
            _Panel03BackgroundColor = Color.FromRgb(255, 255, 255);
            _Panel04BackgroundColor = Color.FromRgb(255, 255, 255);
            _Panel05BackgroundColor = Color.FromRgb(255, 255, 255);
            _Panel06BackgroundColor = Color.FromRgb(255, 255, 255);
            _Panel07BackgroundColor = Color.FromRgb(255, 255, 255);
            _Panel08BackgroundColor = Color.FromRgb(255, 255, 255);
            _Panel09BackgroundColor = Color.FromRgb(255, 255, 255);
            _Panel10BackgroundColor = Color.FromRgb(255, 255, 255);
            // All ten panels start visible. Hiding one means setting its flag to false.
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
            // The one transparency value is shared by all ten panels. There is no per-panel
            // setting.
            _PanelTransParency = 100;

            _BoolA = false;
            _BoolB = false;
            _DurationA = 3;
            _DurationB = 8;
            // ValueA and ValueB start with the same file name, so they match until one of them is
            // changed.
            _ValueA = "popup.js";
            _ValueB = "popup.js";
            // Both names are bare file names without a folder. Joining them with DataFolder gives
            // full paths, because DataFolder already ends in a backslash.
            _PellaviaTextFileName = "pellavia.txt";
            _PreferanceXMLFile = "Preference.XML";
            // The trailing backslash is added here so later code can append a file name directly.
            // For example, an executable in C:\Tools gives "C:\Tools\", and DataFolder +
            // PellaviaTextFileName gives "C:\Tools\pellavia.txt". If GetExeAppPath returns "", the
            // folder is just "\", which points at the root of the current drive.
            _DataFolder = AppConfig.GetExeAppPath() + "\\";
        }

        /// <summary>
        /// Returns null for a null argument instead of throwing. Otherwise it returns a copy with
        /// no listeners, so changing the copy never fires handlers that were attached to the
        /// original.
        /// </summary>
        public static AppConfig CloneDeep(AppConfig AC)
        {
            if (AC == null)
                return null;
            // A memberwise copy is enough here. Every setting is a bool, int, double, immutable
            // string or Color struct, so the copy shares no mutable data with the source.
            AppConfig obj = AC.Copy();
            // MemberwiseClone also copies the event's delegate field. Without this line, setting
            // DataFolder on the clone would call the original's subscribers with the clone as
            // sender. Inside the class, the field-like event can be assigned directly like this.
            obj.PropertyChanged = null;
            return obj;
        }
        
        /// <summary>
        /// The five charset flags default to digits, uppercase and lowercase on, and hiragana and
        /// katakana off. Their setters raise no change event.
        /// </summary>
        bool _CharsetNumber;
        public bool CharsetNumber
        {
            get { return _CharsetNumber; }
            set { _CharsetNumber = value; }
        }
        bool _CharsetUppercase;
        public bool CharsetUppercase
        {
            get { return _CharsetUppercase; }
            set { _CharsetUppercase = value; }
        }
        bool _CharsetLowercase;
        public bool CharsetLowercase
        {
            get { return _CharsetLowercase; }
            set { _CharsetLowercase = value; }
        }
        bool _CharsetHiragana;
        public bool CharsetHiragana
        {
            get { return _CharsetHiragana; }
            set { _CharsetHiragana = value; }
        }
        bool _CharsetKatakana;
        public bool CharsetKatakana
        {
            get { return _CharsetKatakana; }
            set { _CharsetKatakana = value; }
        }

        /// <summary>
        /// Ten numbered button and label slots, all starting as "". The numbering is fixed in the
        /// names, so code that walks the slots must name each property in turn; there is no indexer
        /// or array.
        /// </summary>
        string _Editor01Button; public string Editor01Button { get { return _Editor01Button; } set { _Editor01Button = value; } }
        string _Editor02Button; public string Editor02Button { get { return _Editor02Button; } set { _Editor02Button = value; } }
        string _Editor03Button; public string Editor03Button { get { return _Editor03Button; } set { _Editor03Button = value; } }
        string _Editor04Button; public string Editor04Button { get { return _Editor04Button; } set { _Editor04Button = value; } }
        string _Editor05Button; public string Editor05Button { get { return _Editor05Button; } set { _Editor05Button = value; } }
        string _Editor06Button; public string Editor06Button { get { return _Editor06Button; } set { _Editor06Button = value; } }
        string _Editor07Button; public string Editor07Button { get { return _Editor07Button; } set { _Editor07Button = value; } }
        string _Editor08Button; public string Editor08Button { get { return _Editor08Button; } set { _Editor08Button = value; } }
        string _Editor09Button; public string Editor09Button { get { return _Editor09Button; } set { _Editor09Button = value; } }
        string _Editor10Button; public string Editor10Button { get { return _Editor10Button; } set { _Editor10Button = value; } }
        string _Editor01Label; public string Editor01Label { get { return _Editor01Label; } set { _Editor01Label = value; } }
        string _Editor02Label; public string Editor02Label { get { return _Editor02Label; } set { _Editor02Label = value; } }
        string _Editor03Label; public string Editor03Label { get { return _Editor03Label; } set { _Editor03Label = value; } }
        string _Editor04Label; public string Editor04Label { get { return _Editor04Label; } set { _Editor04Label = value; } }
        string _Editor05Label; public string Editor05Label { get { return _Editor05Label; } set { _Editor05Label = value; } }
        string _Editor06Label; public string Editor06Label { get { return _Editor06Label; } set { _Editor06Label = value; } }
        string _Editor07Label; public string Editor07Label { get { return _Editor07Label; } set { _Editor07Label = value; } }
        string _Editor08Label; public string Editor08Label { get { return _Editor08Label; } set { _Editor08Label = value; } }
        string _Editor09Label; public string Editor09Label { get { return _Editor09Label; } set { _Editor09Label = value; } }
        string _Editor10Label; public string Editor10Label { get { return _Editor10Label; } set { _Editor10Label = value; } }
        /// <summary>
        /// Both editor flags default to true in the constructor.
        /// </summary>
        bool _EditorNotAutoClose; public bool EditorNotAutoClose { get { return _EditorNotAutoClose; } set { _EditorNotAutoClose = value; } }
        bool _EditorWhitePopup; public bool EditorWhitePopup { get { return _EditorWhitePopup; } set { _EditorWhitePopup = value; } }

        /// <summary>
        /// Per-panel text. Like the titles, colours and visibility flags below, it is stored as ten
        /// separately named properties, indexed 01 to 10.
        /// </summary>
        string _Panel01Scritto; public string Panel01Scritto { get { return _Panel01Scritto; } set { _Panel01Scritto = value; } }
        string _Panel02Scritto; public string Panel02Scritto { get { return _Panel02Scritto; } set { _Panel02Scritto = value; } }
        string _Panel03Scritto; public string Panel03Scritto { get { return _Panel03Scritto; } set { _Panel03Scritto = value; } }
        string _Panel04Scritto; public string Panel04Scritto { get { return _Panel04Scritto; } set { _Panel04Scritto = value; } }
        string _Panel05Scritto; public string Panel05Scritto { get { return _Panel05Scritto; } set { _Panel05Scritto = value; } }
        string _Panel06Scritto; public string Panel06Scritto { get { return _Panel06Scritto; } set { _Panel06Scritto = value; } }
        string _Panel07Scritto; public string Panel07Scritto { get { return _Panel07Scritto; } set { _Panel07Scritto = value; } }
        string _Panel08Scritto; public string Panel08Scritto { get { return _Panel08Scritto; } set { _Panel08Scritto = value; } }
        string _Panel09Scritto; public string Panel09Scritto { get { return _Panel09Scritto; } set { _Panel09Scritto = value; } }
        string _Panel10Scritto; public string Panel10Scritto { get { return _Panel10Scritto; } set { _Panel10Scritto = value; } }

        string _Panel01Title; public string Panel01Title { get { return _Panel01Title; } set { _Panel01Title = value; } }
        string _Panel02Title; public string Panel02Title { get { return _Panel02Title; } set { _Panel02Title = value; } }
        string _Panel03Title; public string Panel03Title { get { return _Panel03Title; } set { _Panel03Title = value; } }
        string _Panel04Title; public string Panel04Title { get { return _Panel04Title; } set { _Panel04Title = value; } }
        string _Panel05Title; public string Panel05Title { get { return _Panel05Title; } set { _Panel05Title = value; } }
        string _Panel06Title; public string Panel06Title { get { return _Panel06Title; } set { _Panel06Title = value; } }
        string _Panel07Title; public string Panel07Title { get { return _Panel07Title; } set { _Panel07Title = value; } }
        string _Panel08Title; public string Panel08Title { get { return _Panel08Title; } set { _Panel08Title = value; } }
        string _Panel09Title; public string Panel09Title { get { return _Panel09Title; } set { _Panel09Title = value; } }
        string _Panel10Title; public string Panel10Title { get { return _Panel10Title; } set { _Panel10Title = value; } }

        /// <summary>
        /// Color is the WPF System.Windows.Media struct, so reading the property returns a copy.
        /// Changing a channel on that copy does not change the stored colour; the whole Color has
        /// to be assigned back.
        /// </summary>
        Color _Panel01ForegroundColor; public Color Panel01ForegroundColor { get { return _Panel01ForegroundColor; } set { _Panel01ForegroundColor = value; } }
        Color _Panel02ForegroundColor; public Color Panel02ForegroundColor { get { return _Panel02ForegroundColor; } set { _Panel02ForegroundColor = value; } }
        Color _Panel03ForegroundColor; public Color Panel03ForegroundColor { get { return _Panel03ForegroundColor; } set { _Panel03ForegroundColor = value; } }
        Color _Panel04ForegroundColor; public Color Panel04ForegroundColor { get { return _Panel04ForegroundColor; } set { _Panel04ForegroundColor = value; } }
        Color _Panel05ForegroundColor; public Color Panel05ForegroundColor { get { return _Panel05ForegroundColor; } set { _Panel05ForegroundColor = value; } }
        Color _Panel06ForegroundColor; public Color Panel06ForegroundColor { get { return _Panel06ForegroundColor; } set { _Panel06ForegroundColor = value; } }
        Color _Panel07ForegroundColor; public Color Panel07ForegroundColor { get { return _Panel07ForegroundColor; } set { _Panel07ForegroundColor = value; } }
        Color _Panel08ForegroundColor; public Color Panel08ForegroundColor { get { return _Panel08ForegroundColor; } set { _Panel08ForegroundColor = value; } }
        Color _Panel09ForegroundColor; public Color Panel09ForegroundColor { get { return _Panel09ForegroundColor; } set { _Panel09ForegroundColor = value; } }
        Color _Panel10ForegroundColor; public Color Panel10ForegroundColor { get { return _Panel10ForegroundColor; } set { _Panel10ForegroundColor = value; } }
        
        Color _Panel01BackgroundColor; public Color Panel01BackgroundColor { get { return _Panel01BackgroundColor; } set { _Panel01BackgroundColor = value; } }
        Color _Panel02BackgroundColor; public Color Panel02BackgroundColor { get { return _Panel02BackgroundColor; } set { _Panel02BackgroundColor = value; } }
        Color _Panel03BackgroundColor; public Color Panel03BackgroundColor { get { return _Panel03BackgroundColor; } set { _Panel03BackgroundColor = value; } }
        Color _Panel04BackgroundColor; public Color Panel04BackgroundColor { get { return _Panel04BackgroundColor; } set { _Panel04BackgroundColor = value; } }
        Color _Panel05BackgroundColor; public Color Panel05BackgroundColor { get { return _Panel05BackgroundColor; } set { _Panel05BackgroundColor = value; } }
        Color _Panel06BackgroundColor; public Color Panel06BackgroundColor { get { return _Panel06BackgroundColor; } set { _Panel06BackgroundColor = value; } }
        Color _Panel07BackgroundColor; public Color Panel07BackgroundColor { get { return _Panel07BackgroundColor; } set { _Panel07BackgroundColor = value; } }
        Color _Panel08BackgroundColor; public Color Panel08BackgroundColor { get { return _Panel08BackgroundColor; } set { _Panel08BackgroundColor = value; } }
        Color _Panel09BackgroundColor; public Color Panel09BackgroundColor { get { return _Panel09BackgroundColor; } set { _Panel09BackgroundColor = value; } }
        Color _Panel10BackgroundColor; public Color Panel10BackgroundColor { get { return _Panel10BackgroundColor; } set { _Panel10BackgroundColor = value; } }

        /// <summary>
        /// Stored as bool rather than as a WPF Visibility value, so a view binding to these needs a
        /// converter.
        /// </summary>
        bool _Panel01IsVisible; public bool Panel01IsVisible { get { return _Panel01IsVisible; } set { _Panel01IsVisible = value; } }
        bool _Panel02IsVisible; public bool Panel02IsVisible { get { return _Panel02IsVisible; } set { _Panel02IsVisible = value; } }
        bool _Panel03IsVisible; public bool Panel03IsVisible { get { return _Panel03IsVisible; } set { _Panel03IsVisible = value; } }
        bool _Panel04IsVisible; public bool Panel04IsVisible { get { return _Panel04IsVisible; } set { _Panel04IsVisible = value; } }
        bool _Panel05IsVisible; public bool Panel05IsVisible { get { return _Panel05IsVisible; } set { _Panel05IsVisible = value; } }
        bool _Panel06IsVisible; public bool Panel06IsVisible { get { return _Panel06IsVisible; } set { _Panel06IsVisible = value; } }
        bool _Panel07IsVisible; public bool Panel07IsVisible { get { return _Panel07IsVisible; } set { _Panel07IsVisible = value; } }
        bool _Panel08IsVisible; public bool Panel08IsVisible { get { return _Panel08IsVisible; } set { _Panel08IsVisible = value; } }
        bool _Panel09IsVisible; public bool Panel09IsVisible { get { return _Panel09IsVisible; } set { _Panel09IsVisible = value; } }
        bool _Panel10IsVisible; public bool Panel10IsVisible { get { return _Panel10IsVisible; } set { _Panel10IsVisible = value; } }
        /// <summary>
        /// A double with no range check in the setter. The default of 100 is kept as given, and any
        /// double, including a negative one, is accepted.
        /// </summary>
        double _PanelTransParency; public double PanelTransParency { get { return _PanelTransParency; } set { _PanelTransParency = value; } }

        /// <summary>
        /// BoolA and BoolB both default to false, and DurationA and DurationB to 3 and 8. None of
        /// these setters raises PropertyChanged.
        /// </summary>
        bool _BoolA;
        public bool BoolA
        {
            get { return _BoolA; }
            set { _BoolA = value; }
        }
        bool _BoolB;
        public bool BoolB
        {
            get { return _BoolB; }
            set { _BoolB = value; }
        }
        int _DurationA;
        public int DurationA
        {
            get { return _DurationA; }
            set { _DurationA = value; }
        }
        int _DurationB;
        public int DurationB
        {
            get { return _DurationB; }
            set { _DurationB = value; }
        }
        /// <summary>
        /// The setter stores the value as given with no validation, so null or an empty name is
        /// accepted.
        /// </summary>
        string _ValueA;
        public string ValueA
        {
            get { return _ValueA; }
            set { _ValueA = value; }
        }
        string _ValueB;
        public string ValueB
        {
            get { return _ValueB; }
            // Only ValueB, PellaviaTextFileName, PreferanceXMLFile and DataFolder raise
            // PropertyChanged. Bound views do not see changes to any other property unless they
            // re-read it, so a new setting that a view must follow needs the same call.
            set { _ValueB = value; NotifyPropertyChanged("ValueB"); }
        }
        /// <summary>
        /// Raises PropertyChanged on every assignment, even when the new value equals the old one,
        /// because there is no equality check before the notify call.
        /// </summary>
        string _PellaviaTextFileName;
        public string PellaviaTextFileName
        {
            get { return _PellaviaTextFileName; }
            set { _PellaviaTextFileName = value; NotifyPropertyChanged("PellaviaTextFileName"); }
        }
        string _PreferanceXMLFile;
        public string PreferanceXMLFile
        {
            get { return _PreferanceXMLFile; }
            set { _PreferanceXMLFile = value; NotifyPropertyChanged("PreferanceXMLFile"); }
        }
        /// <summary>
        /// The setter does not re-add the trailing backslash the constructor supplies. A value
        /// assigned here must end in a separator if callers keep appending file names directly.
        /// </summary>
        string _DataFolder;
        public string DataFolder
        {
            get { return _DataFolder; }
            set { _DataFolder = value; NotifyPropertyChanged("DataFolder"); }
        }
        public void DuplationB()
        {
            
        }

        /// <summary>
        /// Unlike CloneDeep, this keeps the PropertyChanged delegate. The copy and the original
        /// then notify the same subscribers, each passing itself as sender.
        /// </summary>
        public AppConfig Copy()
        {
            return (AppConfig)this.MemberwiseClone();
        }

        public void Save()
        {
            
        }

        public void Load()
        {
            
        }

        /// <summary>
        /// A field-like event: with no subscribers the delegate is null, which
        /// NotifyPropertyChanged checks for.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Protected and virtual, so a derived class can change how notifications are sent. The
        /// setters pass literal property names, so renaming a property means updating its string
        /// too, or bindings stop updating.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string property)
        {
            // Skips the call when nobody has subscribed. Invoking a null delegate would throw
            // NullReferenceException.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }


        /// <summary>
        /// Returns the directory of the entry executable without a trailing separator, or "" when
        /// there is no entry assembly. The constructor relies on this to build DataFolder.
        /// </summary>
        public static string GetExeAppPath()
        {
            // GetEntryAssembly returns null when the process was not started from a managed
            // executable, for example when it is hosted by unmanaged code. Some designer or test
            // hosts also produce this case.
            Assembly assm = Assembly.GetEntryAssembly();
            if (assm == null)
            {
                return "";
            }
            // Assembly.Location is the full path of the loaded file. GetDirectoryName strips the
            // file part, so "C:\Tools\app.exe" becomes "C:\Tools".
            return Path.GetDirectoryName(assm.Location);
        }
    }

}
