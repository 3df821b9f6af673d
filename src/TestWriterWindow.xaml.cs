/*
 * WPF window that shows a view model's text, hands its copy, clear and close events to that view
 * model, and turns navigation keys into scrolling of the text box. Both plug-ins create it through
 * the two-argument constructor, which sets the title and data context.
 */
using System;
using System.Windows;
using System.Windows.Input;




namespace SellaVia.TestWriter
{
    /// <summary>
    /// TestWriterWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class TestWriterWindow : Window
    {

        public TestWriterWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so that InitializeComponent has built the XAML
        /// content before the title and data context are set.
        /// </summary>
        internal TestWriterWindow(string title, ViewModels.BaseViewModel viewModel)
            :this()
        {
            this.Title = title;
            this.DataContext = viewModel;
        }

        /// <summary>
        /// Casts the data context back to BaseViewModel, which the two-argument constructor set.
        /// </summary>
        private void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ViewModels.BaseViewModel).Copy();
        }

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ViewModels.BaseViewModel).Clear();
        }

        /// <summary>
        /// A closed window is never shown again (the plug-ins build a new one), so its view model
        /// stops listening to the host's service.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            (this.DataContext as ViewModels.BaseViewModel).Record_IsChecked = false;
        }

        /// <summary>
        /// Key.Next and Key.Prior are WPF's names for Page Down and Page Up; each handled key
        /// scrolls TestTextBox by a page, by a line or to either end, and any other key is left
        /// alone.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Next:
                    TestTextBox.PageDown();
                    break;
                case Key.Prior:
                    TestTextBox.PageUp();
                    break;
                case Key.Up:
                    TestTextBox.LineUp();
                    break;
                case Key.Down:
                    TestTextBox.LineDown();
                    break;
                case Key.Left:
                    TestTextBox.LineLeft();
                    break;
                case Key.Right:
                    TestTextBox.LineRight();
                    break;
                case Key.End:
                    TestTextBox.ScrollToEnd();
                    break;
                case Key.Home:
                    TestTextBox.ScrollToHome();
                    break;
                default:
                    break;
            }
         }
    }
}
