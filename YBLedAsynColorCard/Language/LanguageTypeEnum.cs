using Microsoft.Win32;

using System.ComponentModel;
using System.Reflection;

namespace YBLedAsynColorCard.Language
{
    /// <summary>
    /// 语言类型枚举
    /// Each Description holds the culture code returned by GetDescription; Auto carries "auto"
    /// rather than a culture.
    /// </summary>
    public enum LanguageTypeEnum
    {
        /// <summary>
        /// 根据系统区域自动选择语言
        /// </summary>
        [Description("auto")]
        Auto,

        /// <summary>
        /// 英语
        /// </summary>
        [Description("en")]
        English, 
        /// <summary>
        /// 简体中文
        /// </summary>
        [Description("zh-CHS")]
        SimplifiedChinese,
        /// <summary>
        /// 繁体中文
        /// </summary>
        [Description("zh-CHT")]
        TraditionalChinese,
        /// <summary>
        /// 韩文
        /// </summary>
        [Description("ko")]
        Korean,
        /// <summary>
        /// 日文
        /// </summary>
        [Description("ja")]
        Japanese,
        /// <summary>
        /// 法语
        /// </summary>
        [Description("fr")]
        French,
        /// <summary>
        /// 俄语
        /// </summary>
        [Description("ru")]
        Russian,
        /// <summary>
        /// 泰语
        /// </summary>
        [Description("th")]
        Thai,
        /// <summary>
        /// 阿拉伯语
        /// </summary>
        [Description("ar")]
        Arabic,
        /// <summary>
        /// 德语
        /// </summary>
        [Description("de")]
        German,
        /// <summary>
        /// 西班牙语
        /// </summary>
        [Description("es")]
        Spanish,
        /// <summary>
        /// 葡萄牙语
        /// </summary>
        [Description("pt")]
        Portuguese,
        /// <summary>
        /// 越南语
        /// </summary>
        [Description("vi")]
        Vietnamese,

        [Description("kk")]
        Kazakh,

        [Description("hr")]
        Croatian,

        [Description("tr")]
        Turkish
    }

    public class LanguageTypeDescription
    {

        /// <summary>
        /// 获取枚举类子项描述信息
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetDescription(LanguageTypeEnum value)
        {
            // Looks up the enum field by name; a value with no named member yields a null field
            // and a NullReferenceException on the next line.
            FieldInfo fi = value.GetType().GetField(value.ToString());

            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            // Members without a Description fall back to their enum name.
            if (attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }
    }

}
