namespace Lib
{
    // 간단한 수식 계산 라이브러리, 기본적으로 정랻수만을 입력하기 때문에 나누기 계산 시, NaN 이슈가 발생할 수 있음.
    // 그리고 나누기의 경우 1/3 = 0.33333333 반올림 하여 0.34 표기가 필요하기 때문에
    // 해당 NaN ISSUE의 경우 함수 내부 또는 외부에서 별도의 Rounding 처리를 필요로 함.

    public class zMATH
    {
        /// <summary>
        /// Static scratch value that all the methods write to, one per thread.
        /// </summary>
        [System.ThreadStatic]
        static private double temp_double;          // private function -> double -> "0" or "not 0"

        public void test1()
        {
           
        }
        static public double value_difference(double value1, double value2)       // value_difference  -> 차액
        {
            if (value1 == value2) return 0;

            double value_temp = value2 - value1;
            if (value_temp < 0) value_temp *= -1;
            return value_temp;                                              // 값 차
        }
        /// <summary>
        /// Returns dest as a percent of ori, for example ori 200 and dest 50 give 25. A zero on
        /// either side gives 0.
        /// </summary>
        static public double value_to_percent(double ori_value, double dest_value)      // ori : 원래 값, dest : 나중 값  -> 백분율?
        {
            if (ori_value == 0 || dest_value == 0) return 0;                // 식. 분모가 0일경우 return 0

            temp_double = (dest_value / ori_value) * 100;                   // temp_double : 처음에 선언한 것
            return double.IsNaN(temp_double) ? 0 : temp_double;             // 계산 결과가 NaN이면 0 반환
            // 원래값이 0이 아니면 적용
        }
        /// <summary>
        /// For example ori 200 and percent 25 give 50. A zero on either side gives 0.
        /// </summary>
        static public double percent_to_value(double ori_value, double percent)     // ori : 원래 값, dest : 나중 값, 백분율 -> 비율
        {
            if (ori_value == 0 || percent == 0) return 0;

            temp_double = (ori_value * percent) / 100;                      // temp_double : 처음에 선언한 것
            return double.IsNaN(temp_double) ? 0 : temp_double;
            // 원래값이나 나중값이 0이 아니면 적용
        }

        // (ADD & SUBTRACT)
        static public double range_match(double a1, double a2, double b1, double b2, double b_value)    //scale 폭과 맞추기, a의 최소, 최대와 b의 최소, 최대, 입력값은 b의 범위를 벗어날 수 없음
        {
            temp_double = range_match_org(a1, a2, b1, b2, b_value);
            return (double.IsNaN(temp_double) ? 0 : temp_double);
        }
        static double range_match_org(double a_min, double a_max, double b_min, double b_max, double b_value)
        {
            if (a_min == a_max) return 0;                                   // a 범위가 0이면 0

            if (b_min == b_max) return 0;                                   // b 범위가 0이면 0

            double temp;
            bool a_inv = (a_min < a_max) ? false : true;
            bool b_inv = (b_min < b_max) ? false : true;

            if (a_inv)
            {
                temp = a_min;
                a_min = a_max;
                a_max = temp;
            }

            if (b_inv)
            {
                temp = b_min;
                b_min = b_max;
                b_max = temp;
            }

            double a_temp = a_min;
            a_min = a_min - a_temp;
            a_max = a_max - a_temp;

            temp = b_min;
            b_min = b_min - temp;
            b_max = b_max - temp;

            // The percent of the way along b. When b_value equals b_min, value_to_percent gets a 0
            // and returns 0, which is the right result.
            double percent = value_to_percent(b_max, b_value - temp);

            // A reversed range flips the percent; flipping both ranges cancels out.
            if (b_inv) percent = (100 - percent);

            if (a_inv) percent = (100 - percent);

            double temp_value = percent_to_value(a_max, percent);
            temp_double = a_temp + temp_value;

            return (double.IsNaN(temp_double) ? 0 : temp_double);
        }

        // MART PRICE
        static public double margin(double original_price, double sell_price)       // margin -> 마진  original_price :: 원래 값 , sell_price :: 변화된 값 
        {
            temp_double = sell_price * (1 - (original_price / sell_price));
            return double.IsNaN(temp_double) ? 0 : temp_double;
        }
        static public double margin_percent(double original_price, double sell_price)       // margin_percent -> 마진 백분율 
        {
            if (original_price == 0 || sell_price == 0) return 0;

            // Uses a margin on the sale price, not a markup on cost: 1000 and 1250 give 100-80,
            // which is 20.
            temp_double = 100 - original_percent(original_price, sell_price); 
            return double.IsNaN(temp_double) ? 0 : temp_double;
        }
        static public double original_percent(double original_price, double sell_price)     // original_percent -> 원 백분율
        {
            if (original_price == 0 || sell_price == 0) return 0;

            temp_double = (original_price / sell_price) * 100;               
            return double.IsNaN(temp_double) ? 0 : temp_double;
        }

        // SELL PRICE
        static public double sell_price(double original_price, double sell_percent)     // sell_price -> 출시 가격
        {
            if (original_price == 0 || sell_percent == 0) return 0;                     // original_price :: 원래 값 , sell_percent :: 변화된 퍼센트

            // Divides by (1 - percent/100): 1000 at 20 gives 1250. A percent of 100 gives
            // infinity, which returns 0 like a NaN.
            temp_double = original_price / (1 - sell_percent / 100);
            return (double.IsNaN(temp_double) || double.IsInfinity(temp_double)) ? 0 : temp_double;
        }

        #region VAT
        static public double vat(object value, bool include_vat)
        {
            return vat(zX_TO_X.string_to_double(value.ToString()), include_vat);
        }
        /// <summary>
        /// Uses a 10% VAT rate. With VAT included it takes the VAT portion out of the gross: 110
        /// gives 10. Otherwise it gives the VAT to add on the net: 100 gives 10.
        /// </summary>
        static public double vat(double value, bool include_vat)
        {
            if (include_vat)
            {
                return (value * 10) / 110;
            }
            else
            {
                return ((value * 1.1) - value);
            }
        }
        static public double vat_remove(object value)
        {
            return vat_remove(zX_TO_X.string_to_double(value.ToString()));
        }
        /// <summary>
        /// Net from gross at 10%: 110 gives 100.
        /// </summary>
        static public double vat_remove(double value)
        {
            return value * 100 / 110;
        }
        static public double vat_add(object value)
        {
            return vat_add(zX_TO_X.string_to_double(value.ToString()));
        }
        static public double vat_add(double value)
        {
            return value * 1.1;
        }
        #endregion
    }
}
