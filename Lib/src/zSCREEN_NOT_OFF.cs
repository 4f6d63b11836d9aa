/*
 * Calls the Windows SetThreadExecutionState API so the system and the display stay awake.
 * ES_CONTINUOUS keeps these flags in effect until the same thread calls it again or exits, and the
 * returned previous state is ignored.
 */
using System;
using System.Runtime.InteropServices;

namespace Lib
{
    public class zSCREEN_NOT_OFF
    {
        // 화면보호기, 모니터 절전 모드 강제 해제
        
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern EXECUTION_STATE SetThreadExecutionState(EXECUTION_STATE esFlags);
        [FlagsAttribute]
        public enum EXECUTION_STATE : uint
        {
            ES_AWAYMODE_REQUIRED = 0x00000040,
            ES_CONTINUOUS = 0x80000000,
            ES_DISPLAY_REQUIRED = 0x00000002,
            ES_SYSTEM_REQUIRED = 0x00000001                      
        }
        public static void PreventScreenAndSleep()
        {
            SetThreadExecutionState(EXECUTION_STATE.ES_AWAYMODE_REQUIRED | EXECUTION_STATE.ES_CONTINUOUS | EXECUTION_STATE.ES_DISPLAY_REQUIRED | EXECUTION_STATE.ES_SYSTEM_REQUIRED);
        }
    }
}
