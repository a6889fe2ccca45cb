/*
 * Keeps the program's settings in an XML file and moves them between that file and the shared
 * AppConfig.Current object. The constructor records the data folder, settings file name and text
 * file name in AppConfig. If the settings file exists, it loads it into the static doc and copies
 * each value out with SetPreference. If not, it builds a new tree from AppConfig's current values
 * and saves it with WriteXML. SetXML defines the element layout and SetPreference looks up the
 * same parent and child names, so a setting added to one must be added to the other under matching
 * names. Values that do not parse on read, and failed saves, are reported through message boxes
 * that share the static button, icon, result and option fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Threading;


namespace PellaviaConfigurator
{
   /// <summary>
   /// 保存記録
   /// </summary>
   class PreferenceXDoc
   {
  /// <summary>
  /// Shared by every instance. The constructor stores the loaded file here when one exists, and
  /// SetPreference reads only this field, so it must be set before SetPreference runs. Building a
  /// second instance over an existing file replaces it. SetXML builds its own local document and
  /// does not assign this field.
  /// </summary>
  public static XDocument doc;


////////////////////////////////////////////////////////////////////////////////

   

  public PreferenceXDoc(string pathstr,
                      string pellaviaFileName,
                      string preferenceXML) 
  {
     // The chained assignment stores the folder in AppConfig.Current and keeps a local copy. The
     // full path is later formed by plain string concatenation, so pathstr must already end with a
     // directory separator. For example, "data\" with "pref.xml" gives "data\pref.xml", but "data"
     // would give "datapref.xml".
     string dataFolder = AppConfig.Current.DataFolder = pathstr;
       string preferanceXMLFile = AppConfig.Current.PreferanceXMLFile = preferenceXML;
       AppConfig.Current.PellaviaTextFileName = pellaviaFileName;
     // Existence is the only check made before loading. A file that exists but is not well-formed
     // XML makes XDocument.Load throw XmlException inside ReadXML. Nothing here catches it, so the
     // exception leaves the constructor.
     if (File.Exists(dataFolder + preferanceXMLFile))
     {
        doc = ReadXML(dataFolder + preferanceXMLFile);
        // Must follow the assignment above, because SetPreference reads the static doc instead of
        // taking the document as an argument.
        SetPreference();//文書ファイルを再現
     }
     else{
        // On this branch the file gets whatever AppConfig.Current holds at this moment, so its
        // current values, such as defaults, become the contents of the new file. The document
        // returned here is discarded, because WriteXML calls SetXML again to get the one it saves.
        // The static doc is left as it was.
        SetXML();//文書ファイルを作成
        // Takes the folder and the name separately and joins them itself, so the same
        // trailing-separator rule applies.
        WriteXML(dataFolder, preferanceXMLFile);//文書ファイルを書き込む
     }
  }
  
////////////////////////////////////////////////////////////////////////////////
  
   
  public void SetPreference()
  {
     // Every lookup below ends in Last(). This throws InvalidOperationException when the element
     // or attribute is absent, and the catch turns that, and a value that does not parse, into a
     // message box. Values assigned before the bad item stay applied, so a partly broken file
     // leaves a mix of old and new settings.
     try{
        // Descendants searches the whole tree under the root, so Candidates is found wherever it
        // sits, not only under javaScripts. If it occurs more than once, Last() takes the
        // attribute from the final one in document order, so a later duplicate overrides an
        // earlier one. Exception types other than the four named in the catch filter are not
        // handled here and pass to the caller. One example is NullReferenceException when doc was
        // never set.
        string ValueBoolA 
            = doc.Root
                 .Descendants("Candidates")
                 .Attributes("Enable")
                 .Last().Value.ToString();
        string DurationA   
            = doc.Root
                 .Descendants("Candidates")
                 .Attributes("Duration")
                 .Last().Value.ToString();
        // Elements("Filename") looks only at direct children of Candidates. Value returns the
        // element's text, so an empty Filename element yields "" rather than an exception.
        string ValueA      
            = doc.Root
                 .Descendants("Candidates")
                 .Elements("Filename")
                 .Last().Value.ToString();
        // Same lookup pattern as the Candidates group, applied to the Recognitions element and its
        // own Enable, Duration and Filename.
        string ValueBoolB
            = doc.Root
                 .Descendants("Recognitions")
                 .Attributes("Enable")
                 .Last().Value.ToString();
        string DurationB   
            = doc.Root
                 .Descendants("Recognitions")
                 .Attributes("Duration")
                 .Last().Value.ToString();
        string ValueB      
            = doc.Root
                 .Descendants("Recognitions")
                 .Elements("Filename")
                 .Last().Value.ToString();

        // The comparison is exact and case-sensitive. bool.ToString in SetXML writes "True" or
        // "False", so saved values round-trip. Text such as "true", "1" or "yes" reads as false
        // and raises no error.
        AppConfig.Current.BoolA = (ValueBoolA == "True") ? true : false;
        AppConfig.Current.BoolB = (ValueBoolB == "True") ? true : false;
        // Int32.Parse throws FormatException on text such as "" or "1.5", and OverflowException
        // above 2147483647. The catch below reports both.
        AppConfig.Current.DurationA = Int32.Parse(DurationA);
        // Both durations come from attributes of their elements, so a Duration written as a child
        // element would not be found, and Last() would throw.
        AppConfig.Current.DurationB = Int32.Parse(DurationB);
        // The file names are copied exactly as read, with no check that they name an existing
        // file.
        AppConfig.Current.ValueA = ValueA;
        AppConfig.Current.ValueB = ValueB;
        // double.Parse uses the current culture's number format, the same format ToString uses
        // when SetXML writes this value. Text it cannot read throws FormatException. Math.Round
        // with no MidpointRounding argument rounds halves to even: 42.5 becomes 42, 43.5 becomes
        // 44, and 42.6 becomes 43.
        AppConfig.Current.PanelTransParency 
            = Math.Round(double.Parse(doc.Descendants("Panel")
                    .Elements("PanelTransParencyValue")
                    .Last().Value), 0);
        // The ten IsVisible flags follow one rule. The parent name selects the group, because the
        // same child names Panel01 to Panel10 also appear under BackgroundColor, ForegroundColor,
        // Title and Scritto. Only an exact "True" turns a flag on.
        AppConfig.Current.Panel01IsVisible
             = (doc.Descendants("IsVisible")
                    .Elements("Panel01")
                    .Last().Value.ToString() == "True") ? true : false;
        AppConfig.Current.Panel02IsVisible
             = (doc.Descendants("IsVisible")
                    .Elements("Panel02")
                    .Last().Value.ToString() == "True") ? true : false;
        AppConfig.Current.Panel03IsVisible
             = (doc.Descendants("IsVisible")
                    .Elements("Panel03")
                    .Last().Value.ToString() == "True") ? true : false;
        AppConfig.Current.Panel04IsVisible
             = (doc.Descendants("IsVisible")
                    .Elements("Panel04")
                    .Last().Value.ToString() == "True") ? true : false;
        AppConfig.Current.Panel05IsVisible
             = (doc.Descendants("IsVisible")
                    .Elements("Panel05")
                    .Last().Value.ToString() == "True") ? true : false;
        AppConfig.Current.Panel06IsVisible
             = (doc.Descendants("IsVisible")
                    .Elements("Panel06")
                    .Last().Value.ToString() == "True") ? true : false;
        AppConfig.Current.Panel07IsVisible
             = (doc.Descendants("IsVisible")
                    .Elements("Panel07")
                    .Last().Value.ToString() == "True") ? true : false;
        AppConfig.Current.Panel08IsVisible
             = (doc.Descendants("IsVisible")
                    .Elements("Panel08")
                    .Last().Value.ToString() == "True") ? true : false;
        AppConfig.Current.Panel09IsVisible 
             = (doc.Descendants("IsVisible")
                    .Elements("Panel09")
                    .Last().Value.ToString() == "True") ? true : false;
        AppConfig.Current.Panel10IsVisible 
             = (doc.Descendants("IsVisible")
                    .Elements("Panel10")
                    .Last().Value.ToString() == "True") ? true : false;
        // Color.ToString writes "#AARRGGBB", for example "#FF00FF00", and ColorConverter reads
        // that form back. Named colours such as "Red" are also accepted. Text it cannot parse
        // throws, and the catch below reports that too.
        AppConfig.Current.Panel01BackgroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor")
                    .Elements("Panel01")
                    .Last().Value.ToString());
        AppConfig.Current.Panel02BackgroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor")
                    .Elements("Panel02")
                    .Last().Value.ToString());
        AppConfig.Current.Panel03BackgroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor")
                    .Elements("Panel03")
                    .Last().Value.ToString());
        AppConfig.Current.Panel04BackgroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor")
                    .Elements("Panel04")
                    .Last().Value.ToString());
        AppConfig.Current.Panel05BackgroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor")
                    .Elements("Panel05")
                    .Last().Value.ToString());
        AppConfig.Current.Panel06BackgroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor")
                    .Elements("Panel06")
                    .Last().Value.ToString());
        AppConfig.Current.Panel07BackgroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor")
                    .Elements("Panel07")
                    .Last().Value.ToString());
        AppConfig.Current.Panel08BackgroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor")
                    .Elements("Panel08")
                    .Last().Value.ToString());
        AppConfig.Current.Panel09BackgroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor")
                    .Elements("Panel09")
                    .Last().Value.ToString());
        AppConfig.Current.Panel10BackgroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("BackgroundColor")
                    .Elements("Panel10")
                    .Last().Value.ToString());
        // Foreground colours follow the same parse rule as the background colours above, keyed
        // under ForegroundColor instead.
        AppConfig.Current.Panel01ForegroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor")
                    .Elements("Panel01")
                    .Last().Value.ToString());
        AppConfig.Current.Panel02ForegroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor")
                    .Elements("Panel02")
                    .Last().Value.ToString());
        AppConfig.Current.Panel03ForegroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor")
                    .Elements("Panel03")
                    .Last().Value.ToString());
        AppConfig.Current.Panel04ForegroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor")
                    .Elements("Panel04")
                    .Last().Value.ToString());
        AppConfig.Current.Panel05ForegroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor")
                    .Elements("Panel05")
                    .Last().Value.ToString());
        AppConfig.Current.Panel06ForegroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor")
                    .Elements("Panel06")
                    .Last().Value.ToString());
        AppConfig.Current.Panel07ForegroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor")
                    .Elements("Panel07")
                    .Last().Value.ToString());
        AppConfig.Current.Panel08ForegroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor")
                    .Elements("Panel08")
                    .Last().Value.ToString());
        AppConfig.Current.Panel09ForegroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor")
                    .Elements("Panel09")
                    .Last().Value.ToString());
        AppConfig.Current.Panel10ForegroundColor 
             = (Color)ColorConverter.ConvertFromString(doc.Descendants("ForegroundColor")
                    .Elements("Panel10")
                    .Last().Value.ToString());
        // Titles are taken as plain text with no conversion. An empty element yields "" without an
        // error, but the element itself must exist or Last() throws.
        AppConfig.Current.Panel01Title 
             = doc.Descendants("Title")
                    .Elements("Panel01")
                    .Last().Value.ToString();
        AppConfig.Current.Panel02Title 
             = doc.Descendants("Title")
                    .Elements("Panel02")
                    .Last().Value.ToString();
        AppConfig.Current.Panel03Title 
             = doc.Descendants("Title")
                    .Elements("Panel03")
                    .Last().Value.ToString();
        AppConfig.Current.Panel04Title 
             = doc.Descendants("Title")
                    .Elements("Panel04")
                    .Last().Value.ToString();
        AppConfig.Current.Panel05Title 
             = doc.Descendants("Title")
                    .Elements("Panel05")
                    .Last().Value.ToString();
        AppConfig.Current.Panel06Title 
             = doc.Descendants("Title")
                    .Elements("Panel06")
                    .Last().Value.ToString();
        AppConfig.Current.Panel07Title 
             = doc.Descendants("Title")
                    .Elements("Panel07")
                    .Last().Value.ToString();
        AppConfig.Current.Panel08Title 
             = doc.Descendants("Title")
                    .Elements("Panel08")
                    .Last().Value.ToString();
        AppConfig.Current.Panel09Title 
             = doc.Descendants("Title")
                    .Elements("Panel09")
                    .Last().Value.ToString();
        AppConfig.Current.Panel10Title 
             = doc.Descendants("Title")
                    .Elements("Panel10")
                    .Last().Value.ToString();
        // Scritto texts are read the same way as the titles, from the Scritto group.
        AppConfig.Current.Panel01Scritto 
             = doc.Descendants("Scritto")
                    .Elements("Panel01")
                    .Last().Value.ToString();
        AppConfig.Current.Panel02Scritto 
             = doc.Descendants("Scritto")
                    .Elements("Panel02")
                    .Last().Value.ToString();
        AppConfig.Current.Panel03Scritto 
             = doc.Descendants("Scritto")
                    .Elements("Panel03")
                    .Last().Value.ToString();
        AppConfig.Current.Panel04Scritto 
             = doc.Descendants("Scritto")
                    .Elements("Panel04")
                    .Last().Value.ToString();
        AppConfig.Current.Panel05Scritto 
             = doc.Descendants("Scritto")
                    .Elements("Panel05")
                    .Last().Value.ToString();
        AppConfig.Current.Panel06Scritto 
             = doc.Descendants("Scritto")
                    .Elements("Panel06")
                    .Last().Value.ToString();
        AppConfig.Current.Panel07Scritto 
             = doc.Descendants("Scritto")
                    .Elements("Panel07")
                    .Last().Value.ToString();
        AppConfig.Current.Panel08Scritto 
             = doc.Descendants("Scritto")
                    .Elements("Panel08")
                    .Last().Value.ToString();
        AppConfig.Current.Panel09Scritto 
             = doc.Descendants("Scritto")
                    .Elements("Panel09")
                    .Last().Value.ToString();
        AppConfig.Current.Panel10Scritto 
             = doc.Descendants("Scritto")
                    .Elements("Panel10")
                    .Last().Value.ToString();
        // Editor button texts are keyed Editor01 to Editor10 under Button. Descendants("Button")
        // matches every element of that name in the tree, and Last() picks from all their
        // children. An extra Button element elsewhere would therefore change which value is taken.
        AppConfig.Current.Editor01Button 
             = doc.Descendants("Button")
                    .Elements("Editor01")
                    .Last().Value.ToString();
        AppConfig.Current.Editor02Button 
             = doc.Descendants("Button")
                    .Elements("Editor02")
                    .Last().Value.ToString();
        AppConfig.Current.Editor03Button 
             = doc.Descendants("Button")
                    .Elements("Editor03")
                    .Last().Value.ToString();
        AppConfig.Current.Editor04Button 
             = doc.Descendants("Button")
                    .Elements("Editor04")
                    .Last().Value.ToString();
        AppConfig.Current.Editor05Button 
             = doc.Descendants("Button")
                    .Elements("Editor05")
                    .Last().Value.ToString();
        AppConfig.Current.Editor06Button 
             = doc.Descendants("Button")
                    .Elements("Editor06")
                    .Last().Value.ToString();
        AppConfig.Current.Editor07Button 
             = doc.Descendants("Button")
                    .Elements("Editor07")
                    .Last().Value.ToString();
        AppConfig.Current.Editor08Button 
             = doc.Descendants("Button")
                    .Elements("Editor08")
                    .Last().Value.ToString();
        AppConfig.Current.Editor09Button 
             = doc.Descendants("Button")
                    .Elements("Editor09")
                    .Last().Value.ToString();
        AppConfig.Current.Editor10Button 
             = doc.Descendants("Button")
                    .Elements("Editor10")
                    .Last().Value.ToString();
        // Labels use the same Editor01 to Editor10 names under Label, so only the parent name
        // tells them apart from the button texts.
        AppConfig.Current.Editor01Label 
             = doc.Descendants("Label")
                    .Elements("Editor01")
                    .Last().Value.ToString();
        AppConfig.Current.Editor02Label 
             = doc.Descendants("Label")
                    .Elements("Editor02")
                    .Last().Value.ToString();
        AppConfig.Current.Editor03Label 
             = doc.Descendants("Label")
                    .Elements("Editor03")
                    .Last().Value.ToString();
        AppConfig.Current.Editor04Label 
             = doc.Descendants("Label")
                    .Elements("Editor04")
                    .Last().Value.ToString();
        AppConfig.Current.Editor05Label 
             = doc.Descendants("Label")
                    .Elements("Editor05")
                    .Last().Value.ToString();
        AppConfig.Current.Editor06Label 
             = doc.Descendants("Label")
                    .Elements("Editor06")
                    .Last().Value.ToString();
        AppConfig.Current.Editor07Label 
             = doc.Descendants("Label")
                    .Elements("Editor07")
                    .Last().Value.ToString();
        AppConfig.Current.Editor08Label 
             = doc.Descendants("Label")
                    .Elements("Editor08")
                    .Last().Value.ToString();
        AppConfig.Current.Editor09Label 
             = doc.Descendants("Label")
                    .Elements("Editor09")
                    .Last().Value.ToString();
        AppConfig.Current.Editor10Label 
             = doc.Descendants("Label")
                    .Elements("Editor10")
                    .Last().Value.ToString();
        // IsNotAutoClose and IsEditorWhitePopup are direct children of Editor. That is why
        // Elements is applied to Editor here, while button texts and labels sit one level deeper.
        AppConfig.Current.EditorNotAutoClose
             = (doc.Descendants("Editor")
                    .Elements("IsNotAutoClose")
                    .Last().Value.ToString() == "True") ? true : false;
        AppConfig.Current.EditorWhitePopup
             = (doc.Descendants("Editor")
                    .Elements("IsEditorWhitePopup")
                    .Last().Value.ToString() == "True") ? true : false;
        // The five character-set flags sit in CharSet inside Editor. Each one is on only for an
        // exact "True", so a missing-case or misspelt value silently turns that character class
        // off.
        AppConfig.Current.CharsetNumber
             = (doc.Descendants("CharSet")
                    .Elements("CharsetNumberIncluded")
                    .Last().Value.ToString() == "True") ? true : false;
        AppConfig.Current.CharsetUppercase
             = (doc.Descendants("CharSet")
                    .Elements("CharsetUppercaseIncluded")
                    .Last().Value.ToString() == "True") ? true : false;
        AppConfig.Current.CharsetLowercase
             = (doc.Descendants("CharSet")
                    .Elements("CharsetLowercaseIncluded")
                    .Last().Value.ToString() == "True") ? true : false;
        AppConfig.Current.CharsetHiragana
             = (doc.Descendants("CharSet")
                    .Elements("CharsetHiraganaIncluded")
                    .Last().Value.ToString() == "True") ? true : false;
        AppConfig.Current.CharsetKatakana
             = (doc.Descendants("CharSet")
                    .Elements("CharsetKatakanaIncluded")
                    .Last().Value.ToString() == "True") ? true : false;

     }catch(Exception ex) when (ex is InvalidOperationException || ex is FormatException || ex is OverflowException || ex is NotSupportedException){
          // This covers missing elements or attributes and values that do not parse. It names no
          // item, so the user is not told which one was wrong.
          MessageBox.Show("環境設定ファイルのデータに問題があるようです。\n", 
                          " ",
                          mbB,mbI,mbR,mbO);
     }
  }

////////////////////////////////////////////////////////////////////////////////

  /// <summary>
  /// XMLファイルを読み込み，文書を返す
  /// </summary>
  private XDocument ReadXML(string xmlfile)
  {
     // Load takes a path, reads the whole document into memory at once, and does not keep the file
     // open afterwards.
     XDocument xml = XDocument.Load(xmlfile);
     
     return xml;
  }

////////////////////////////////////////////////////////////////////////////////

static MessageBoxButton mbB = MessageBoxButton.OK;  
/// <summary>
/// Both message boxes in this class share these four settings: an OK button, the Asterisk icon, OK
/// as the default result, and DefaultDesktopOnly. DefaultDesktopOnly puts the box on the active
/// desktop, and no owner window is passed.
/// </summary>
static MessageBoxImage mbI = MessageBoxImage.Asterisk;
static MessageBoxResult mbR = MessageBoxResult.OK;
static MessageBoxOptions mbO = MessageBoxOptions.DefaultDesktopOnly;

////////////////////////////////////////////////////////////////////////////////

  static string PathStr = "";
  /// <summary>
  /// WriteXML sets this to the file name it last saved, along with the folder field above it. Both
  /// start empty, and nothing in this class reads them before WriteXML assigns them.
  /// </summary>
  public static string PreferenceXML = "";
       
      /// <summary>
      /// XMLを作成し文書を返す
      /// </summary>
      public XDocument SetXML()
      {
         // The declaration sets version 1.0 and UTF-8 encoding for the saved file.
         XDeclaration xdec = new XDeclaration("1.0","utf-8","true");
         // This tree is the file format. Preference holds javaScripts (Candidates and
         // Recognitions, each with Enable and Duration attributes and a Filename child) and Panel
         // (the transparency value plus five groups of Panel01 to Panel10). It also holds Editor
         // (Button and Label groups of Editor01 to Editor10, two flags and CharSet). SetPreference
         // finds each value by these parent and child names. Every value passes through ToString,
         // so a null AppConfig string makes building throw NullReferenceException.
         XDocument doc = new XDocument(xdec
             , new XComment("LINQ to XML Preference")
             , new XElement("Preference"
                  , new XAttribute(XNamespace.Xml + "space", "preserve")
                  , new XElement("javaScripts"
                  , new XElement("Candidates"
                      ,new XAttribute("Enable"  , AppConfig.Current.BoolA.ToString())
                      ,new XAttribute("Duration", AppConfig.Current.DurationA.ToString())
                      ,new XElement("Filename"  , AppConfig.Current.ValueA.ToString())
                    )
                  , new XElement("Recognitions"
                      ,new XAttribute("Enable"  , AppConfig.Current.BoolB.ToString())
                      ,new XAttribute("Duration", AppConfig.Current.DurationB.ToString())
                      ,new XElement("Filename"  , AppConfig.Current.ValueB.ToString())
                    )
                  )
               , new XElement("Panel"
                  , new XElement("PanelTransParencyValue"           , AppConfig.Current.PanelTransParency.ToString())
                  , new XElement("IsVisible"
                      ,new XElement("Panel01"                       , AppConfig.Current.Panel01IsVisible.ToString())
                      ,new XElement("Panel02"                       , AppConfig.Current.Panel02IsVisible.ToString())
                      ,new XElement("Panel03"                       , AppConfig.Current.Panel03IsVisible.ToString())
                      ,new XElement("Panel04"                       , AppConfig.Current.Panel04IsVisible.ToString())
                      ,new XElement("Panel05"                       , AppConfig.Current.Panel05IsVisible.ToString())
                      ,new XElement("Panel06"                       , AppConfig.Current.Panel06IsVisible.ToString())
                      ,new XElement("Panel07"                       , AppConfig.Current.Panel07IsVisible.ToString())
                      ,new XElement("Panel08"                       , AppConfig.Current.Panel08IsVisible.ToString())
                      ,new XElement("Panel09"                       , AppConfig.Current.Panel09IsVisible.ToString())
                      ,new XElement("Panel10"                       , AppConfig.Current.Panel10IsVisible.ToString())
                    )
                  , new XElement("BackgroundColor"
                      ,new XElement("Panel01"                       , AppConfig.Current.Panel01BackgroundColor.ToString())
                      ,new XElement("Panel02"                       , AppConfig.Current.Panel02BackgroundColor.ToString())
                      ,new XElement("Panel03"                       , AppConfig.Current.Panel03BackgroundColor.ToString())
                      ,new XElement("Panel04"                       , AppConfig.Current.Panel04BackgroundColor.ToString())
                      ,new XElement("Panel05"                       , AppConfig.Current.Panel05BackgroundColor.ToString())
                      ,new XElement("Panel06"                       , AppConfig.Current.Panel06BackgroundColor.ToString())
                      ,new XElement("Panel07"                       , AppConfig.Current.Panel07BackgroundColor.ToString())
                      ,new XElement("Panel08"                       , AppConfig.Current.Panel08BackgroundColor.ToString())
                      ,new XElement("Panel09"                       , AppConfig.Current.Panel09BackgroundColor.ToString())
                      ,new XElement("Panel10"                       , AppConfig.Current.Panel10BackgroundColor.ToString())
                    )
                 , new XElement("ForegroundColor"
                      ,new XElement("Panel01"                       , AppConfig.Current.Panel01ForegroundColor.ToString())
                      ,new XElement("Panel02"                       , AppConfig.Current.Panel02ForegroundColor.ToString())
                      ,new XElement("Panel03"                       , AppConfig.Current.Panel03ForegroundColor.ToString())
                      ,new XElement("Panel04"                       , AppConfig.Current.Panel04ForegroundColor.ToString())
                      ,new XElement("Panel05"                       , AppConfig.Current.Panel05ForegroundColor.ToString())
                      ,new XElement("Panel06"                       , AppConfig.Current.Panel06ForegroundColor.ToString())
                      ,new XElement("Panel07"                       , AppConfig.Current.Panel07ForegroundColor.ToString())
                      ,new XElement("Panel08"                       , AppConfig.Current.Panel08ForegroundColor.ToString())
                      ,new XElement("Panel09"                       , AppConfig.Current.Panel09ForegroundColor.ToString())
                      ,new XElement("Panel10"                       , AppConfig.Current.Panel10ForegroundColor.ToString())
                    )
                  , new XElement("Title"
                      ,new XElement("Panel01"                       , AppConfig.Current.Panel01Title.ToString())
                      ,new XElement("Panel02"                       , AppConfig.Current.Panel02Title.ToString())
                      ,new XElement("Panel03"                       , AppConfig.Current.Panel03Title.ToString())
                      ,new XElement("Panel04"                       , AppConfig.Current.Panel04Title.ToString())
                      ,new XElement("Panel05"                       , AppConfig.Current.Panel05Title.ToString())
                      ,new XElement("Panel06"                       , AppConfig.Current.Panel06Title.ToString())
                      ,new XElement("Panel07"                       , AppConfig.Current.Panel07Title.ToString())
                      ,new XElement("Panel08"                       , AppConfig.Current.Panel08Title.ToString())
                      ,new XElement("Panel09"                       , AppConfig.Current.Panel09Title.ToString())
                      ,new XElement("Panel10"                       , AppConfig.Current.Panel10Title.ToString())
                    )
                  , new XElement("Scritto"
                      ,new XElement("Panel01"                       , AppConfig.Current.Panel01Scritto.ToString())
                      ,new XElement("Panel02"                       , AppConfig.Current.Panel02Scritto.ToString())
                      ,new XElement("Panel03"                       , AppConfig.Current.Panel03Scritto.ToString())
                      ,new XElement("Panel04"                       , AppConfig.Current.Panel04Scritto.ToString())
                      ,new XElement("Panel05"                       , AppConfig.Current.Panel05Scritto.ToString())
                      ,new XElement("Panel06"                       , AppConfig.Current.Panel06Scritto.ToString())
                      ,new XElement("Panel07"                       , AppConfig.Current.Panel07Scritto.ToString())
                      ,new XElement("Panel08"                       , AppConfig.Current.Panel08Scritto.ToString())
                      ,new XElement("Panel09"                       , AppConfig.Current.Panel09Scritto.ToString())
                      ,new XElement("Panel10"                       , AppConfig.Current.Panel10Scritto.ToString())
                    )
               )
               , new XElement("Editor"
                  , new XElement("Button"
                      ,new XElement("Editor01"                      , AppConfig.Current.Editor01Button.ToString())
                      ,new XElement("Editor02"                      , AppConfig.Current.Editor02Button.ToString())
                      ,new XElement("Editor03"                      , AppConfig.Current.Editor03Button.ToString())
                      ,new XElement("Editor04"                      , AppConfig.Current.Editor04Button.ToString())
                      ,new XElement("Editor05"                      , AppConfig.Current.Editor05Button.ToString())
                      ,new XElement("Editor06"                      , AppConfig.Current.Editor06Button.ToString())
                      ,new XElement("Editor07"                      , AppConfig.Current.Editor07Button.ToString())
                      ,new XElement("Editor08"                      , AppConfig.Current.Editor08Button.ToString())
                      ,new XElement("Editor09"                      , AppConfig.Current.Editor09Button.ToString())
                      ,new XElement("Editor10"                      , AppConfig.Current.Editor10Button.ToString())
                    )
                  , new XElement("Label"
                      ,new XElement("Editor01"                      , AppConfig.Current.Editor01Label.ToString())   
                      ,new XElement("Editor02"                      , AppConfig.Current.Editor02Label.ToString()) 
                      ,new XElement("Editor03"                      , AppConfig.Current.Editor03Label.ToString()) 
                      ,new XElement("Editor04"                      , AppConfig.Current.Editor04Label.ToString()) 
                      ,new XElement("Editor05"                      , AppConfig.Current.Editor05Label.ToString()) 
                      ,new XElement("Editor06"                      , AppConfig.Current.Editor06Label.ToString()) 
                      ,new XElement("Editor07"                      , AppConfig.Current.Editor07Label.ToString()) 
                      ,new XElement("Editor08"                      , AppConfig.Current.Editor08Label.ToString()) 
                      ,new XElement("Editor09"                      , AppConfig.Current.Editor09Label.ToString()) 
                      ,new XElement("Editor10"                      , AppConfig.Current.Editor10Label.ToString()) 
                    )
                  , new XElement("IsNotAutoClose"                   , AppConfig.Current.EditorNotAutoClose.ToString())
                  , new XElement("IsEditorWhitePopup"               , AppConfig.Current.EditorWhitePopup.ToString())
                  , new XElement("CharSet"
                      ,new XElement("CharsetNumberIncluded"         , AppConfig.Current.CharsetNumber.ToString())
                      ,new XElement("CharsetUppercaseIncluded"      , AppConfig.Current.CharsetUppercase.ToString())
                      ,new XElement("CharsetLowercaseIncluded"      , AppConfig.Current.CharsetLowercase.ToString())
                      ,new XElement("CharsetHiraganaIncluded"       , AppConfig.Current.CharsetHiragana.ToString())
                      ,new XElement("CharsetKatakanaIncluded"       , AppConfig.Current.CharsetKatakana.ToString())
                    )
               )
            )
         );

         // What happens next depends on the caller: WriteXML saves this tree, while the
         // constructor's first-run branch ignores it.
         return doc;
      }
   
      /// <summary>
      /// Always builds a fresh tree from AppConfig.Current through SetXML. The saved file therefore
      /// reflects the current settings, not the static doc loaded at start.
      /// </summary>
      public void WriteXML(string pathstr,
                           string preferenceXML)
      {
        // The two arguments go into the static fields, and the path is rebuilt from them as folder
        // plus name, with no separator added.
        PathStr = pathstr;
        PreferenceXML = preferenceXML;
      
        // Called outside the try block, so an exception while building the tree, such as one
        // caused by a null string value, is not turned into the message box below.
        XDocument xml = SetXML();
        using (StringWriter sw = new StringWriter())
        {
           try
           {
              XmlWriterSettings settings = new XmlWriterSettings();
              settings.Indent = true;//インデントをつける
              XmlWriter xw = XmlWriter.Create(sw, settings);
              xml.Save(xw);
              xw.Close();
              // XDocument.Save with a path creates the file or overwrites an existing one.
              // Failures here, such as a missing folder or a file without write permission, go to
              // the catch below.
              xml.Save(PathStr+PreferenceXML);
           }
           catch
           {
              // The bare catch takes every exception type from the try block. The message shows
              // the full path that could not be written but no exception details, and the method
              // then returns normally.
              MessageBox.Show(PathStr+PreferenceXML+"\nに書き込めませんでした。\n", 
                              " ",
                              mbB,mbI,mbR,mbO);
           }
        }
      }
   }
}
