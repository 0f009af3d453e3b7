/*
 * The hardware test window. Its DataContext is the shared view model, to which it hands itself;
 * the buttons whose view-model methods take a value (the tabs, the outputs, the I/O card's open
 * and close, the automatic mode switch, close and minimise) are handled here.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Utility.ViewModels;

namespace Utility.Views
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DataContext = MainWindowViewModel.Utility;
            MainWindowViewModel.Utility.wind = this;
        }

        private void ChangeTab(object sender, RoutedEventArgs e)
        {
            MainWindowViewModel.Utility.TabChange((string)((Button)sender).Tag);
        }

        private void OutputSignal(object sender, RoutedEventArgs e)
        {
            MainWindowViewModel.Utility.IOCardOutputSignal((string)((Button)sender).Tag);
        }

        private void CloseWindow(object sender, RoutedEventArgs e)
        {
            MainWindowViewModel.Utility.CloseWindow(this);
        }

        private void MinimizedWindow(object sender, RoutedEventArgs e)
        {
            MainWindowViewModel.Utility.MinimizedWindow(this);
        }

        private void OpenIOCard(object sender, RoutedEventArgs e)
        {
            InitializeIOcard(true);
        }

        private void CloseIOCard(object sender, RoutedEventArgs e)
        {
            InitializeIOcard(false);
        }

        private void InitializeIOcard(bool isOpen)
        {
            int port;
            int.TryParse(CardPort.Text, out port);
            MainWindowViewModel.Utility.AppMessage = MainWindowViewModel.Utility.InitializeIOcard(CardType.SelectedIndex + 1, CardIp.Text, port, isOpen);
        }

        /// <summary>
        /// The view model turns the mode to the opposite of what it is handed: hand it the mode as
        /// it was before the click.
        /// </summary>
        private void AutomaticMode(object sender, RoutedEventArgs e)
        {
            MainWindowViewModel.Utility.Click_IOAutomaticMode(MainWindowViewModel.Utility.IOStatus.IOAutomaticMode == true);
        }
    }
}
