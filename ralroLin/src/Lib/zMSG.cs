/*
 * Wraps MessageBox.Show with one pair of methods per icon: Error, Information, Warning, Question
 * and None. The _YesNo forms show Yes and No buttons and return true only when Yes is chosen,
 * while the plain forms show an OK button and always return true. Each one-argument overload
 * passes an empty caption.
 */
using System.Windows.Forms;

namespace Lib
{
    // MessageBox Library
    public class zMSG
    {
        /// <summary>
        /// Blocks until the user answers; zMARIADB.ConnectionCheckAndRetry calls the one-argument
        /// form to ask whether to retry a failed connection.
        /// </summary>
        public static bool Error_YesNo(string msg, string subject)
        {
            if (MessageBox.Show(msg, subject, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes) return true;
            return false;
        }
        public static bool Error_YesNo(string msg)
        {
            return Error_YesNo(msg, "");
        }
        /// <summary>
        /// The return value carries no information: it is true once the box is dismissed, so
        /// callers can use the call inside a boolean expression.
        /// </summary>
        public static bool Error(string msg, string subject)
        {
            System.Windows.Forms.MessageBox.Show(msg, subject, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return true;
        }
        public static bool Error(string msg)
        {
            return Error(msg, "");
        }
        public static bool Information_YesNo(string msg, string subject)
        {
            if (System.Windows.Forms.MessageBox.Show(msg, subject, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes) return true;
            return false;
        }
        public static bool Information_YesNo(string msg)
        {
            return Information_YesNo(msg, "");
        }
        public static bool Information(string msg, string subject)
        {
            System.Windows.Forms.MessageBox.Show(msg, subject, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }
        public static bool Information(string msg)
        {
            return Information(msg, "");
        }
        public static bool Warning_YesNo(string msg, string subject)
        {
            if (System.Windows.Forms.MessageBox.Show(msg, subject, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) return true;
            return false;
        }
        public static bool Warning_YesNo(string msg)
        {
            return Warning_YesNo(msg, "");
        }
        public static bool Warning(string msg, string subject)
        {
            System.Windows.Forms.MessageBox.Show(msg, subject, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }
        public static bool Warning(string msg)
        {
            return Warning(msg, "");
        }
        public static bool Question_YesNo(string msg, string subject)
        {
            if (System.Windows.Forms.MessageBox.Show(msg, subject, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) return true;
            return false;
        }
        public static bool Question_YesNo(string msg)
        {
            return Question_YesNo(msg, "");
        }
        public static bool Question(string msg, string subject)
        {
            System.Windows.Forms.MessageBox.Show(msg, subject, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return true;
        }
        public static bool Question(string msg)
        {
            return Question(msg, "");
        }
        /// <summary>
        /// Same pattern as the other YesNo methods, with MessageBoxIcon.None so no icon or icon
        /// sound is shown.
        /// </summary>
        public static bool None_YesNo(string msg, string subject)
        {
            if (System.Windows.Forms.MessageBox.Show(msg, subject, MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes) return true;
            return false;
        }
        public static bool None_YesNo(string msg)
        {
            return None_YesNo(msg, "");
        }
        public static bool None(string msg, string subject)
        {
            System.Windows.Forms.MessageBox.Show(msg, subject, MessageBoxButtons.OK, MessageBoxIcon.None);
            return true;
        }
        public static bool None(string msg)
        {
            return None(msg, "");
        }
    }
}
