/*
 * Code-behind for the fund distribution plugin view, which attaches a FundDistributeVM and passes
 * UI events to its commands. Plugin load runs PluginLoadedCommand, and a change of core status
 * runs CoreChangedCommand. Scrolling the list is checked by IsEndScroll and, at the bottom,
 * requests another page through MoreCommand. Each handler casts DataContext to FundDistributeVM,
 * so it relies on the view model set in the constructor still being the DataContext.
 */
using HSUF.Framework.Core.Plugin;
using System.Windows;
using System.Windows.Controls;
using OBLELIN.SubcenterDeploy.ViewModels;

namespace OBLELIN.SubcenterDeploy.Views
{
    /// <summary>
    /// Interaction logic for FundDistributeView.xaml
    /// </summary>
    public partial class FundDistributeView : UfcPluginBase
    {
        public FundDistributeView()
        {
            InitializeComponent();
            // 设置UFC规范通用的ViewModel
            this.SetUfcViewModel<FundDistributeVM>();
        }

        /// <summary>
        /// 插件加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PluginBaseView_Loaded(object sender, RoutedEventArgs e)
        {
            ((FundDistributeVM)this.DataContext).PluginLoadedCommand.Execute(null);
        }

        /// <summary>
        /// 核心状态切换事件（初始选中不算切换）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CoreStatus_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A switch is detected by a previously selected item having been removed from the
            // selection.
            if (e.RemovedItems.Count > 0)
                ((FundDistributeVM)this.DataContext).CoreChangedCommand.Execute(null);
        }

        /// <summary>   
        /// 标签滑动事件。   
        /// </summary>   
        /// <param name="sender"></param>   
        /// <param name="e"></param>   
        private void roles_list_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Every ScrollChanged event that passes the check runs MoreCommand, so repeated events
            // while still at the bottom each ask for more.
            if (IsEndScroll(e))
            {
                ((FundDistributeVM)this.DataContext).MoreCommand.Execute(null);
                // Marking the routed event handled stops it from reaching ScrollChanged handlers
                // further up the tree.
                e.Handled = true;
            }
        }
        /// <summary>   
        /// 是否滚动到底部   
        /// </summary>   
        /// <param name="e"></param>   
        /// <returns></returns>   
        private bool IsEndScroll(ScrollChangedEventArgs e)
        {
            bool flag = false;
            //是否滚动到底部, 需要加载下一页  
            double VerticalOffset = e.VerticalOffset;//竖直滚动条距离  
            double ViewportHeight = e.ViewportHeight;//查看器可视高度 ，说明可视高度即显示的CardView高度  
            double ExtentHeight = e.ExtentHeight;//控件的实际高度 ，说明控件实际高度即CardView的高度，应该是所有层的CardView的总高度  
            // At offset 0 the result is false, so a list that is at its top, or one short enough
            // to fit in the viewport, never triggers loading.
            if (VerticalOffset != 0)
            {
                // Example: with extent 1000 and viewport 400, an offset of 599.5 leaves 0.5 and
                // counts as the bottom, while an offset of 590 leaves 10 and does not.
                if (ExtentHeight - (VerticalOffset + ViewportHeight) < 1)//按像素滚动时偏移可为小数，差不足 1 即到底
                    flag = true;
                else
                    flag = false;
            }
            else
                flag = false;
            return flag;
        }
    }
}
