/*
 * WPF view whose markup is loaded by InitializeComponent; IViewFor declares it the view for
 * KundenKategorienViewModel.
 */
using System.Windows.Controls;
using CYLATRO.Wawi.Contracts.Mvcvm.View;

namespace CYLATRO.Wawi.Stammdaten.KundenKategorien.Presentation
{
    /// <summary>
    /// Interaction logic for KundenKategorienView.xaml
    /// </summary>
    public partial class KundenKategorienView : UserControl, IViewFor<KundenKategorienViewModel>
    {
        public KundenKategorienView()
        {
            InitializeComponent();
        }
    }
}
