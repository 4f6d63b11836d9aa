/*
 * Numeric helpers for absolute differences, percentages, linear mapping between two ranges, price
 * margins and a 10% value-added tax. Most results pass through a thread-static scratch value, and
 * NaN results are returned as 0.
 */
namespace Lib
{
    public class zMATH
    {
        public void test1()
        {

        }

        /// <summary>
        /// Scratch slot shared by the static methods. ThreadStatic gives each thread its own copy,
        /// so concurrent callers do not overwrite each other's value.
        /// </summary>
        [System.ThreadStatic]
        static double temp_double = 0.0;
        public static double value_difference(double value1, double value2)
        {
            if (value1 == value2) return 0;
            double b = value2 - value1;
            if (b < 0) b = b * -1;
            return b;
        }
        /// <summary>
        /// Returns what percentage dest_value is of ori_value; for example, (200, 50) gives 25. A
        /// zero in either argument gives 0.
        /// </summary>
        public static double value_to_percent(double ori_value, double dest_value)
        {
            if (ori_value == 0 || dest_value == 0) return 0;
            temp_double = dest_value / ori_value * 100;
            return double.IsNaN(temp_double) ? 0 : temp_double;
        }
        public static double percent_to_value(double ori_value, double percent)
        {
            if (ori_value == 0 || percent == 0) return 0;
            temp_double = ((ori_value) * percent) / 100;
            return double.IsNaN(temp_double) ? 0 : temp_double;
        }
        public static double range_match(double a1, double a2, double b1, double b2, double b_value)
        {
            temp_double = range_match_org(a1, a2, b1, b2, b_value);
            return double.IsNaN(temp_double) ? 0 : temp_double;
        }
        /// <summary>
        /// Maps b_value linearly from range b onto range a, where either range may run backwards.
        /// Both ranges are swapped to ascending order and shifted to start at 0. b_value then
        /// becomes a percentage of b's span, and each reversed range flips that percentage to 100
        /// minus itself. Example: a 10..0, b 0..100 and b_value 25 give 25%, which flips to 75%, so
        /// the result is 7.5.
        /// </summary>
        private static double range_match_org(double a_min, double a_max, double b_min, double b_max, double b_value)
        {
            // A zero-width range returns 0.
            if (a_min == a_max) return 0;
            if (b_min == b_max) return 0;

            double offset_a, offset_b;
            bool swap_a = (a_min < a_max) ? false : true;
            bool swap_b = (b_min < b_max) ? false : true;

            if(swap_a) { double t = a_min; a_min = a_max; a_max = t; }
            if (swap_b) { double t = b_min; b_min = b_max; b_max = t; }

            offset_a = a_min;
            a_min -= offset_a;
            a_max -= offset_a;

            offset_b = b_min;
            b_min -= offset_b;
            b_max -= offset_b;
            
            var percent_b_value = value_to_percent(b_max, b_value - offset_b);

            if(swap_b) percent_b_value = 100 - percent_b_value;
            if (swap_a) percent_b_value = 100 - percent_b_value;

            var ret_a_value = percent_to_value(a_max, percent_b_value);
            var ret_value = offset_a + ret_a_value;

            return double.IsNaN(ret_value) ? 0 : ret_value;

        }
        /// <summary>
        /// Reduces to sell_price minus original_price; for example, 100 and 150 give 50. A
        /// sell_price of 0 makes the product NaN, which is returned as 0.
        /// </summary>
        public static double margin(double original_price, double sell_price)
        {
            temp_double = sell_price * (1 - original_price / sell_price);
            return double.IsNaN(temp_double) ? 0 : temp_double;
        }
        public static double margin_percent(double original_price, double sell_price)
        {
            if (original_price == 0 || sell_price == 0) return 0;
            // Example: with cost 100 and sell 125, original_percent is 80, so the margin is 20.
            temp_double = 100 - original_percent(original_price, sell_price);
            return double.IsNaN(temp_double) ? 0 : temp_double;
        }
        public static double original_percent(double original_price, double sell_price)
        {
            if (original_price == 0 || sell_price == 0) return 0;
            temp_double = original_price / sell_price * 100;
            return double.IsNaN(temp_double) ? 0 : temp_double;
        }
        public static double sell_price(double original_price, double sell_percent)
        {
            if (original_price == 0 || sell_percent == 0) return 0;
            // Returns the price whose margin is sell_percent: 80 with 20 gives 80/80*100 = 100. A
            // sell_percent of 100 divides by zero and returns infinity.
            temp_double = original_price / (100 - sell_percent) * 100;
            return double.IsNaN(temp_double) ? 0 : temp_double;
        }
        public static double vat(object value, bool include_vat)
        {
            return vat(zX_TO_X.string_to_double(value.ToString()), include_vat);
        }
        /// <summary>
        /// true treats value as tax-inclusive and returns the tax share, so 110 gives 10. false
        /// treats value as net and returns the tax to add, so 100 gives about 10.
        /// </summary>
        public static double vat(double value, bool include_vat)
        {            
            //include_vat : 포함
            //         0 : 미포함
            if (include_vat)
            {
                return (double)value * 10 / 110;
            }
            else
            {
                return ((double)value * 1.1) - ((double)value);
            }
        }
        public static double vat_remove(object value)
        {
            return vat_remove(zX_TO_X.string_to_double(value.ToString()));
        }
        public static double vat_remove(double value)
        {
            return value * 100 / 110;
        }
        public static double vat_add(object value)
        {
            return vat_add(zX_TO_X.string_to_double(value.ToString()));
        }
        public static double vat_add(double value)
        {
            return value * 1.1;
        }
    }
}
