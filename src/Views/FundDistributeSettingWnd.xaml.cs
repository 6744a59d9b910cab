/*
 * Code-behind for the fund distribution settings window: the constructor attaches a
 * FundDistributeSettingVM, loading the window runs that view model's LoadedCommand, and the SZ
 * transfer rate box is kept equal to one minus whatever is typed into the SH transfer rate box.
 */
using HSUF.Framework.Core.Plugin;
using System;
using System.Windows;
using System.Windows.Controls;
using OBLELIN.SubcenterDeploy.ViewModels;

namespace OBLELIN.SubcenterDeploy.Views
{
    /// <summary>
    /// Interaction logic for FundDistributeSettingWnd.xaml
    /// </summary>
    public partial class FundDistributeSettingWnd : UfcWindow
    {
        public FundDistributeSettingWnd()
        {
            InitializeComponent();
            // 设置UFC规范通用的ViewModel
            this.SetUfcViewModel<FundDistributeSettingVM>();
        }

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UfcWindow_Loaded(object sender, RoutedEventArgs e)
        {
            ((FundDistributeSettingVM)this.DataContext).LoadedCommand.Execute(null);
        }

        private void SHTransRate_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (SHTransRate.Text.Equals(""))
                return;
            double shRate;
            // Parsing uses the current culture, and input that does not parse, such as a lone "-"
            // while typing, leaves SZTransRate unchanged.
            if (!Double.TryParse(SHTransRate.Text, out shRate))
                return;
            // The value is not range-checked, so 0.25 gives 0.75 and 1.5 gives -0.5.
            SZTransRate.Text = (1 - shRate).ToString();
        } 

    }
}
