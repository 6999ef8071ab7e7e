using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace guncellemeprg_v2
{
    /// <summary>
    /// İlk kurulum: versiyon.txt yoksa ya da eksikse versiyonu (versions.txt satırları ya da serbest
    /// metin) ve program klasörünü seçtirip c:\prg1\versiyon.txt'ye yazar.
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
        }

        private void StackPanel_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                versiyoncb.ItemsSource = File.ReadAllLines("c:\\prg1\\versions.txt");
            }
            catch
            {
            }
            MainWindow.klasorleriDoldur(new ListBox(), konumcb);
            konumcb.SelectedIndex = 0;
        }

        private void kaydetBtn_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.versiyonyaz(versiyoncb.Text, konumcb.Text);
            Close();
        }
    }
}
