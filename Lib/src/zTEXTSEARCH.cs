using System;
using System.Collections.Generic;
using System.Data;

namespace Lib
{
    public class zTEXTSEARCH
    {
        static readonly char[] chosung = { 'ㄱ', 'ㄲ', 'ㄴ', 'ㄷ', 'ㄸ', 'ㄹ', 'ㅁ', 'ㅂ', 'ㅃ', 'ㅅ', 'ㅆ', 'ㅇ', 'ㅈ', 'ㅉ', 'ㅊ', 'ㅋ', 'ㅌ', 'ㅍ', 'ㅎ' };

        /// <summary>
        /// 한글 음절은 초성으로, 그 외는 소문자로
        /// </summary>
        static string to_chosung(string text)
        {
            char[] c = text.ToLower().ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] >= '가' && c[i] <= '힣') c[i] = chosung[(c[i] - '가') / 588];
            }
            return new string(c);
        }

        /// <summary>
        /// dt 의 column 값 중 text 와 맞는 것의 목록 (자동완성 리스트).
        /// text 가 "" 이면 전체. 대소문자 무시, 포함 검색, 초성만 입력해도 검색됨 (예: "ㅎㄱ" → "한국")
        /// </summary>
        public static List<string> find_list(DataTable dt, string column, string text)
        {
            List<string> list = new List<string>();
            if (dt == null) return list;

            string find = text.ToLower();
            bool only_chosung = find.Length > 0;
            foreach (char c in find) if (Array.IndexOf(chosung, c) < 0) only_chosung = false;

            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState == DataRowState.Deleted) continue;
                string value = dr[column].ToString();

                if (find == "" || value.ToLower().Contains(find) || (only_chosung && to_chosung(value).Contains(find)))
                    list.Add(value);
            }
            return list;
        }
    }
}
