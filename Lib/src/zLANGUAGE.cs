/*
 * Sets the calling thread's UI culture by name. An unknown culture name makes GetCultureInfo
 * throw.
 */
namespace Lib
{
    using System.Globalization;
    using System.Threading;

    public class zLANGUAGE
    {
        public static void Language_Set(string value)
        {
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(value);
        }
    }
}
