using System;
using OBMEVAN.info.mode;

namespace OBMEVAN.info.xml
{
    public class Helper
    {
        /// <summary>
        /// 通过文件解析数据
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Screen DecodeFile(string path)
        {
            // Reads the whole file with the reader's default encoding detection, then parses it,
            // so a file that is not valid screen XML fails in Screen.Deserialize rather than here.
            string xml;
            using (System.IO.StreamReader reader = new System.IO.StreamReader(path))
            {
                xml = reader.ReadToEnd();
                reader.Close();
            }
            return Decode(xml);
        }


        /// <summary>
        /// 根据 xml文本解析数据
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static Screen Decode(string xml)
        {
            return Screen.Deserialize(xml);
        }

        /// <summary>
        /// 加载文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Screen Load(String path)
        {
            return Screen.LoadFromFile(path);
        }

        /// <summary>
        /// 数据格式化为Xml
        /// </summary>
        /// <param name="screen"></param>
        /// <returns></returns>
        public static String Serialize(Screen screen)
        {
            // A null screen yields the literal text "Null" instead of throwing, so callers must
            // not assume the result is always parseable XML.
            if (screen == null) return "Null";
            return screen.Serialize();
        }

        /// <summary>
        /// 存放文件
        /// </summary>
        /// <param name="screen"></param>
        /// <param name="fileName"></param>
        public static void SaveToFile(Screen screen, String fileName)
        {
            // A null screen is silently ignored and no file is written or touched.
            if (screen == null) return;
            screen.SaveToFile(fileName);
        }
    }
}
