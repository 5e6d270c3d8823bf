using System;
namespace ZensaNex
{
	/// <summary>
	/// Stateless helpers for numeric checks, rounding, sums, random values, Shift-JIS byte length
	/// and time formatting; every method depends only on its arguments.
	/// </summary>
	public class clsCulc
	{
		public bool IsNumeric(string target)
		{
			double result;
			// NumberStyles.Any with a null provider parses by the current culture, so thousands
			// separators, currency symbols and exponents count as numeric.
			return double.TryParse(target, System.Globalization.NumberStyles.Any, null, out result);
		}
		public bool IsNumeric(object target)
		{
			// A null target throws here, because ToString is called before any check.
			return this.IsNumeric(target.ToString());
		}

		public int GetPrecision(decimal value)
		{
			// Trailing zeros are trimmed first, so 1.2500m gives "1.25" and a precision of 2; 100m
			// has no point and gives 0.
			string s = value.ToString().TrimEnd('0');
			int i = s.IndexOf('.');
			if (i == -1)
				return 0;
			return s.Substring(i + 1).Length;
		}
		/// <summary>
		/// 配列内の文字列を数値にして足し算を行う
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public double SumValue(string[] value)
		{
			int i = 0;
			double sum = 0;

			for (i = 0; i < value.Length; i++){
				sum += System.Convert.ToDouble(value[i]);
			}
			return sum;
		}

		/// <summary>
		/// 配列内の値を足し算を行う
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public double SumValue(int[] value)
		{
			int i = 0;
			double sum = 0;

			for (i = 0; i < value.Length; i++) {
				sum += value[i];
			}
			return sum;
		}

		/* 注：小数点以下を切り上げた値を返す。
		 * 引数：　Valueに小数値、10進数の場合によく使う。
		 * digitsに丸めたい場所（数字が大きくなるほど正確に丸める）
		 */
		public double ToRoundUp(double value, int digits)
		{
			// The value is scaled by 10^digits, rounded to an integer, then scaled back:
			// ToRoundUp(1.231, 2) is ceil(123.1)/100 = 1.24.
			double square = Math.Pow(10, digits);
			// Rounding is away from zero on both sides, so ToRoundUp(-1.231, 2) gives -1.24.
			if (value > 0)
			{
				return Math.Ceiling(value * square) / square;
			}
			return Math.Floor(value * square) / square;
		}

		/* 注：切り上げた値を返す。
		 * 引数：　整数
		 * digitsに丸めたい場所（数字が大きくなるほど正確に丸める）
		 */
		public double ToRoundUp(int value, int digits)
		{
			double square = Math.Pow(10, digits);
			if (value > 0)
			{
				// Here digits counts tens to the left of the point: ToRoundUp(1234, 2) is
				// ceil(12.34)*100 = 1300.
				return System.Math.Ceiling(value / square) * square;
			}
			return System.Math.Floor(value / square) * square;
		}

		/* 注：小数点以下を切り捨てた値を返す。
		 * 引数：　Valueに小数値、10進数の場合によく使う。
		 * digitsに丸めたい場所（数字が大きくなるほど正確に丸める）
		 */
		public double ToRoundDown(double value, int digits)
		{
			double square = Math.Pow(10, digits);
			if (value > 0)
			{
				// Rounding is toward zero, so ToRoundDown(-1.239, 2) gives -1.23.
				return Math.Floor(value * square) / square;
			}
			return Math.Ceiling(value * square) / square;
		}

		/* 注：小数点以下を四捨五入した値を返す。
		 * 引数：　Valueに小数値、10進数の場合によく使う。
		 * digitsに丸めたい場所（数字が大きくなるほど正確に丸める）
		 */
		public double ToHalfAdjust(double value, int digits)
		{
			double square = Math.Pow(10, digits);
			if (value > 0)
			{
				// Halves round away from zero: ToHalfAdjust(2.5, 0) gives 3 and ToHalfAdjust(-2.5,
				// 0) gives -3.
				return Math.Floor(value * square + 0.5) / square;
			}
			return Math.Ceiling(value * square - 0.5) / square;
		}

		/// <summary>
		/// 配列内の最大値を返す。
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public double MaxArray(short[] array, short data)
		{
			// data is the starting value, so an empty array returns data; it acts as a floor on
			// the result.
			int ret = data;
			foreach (short retval in array)
			{
				ret = Math.Max(retval, ret);
			}
			return ret;
		}
		/// <summary>
		/// 配列内の最大値を返す。
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public double MaxArray(double[] array, double data)
		{
			double ret = data;
			foreach (double retval in array)
			{
				ret = Math.Max(retval, ret);
			}
			return ret;
		}
		/// <summary>
		/// 配列内の最小値を返す。
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public double MinArray(short[] array, short data)
		{
			// data is the starting value, so an empty array returns data; it acts as a ceiling on
			// the result.
			int ret = data;
			foreach (short retval in array)
			{
				ret = Math.Min(retval, ret);
			}
			return ret;
		}

		public double RandomData(int min, int max)
		{
			return this.RandomData(min, max, -1);
		}

		/// <summary>
		/// Random関数を利用して、最小値以上、最大値未満の値を決める。
		/// </summary>
		/// <param name="min"></param>
		/// <param name="max"></param>
		/// <param name="seed">乱数候補値</param>
		/// <returns></returns>
		public double RandomData(int min, int max, short seed)
		{
			System.Random wrnd = new System.Random();
			if (seed == -1)
			{
				wrnd = new System.Random();
			}
			else
			{
				wrnd = new System.Random(seed);
			}
			// Next excludes max, so the whole part is in [min, max-1]; adding NextDouble gives a
			// result in [min, max). Next throws if min > max.
			int winti = wrnd.Next(min, max);
			return wrnd.NextDouble() + winti;
		}

		/// <summary>
		/// 指定された文字列のバイト数を取得する
		/// ※シフトJISで
		/// </summary>
		/// <param name="target">対象文字列</param>
		/// <returns>バイト数</returns>
		public int LenB(string target)
		{
			// Counts bytes in Shift-JIS, so full-width characters count as 2 and ASCII as 1.
			return System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(target);
		}
		/// <summary>
		/// Overload 
		/// Random関数を利用して、最小値以上、最大値未満の値を決める。
		/// 少数まで片側にだけ発生させて良いのでpointonを加えた。
		/// 例　RandomData(0,3,True) は 0.12,15.678,2.63 などを出力。
		/// </summary>
		/// <param name="min">最小値予想</param>
		/// <param name="max">最大値予想</param>
		/// <param name="pointon">少数有効判定値</param>
		/// <returns>結果</returns>
		public double RandomData(int min, int max, bool pointon)
		{
			return RandomData(min, max, pointon, -1);
		}
		/// <summary>
		/// Overload 
		/// Random関数を利用して、最小値以上、最大値未満の値を決める。
		/// 少数まで片側にだけ発生させて良いのでpointonを加えた。
		/// </summary>
		/// <param name="min">最小値予想</param>
		/// <param name="max">最大値予想</param>
		/// <param name="pointon">少数有効判定値</param>
		/// <param name="seed">乱数候補値</param>
		/// <returns></returns>
		/// 
		public double RandomData(int min, int max, bool pointon, short seed)
		{
			System.Random wrnd = new System.Random();
			double result = 0;
			// -1 is the marker for a time-based seed; any other value gives a repeatable sequence.
			if (seed == -1)
			{
				wrnd = new System.Random();
			}
			else
			{
				wrnd = new System.Random(seed);
			}
			int winti = wrnd.Next(min, max);
			if (pointon == true)
			{
				result = wrnd.NextDouble();
			}
			else
			{
				result = 0;
			}
			return winti + result;
		}

		/// <summary>
		/// 秒を時間(時)に変換
		/// </summary>
		/// <param name="sec">変換前（秒）</param>
		/// <returns>次を返す（時）</returns>
		public double SecondToHour(double sec, int digits)
		{
			double result = 0;
			// 5400 seconds is 1.5 hours; the result is then truncated, so 5000 s at 2 digits is
			// 1.38, not 1.39.
			result = sec / 3600;
			result = this.ToRoundDown(result, digits);
			return result;
		}

		/// <summary>
		/// 時間(時)から秒に変換
		/// </summary>
		/// <param name="hour"></param>
		/// <returns></returns>
		public int HourToSeconds(double hour)
		{
			// The cast drops the fraction toward zero, so 1.0001 hours gives 3600.
			return (int)(hour * 3600);
		}

		/// <summary>
		/// 作業時間：00：00：00を返す
		/// </summary>
		/// <param name="secTime"></param>
		/// <returns></returns>
		public string TimeFormat(int secTime)
		{
			int hour = 0;
			int min = 0;
			int sec = 0;

			//時 = 秒 / 60 / 60
			hour = (int)System.Math.Floor((decimal)(secTime / 60 / 60));

			//分 = （秒 - 時 * 60 * 60）/ 60
			min = (int)System.Math.Floor((decimal)((secTime - (hour * 60 * 60)) / 60));

			//秒 = 秒 - 時 * 60 * 60 - 分 * 60
			sec = secTime - (hour * 60 * 60) - (min * 60);

			// Hours are not padded and may exceed 24: 3725 gives "1:02:05", 90000 gives
			// "25:00:00".
			return string.Format("{0}:{1}:{2}", hour.ToString(), min.ToString().PadLeft(2, '0'), sec.ToString().PadLeft(2, '0'));
		}

		/// <summary>
		/// 指定桁0埋めを返す
		/// </summary>
		/// <param name="value"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		public string ValueFormat(int value, int length)
		{
			return value.ToString().PadLeft(length, '0');
		}
		/// <summary>
		/// 指定桁0埋めを返す
		/// </summary>
		/// <param name="value"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		public string ValueFormat(double value, int length)
		{
			double retVal = 0;
			// The value is rounded to a whole number before padding, so 7.5 with length 3 gives
			// "008".
			retVal = this.ToHalfAdjust(value, 0);
			return retVal.ToString().PadLeft(length, '0');
		}

	}
}
