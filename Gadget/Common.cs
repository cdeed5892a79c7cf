using System;

namespace DesktopCalendar
{
    /// <summary>
    /// 公共信息：用户配置文件、数据库的位置，版本号及作者的网址
    /// </summary>
    public class Common
    {
        /// <summary>
        /// Windows-style paths under the user's application-data folder; FrmMain cuts the folder
        /// at the last '\'. FrmMain points both at the working folder when the copy fails.
        /// </summary>
        public static string ConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\DesktopCalendar\\UserInfo.xml";
        public static string DataBase = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\DesktopCalendar\\UserData.db";
        /// <summary>
        /// 数据库密码，为空则不加密
        /// </summary>
        public static string DataPwd = null;

        public static string Version = "1.0";
        public static string IndexUrl = "http://author.example";
        public static string UpdateUrl = "http://author.example/update";
        public static string EmailAddress = "author@author.example";

        /// <summary>
        /// 按名称取枚举值，名称不存在时抛出异常
        /// </summary>
        public static object GetEnum(Type type, string name)
        {
            return Enum.Parse(type, name);
        }
    }
}
