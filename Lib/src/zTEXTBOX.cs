/*
 * Extends the WinForms text box with placeholder text, focus and error background colors, a masked
 * password mode, optional numeric formatting, and an escaped copy of the text for database
 * commands. The entered value lives in T_v and is read through T, while Text shows either that
 * value or the placeholder, depending on _HintStatus_v. HintOn and HintOff switch font, color,
 * text and password mask together. Gaining focus removes the placeholder and applies the focus
 * color. Losing focus, or pressing Enter in a single-line box, copies Text into T, reformats it
 * through numConverter and chipher, and then either restores the placeholder or refreshes Tdb.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Lib
{
    public class zTEXTBOX : TextBox
    {
        //-- color 처리
        //ERROR_FLAG 여부를 확인하여 에러 error color 및 색상원복으로 변경한다.
        private Color _FocusColor_v, _LostColor_v, _ErrorColor_v;

        public Color _FocusColor
        {
            // Color.Transparent is stored as White, as in every color setter of this class.
            set { if (value == Color.Transparent) this._FocusColor_v = Color.White; else this._FocusColor_v = value; }
            get { return this._FocusColor_v; }
        }

        public Color _LostColor
        {
            // Applied to BackColor at once only when the box is not in error, so an error color
            // stays visible until _Error is cleared.
            set { if (value == Color.Transparent) this._LostColor_v = Color.White; else this._LostColor_v = value; if (!this._Error_v) this.BackColor = this._LostColor_v; }
            get { return this._LostColor_v; }
        }

        public Color _ErrorColor
        {
            set { if (value == Color.Transparent) this._ErrorColor_v = Color.White; else this._ErrorColor_v = value; if (this._Error_v) this.BackColor = this._ErrorColor_v; }
            get { return this._ErrorColor_v; }
        }

        //-- hint open/close 상태
        private bool _HintStatus_v = false;

        public bool _HintStatus
        {
            // True while Text holds the placeholder rather than the entered value, so Text alone
            // cannot tell the two apart.
            get { return this._HintStatus_v; }
        }

        //-- hint 시 글자 색
        private Color _HintColor_v;

        public Color _HintColor
        {
            // Takes effect at once only while the placeholder is showing; otherwise it is used at
            // the next HintOn.
            set { if (value == Color.Transparent) this._HintColor_v = Color.White; else { this._HintColor_v = value; } if (this._HintStatus_v) { this.ForeColor = value; } }
            get { return this._HintColor_v; }
        }

        //-- hint 시 글자 서체
        private Font _HintFont_v;

        public Font _HintFont
        {
            set { this._HintFont_v = value; if (this._HintStatus_v) this.Font = value; }
            get { return this._HintFont_v; }
        }

        //-- hint가 없을 때, 일반 텍스트의 글자색과 서체
        private Color _TextColor_v;

        public Color _TextColor
        {
            // Applied at once only while no placeholder is shown; otherwise HintOff applies it
            // later.
            set { if (value == Color.Transparent) this._TextColor_v = Color.White; else this._TextColor_v = value; if (!this._HintStatus_v) this.ForeColor = value; }
            get { return this._TextColor_v; }
        }

        //-- hint가 없을 때, 일반 텍스트의 글자색과 서체
        private Font _TextFont_v;

        public Font _TextFont
        {
            set { this._TextFont_v = value; if (!this._HintStatus_v) this.Font = value; }
            get { return this._TextFont_v; }
        }

        //-- hint의 문구
        private string _HintText_v;

        public string _HintText
        {
            // Redisplays the placeholder immediately if it is currently shown.
            set { this._HintText_v = value; if (this._HintStatus_v) HintOn(); }
            get { return this._HintText_v; }
        }

        //-- password mode
        private bool _Password_v;

        public bool _Password
        {
            get { return this._Password_v; }
            set
            {
                this._Password_v = value;
                // A zero char turns masking off, so the placeholder appears as plain text;
                // OnGotFocus puts the '●' mask back when the box is entered.
                if (!this._Password_v) { PasswordChar = new char(); }
                else if (this._Password_v && this._HintStatus_v) { PasswordChar = new char(); }
                else { PasswordChar = '●'; }
            }
        }

        //-- 숫자 형식으로 바뀌는 식을 처리합니다.
        private string sNum;

        /// <summary>
        /// Reformats the current Text as a number and stores it in both Text and T, but only when
        /// value is true, numeric mode is on and no placeholder is shown.
        /// </summary>
        private void numConverter(bool value)
        {
            if (this._HintStatus_v || !this._NumMode_v) return;
            if (!value) return;

            // NumDotAll inverts into last_zero_hide, so it decides whether trailing decimal zeros
            // are kept.
            this.sNum = this.chipher(this.Text, this._NumDot_v, !this._NumDotAll_v);

            // An empty result means the text was zero in a form other than "0", or was not
            // parsable.
            if (this.sNum == "")
            {
                if (this._NumZero_v)
                {
                    this.T = "0";
                }
                else
                {
                    this.T = "";
                }
            }
            else if (!this._NumThousands_v)
            {
                // Removes the group separators that the "#,##0." format always inserts.
                this.Text = this.sNum.Replace(",", "");
                this.T = this.sNum.Replace(",", "");
            }
            else
            {
                this.Text = this.sNum;
                this.T = this.sNum;
            }
        }

        private bool _NumMode_v;

        public bool _NumMode
        {
            get { return this._NumMode_v; }
            // Turning the mode off leaves the text as already formatted; turning it on reformats
            // the current text right away.
            set { this._NumMode_v = value; numConverter(value); }
        }

        private bool _NumThousands_v;

        public bool _NumThousands
        {
            get { return this._NumThousands_v; }
            // Passing true reformats immediately, though numConverter still does nothing while
            // numeric mode is off.
            set { this._NumThousands_v = value; numConverter(true); }
        }

        private int _NumDot_v;

        public int _NumDot
        {
            get { return this._NumDot_v; }
            set { this._NumDot_v = value; numConverter(true); }
        }

        private bool _NumDotAll_v;

        public bool _NumDotAll
        {
            get { return this._NumDotAll_v; }
            set { this._NumDotAll_v = value; numConverter(true); }
        }

        private bool _NumZero_v;

        public bool _NumZero
        {
            get { return this._NumZero_v; }
            set { this._NumZero_v = value; numConverter(value); }
        }

        //-- DB 적용하기 조건에 맞는 text인 Tdb_v를 생성합니다.
        private string Tdb_v;

        public string Tdb
        {
            set { this.Tdb_v = value; }
            // Recomputed from T_v on every read, so a value assigned through the setter is
            // replaced here.
            get { Tdb_v = string_to_db_cmd(this.T_v); return this.Tdb_v; }
        }
        //-- 본 text_box가 관리할 text는 left aline, 단일 line에서 htm 등 특수 처리물이 없는 순수 text만 가능합니다
        private string T_v;

        public string T
        {
            // An empty value shows the placeholder (unless focused); any other value switches back
            // to the text font and color.
            set { T_v = value; this.Text = value; if (value == "") { HintOn(); } else { HintOff(); } }
            // Reading has side effects: it rewrites Text and Tdb, and while the placeholder is on
            // it clears Text and returns "".
            get { if (this._HintStatus_v) { this.Tdb = ""; this.Text = ""; return ""; } else { this.Tdb = string_to_db_cmd(this.T_v); this.Text = T_v; return T_v; } }
        }

        public zTEXTBOX()
        {
            // The public setters are used so that the _LostColor setter also paints BackColor.
            this._FocusColor = Color.LightSkyBlue;
            this._LostColor = Color.White;
            this._ErrorColor = Color.LightPink;

            this._TextColor_v = base.ForeColor;
            this._TextFont_v = base.Font;
            this._HintColor_v = Color.DimGray;
            // The placeholder font is a regular-style copy of the default font.
            this._HintFont_v = new Font(base.Font.FontFamily, base.Font.Size, FontStyle.Regular);
            // Shows the placeholder before any value is set.
            HintOn();
            base.BackColor = this._LostColor;
        }

        //-- error 만났을 때 초기 자동 설정색으로 돌아가기까지.
        private bool _Error_v;

        public bool _Error
        {
            get { return this._Error_v; }
            set
            {
                // BackColor changes only on a real change of state.
                if (this._Error_v != value)
                {
                    this._Error_v = value;
                    if (value) { base.BackColor = _ErrorColor; }
                    else base.BackColor = this._LostColor;
                }
            }
        }

        //----- 이벤트 처리 구간
        //-- 포커스 들어왔을 때
        protected override void OnGotFocus(EventArgs e)
        {
            // Assigns the field directly instead of going through _Error, so the focus color
            // replaces the error color without first painting the lost color.
            this._Error_v = false;
            this.BackColor = this._FocusColor;
            if (this._HintStatus_v)
            {
                // Clears the stored value and the shown placeholder; HintOff then restores the
                // text font and color for typing.
                this.T = "";
                HintOff();
            }
            if (this._Password_v) { this.PasswordChar = '●'; }
            base.OnGotFocus(e);
        }

        //-- 포커스 잃었을 때
        protected override void OnLostFocus(EventArgs e)
        {
            // Commits what the user typed as the stored value.
            this.T = this.Text;

            numConverter(true);

            if (this.T == "") { HintOn(); }
            else { this.Tdb = string_to_db_cmd(this.T); }
            // On the Enter-key path the box keeps focus, so the focus color stays.
            if (!this.Focused) this.BackColor = this._LostColor;
            base.OnLostFocus(e);
        }

        //-- HintOn 시
        private void HintOn()
        {
            // The placeholder is never shown while focused, so the user cannot type over it.
            if (this.Focused) { }
            else
            {
                this._HintStatus_v = true;
                this.Font = this._HintFont_v;
                this.ForeColor = this._HintColor_v;
                this.Text = this._HintText_v;
                if (this._Password_v) PasswordChar = new char();
            }
        }

        //-- HintOff 시
        private void HintOff()
        {
            this._HintStatus_v = false;
            this.Font = this._TextFont_v;
            this.ForeColor = this._TextColor_v;
            // Reading T with the placeholder off also writes T_v back into Text.
            this.Text = this.T;
        }

        //-- text 변경시 hint on off 감지       
        protected override void OnTextChanged(EventArgs e)
        {
            // Only text set while unfocused and without a placeholder is handled here; typing
            // while focused waits for OnLostFocus.
            if (!_HintStatus_v && !base.Focused)
            {
                numConverter(this._NumMode_v);
                // Text equal to the placeholder is treated as empty.
                if (this.Text == "" || this.Text == this._HintText_v) { HintOn(); }
                else { this.T = this.Text; }
            }
            base.OnTextChanged(e);
        }

        //-- 인스턴스 생성 시 최초 실행
        protected override void OnCreateControl()
        {
            // The T getter returns "" while the placeholder is on, so a box with no value keeps
            // showing it.
            if (this.T == "" || this.T == this._HintText_v) { HintOn(); }
            else { HintOff(); }
            base.OnCreateControl();
        }

        //-- 엔터 시 포커스 빠지는 것과 동일하게 설정합니다.
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!Multiline && e.KeyCode == Keys.Return)
            {
                // Enter commits and formats the text as if focus were lost, but passes null event
                // args and leaves focus in place.
                OnLostFocus(null);
            }
            base.OnKeyDown(e);
        }

        //--------- 전환 함수들 정리

        //-- 기존 구버전과 동일하게 text를 초기화합니다.
        public void Clear()
        {
            // Goes through the _Error setter so that BackColor returns to the lost color.
            this._Error = false;
            this.T = "";
            this.Text = "";
        }

        private double chipher_to_double(string value)
        {
            // Group separators and spaces are dropped, and unparsable text gives 0.
            value = value.Replace(",", "");
            value = value.Replace(" ", "");
            double temp;
            double.TryParse(value, out temp);
            return temp;
        }

        private int chipher_to_int32(string value)
        {
            // The cast truncates toward zero: "1,234.9" gives 1234.
            return (int)chipher_to_double(value);
        }
            
        /// <summary>
        /// A "0x"/"0X" prefix is read as up to eight hex digits, combined big-endian into an int;
        /// any other text goes through int.TryParse.
        /// </summary>
        private int string_to_int32(string value)
        {
            value = value.Replace(",", "");
            value = value.Replace(" ", "");
            value = value.ToLower();
            int result = 0;
            //-- 문자열 형태로 숫자가 표현될 경우
            if (value.Length >= 3 && value[0] == '0' && value[1] == 'x')
            {
                //-- 2자 제거
                value = value.Remove(0, 2);
                //-- 8자 이내로만 허용
                if (value.Length > 8) value = value.Substring(0, 8);
                //-- 8자리 되도록 0을 채워넣기
                else if (value.Length < 8)
                {
                    // Left-pads to eight digits, e.g. "0x1A" becomes "0000001a", which gives bytes
                    // 00 00 00 1A and a result of 26; "0xffffffff" gives -1 through the shifts.
                    if (value.Length == 1) value = "0000000" + value;
                    else if (value.Length == 2) value = "000000" + value;
                    else if (value.Length == 3) value = "00000" + value;
                    else if (value.Length == 4) value = "0000" + value;
                    else if (value.Length == 5) value = "000" + value;
                    else if (value.Length == 6) value = "00" + value;
                    else if (value.Length == 7) value = "0" + value;
                }
                //-- 문자열을 바이트 배열 형태로 변환
                byte[] change = string_to_byte(value);
                //-- 변환이 안되면 0을 반환
                if (change == null) { }
                else
                {
                    //-- 4바이트이면, 정상범위에 있는 것으로 간주
                    if (change.Length == 4)
                    {
                        //-- 결과를 int값으로 변환
                        result = (change[0] << 24) | (change[1] << 16) | (change[2] << 8) | (change[3]);
                    }
                }
            }
            //-- 일반 숫자 형태의 문자열
            else
            {
                // Text that cannot be parsed leaves result at 0.
                int.TryParse(value, out result);
            }
            return result;
        }

        private double string_to_double(string value)
        {
            value = value.Replace(",", "");
            value = value.Replace(" ", "");
            double temp;
            double.TryParse(value, out temp);
            return temp;
        }
        
        private string chipher(string value, int dot, bool last_zero_hide)
        {
            value = value.Replace(",", "");
            value = value.Replace(" ", "");
            // An exact "0" is kept, while forms such as "0.0" or unparsable text fall through to
            // "".
            if (value == "0") return "0";
            double num;
            double.TryParse(value, out num);
            if (num == 0) return "";
            // For dot 2, this builds "#,##0.##" when trailing zeros are hidden and "#,##0.00"
            // otherwise.
            string mode = "#,##0.";
            if (last_zero_hide)
            {
                while (dot > 0)
                {
                    mode += "#";
                    dot--;
                }
            }
            else
            {
                while (dot > 0)
                {
                    mode += "0";
                    dot--;
                }
            }
            // With dot 2, 1234.5 gives "1,234.5" or "1,234.50", and 1234.567 rounds to "1,234.57".
            return num.ToString(mode);
        }

        private string chipher(int value)
        {
            // Formats an int with group separators and no decimal places.
            return chipher(value.ToString(), 0, true);
        }

        private string chipher(double value, int dot, bool last_zero_hide)
        {
            return chipher(value.ToString(), dot, last_zero_hide).ToString();
        }

        /// <summary>
        /// Turns a hex string into bytes, two digits per byte, and returns null on any conversion
        /// error.
        /// </summary>
        private byte[] string_to_byte(string value)
        {
            try
            {
                //-- 공백 제거
                value = value.Replace(" ", "");
                // Removes every "0x" in the string, not only a leading one.
                value = value.Replace("0x", "");
                //-- 홀수의 숫자일 경우 맨 앞에 0을 채움
                if (value.Length % 2 == 1) value = "0" + value;

                //-- 해당 문자열을 char값들로 저장한 배열
                char[] c = new char[value.Length];
                c = value.ToCharArray();

                //-- 해당 char 배열을 2개씩 뽑아서 byte 배열을 생성하는 배열
                byte[] resultB = new byte[value.Length / 2];
                for (int i = 0; i < resultB.Length; i++)
                {
                    string temp = value.Substring(i * 2, 2);
                    // A pair that is not hex throws, which the catch turns into null.
                    resultB[i] = Convert.ToByte(temp, 16);
                }

                return resultB;
            }
            catch
            {
                //-- 오류 발생 시, null을 반환
                return null;
            }
        }

        /// <summary>
        /// Escapes backslashes first, so the backslashes added before double quotes are not doubled
        /// again: a'b"c\ becomes a''b\"c\\.
        /// </summary>
        private string string_to_db_cmd(string value)
        {
            value = value.Replace("\\", "\\\\");
            value = value.Replace("'", "''");
            value = value.Replace("\"", "\\\"");

            return value;
        }
    }
}
