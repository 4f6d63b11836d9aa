/*
 * Holds a private method that sends typed text, F1 and Ctrl+C to the active application.
 */
namespace Lib
{
    using System.Windows.Forms;

    public class zKEYBOARD
    {
        private void test()
        {
            SendKeys.Send("asd");
            SendKeys.Send("{F1}");
            SendKeys.Send("^c");
        }
    }
}
