namespace ralroLin
{
    public class _Rev
    {
        /// <summary>
        /// A static field rather than const, so other code reads its current value at runtime.
        /// </summary>
        static public string ver = "1.2503.03";
        static public bool   ver_check = true;          // 현재 버전으로 사용할 경우 false, 버전체크를 할 경우 = true
    }
}
