/*
 * Dialog window, built by InitializeComponent, that 主窗口's menu handler opens modally.
 */
using System.Windows;
using System.Windows.Controls;

namespace 迅雷助手_1._1
{
    /// <summary>
    /// 使用说明.xaml 的交互逻辑
    /// </summary>
    public partial class 使用说明 : Window
    {
        public 使用说明()
        {
            InitializeComponent();
        }
    }
}
