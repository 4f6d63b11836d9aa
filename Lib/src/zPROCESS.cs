/*
 * Process helpers for killing processes by name, launching programs with the runas verb for
 * elevation, detecting a second running instance, and returning paths of the running executable.
 * Names passed in are process names as GetProcessesByName expects them, without the .exe
 * extension.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Lib
{
    public class zPROCESS
    {
        public static void kill(string prog_name)
        {
            Process[] arrProcess = Process.GetProcessesByName(prog_name);

            // 배열에 담긴 프로이스 숫자 만큼 루프
            for (int i = 0; i < arrProcess.Length; i++)
            {
                // An exception from any Kill propagates to the caller and leaves the later matches
                // running.
                arrProcess[i].Kill();
            }
        }
        public static bool start(string prog_path)
        {
            try
            {
                System.Diagnostics.ProcessStartInfo pi = new System.Diagnostics.ProcessStartInfo();
                pi.UseShellExecute = true;
                pi.FileName = System.Windows.Forms.Application.ExecutablePath;
                // Only this assignment takes effect. Shell execute with the runas verb asks
                // Windows to start prog_path elevated; a declined prompt throws, and the method
                // returns false.
                pi.FileName = prog_path;
                pi.WorkingDirectory = System.Environment.CurrentDirectory;
                pi.Verb = "runas";
                Process.Start(pi);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool app_overlap(string prog_name)
        {
            Process[] arrProcess = Process.GetProcessesByName(prog_name);
            // The current process is one of the matches, so more than one means another instance
            // with the same name is running.
            if (arrProcess.Length > 1) return true;
            return false;
        }
        public static bool app_overlap()
        {
            // fullpath se get 함수를 사용할 시 어셈블리의 ORGINALFILENAME을 가져옴
            // EXE파일명과 ORGINALFILENAME가 일차하는 경우는 상관없으나
            // 일치하지 않는 경우 이름이 다른 똑같은 프로그램을 실행할 경우
            // 중복 실행체크에서 걸릴 수 있으므로 GetEntryAssembly().Location를 사용함
            // https://social.msdn.microsoft.com/Forums/ko-KR/fc61e9ff-c931-4bcc-a3ce-dd364d853b21/

            var filePath = System.Reflection.Assembly.GetEntryAssembly().Location;
            var fileName = Path.GetFileNameWithoutExtension(filePath);
            return app_overlap(fileName);
        }
        /// <summary>
        /// Starts a second, elevated copy of the running executable; the current process keeps
        /// running and does not exit here.
        /// </summary>
        public static bool app_admin()
        {
            try
            {
                ProcessStartInfo pi = new ProcessStartInfo();
                pi.UseShellExecute = true;
                pi.FileName = System.Windows.Forms.Application.ExecutablePath;
                pi.WorkingDirectory = System.Environment.CurrentDirectory;
                pi.Verb = "runas";
                Process.Start(pi);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static string app_path()
        {
            return System.Windows.Forms.Application.StartupPath;
        }
        public static string app_full_path()
        {
            return System.Windows.Forms.Application.ExecutablePath;
        }
        public static string app_name()
        {
            return zFILE.file_path_to_file_name(System.Windows.Forms.Application.ExecutablePath);
        }
        public static string app_name_ext()
        {
            return zFILE.file_path_to_filename_ext(System.Windows.Forms.Application.ExecutablePath);
        }


        /// <summary>
        /// Starts control with redirected streams and writes one line, then closes input so the
        /// child sees end of input. It reads all output before WaitForExit so that a full output
        /// pipe cannot block the child.
        /// </summary>
        public void temp()
        {
            ProcessStartInfo PSI = new ProcessStartInfo();
            Process P = new Process();
            PSI.FileName = "control";
            PSI.UseShellExecute = false;
            PSI.RedirectStandardOutput = true;
            PSI.RedirectStandardInput = true;//입력사용
            PSI.RedirectStandardError = true;
            P.EnableRaisingEvents = false;
            P.StartInfo = PSI;


            P.Start();
            P.StandardInput.Write("dir" + Environment.NewLine);
            P.StandardInput.Close();
            string output = P.StandardOutput.ReadToEnd();
            StringBuilder result = new StringBuilder();

            result.Append("[Result Info]" + DateTime.Now.ToString() + "\r\n");
            result.Append(output);
            result.Append("\r\n");

            P.WaitForExit();
            P.Close();
        }
    }
}
