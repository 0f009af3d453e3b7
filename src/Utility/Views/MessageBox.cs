/*
 * A small modal message window with an OK button.
 */
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Layout;

namespace Utility.Views
{
    public class MessageBox : Window
    {
        public enum MessageBoxButtons
        {
            Ok
        }

        /// <summary>
        /// Shows the text over the parent window, or on its own when there is no parent.
        /// </summary>
        public static Task Show(Window parent, string text, string title, MessageBoxButtons buttons)
        {
            var ok = new Button { Content = "OK", HorizontalAlignment = HorizontalAlignment.Right };
            var box = new MessageBox
            {
                Title = title,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Content = new StackPanel { Margin = new Avalonia.Thickness(16), Spacing = 12, Children = { new TextBlock { Text = text }, ok } }
            };
            ok.Click += (sender, args) => box.Close();
            if (parent != null)
            {
                return box.ShowDialog(parent);
            }

            box.Show();
            return Task.CompletedTask;
        }
    }
}
