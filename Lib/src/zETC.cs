/*
 * Returns every integer from min up to max-1 in random order, drawing a random remaining value and
 * removing it until none are left.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lib
{
    public class zETC
    {
        public static int[] random_int(int min, int max)
        {
            int count = max - min;

            // Returns null when max is 0 or less, or when min equals max; min greater than max
            // gives an empty array. For min 3 and max 6, the result is some order of 3, 4 and 5.
            if (max <= 0)
            {
                return null;
            }

            if (count == 0)
            {
                return null;
            }


            List<int> arr_total = new List<int>();
            List<int> arr_point = new List<int>();
            System.Random random = new System.Random();
            int index = 0;

            for (int i = 0; i < count; i++)
            {
                arr_total.Add(min + i);
            }

            while (true)
            {
                if (arr_total.Count == 0)
                {
                    break;
                }

                // Next's upper bound is exclusive, so index always falls inside the remaining
                // list.
                index = random.Next(0, arr_total.Count);
                arr_point.Add(arr_total[index]);
                arr_total.RemoveAt(index);
            }

            return arr_point.ToArray();
        }

    }
}
