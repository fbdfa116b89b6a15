/*
 * Numeric helpers covering integer ceiling division, array chunking, float-to-double conversion
 * and culture-independent decimal parsing. They also pick the smallest nonzero value from the
 * PropRate1 to PropRate4 columns and convert between feet and metres and between timer counts and
 * distance. Feet/metre conversions round to one decimal place. The time/distance pair works in
 * decimal with fixed light-speed and timer-clock constants, so each undoes the other. RemoveUnit
 * and GetCultureNumberDecimalSeparator depend on the current thread culture, which LanguageHelper
 * sets.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;

namespace LANTATOR
{
    static class MathHelper
    {
        /// <summary>
        /// Adds one when DivRem leaves a remainder: 7/2 gives 3 remainder 1, so 4, while 6/2 gives
        /// 3. y = 0 throws DivideByZeroException.
        /// </summary>
        public static Int32 DivideRoundingUp(Int32 x, Int32 y)
        {
            Int32 _add, _divInt32 = 0;
            _divInt32 = Math.DivRem(x, y, out _add);
            return _add == 0 ? _divInt32 : _divInt32 + 1;
        }

        /// <summary>
        /// Lazily yields chunks of size elements, with the last one shorter. For 10 elements and
        /// size 4, the loop runs while i &lt; 2.5, giving chunks of 4, 4 and 2; the float division
        /// is what produces the partial chunk.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> Split<T>(this T[] array, int size)
        {
            for (var i = 0; i < (float)array.Length / size; i++)
            {
                yield return array.Skip(i * size).Take(size);
            }
        }

        public static double[] convertToDouble(float[] inputArray)
        {
            if (inputArray == null)
                return null;
            double[] result = new double[inputArray.Length];
            for (int i = 0; i < inputArray.Length; i++)
                result[i] = (double)inputArray[i];
            return result;
        }


        /// <summary>
        /// Parses the text before the first separator: "12.5 m" gives "12.5", then 12.5. Empty or
        /// "null" input becomes "Null", which Convert.ToDecimal cannot parse, so it throws
        /// FormatException. An unparseable number becomes 0.
        /// </summary>
        public static decimal GetDecimalPart(string Value, string SeparatorChar = " ")
        {
            return Convert.ToDecimal(ConvertToInvariantDecimal(Value.Split(SeparatorChar.ToCharArray()).GetValue(0)), CultureInfo.CreateSpecificCulture("en-US"));
        }

        /// <summary>
        /// Returns a string for values that parse, the text "Null" for empty or "null", and the
        /// integer 0 when parsing fails. Parsing uses en-US rules ('.' decimal, ',' thousands), but
        /// ToString uses the current culture, so the "," to "." replace restores a dot. For
        /// example, "1,234.5" parses to 1234.5, prints "1234,5" under German culture and returns
        /// "1234.5".
        /// </summary>
        public static object ConvertToInvariantDecimal(object Value)
        {
            if(string.IsNullOrEmpty(Value.ToString()))
                return "Null";
            if (Value.ToString().Equals("null"))
                return "Null";
            try
            {
                return Convert.ToDecimal(Value, CultureInfo.CreateSpecificCulture("en-US")).ToString().Replace(",", ".");
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Starts at 100 and keeps the smallest nonzero value from PropRate1 to PropRate4. Zeros
        /// and cells that fail to convert (DBNull throws InvalidCastException) are skipped. Values
        /// 68, 0, 72 and DBNull give 68, while a null row or a row of zeros gives 100.
        /// </summary>
        public static decimal GetSmallestNVP(DataRow row)
        {
            decimal _curMinVal = 100.0m;
            if (row != null)
            {
                for (int i = 1; i < 5; i++)
                {
                    try
                    {
                        decimal _nvp = Convert.ToDecimal(row["PropRate" + i.ToString()]);
                        if (_nvp != new decimal(0) && _nvp < _curMinVal)
                            _curMinVal = _nvp;
                    }
                    catch { }
                }
            }
            return _curMinVal;
        }

        /// <summary>
        /// Same rule as GetSmallestNVP, but reading the grid cells for rowHandle.
        /// </summary>
        public static decimal GetSmallestNvp(GridView view, Int32 rowHandle)
        {
            decimal _curMinVal = new decimal(100.0);
            for (int i = 1; i < 5; i++)
            {
                object val = view.GetRowCellValue(rowHandle, "PropRate" + i.ToString());
                // Cells may hold decimal values; a null cell reads as 0 and unreadable cells
                // are skipped.
                try
                {
                    decimal _nvp = Convert.ToDecimal(val);
                    if (_nvp != new decimal(0) && _nvp < _curMinVal)
                        _curMinVal = _nvp;
                }
                catch { }
            }
            return _curMinVal;
        }

        public static string GetCultureNumberDecimalSeparator()
        {
            CultureInfo currentTC = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.NumberFormatInfo nfi = currentTC.NumberFormat;
            return nfi.NumberDecimalSeparator;
        }

        public class Length
        {
            public static double FeetToMeters(double Feet)
            {
                // Divides by the feet-per-metre factor: 10 ft gives about 3.048, rounded to 3.0 m.
                return Math.Round((Feet / 3.2808001041412353515625), 1);
            }

            public static double MetersToFeet(double Meters)
            {
                // 100 m gives 328.08, rounded to 328.1 ft.
                return Math.Round(Meters * 3.2808001041412353515625, 1);
            }

            /// <summary>
            /// Null in gives null out; each element gets the same division and rounding as
            /// FeetToMeters(double).
            /// </summary>
            public static double[] FeetToMetersArray(double[] Feet)
            {
                if (Feet == null)
                    return null;
                double[] result = new double[Feet.Length];
                int ptrResult = 0;
                foreach (double Feetval in Feet)
                {
                    result[ptrResult++] = Math.Round((Feetval / 3.2808001041412353515625), 1);
                }
                return result;
            }

            public static double[] MetersToFeetArray(double[] Meters)
            {
                if (Meters == null)
                    return null;
                double[] result = new double[Meters.Length];
                int ptrResult = 0;
                foreach (double Metersval in Meters)
                {
                    result[ptrResult++] = Math.Round(Metersval * 3.2808001041412353515625, 1);
                }
                return result;
            }

            public static decimal FeetToMeters(decimal Feet)
            {
                // Convert.ToDecimal of the float 3.2808f yields 3.2808, so decimal results can
                // differ slightly from the double versions before rounding.
                return Math.Round(decimal.Divide(Feet, Convert.ToDecimal(3.2808f,CultureInfo.CreateSpecificCulture("en-US"))), 1);
            }

            public static decimal MetersToFeet(decimal Meters)
            {
                return Math.Round(decimal.Multiply(Meters, Convert.ToDecimal(3.2808f, CultureInfo.CreateSpecificCulture("en-US"))), 1);
            }

            public static string MeterToFeet(String Meters)
            {
                if (Meters == "null")
                    return "null";
                if (Meters == "N/A")
                    return Meters;
                // Only "null" and "N/A" pass through unchanged. Other text is parsed with '.' as
                // the decimal point and throws FormatException if it is not numeric; "10.5" gives
                // 34.4484, shown as "34.4".
                decimal val = Convert.ToDecimal(Meters, CultureInfo.CreateSpecificCulture("en-US"));
                return MetersToFeet(val).ToString(CultureInfo.CreateSpecificCulture("en-US"));
            }

            public static decimal TimeToMeters(Int32 Num, decimal NVP)
            {
                Int32 _c = 299792458; //metres/second constant
                Int32 _tClk = 2048000000;   //speed of internal timer
                // NVP is a percentage of light speed. Num ticks of the 2.048 GHz timer become
                // seconds, which are multiplied by that speed and halved. Because NVP / 100 is
                // decimal, the rest is computed in decimal, so c * Num cannot overflow Int32. NVP
                // 70 with 2048 ticks gives 0.7 × 299792458 × 2048 / 2048000000 / 2 ≈ 104.93 m.
                return ((NVP / 100) * _c * Num / _tClk / 2);
            }

            public static decimal MetersToTime(Double? distance, decimal NVP)
            {
                Int32 _c = 299792458; //metres/second constant
                Int32 _tClk = 2048000000;   //speed of internal timer
                // Inverse of TimeToMeters: 104.93 m at NVP 70 gives about 2048 ticks. A null
                // distance converts to 0, and NVP 0 throws DivideByZeroException.
                return (Convert.ToDecimal(distance) * 2 * _tClk) / (_c * NVP / 100);
            }

            public static UnitType GetUnitType (string unitStr)
            {
                // Case-sensitive: any "ft" in the text selects feet, so "FT" or an empty string
                // means metres.
                if(unitStr.Contains("ft"))
                    return UnitType.Feet;
                return UnitType.Meters;
            }

            /// <summary>
            /// The regex matches numbers standing alone between spaces or the string ends. Removing
            /// them leaves the unit text, and removing that text from the input leaves the number.
            /// For example, "12.5 m" gives " m", then "12.5", and ".5 ft" becomes "0.5". Text with
            /// no number ends up empty and returns 0.
            /// </summary>
            public static decimal RemoveUnit(string unitStr)
            {
                decimal rtVal = 0.00m;
                string sep = GetCultureNumberDecimalSeparator();
                string regexString = null;
                try
                {
                    var reExtractNum = new Regex(@"(?<=^| )\d+(\.\d+)?(?=$| )|(?<=^| )\.\d+(?=$| )");
                    // The culture's separator becomes "." first so the regex, which only knows
                    // dots, can match "12,5" under a comma culture.
                    if (unitStr.Contains(sep))
                        unitStr = unitStr.Replace(sep, ".");

                    regexString = reExtractNum.Replace(unitStr, string.Empty);
                    // When the input is only a number, the leftover text is empty, and
                    // string.Replace with an empty old value throws ArgumentException. The catch
                    // then parses the already dot-normalised text invariantly, so "7" gives 7.
                    unitStr = unitStr.Replace(regexString, string.Empty);

                    if (unitStr != string.Empty)
                    {
                        if (unitStr.StartsWith("."))
                            unitStr = "0" + unitStr;
                        unitStr = unitStr.Replace(".", sep);
                        // The dot is swapped back so Convert.ToDecimal, which uses the current
                        // culture, reads it correctly.
                        rtVal = Convert.ToDecimal(unitStr);
                    }
                }
                catch (ArgumentException)
                {
                    rtVal = Convert.ToDecimal(unitStr == "" ? "0" : unitStr, CultureInfo.InvariantCulture);
                }
                return rtVal;
            }
        }
    }
}
