/*
 * Returns the number of days in a month, working out February with the Gregorian leap-year rule.
 */
using System;

namespace RenviNix.Utils.Date
{
    /// <summary>
    /// 日時や日付などの指定１〜２種類から、日数の計算などを行うユーティリティクラスです。
    /// </summary>
    public class HDateCountUtil
    {
        /// <summary>
        /// 指定年月の日付数を取得します。（閏年は２月の29日までを保障します。）
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <returns>指定した年月の月末日付</returns>
        public static int getDateCount(int year, int month)
        {
            try
            {
                
                // Any month other than 2, 4, 6, 9 or 11 returns 31, including values outside 1 to
                // 12 such as 0 or 13.
                if (month == 4 || month == 6 || month == 9 || month == 11)
                {
                    return 30;
                }
                if (month == 2)
                {
                    int uruResult = 0;
                    // Adds the weight to uruResult when the year divides evenly by val; the three
                    // calls give +1 for 4, -1 for 100 and +1 for 400.
                    Action<int, int, int> checkUru = delegate(int y, int val, int resultValueAsZero)
                    {
                        int uruResult2 = y % val;
                        if (uruResult2 == 0)
                        {
                            uruResult += resultValueAsZero;
                        }
                    };
                    checkUru(year, 4, 1);
                    checkUru(year, 100, -1);
                    checkUru(year, 400, 1);
                    // Year 400 scores 1-1+1=1 and gets 29, year 100 scores 1-1=0 and gets 28, and
                    // year 8 scores 1 and gets 29.
                    if (uruResult > 0)
                    {
                        return 29;
                    }
                    return 28;
                }
                else
                {
                    return 31;
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.ToString());
                throw ex;
            }
        }
    }
}
