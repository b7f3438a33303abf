/*
 * xUnit tests for suffix and prefix trimming on download names and config lines, and for recursive
 * pattern search in a temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace 迅雷助手_1._1
{
    /// <summary>
    /// 自定义 中开始按钮与读取配置文件所用的规则
    /// </summary>
    public class 自定义测试
    {
        [Fact]
        public void 字符串相减右去掉下载后缀()
        {
            string 文件 = 自定义.字符串相减右("x.mp4.bt.xltd", ".bt.xltd");
            // The second call finds no ".emule.xltd" ending, so the string comes back unchanged.
            Assert.Equal("x.mp4", 自定义.字符串相减右(文件, ".emule.xltd"));
            Assert.Equal("y.mkv", 自定义.字符串相减右("y.mkv.emule.xltd", ".emule.xltd"));
            // Only the full suffix counts, so a bare ".xltd" ending is left alone.
            Assert.Equal("z.mp4.xltd", 自定义.字符串相减右("z.mp4.xltd", ".bt.xltd"));
        }

        [Fact]
        public void 字符串相减左去掉配置文件标签()
        {
            Assert.Equal("/data/视频 2", 自定义.字符串相减左("导入路径：/data/视频 2", "导入路径："));
            Assert.Equal("/data/下载", 自定义.字符串相减左("/data/下载", "导出路径："));
        }

        [Fact]
        public void 文件后缀名搜索找到子文件夹中的文件并保留原有项()
        {
            // A folder named by a new GUID keeps separate runs from sharing files.
            DirectoryInfo 文件夹 = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            try
            {
                File.WriteAllText(Path.Combine(文件夹.FullName, "a.mp4"), "");
                File.WriteAllText(Path.Combine(文件夹.CreateSubdirectory("子").FullName, "b.mp4"), "");
                File.WriteAllText(Path.Combine(文件夹.FullName, "c.txt"), "");
                // The seeded entry shows that the search appends to the list rather than replacing
                // it.
                List<string> 文件列表 = new List<string> { "原有" };
                自定义.文件后缀名搜索(文件夹, "*.mp4", 文件列表);
                // The order of files from the search is not fixed, so the list is sorted. Ordinal
                // sorting puts "原有" after the ASCII-led paths.
                文件列表.Sort(StringComparer.Ordinal);
                Assert.Equal(new[] { Path.Combine(文件夹.FullName, "a.mp4"), Path.Combine(文件夹.FullName, "子", "b.mp4"), "原有" }, 文件列表);
            }
            finally
            {
                文件夹.Delete(true);
            }
        }
    }
}
