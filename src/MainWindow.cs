/*
 * Lets the user pick a source folder and a destination folder, keeps them in two static fields and
 * text boxes, and saves them between runs in 配置文件.ini in the application's base directory.
 * Window_Initialized reloads the fields from that file and Window_Closed rewrites it. The main
 * button first passes each .xltd file found under the source folder through two 自定义 helpers and
 * renames it to the result. It then moves every file matching the video patterns into the
 * destination folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;

namespace 迅雷助手_1._1
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class 主窗口 : Window
    {
        /// <summary>
        /// Static, so every instance shares these two fields; each stays null until a dialog or the
        /// config file sets it.
        /// </summary>
        public static string 导出路径;
        public static string 导入路径;
        public 主窗口()
        {
            InitializeComponent();
        }

        private void 浏览原文件夹_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog 文件夹选择对话框 = new System.Windows.Forms.FolderBrowserDialog();
            // On Cancel neither the text box nor the field changes.
            if (文件夹选择对话框.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.迅雷下载目录.Text = 文件夹选择对话框.SelectedPath;
                导出路径 = 文件夹选择对话框.SelectedPath;
            }
        }

        private void 浏览存放文件夹_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog 文件夹选择对话框 = new System.Windows.Forms.FolderBrowserDialog();
            if (文件夹选择对话框.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.转移视频路径.Text = 文件夹选择对话框.SelectedPath;
                导入路径 = 文件夹选择对话框.SelectedPath;
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            string app_path = AppDomain.CurrentDomain.BaseDirectory;
            // Passing false overwrites the file, so a path that is null at close is dropped from
            // the saved config.
            StreamWriter s_stream = new StreamWriter(app_path + "配置文件.ini", false);
            if (导出路径!=null)
            {
                s_stream.WriteLine("导出路径：" + 导出路径);
            }
            if (导入路径 !=null)
            {
                s_stream.WriteLine("导入路径：" + 导入路径);
            }
            s_stream.Close();

        }

        private void Window_Initialized(object sender, EventArgs e)
        {
            string app_path = AppDomain.CurrentDomain.BaseDirectory;
            if (File.Exists(app_path + "配置文件.ini"))
            {
                StreamReader s_stream = new StreamReader(app_path + "配置文件.ini");
                string s_line = s_stream.ReadLine();
                while (s_line != null)
                {
                    // The label may appear anywhere in the line, and else-if means a line holding
                    // both labels sets only the export path; a later matching line overrides an
                    // earlier one.
                    if (s_line.IndexOf("导出路径：")>=0)
                    {
                        s_line = 自定义.字符串相减左(s_line, "导出路径：");
                        this.迅雷下载目录.Text = s_line;
                        导出路径 = s_line;
                    }
                    else if (s_line.IndexOf("导入路径：")>= 0)
                    {
                        s_line = 自定义.字符串相减左(s_line, "导入路径：");
                        this.转移视频路径.Text = s_line;
                        导入路径 = s_line;
                    }
                    s_line = s_stream.ReadLine();
                }
                s_stream.Close();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Returns before touching any file unless both folders are set.
            if (string.IsNullOrEmpty(导出路径) || string.IsNullOrEmpty(导入路径))
            {
                return;
            }
            DirectoryInfo di = new DirectoryInfo(导出路径+ "\\");
            string s_xltdType = "*.xltd";
            string s_xltdbtType = ".bt.xltd";
            string s_xltdemuleType = ".emule.xltd";
            string[] s_filesType = new string[25] { "*.mp4", "*.mpg", "*.mpeg", "*.avi", "*.mov", "*.asf", "*.wmv", "*.navi", "*.3gp", "*.mkv", "*.flv", "*.f4v", "*.rm", "*.rmvb", "*.ogg", "*.ogm",  "*.mpe", "*.m4v",  "*.vob", "*.mod", "*.dv", "*.m2t", "*.3g2", "*.webm", "*.wm"};
            List<string> 找到的文件 = new List<string> ();
            string[] 目标路径;
            //第一步，删除文件名后缀
            自定义.文件后缀名搜索(di, s_xltdType, 找到的文件);
            // Entries in 目标路径 line up with 找到的文件 through the shared counter i.
            目标路径 = new string[找到的文件.Count];
            int i = 0;
            foreach (var item in 找到的文件)
            {
                // The .bt and .emule helper calls are chained, and File.Move renames each found
                // file to the second result.
                目标路径[i] = 自定义.字符串相减右(item, s_xltdbtType);
                目标路径[i] = 自定义.字符串相减右(目标路径[i], s_xltdemuleType);
                File.Move(item, 目标路径[i]);
                i++;
            }
            //第二步，将完成的文件移动至导入目录
            i = 0;
            // Cleared so the video search starts empty, since each pattern's search appends to the
            // same list.
            找到的文件.Clear ();
            foreach (string type in s_filesType) //列出该路径下所有需要转移的文件
            {
                自定义.文件后缀名搜索(di, type, 找到的文件);
            }
            目标路径 = new string[找到的文件.Count];
            foreach (var item in 找到的文件)
            {
                // The destination is the import folder joined with the name that 自定义.获取文件名称
                // returns.
                目标路径[i] = 导入路径 + "\\" + 自定义.获取文件名称(item); 
                i++;
            }
            i = 0;
            foreach (var item in 找到的文件) //移动文件到指定文件夹
            {
                // When the target already exists at a different path (case-insensitive), the
                // source file is deleted and the destination copy is kept; otherwise the source
                // file is moved.
                if (File.Exists(目标路径[i]) && !string.Equals(目标路径[i], item, StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(item);
                    // Both branches advance i so it stays aligned with the current item.
                    i++;
                }
                else
                {
                    File.Move(item, 目标路径[i]);
                    i++;
                }
            }
            
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            使用说明 说明窗口 = new 使用说明();
            // ShowDialog is modal, so the main window waits until the dialog closes.
            说明窗口.ShowDialog();
        }
    }
}
