using System.Windows;
using PelviZo;

namespace QualeNex_View
{
    /// <summary>
    /// Edits the Temp* values of the settings it is given; OK closes it with DialogResult true,
    /// Cancel (IsCancel) with false, and the Controller saves or restores accordingly.
    /// </summary>
    public partial class Window_Settings : Window
    {
        public Window_Settings(ESettings p_settings)
        {
            InitializeComponent();
            DataContext = p_settings;
        }

        private void button_ok_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
