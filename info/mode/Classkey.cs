/*
 * Builds a hex identifier from a fresh GUID's bytes and the current clock.
 */
using System;


namespace OBMEVAN.info.mode
{
    public class Classkey
    {
        public static string GuidTo16String()
        {
            Int64 product = 1;
            Guid guid = Guid.NewGuid();
            foreach (byte b in guid.ToByteArray())
            {
                product *= b + 1;
            }
            // Negative differences print as sixteen hex digits in two's complement.
            return string.Format("{0:x}", product - DateTime.Now.Ticks);//加上当前时间的Ticks  防止随机数生成器重复 
        }

    }

        
}
