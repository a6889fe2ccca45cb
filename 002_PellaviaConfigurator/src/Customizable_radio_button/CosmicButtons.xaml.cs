#pragma warning disable 1591

namespace Customizable_radio_button {
    using System;
    
    
    /// <summary>
    /// CosmicButtons
    /// </summary>
    public class CosmicButtons : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        
        #region フィールド

        public static readonly System.Windows.DependencyProperty CosmicBackgroundProperty = System.Windows.DependencyProperty
                                .Register("CosmicBackground", typeof(System.Windows.Media.Brush), typeof(CosmicButtons),
                                          new System.Windows.UIPropertyMetadata(System.Windows.Media.Brushes.White));

        private bool _contentLoaded;
        private System.Collections.Hashtable rHAT;

        internal CosmicButtons UserControl;
        internal System.Windows.Controls.Grid LayoutRoot;
        internal System.Windows.Controls.Button button_01;
        internal System.Windows.Controls.Button button_02;
        internal System.Windows.Controls.Button button_03;
        internal System.Windows.Controls.Button button_04;
        internal System.Windows.Controls.Button button_05;
        internal System.Windows.Controls.Button button_06;
        internal System.Windows.Controls.Button button_07;
        internal System.Windows.Controls.Button button_08;
        internal System.Windows.Controls.Button button_09;
        internal System.Windows.Controls.Button button_10;
        internal System.Windows.Shapes.Rectangle rectangle_01;
        internal System.Windows.Shapes.Rectangle rectangle_02;
        internal System.Windows.Shapes.Rectangle rectangle_03;
        internal System.Windows.Shapes.Rectangle rectangle_04;
        internal System.Windows.Shapes.Rectangle rectangle_05;
        internal System.Windows.Shapes.Rectangle rectangle_06;
        internal System.Windows.Shapes.Rectangle rectangle_07;
        internal System.Windows.Shapes.Rectangle rectangle_08;
        internal System.Windows.Shapes.Rectangle rectangle_09;
        internal System.Windows.Shapes.Rectangle rectangle_10;

        public System.Windows.Media.Brush CosmicBackground {
            get { return (System.Windows.Media.Brush)GetValue(CosmicBackgroundProperty); }
            set { SetValue(CosmicBackgroundProperty, value); }
        }

        public PellaviaConfigurator.Window1 Win1;
        #endregion

        #region パブリック プロパティ

        public string SelectedListBox1Str = "";
        public string RadioCheckStr = "";
        #endregion

        #region 構築
        public CosmicButtons() {
            this.InitializeComponent();
        }
        public CosmicButtons(System.Windows.Window w) {
            this.InitializeComponent();
        }
        public void SendWindow(PellaviaConfigurator.Window1 w) {
            Win1 = w;
        }
        public void SetHash(System.Collections.Hashtable rhat) {
            rHAT = rhat;
        }
        public static System.Windows.Media.Color MColorF(System.Drawing.Color color)
        {
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }
        public static System.Drawing.Color DColorF(System.Windows.Media.Color color)
        {
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }
        public void PushButtonsProperty(CosmicButtons CB)
        {
        }
        public void SetVisivility(object ac)
        {
            PellaviaConfigurator.AppConfig acp = (PellaviaConfigurator.AppConfig)ac;
            rectangle_01.Opacity = acp.Panel01IsVisible == true ? 0.01 : 1;
            rectangle_02.Opacity = acp.Panel02IsVisible == true ? 0.01 : 1;
            rectangle_03.Opacity = acp.Panel03IsVisible == true ? 0.01 : 1;
            rectangle_04.Opacity = acp.Panel04IsVisible == true ? 0.01 : 1;
            rectangle_05.Opacity = acp.Panel05IsVisible == true ? 0.01 : 1;
            rectangle_06.Opacity = acp.Panel06IsVisible == true ? 0.01 : 1;
            rectangle_07.Opacity = acp.Panel07IsVisible == true ? 0.01 : 1;
            rectangle_08.Opacity = acp.Panel08IsVisible == true ? 0.01 : 1;
            rectangle_09.Opacity = acp.Panel09IsVisible == true ? 0.01 : 1;
            rectangle_10.Opacity = acp.Panel10IsVisible == true ? 0.01 : 1;
        }
        public object GetVisivility(object ac)
        {
            PellaviaConfigurator.AppConfig acp = (PellaviaConfigurator.AppConfig)ac;
            acp.Panel01IsVisible = rectangle_01.Opacity == 0.01 ? true : false;
            acp.Panel02IsVisible = rectangle_02.Opacity == 0.01 ? true : false;
            acp.Panel03IsVisible = rectangle_03.Opacity == 0.01 ? true : false;
            acp.Panel04IsVisible = rectangle_04.Opacity == 0.01 ? true : false;
            acp.Panel05IsVisible = rectangle_05.Opacity == 0.01 ? true : false;
            acp.Panel06IsVisible = rectangle_06.Opacity == 0.01 ? true : false;
            acp.Panel07IsVisible = rectangle_07.Opacity == 0.01 ? true : false;
            acp.Panel08IsVisible = rectangle_08.Opacity == 0.01 ? true : false;
            acp.Panel09IsVisible = rectangle_09.Opacity == 0.01 ? true : false;
            acp.Panel10IsVisible = rectangle_10.Opacity == 0.01 ? true : false;
            return acp;
        }
        public void SetBackground(object ac)
        {
            PellaviaConfigurator.AppConfig acp = (PellaviaConfigurator.AppConfig)ac;
            button_01.SetValue(System.Windows.Controls.Control.BackgroundProperty, new System.Windows.Media.SolidColorBrush(acp.Panel01BackgroundColor));
            button_02.SetValue(System.Windows.Controls.Control.BackgroundProperty, new System.Windows.Media.SolidColorBrush(acp.Panel02BackgroundColor));
            button_03.SetValue(System.Windows.Controls.Control.BackgroundProperty, new System.Windows.Media.SolidColorBrush(acp.Panel03BackgroundColor));
            button_04.SetValue(System.Windows.Controls.Control.BackgroundProperty, new System.Windows.Media.SolidColorBrush(acp.Panel04BackgroundColor));
            button_05.SetValue(System.Windows.Controls.Control.BackgroundProperty, new System.Windows.Media.SolidColorBrush(acp.Panel05BackgroundColor));
            button_06.SetValue(System.Windows.Controls.Control.BackgroundProperty, new System.Windows.Media.SolidColorBrush(acp.Panel06BackgroundColor));
            button_07.SetValue(System.Windows.Controls.Control.BackgroundProperty, new System.Windows.Media.SolidColorBrush(acp.Panel07BackgroundColor));
            button_08.SetValue(System.Windows.Controls.Control.BackgroundProperty, new System.Windows.Media.SolidColorBrush(acp.Panel08BackgroundColor));
            button_09.SetValue(System.Windows.Controls.Control.BackgroundProperty, new System.Windows.Media.SolidColorBrush(acp.Panel09BackgroundColor));
            button_10.SetValue(System.Windows.Controls.Control.BackgroundProperty, new System.Windows.Media.SolidColorBrush(acp.Panel10BackgroundColor));
        }
        public object GetBackground(object ac)
        {
            PellaviaConfigurator.AppConfig acp = (PellaviaConfigurator.AppConfig)ac;
            acp.Panel01BackgroundColor = (button_01.GetValue(System.Windows.Controls.Control.BackgroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel02BackgroundColor = (button_02.GetValue(System.Windows.Controls.Control.BackgroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel03BackgroundColor = (button_03.GetValue(System.Windows.Controls.Control.BackgroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel04BackgroundColor = (button_04.GetValue(System.Windows.Controls.Control.BackgroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel05BackgroundColor = (button_05.GetValue(System.Windows.Controls.Control.BackgroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel06BackgroundColor = (button_06.GetValue(System.Windows.Controls.Control.BackgroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel07BackgroundColor = (button_07.GetValue(System.Windows.Controls.Control.BackgroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel08BackgroundColor = (button_08.GetValue(System.Windows.Controls.Control.BackgroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel09BackgroundColor = (button_09.GetValue(System.Windows.Controls.Control.BackgroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel10BackgroundColor = (button_10.GetValue(System.Windows.Controls.Control.BackgroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            return acp;
        }
        public void SetForeground(object ac)
        {
            PellaviaConfigurator.AppConfig acp = (PellaviaConfigurator.AppConfig)ac;
            button_01.Foreground = new System.Windows.Media.SolidColorBrush(acp.Panel01ForegroundColor);
            button_02.Foreground = new System.Windows.Media.SolidColorBrush(acp.Panel02ForegroundColor);
            button_03.Foreground = new System.Windows.Media.SolidColorBrush(acp.Panel03ForegroundColor);
            button_04.Foreground = new System.Windows.Media.SolidColorBrush(acp.Panel04ForegroundColor);
            button_05.Foreground = new System.Windows.Media.SolidColorBrush(acp.Panel05ForegroundColor);
            button_06.Foreground = new System.Windows.Media.SolidColorBrush(acp.Panel06ForegroundColor);
            button_07.Foreground = new System.Windows.Media.SolidColorBrush(acp.Panel07ForegroundColor);
            button_08.Foreground = new System.Windows.Media.SolidColorBrush(acp.Panel08ForegroundColor);
            button_09.Foreground = new System.Windows.Media.SolidColorBrush(acp.Panel09ForegroundColor);
            button_10.Foreground = new System.Windows.Media.SolidColorBrush(acp.Panel10ForegroundColor);
        }
        public object GetForeground(object ac)
        {
            PellaviaConfigurator.AppConfig acp = (PellaviaConfigurator.AppConfig)ac;
            acp.Panel01ForegroundColor = (button_01.GetValue(System.Windows.Controls.Control.ForegroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel02ForegroundColor = (button_02.GetValue(System.Windows.Controls.Control.ForegroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel03ForegroundColor = (button_03.GetValue(System.Windows.Controls.Control.ForegroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel04ForegroundColor = (button_04.GetValue(System.Windows.Controls.Control.ForegroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel05ForegroundColor = (button_05.GetValue(System.Windows.Controls.Control.ForegroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel06ForegroundColor = (button_06.GetValue(System.Windows.Controls.Control.ForegroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel07ForegroundColor = (button_07.GetValue(System.Windows.Controls.Control.ForegroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel08ForegroundColor = (button_08.GetValue(System.Windows.Controls.Control.ForegroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel09ForegroundColor = (button_09.GetValue(System.Windows.Controls.Control.ForegroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            acp.Panel10ForegroundColor = (button_10.GetValue(System.Windows.Controls.Control.ForegroundProperty) as System.Windows.Media.SolidColorBrush).Color;
            return acp;
        }
        public void SetTitle(object ac)
        {
            PellaviaConfigurator.AppConfig acp = (PellaviaConfigurator.AppConfig)ac;
            button_01.Content = acp.Panel01Title.ToString();
            button_02.Content = acp.Panel02Title.ToString();
            button_03.Content = acp.Panel03Title.ToString();
            button_04.Content = acp.Panel04Title.ToString();
            button_05.Content = acp.Panel05Title.ToString();
            button_06.Content = acp.Panel06Title.ToString();
            button_07.Content = acp.Panel07Title.ToString();
            button_08.Content = acp.Panel08Title.ToString();
            button_09.Content = acp.Panel09Title.ToString();
            button_10.Content = acp.Panel10Title.ToString();
        }
        public object GetTitle(object ac)
        {
            PellaviaConfigurator.AppConfig acp = (PellaviaConfigurator.AppConfig)ac;
            acp.Panel01Title = button_01.Content == null ? "" : button_01.Content.ToString();
            acp.Panel02Title = button_02.Content == null ? "" : button_02.Content.ToString();
            acp.Panel03Title = button_03.Content == null ? "" : button_03.Content.ToString();
            acp.Panel04Title = button_04.Content == null ? "" : button_04.Content.ToString();
            acp.Panel05Title = button_05.Content == null ? "" : button_05.Content.ToString();
            acp.Panel06Title = button_06.Content == null ? "" : button_06.Content.ToString();
            acp.Panel07Title = button_07.Content == null ? "" : button_07.Content.ToString();
            acp.Panel08Title = button_08.Content == null ? "" : button_08.Content.ToString();
            acp.Panel09Title = button_09.Content == null ? "" : button_09.Content.ToString();
            acp.Panel10Title = button_10.Content == null ? "" : button_10.Content.ToString();
            return acp;
        }
        public void SetScritto(object ac)
        {
            PellaviaConfigurator.AppConfig acp = (PellaviaConfigurator.AppConfig)ac;
            button_01.ToolTip = acp.Panel01Scritto.ToString();
            button_02.ToolTip = acp.Panel02Scritto.ToString();
            button_03.ToolTip = acp.Panel03Scritto.ToString();
            button_04.ToolTip = acp.Panel04Scritto.ToString();
            button_05.ToolTip = acp.Panel05Scritto.ToString();
            button_06.ToolTip = acp.Panel06Scritto.ToString();
            button_07.ToolTip = acp.Panel07Scritto.ToString();
            button_08.ToolTip = acp.Panel08Scritto.ToString();
            button_09.ToolTip = acp.Panel09Scritto.ToString();
            button_10.ToolTip = acp.Panel10Scritto.ToString();
        }
        public object GetScritto(object ac)
        {
            PellaviaConfigurator.AppConfig acp = (PellaviaConfigurator.AppConfig)ac;
            acp.Panel01Scritto = button_01.ToolTip == null ? "" : button_01.ToolTip.ToString();
            acp.Panel02Scritto = button_02.ToolTip == null ? "" : button_02.ToolTip.ToString();
            acp.Panel03Scritto = button_03.ToolTip == null ? "" : button_03.ToolTip.ToString();
            acp.Panel04Scritto = button_04.ToolTip == null ? "" : button_04.ToolTip.ToString();
            acp.Panel05Scritto = button_05.ToolTip == null ? "" : button_05.ToolTip.ToString();
            acp.Panel06Scritto = button_06.ToolTip == null ? "" : button_06.ToolTip.ToString();
            acp.Panel07Scritto = button_07.ToolTip == null ? "" : button_07.ToolTip.ToString();
            acp.Panel08Scritto = button_08.ToolTip == null ? "" : button_08.ToolTip.ToString();
            acp.Panel09Scritto = button_09.ToolTip == null ? "" : button_09.ToolTip.ToString();
            acp.Panel10Scritto = button_10.ToolTip == null ? "" : button_10.ToolTip.ToString();
            return acp;
        }
        #endregion

        private void button_MouseRightButtonDown(object sender,
                                                 System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Windows.Controls.Button hoge = (System.Windows.Controls.Button)sender;
            System.Windows.IDataObject iData = System.Windows.Clipboard.GetDataObject();
            if (iData != null)
            {
                if (iData.GetData(System.Windows.DataFormats.Text) != null)
                {
                    if (rHAT[(string)iData.GetData(System.Windows.DataFormats.Text)] != null &&
                        rHAT[(string)iData.GetData(System.Windows.DataFormats.Text)].ToString().Length != 0)
                    {
                        string str1 = rHAT[(string)iData.GetData(System.Windows.DataFormats.Text)].ToString();
                        hoge.Content = str1.Replace("&", "\r\n");
                        if(hoge.Content.ToString().Length <= str1.Length + 1)
                        {
                            hoge.FontSize = 15;
                        }
                        else
                        {
                            hoge.FontSize = 10.2;
                        }
                        hoge.ToolTip = (string)iData.GetData(System.Windows.DataFormats.Text);
                   }
                }
            }
        }
        private void button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.Button hoge = (System.Windows.Controls.Button)sender;
            if (RadioCheckStr != "V")
            {
                if (RadioCheckStr == "B" || RadioCheckStr == "F")
                {
                    System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
                    System.Windows.Media.SolidColorBrush scb;
                    scb = (RadioCheckStr == "B") ? (System.Windows.Media.SolidColorBrush)hoge.GetValue(System.Windows.Controls.Control.BackgroundProperty)
                                                 : (System.Windows.Media.SolidColorBrush)hoge.Foreground;
                    colorDialog.Color = CosmicButtons.DColorF(scb.Color);
                    colorDialog.AllowFullOpen = true;
                    colorDialog.SolidColorOnly = false;
                    // ColorDialog reads each custom colour as 0x00BBGGRR.
                    colorDialog.CustomColors = new int[] { 0x00628F, 0x3C14DC, 0x00008B, 0x1E69D2, 0x9314FF, 0x006400, 0x808000, 
                                                           0xD1CE00, 0x2F6B55, 0x8B008B, 0x0045FF, 0x2D52A0, 0x82004B, 0xCC6600, 
                                                           0x20A5DA, 0xA09E5F };
                    if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (RadioCheckStr == "B")
                        {
                            hoge.SetValue(System.Windows.Controls.Control.BackgroundProperty, new System.Windows.Media.SolidColorBrush(CosmicButtons.MColorF(colorDialog.Color)));
                        }
                        else
                        {
                            hoge.Foreground = new System.Windows.Media.SolidColorBrush(CosmicButtons.MColorF(colorDialog.Color));
                        }
                    }
                }
                else if (RadioCheckStr == "T")
                {
                    if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl) == true)
                    {
                        hoge.Content = "";
                        hoge.ToolTip = "";
                    }
                    else
                    {
                        Win1.LastPressedButton = hoge;
                        Win1.GridSearch.Visibility = System.Windows.Visibility.Visible;
                        Win1.tabControl1.Visibility = System.Windows.Visibility.Hidden;
                        Win1.button_Ok.Visibility = System.Windows.Visibility.Hidden;
                        Win1.Title = "キーワード  ＜―＞ タイトル　検索";
                        Win1.TextBox1.Text = "\n";
                        Win1.TextBox1.Text = hoge.Content.ToString().Replace("\r\n", "&").Replace("\n", "&");
                    }
                }
            }
            if (hoge.ToolTip != null)
            {
                if (hoge.ToolTip.ToString().Length != 0)
                {
                    try
                    {
                        System.Windows.Clipboard.SetDataObject(hoge.ToolTip.ToString(), true);
                    }
                    catch { }
                }
            }
            
        }

        private void button_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            
        }
        private void rectangle_MouseLeftButtonDown(object sender,
                                                 System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Windows.Shapes.Rectangle rect = (System.Windows.Shapes.Rectangle)sender;
            if (rect.Opacity == 1.0)
            {
                rect.Opacity = 0.01;
            }
            else {
                rect.Opacity = 1.0;
            }
            Win1.GetRectangleVisivility(rect);
        }
        private void button_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.Button hoge = (System.Windows.Controls.Button)sender;
            if (hoge.Content != null)
            {
                if (hoge.Content.ToString().Length != 0)
                {
                    if (hoge.Content.ToString().LastIndexOf("\n") == hoge.Content.ToString().IndexOf("\n"))
                    {
                        hoge.FontSize = 15;
                    }
                    else
                    {
                        hoge.FontSize = 10.2;
                    }
                }
            }
        }
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/PellaviaConfigurator;component/cosmicbuttons.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\CosmicButtons.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.UserControl = ((Customizable_radio_button.CosmicButtons)(target));
            return;
            case 2:
            this.LayoutRoot = ((System.Windows.Controls.Grid)(target));
            return;
            case 3:
            this.button_01 = ((System.Windows.Controls.Button)(target));
            
            #line 305 "..\..\CosmicButtons.xaml"
            this.button_01.Loaded += new System.Windows.RoutedEventHandler(this.button_Loaded);
            
            #line default
            #line hidden
            
            #line 305 "..\..\CosmicButtons.xaml"
            this.button_01.Click += new System.Windows.RoutedEventHandler(this.button_Click);
            
            #line default
            #line hidden
            
            #line 305 "..\..\CosmicButtons.xaml"
            this.button_01.MouseRightButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.button_MouseRightButtonDown);
            
            #line default
            #line hidden
            return;
            case 4:
            this.button_02 = ((System.Windows.Controls.Button)(target));
            
            #line 339 "..\..\CosmicButtons.xaml"
            this.button_02.Loaded += new System.Windows.RoutedEventHandler(this.button_Loaded);
            
            #line default
            #line hidden
            
            #line 339 "..\..\CosmicButtons.xaml"
            this.button_02.Click += new System.Windows.RoutedEventHandler(this.button_Click);
            
            #line default
            #line hidden
            
            #line 339 "..\..\CosmicButtons.xaml"
            this.button_02.MouseRightButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.button_MouseRightButtonDown);
            
            #line default
            #line hidden
            return;
            case 5:
            this.button_03 = ((System.Windows.Controls.Button)(target));
            
            #line 374 "..\..\CosmicButtons.xaml"
            this.button_03.Loaded += new System.Windows.RoutedEventHandler(this.button_Loaded);
            
            #line default
            #line hidden
            
            #line 374 "..\..\CosmicButtons.xaml"
            this.button_03.Click += new System.Windows.RoutedEventHandler(this.button_Click);
            
            #line default
            #line hidden
            
            #line 374 "..\..\CosmicButtons.xaml"
            this.button_03.MouseRightButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.button_MouseRightButtonDown);
            
            #line default
            #line hidden
            return;
            case 6:
            this.button_04 = ((System.Windows.Controls.Button)(target));
            
            #line 409 "..\..\CosmicButtons.xaml"
            this.button_04.Loaded += new System.Windows.RoutedEventHandler(this.button_Loaded);
            
            #line default
            #line hidden
            
            #line 409 "..\..\CosmicButtons.xaml"
            this.button_04.Click += new System.Windows.RoutedEventHandler(this.button_Click);
            
            #line default
            #line hidden
            
            #line 409 "..\..\CosmicButtons.xaml"
            this.button_04.MouseRightButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.button_MouseRightButtonDown);
            
            #line default
            #line hidden
            return;
            case 7:
            this.button_05 = ((System.Windows.Controls.Button)(target));
            
            #line 443 "..\..\CosmicButtons.xaml"
            this.button_05.Loaded += new System.Windows.RoutedEventHandler(this.button_Loaded);
            
            #line default
            #line hidden
            
            #line 443 "..\..\CosmicButtons.xaml"
            this.button_05.Click += new System.Windows.RoutedEventHandler(this.button_Click);
            
            #line default
            #line hidden
            
            #line 443 "..\..\CosmicButtons.xaml"
            this.button_05.MouseRightButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.button_MouseRightButtonDown);
            
            #line default
            #line hidden
            return;
            case 8:
            this.button_06 = ((System.Windows.Controls.Button)(target));
            
            #line 478 "..\..\CosmicButtons.xaml"
            this.button_06.Loaded += new System.Windows.RoutedEventHandler(this.button_Loaded);
            
            #line default
            #line hidden
            
            #line 478 "..\..\CosmicButtons.xaml"
            this.button_06.Click += new System.Windows.RoutedEventHandler(this.button_Click);
            
            #line default
            #line hidden
            
            #line 478 "..\..\CosmicButtons.xaml"
            this.button_06.MouseRightButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.button_MouseRightButtonDown);
            
            #line default
            #line hidden
            return;
            case 9:
            this.button_07 = ((System.Windows.Controls.Button)(target));
            
            #line 513 "..\..\CosmicButtons.xaml"
            this.button_07.Loaded += new System.Windows.RoutedEventHandler(this.button_Loaded);
            
            #line default
            #line hidden
            
            #line 513 "..\..\CosmicButtons.xaml"
            this.button_07.Click += new System.Windows.RoutedEventHandler(this.button_Click);
            
            #line default
            #line hidden
            
            #line 513 "..\..\CosmicButtons.xaml"
            this.button_07.MouseRightButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.button_MouseRightButtonDown);
            
            #line default
            #line hidden
            return;
            case 10:
            this.button_08 = ((System.Windows.Controls.Button)(target));
            
            #line 547 "..\..\CosmicButtons.xaml"
            this.button_08.Loaded += new System.Windows.RoutedEventHandler(this.button_Loaded);
            
            #line default
            #line hidden
            
            #line 547 "..\..\CosmicButtons.xaml"
            this.button_08.Click += new System.Windows.RoutedEventHandler(this.button_Click);
            
            #line default
            #line hidden
            
            #line 547 "..\..\CosmicButtons.xaml"
            this.button_08.MouseRightButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.button_MouseRightButtonDown);
            
            #line default
            #line hidden
            return;
            case 11:
            this.button_09 = ((System.Windows.Controls.Button)(target));
            
            #line 582 "..\..\CosmicButtons.xaml"
            this.button_09.Loaded += new System.Windows.RoutedEventHandler(this.button_Loaded);
            
            #line default
            #line hidden
            
            #line 582 "..\..\CosmicButtons.xaml"
            this.button_09.Click += new System.Windows.RoutedEventHandler(this.button_Click);
            
            #line default
            #line hidden
            
            #line 582 "..\..\CosmicButtons.xaml"
            this.button_09.MouseRightButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.button_MouseRightButtonDown);
            
            #line default
            #line hidden
            return;
            case 12:
            this.button_10 = ((System.Windows.Controls.Button)(target));
            
            #line 617 "..\..\CosmicButtons.xaml"
            this.button_10.Loaded += new System.Windows.RoutedEventHandler(this.button_Loaded);
            
            #line default
            #line hidden
            
            #line 617 "..\..\CosmicButtons.xaml"
            this.button_10.Click += new System.Windows.RoutedEventHandler(this.button_Click);
            
            #line default
            #line hidden
            
            #line 617 "..\..\CosmicButtons.xaml"
            this.button_10.MouseRightButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.button_MouseRightButtonDown);
            
            #line default
            #line hidden
            return;
            case 13:
            this.rectangle_01 = ((System.Windows.Shapes.Rectangle)(target));
            
            #line 313 "..\..\CosmicButtons.xaml"
            this.rectangle_01.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.rectangle_MouseLeftButtonDown);
            
            #line default
            #line hidden
            return;
            case 14:
            this.rectangle_02 = ((System.Windows.Shapes.Rectangle)(target));
            
            #line 347 "..\..\CosmicButtons.xaml"
            this.rectangle_02.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.rectangle_MouseLeftButtonDown);
            
            #line default
            #line hidden
            return;
            case 15:
            this.rectangle_03 = ((System.Windows.Shapes.Rectangle)(target));
            
            #line 382 "..\..\CosmicButtons.xaml"
            this.rectangle_03.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.rectangle_MouseLeftButtonDown);
            
            #line default
            #line hidden
            return;
            case 16:
            this.rectangle_04 = ((System.Windows.Shapes.Rectangle)(target));
            
            #line 417 "..\..\CosmicButtons.xaml"
            this.rectangle_04.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.rectangle_MouseLeftButtonDown);
            
            #line default
            #line hidden
            return;
            case 17:
            this.rectangle_05 = ((System.Windows.Shapes.Rectangle)(target));
            
            #line 451 "..\..\CosmicButtons.xaml"
            this.rectangle_05.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.rectangle_MouseLeftButtonDown);
            
            #line default
            #line hidden
            return;
            case 18:
            this.rectangle_06 = ((System.Windows.Shapes.Rectangle)(target));
            
            #line 486 "..\..\CosmicButtons.xaml"
            this.rectangle_06.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.rectangle_MouseLeftButtonDown);
            
            #line default
            #line hidden
            return;
            case 19:
            this.rectangle_07 = ((System.Windows.Shapes.Rectangle)(target));
            
            #line 521 "..\..\CosmicButtons.xaml"
            this.rectangle_07.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.rectangle_MouseLeftButtonDown);
            
            #line default
            #line hidden
            return;
            case 20:
            this.rectangle_08 = ((System.Windows.Shapes.Rectangle)(target));
            
            #line 555 "..\..\CosmicButtons.xaml"
            this.rectangle_08.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.rectangle_MouseLeftButtonDown);
            
            #line default
            #line hidden
            return;
            case 21:
            this.rectangle_09 = ((System.Windows.Shapes.Rectangle)(target));
            
            #line 590 "..\..\CosmicButtons.xaml"
            this.rectangle_09.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.rectangle_MouseLeftButtonDown);
            
            #line default
            #line hidden
            return;
            case 22:
            this.rectangle_10 = ((System.Windows.Shapes.Rectangle)(target));
            
            #line 625 "..\..\CosmicButtons.xaml"
            this.rectangle_10.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.rectangle_MouseLeftButtonDown);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}
