/*
 * Registers a class-wide handler at startup so that every TextBox in the application selects all
 * of its text whenever it gets keyboard focus.
 */
using System.Windows;
using System.Windows.Controls;

namespace SpeedtestCustom
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // A class handler covers all TextBox instances, including ones created later, so no
            // control needs its own wiring.
            EventManager.RegisterClassHandler(
                typeof(TextBox),
                TextBox.GotFocusEvent,
                new RoutedEventHandler(TextBox_GotFocus));

            base.OnStartup(e);
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            textBox?.SelectAll();
        }
    }
}
