// 替身：宿主外壳的 HSUCF 控件库（HSUCF.WPF.Controls），控件即 WPF 的同类控件，消息框即 WPF 的 MessageBox。
using System.Windows;
using System.Windows.Controls;

namespace HSUCF.WPF.Controls
{
    public class HsComboBox : ComboBox
    {
    }

    public class HsTextBox : TextBox
    {
    }

    public class HsButton : Button
    {
    }

    public class HsDataGrid : DataGrid
    {
    }

    /// <summary>
    /// 消息框
    /// </summary>
    public static class HsMessageBox
    {
        public static MessageBoxResult Show(string message)
        {
            return MessageBox.Show(message);
        }

        public static MessageBoxResult Show(string message, string caption, MessageBoxButton button)
        {
            return MessageBox.Show(message, caption, button);
        }

        public static MessageBoxResult Show(Window owner, string message)
        {
            return owner == null ? MessageBox.Show(message) : MessageBox.Show(owner, message);
        }
    }
}
