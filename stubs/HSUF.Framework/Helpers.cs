// 替身：宿主外壳 HSUF 框架的工具类（HSUF.Framework.Helpers），只含插件调用的成员。
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HSUF.Framework.Models.Attributies;
using NPOI.HSSF.UserModel;

namespace HSUF.Framework.Helpers
{
    /// <summary>
    /// ini 文件读写
    /// </summary>
    public static class IniHelper
    {
        /// <summary>
        /// 读取节 section 下键 key 的值，没有时为空串
        /// </summary>
        public static string Read(string section, string key, string filePath)
        {
            string current = null;
            foreach (var line in File.ReadAllLines(filePath).Select(l => l.Trim()))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (current == section && IsKey(line, key))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return string.Empty;
        }

        /// <summary>
        /// 写入节 section 下键 key 的值，节或键不存在时添加
        /// </summary>
        public static void Write(string section, string key, string value, string filePath)
        {
            var lines = File.Exists(filePath) ? File.ReadAllLines(filePath).ToList() : new List<string>();
            int start = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int end = lines.FindIndex(start + 1, l => l.Trim().StartsWith("["));
                if (end < 0)
                    end = lines.Count;
                int at = lines.FindIndex(start + 1, end - start - 1, l => IsKey(l, key));
                if (at < 0)
                    lines.Insert(end, key + "=" + value);
                else
                    lines[at] = key + "=" + value;
            }
            File.WriteAllLines(filePath, lines);
        }

        /// <summary>
        /// 该行是否为键 key 的赋值
        /// </summary>
        private static bool IsKey(string line, string key)
        {
            return line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim() == key;
        }
    }

    /// <summary>
    /// Excel 导出
    /// </summary>
    public static class ExcelHelper
    {
        /// <summary>
        /// 把实体集合写成 .xls：首行为带 [LabelItem] 的属性的标题，其后每个实体一行
        /// </summary>
        public static void EntityClassToExcelByNPOI<T>(IEnumerable<T> list, string filePath)
        {
            var properties = typeof(T).GetProperties().Where(p => p.IsDefined(typeof(LabelItemAttribute), true)).ToList();
            var workbook = new HSSFWorkbook();
            var sheet = workbook.CreateSheet();
            var header = sheet.CreateRow(0);
            for (int i = 0; i < properties.Count; i++)
                header.CreateCell(i).SetCellValue(((LabelItemAttribute)properties[i].GetCustomAttributes(typeof(LabelItemAttribute), true)[0]).Label);
            foreach (var item in list)
            {
                var row = sheet.CreateRow(sheet.LastRowNum + 1);
                for (int i = 0; i < properties.Count; i++)
                    row.CreateCell(i).SetCellValue(System.Convert.ToString(properties[i].GetValue(item, null)));
            }
            using (var stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }
    }
}
