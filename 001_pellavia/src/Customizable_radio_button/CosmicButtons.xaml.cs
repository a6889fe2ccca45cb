/*
 * Five buttons act as text slots: right-clicking one puts the clipboard text in its tooltip and
 * shows as its caption either that text or the entry the lookup table holds for it, and a plain
 * click puts the tooltip text back on the clipboard after the owning window transforms it. The
 * tooltip is the real store for each slot, and the caption is only what is shown. SetHash supplies
 * both the table and the window, so it has to be called before the handlers run, because they read
 * those fields. Holding left Ctrl while clicking, or double-clicking, empties a slot.
 * CosmicBackground exposes a brush that is white by default.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using pellavia;
using System.Collections;
using System.Windows.Input;

namespace Customizable_radio_button
{
    /// <summary>
    /// Interaction logic for CosmicButtons.xaml
    /// </summary>
    public partial class CosmicButtons : UserControl
    {
        /// <summary>
        /// Window whose SpecialTransformationFree turns a slot's stored text into what a click
        /// copies; null until SetHash runs.
        /// </summary>
        Window1 W1;
        /// <summary>
        /// Lookup table keyed by clipboard text, whose values become button captions; it is read on
        /// every right-click, so it must be set first.
        /// </summary>
        Hashtable rHAT;

        /// <summary>
        /// CosmicBackground Dependency Property
        /// </summary>
        public static readonly DependencyProperty CosmicBackgroundProperty =
            DependencyProperty.Register("CosmicBackground", typeof(System.Windows.Media.Brush), typeof(CosmicButtons),
                new UIPropertyMetadata(System.Windows.Media.Brushes.White));


        /// <summary>
        /// Gets or sets the CosmicBackground property.
        /// </summary>
        public System.Windows.Media.Brush CosmicBackground
        {
            get { return (System.Windows.Media.Brush)GetValue(CosmicBackgroundProperty); }
            set { SetValue(CosmicBackgroundProperty, value); }
        }

        public CosmicButtons()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the same table instance SetHash stored, so changes made through it are seen by
        /// later right-clicks.
        /// </summary>
        public Hashtable GetHash()
        {
            return rHAT;
        }

        /// <summary>
        /// Both arguments are kept by reference and replace any earlier pair; call it before the
        /// user interacts with the buttons.
        /// </summary>
        public void SetHash(Window1 w1, Hashtable rhat)
        {
            W1 = w1;
            rHAT = rhat;
        }

        /// <summary>
        /// Fills this slot from the clipboard; buttons 2 to 5 repeat these exact steps.
        /// </summary>
        private void button_1_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            Button btn1 = (Button)sender;

            IDataObject iData = Clipboard.GetDataObject();

            // The mapped caption is used only when the clipboard text is a key whose value is
            // non-null and not empty; any other case falls to the raw-text branch.
            if (iData != null && ((string)iData.GetData(DataFormats.Text)) != null && rHAT[((string)iData.GetData(DataFormats.Text))] != null && rHAT[((string)iData.GetData(DataFormats.Text))].ToString().Length > 0)
            {
                string strData = rHAT[((string)iData.GetData(DataFormats.Text))].ToString();
                // Each '&' in the table value starts a new caption line.
                btn1.Content = strData.Replace("&", Environment.NewLine);
                // With a two-character newline, each '&' adds one character, so this test picks
                // size 15 for a value with zero or one '&'. For example, "A&B&C" (5 chars) becomes
                // 7 chars, which is more than 6, so it gets 10.2.
                if (btn1.Content.ToString().Length <= strData.Length + 1)
                {
                    btn1.FontSize = 15;
                }
                else
                {
                    btn1.FontSize = 10.2;
                }
            }
            else
            {
                // With no usable table entry, the caption is the clipboard text itself.
                btn1.Content = (string)iData.GetData(DataFormats.Text);
            }
            // The tooltip always gets the raw clipboard text, never the mapped value, so a later
            // click copies the key and not the caption.
            btn1.ToolTip = (string)iData.GetData(DataFormats.Text);
        }

        /// <summary>
        /// Same steps as button 1's right-click handler.
        /// </summary>
        private void button_2_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            Button btn1 = (Button)sender;

            IDataObject iData = Clipboard.GetDataObject();

            if (iData != null && ((string)iData.GetData(DataFormats.Text)) != null && rHAT[((string)iData.GetData(DataFormats.Text))] != null && rHAT[((string)iData.GetData(DataFormats.Text))].ToString().Length > 0)
            {
                string strData = rHAT[((string)iData.GetData(DataFormats.Text))].ToString();
                btn1.Content = strData.Replace("&", Environment.NewLine);
                if (btn1.Content.ToString().Length <= strData.Length + 1)
                {
                    btn1.FontSize = 15;
                }
                else
                {
                    btn1.FontSize = 10.2;
                }
            }
            else
            {
                btn1.Content = (string)iData.GetData(DataFormats.Text);
            }
            btn1.ToolTip = (string)iData.GetData(DataFormats.Text);
        }

        /// <summary>
        /// Same steps as button 1's right-click handler.
        /// </summary>
        private void button_3_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            Button btn1 = (Button)sender;

            IDataObject iData = Clipboard.GetDataObject();

            if (iData != null && ((string)iData.GetData(DataFormats.Text)) != null && rHAT[((string)iData.GetData(DataFormats.Text))] != null && rHAT[((string)iData.GetData(DataFormats.Text))].ToString().Length > 0)
            {
                string strData = rHAT[((string)iData.GetData(DataFormats.Text))].ToString();
                btn1.Content = strData.Replace("&", Environment.NewLine);
                if (btn1.Content.ToString().Length <= strData.Length + 1)
                {
                    btn1.FontSize = 15;
                }
                else
                {
                    btn1.FontSize = 10.2;
                }
            }
            else
            {
                btn1.Content = (string)iData.GetData(DataFormats.Text);
            }
            btn1.ToolTip = (string)iData.GetData(DataFormats.Text);
        }

        /// <summary>
        /// Same steps as button 1's right-click handler.
        /// </summary>
        private void button_4_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            Button btn1 = (Button)sender;

            IDataObject iData = Clipboard.GetDataObject();

            if (iData != null && ((string)iData.GetData(DataFormats.Text)) != null && rHAT[((string)iData.GetData(DataFormats.Text))] != null && rHAT[((string)iData.GetData(DataFormats.Text))].ToString().Length > 0)
            {
                string strData = rHAT[((string)iData.GetData(DataFormats.Text))].ToString();
                btn1.Content = strData.Replace("&", Environment.NewLine);
                if (btn1.Content.ToString().Length <= strData.Length + 1)
                {
                    btn1.FontSize = 15;
                }
                else
                {
                    btn1.FontSize = 10.2;
                }
            }
            else
            {
                btn1.Content = (string)iData.GetData(DataFormats.Text);
            }
            btn1.ToolTip = (string)iData.GetData(DataFormats.Text);
        }

        /// <summary>
        /// Same steps as button 1's right-click handler.
        /// </summary>
        private void button_5_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            Button btn1 = (Button)sender;

            IDataObject iData = Clipboard.GetDataObject();

            if (iData != null && ((string)iData.GetData(DataFormats.Text)) != null && rHAT[((string)iData.GetData(DataFormats.Text))] != null && rHAT[((string)iData.GetData(DataFormats.Text))].ToString().Length > 0)
            {
                string strData = rHAT[((string)iData.GetData(DataFormats.Text))].ToString();
                btn1.Content = strData.Replace("&", Environment.NewLine);
                if (btn1.Content.ToString().Length <= strData.Length + 1)
                {
                    btn1.FontSize = 15;
                }
                else
                {
                    btn1.FontSize = 10.2;
                }
            }
            else
            {
                btn1.Content = (string)iData.GetData(DataFormats.Text);
            }
            btn1.ToolTip = (string)iData.GetData(DataFormats.Text);
        }
        /// <summary>
        /// A plain click copies the slot's stored text; buttons 2 to 5 repeat these exact steps.
        /// </summary>
        private void button_1_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            
            // Only the left Ctrl key counts here. The slot is emptied and nothing is copied.
            if (Keyboard.IsKeyDown(Key.LeftCtrl))   
            {
                button.Content = "";
                button.ToolTip = "";
                return;
            }

             // An empty slot leaves the clipboard unchanged.
             if((button.ToolTip != null) && (button.ToolTip.ToString().Length > 0))
            {
                try
                {
                    // Passing true keeps the data on the clipboard after the application exits.
                    // Any exception from the transformation or the clipboard is caught and
                    // dropped, so the click then has no visible effect.
                    Clipboard.SetDataObject(W1.SpecialTransformationFree(button.ToolTip.ToString()), true);
                }
                catch { }

            }

        }

        /// <summary>
        /// Same steps as button 1's click handler.
        /// </summary>
        private void button_2_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;

            if (Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                button.Content = "";
                button.ToolTip = "";
                return;
            }

            if ((button.ToolTip != null) && (button.ToolTip.ToString().Length > 0))
            {
                try
                {
                    Clipboard.SetDataObject(W1.SpecialTransformationFree(button.ToolTip.ToString()), true);
                }
                catch { }

            }

        }

        /// <summary>
        /// Same steps as button 1's click handler.
        /// </summary>
        private void button_3_Click(object sender, RoutedEventArgs e)
        {

            Button button = sender as Button;

            if (Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                button.Content = "";
                button.ToolTip = "";
                return;
            }

             if((button.ToolTip != null) && (button.ToolTip.ToString().Length > 0))
            {
                try
                {
                    Clipboard.SetDataObject(W1.SpecialTransformationFree(button.ToolTip.ToString()), true);
                }
                catch { }

            }
        }

        /// <summary>
        /// Same steps as button 1's click handler.
        /// </summary>
        private void button_4_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;

            if (Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                button.Content = "";
                button.ToolTip = "";
                return;
            }

             if((button.ToolTip != null) && (button.ToolTip.ToString().Length > 0))
            {
                try
                {
                    Clipboard.SetDataObject(W1.SpecialTransformationFree(button.ToolTip.ToString()), true);
                }
                catch { }

            }
        }

        /// <summary>
        /// Same steps as button 1's click handler.
        /// </summary>
        private void button_5_Click(object sender, RoutedEventArgs e)
        {

            Button button = sender as Button;

            if (Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                button.Content = "";
                button.ToolTip = "";
                return;
            }

             if((button.ToolTip != null) && (button.ToolTip.ToString().Length > 0))
            {
                try
                {
                    Clipboard.SetDataObject(W1.SpecialTransformationFree(button.ToolTip.ToString()), true);
                }
                catch { }

            }
        }

        /// <summary>
        /// Empties the slot. Once the tooltip is empty, clicks copy nothing until a new right-click
        /// fills the slot again.
        /// </summary>
        private void button_1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Button button = sender as Button;
            button.Content = "";
            button.ToolTip = "";
        }
    }
}
