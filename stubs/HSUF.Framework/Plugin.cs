// 替身：宿主外壳 HSUF/HSUCF 框架的插件基类与 MVVM 基础（HSUF.Framework.Core.Plugin、HSUCF.WPF.Core），只含插件调用的成员。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace HSUCF.WPF.Core
{
    /// <summary>
    /// 属性变更通知基类
    /// </summary>
    public class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(PropertyName(property)));
        }

        protected static string PropertyName<T>(Expression<Func<T>> property)
        {
            return ((MemberExpression)property.Body).Member.Name;
        }
    }

    /// <summary>
    /// 无参命令
    /// </summary>
    public class RelayCommand : RelayCommand<object>
    {
        public RelayCommand(Action execute) : base(o => execute())
        {
        }
    }

    /// <summary>
    /// 带参命令
    /// </summary>
    public class RelayCommand<T> : ICommand
    {
        private readonly Action<T> _execute;

        public RelayCommand(Action<T> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }
    }
}

namespace HSUF.Framework.Core.Plugin
{
    /// <summary>
    /// 插件与窗口的视图模型基类：属性按表达式存取
    /// </summary>
    public class UfcViewModel : HSUCF.WPF.Core.ObservableObject
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        /// <summary>
        /// 打开本窗口时传入的参数
        /// </summary>
        public object ViewParam { get; set; }

        /// <summary>
        /// 打开本窗口的视图模型
        /// </summary>
        public UfcViewModel Parent { get; set; }

        /// <summary>
        /// 本视图模型所在的窗口
        /// </summary>
        public Window CurrentWindow { get; set; }

        protected T GetValue<T>(Expression<Func<T>> property)
        {
            object value;
            return _values.TryGetValue(PropertyName(property), out value) ? (T)value : default(T);
        }

        protected void SetValue<T>(Expression<Func<T>> property, T value)
        {
            _values[PropertyName(property)] = value;
            RaisePropertyChanged(property);
        }

        /// <summary>
        /// 以模态方式打开窗口，其视图模型的 ViewParam 为 param，Parent 为本视图模型
        /// </summary>
        protected void CreateWindow<TWindow>(object param) where TWindow : UfcWindow, new()
        {
            var window = new TWindow();
            var viewModel = (UfcViewModel)window.DataContext;
            viewModel.ViewParam = param;
            viewModel.Parent = this;
            window.Owner = CurrentWindow;
            window.ShowDialog();
        }
    }

    /// <summary>
    /// 插件视图基类
    /// </summary>
    public class UfcPluginBase : UserControl
    {
        public void SetUfcViewModel<T>() where T : UfcViewModel, new()
        {
            var viewModel = new T();
            DataContext = viewModel;
            Loaded += (s, e) => viewModel.CurrentWindow = Window.GetWindow(this);
        }
    }

    /// <summary>
    /// 插件窗口基类
    /// </summary>
    public class UfcWindow : Window
    {
        public void SetUfcViewModel<T>() where T : UfcViewModel, new()
        {
            DataContext = new T { CurrentWindow = this };
        }
    }
}
