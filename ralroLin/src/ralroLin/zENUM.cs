namespace ralroLin
{
    public static class zENUM
    {
        /// <summary>
        /// Normal is the first member and so the default value of an unset MODE field.
        /// </summary>
        public enum MODE
        {
            /// <summary>
            /// 정상
            /// </summary>
            Normal,
            /// <summary>
            /// 신규 모드
            /// </summary>
            New,
            /// <summary>
            /// 수정 모드
            /// </summary>
            Modify,
            /// <summary>
            /// Delete carries no summary, unlike the other modes.
            /// </summary>
            Delete,
        }
    }
}
