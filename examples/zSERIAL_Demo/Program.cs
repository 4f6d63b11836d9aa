using System;
using System.Windows.Forms;

namespace zSERIAL_Demo
{
    static class Program
    {
        /// <summary>
        /// zSERIAL 폼을 연다. 인자로 포트 이름을 주면 그 포트를 9600으로 연다.
        /// 폼은 닫으면 숨기만 하므로(설정 저장), 숨겨지면 프로그램을 끝낸다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Lib.zSERIAL form = new Lib.zSERIAL();
            if (args.Length > 0) form.zOPEN(args[0], 9600, false);
            form.VisibleChanged += (s, e) => { if (form.Visible == false) Application.ExitThread(); };
            Application.Run(form);
        }
    }
}
