/*
 * Looks up a country for the IP address typed into the window when the button is clicked, and
 * shows it or an error dialog.
 */
using System.Windows;


namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        IPToCountryLib.IPToCountry _lib = new IPToCountryLib.IPToCountry();
        public Window1()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            string country;
            // On a false result the out value is ignored and countryText keeps its previous text.
            if (_lib.GetCountry(ipAddress.Text, out country))
            {
                countryText.Text = country;
            }
            else
            {
                MessageBox.Show("Please check the format of IP", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
