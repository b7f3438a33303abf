/*
 * Static helpers for trimming a known suffix or prefix off a string and for collecting file paths
 * by pattern. Each method stands alone and shares no state.
 */
using System.Collections.Generic;
using System.IO;

namespace 迅雷助手_1._1
{
    /// <summary>
    /// 主窗口所用的字符串与文件操作
    /// </summary>
    public static class 自定义
    {
        /// <summary>
        /// 字符串以减数结尾时去掉该结尾，否则原样返回
        /// </summary>
        public static string 字符串相减右(string 被减数, string 减数)
        {
            // Matching is ordinal. For example, "x.mp4.bt.xltd" (13 chars) minus ".bt.xltd" (8
            // chars) keeps the first 5 chars, giving "x.mp4".
            return 被减数.EndsWith(减数, System.StringComparison.Ordinal) ? 被减数.Substring(0, 被减数.Length - 减数.Length) : 被减数;
        }

        /// <summary>
        /// 字符串以减数开头时去掉该开头，否则原样返回
        /// </summary>
        public static string 字符串相减左(string 被减数, string 减数)
        {
            return 被减数.StartsWith(减数, System.StringComparison.Ordinal) ? 被减数.Substring(减数.Length) : 被减数;
        }

        /// <summary>
        /// 把文件夹及其子文件夹中符合搜索模式（如 "*.mp4"）的文件的完整路径加入列表
        /// </summary>
        public static void 文件后缀名搜索(DirectoryInfo 文件夹, string 搜索模式, List<string> 文件列表)
        {
            // AllDirectories searches every nested folder. Paths are appended, so entries already
            // in the list stay.
            foreach (FileInfo 文件 in 文件夹.GetFiles(搜索模式, SearchOption.AllDirectories))
            {
                文件列表.Add(文件.FullName);
            }
        }

        /// <summary>
        /// 从完整路径取出带扩展名的文件名
        /// </summary>
        public static string 获取文件名称(string 路径)
        {
            return Path.GetFileName(路径);
        }
    }
}
