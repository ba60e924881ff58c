/*
 * Extension helpers that turn loosely typed values (objects, strings, database nulls) into int,
 * double, bool, string and date values with caller-chosen fallbacks, format and round doubles, and
 * test for emptiness, list types and attributes. Most conversions go through ToStr, which maps
 * null and DBNull.Value to a default, and several use PurifyString to rewrite the dot before
 * parsing in the current culture. Round hands off to TruncateThenRound, which works in decimal and
 * returns to double through ToDbl, so its result also depends on the current culture's separators.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Milenex.Invoices.Utilities
{
    public static class UtilityExtensions
    {
        #region "Formatting methods"

        /// <summary>
        /// Builds a custom pattern of "0" plus, after a dot, one "0" per decimal: 2 gives "0.00",
        /// so 3.14159 formats as "3.14", while zero or a negative count gives "0" with no fraction.
        /// InvariantCulture keeps the separator a dot on every machine.
        /// </summary>
        public static string FormatNumber(this double pNumber, int pNumOfDecimals = 2)
        {
            string lFormat = "0";

            if (pNumOfDecimals > 0)
            {
                lFormat += ".";
            }

            for (int i = 0; i < pNumOfDecimals; i++)
            {
                lFormat += "0";
            }

            return pNumber.ToString(lFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A null value yields an empty string rather than "0".
        /// </summary>
        public static string FormatNumber(this double? pNumber, int pNumOfDecimals = 2)
        {
            if (pNumber.HasValue)
            {
                return FormatNumber(pNumber.Value, pNumOfDecimals);
            }

            return "";
        }
        #endregion

        #region IsEmpty methods
        public static bool IsEmpty(this string pValue)
        {
            // Trim makes whitespace-only text such as "  " count as empty too.
            return pValue == null || pValue.Length == 0 || pValue.Trim().Length == 0;
        }

        public static bool IsEmpty<T>(this List<T> pList)
        {
            return pList == null || pList.Count == 0;
        }

        public static bool IsEmpty<T, V>(this Dictionary<T, V> pDictionary)
        {
            return pDictionary == null || pDictionary.Count == 0;
        }
        #endregion

        #region "Data cast methods"

        /// <summary>
        /// Every dot is stripped before the current-culture parse, so "1.500" reads as 1500. A
        /// failed double parse leaves the default, but a rounded value that Int32.TryParse rejects,
        /// such as one beyond Int32 range, becomes 0, because TryParse sets its out argument to 0
        /// on failure.
        /// </summary>
        public static int ToInt(this object pValue, int pDefaultValue = -1, bool pRounding = true)
        {
            int lValue = pDefaultValue;
            double lValueDbl = pDefaultValue;
            string lStr = null;

            if (pValue == null || pValue == DBNull.Value)
            {
                return lValue;
            }

            lStr = ToStr(pValue, "").PurifyString(".", "");
            if (!pRounding)
            {
                if (Double.TryParse(lStr, out lValueDbl))
                {
                    Int32.TryParse(Math.Truncate(lValueDbl).ToStr(""), out lValue);
                }
            }
            else
            {
                if (Double.TryParse(lStr, out lValueDbl))
                {
                    // Away-from-zero rounding sends 2.5 to 3 and -2.5 to -3, while the truncating
                    // branch above sends 2.9 to 2.
                    Int32.TryParse(Math.Round(lValueDbl, MidpointRounding.AwayFromZero).ToStr(""), out lValue);
                }
            }

            return lValue;
        }

        public static string ToStr(this object pValue, string pDefaultValue = "")
        {
            if (pValue == null || pValue == DBNull.Value)
            {
                return pDefaultValue;
            }

            return pValue.ToString();
        }

        /// <summary>
        /// There is no DBNull check here; DBNull.Value's empty string fails the current-culture
        /// parse, so the default comes back.
        /// </summary>
        public static DateTime? ToDateTime(this object pValue, DateTime? pDefaultValue = null)
        {
            DateTime? lValue = pDefaultValue;
            if (pValue == null)
            {
                return lValue;
            }

            DateTime _value;
            if (!DateTime.TryParse(pValue.ToStr(""), out _value))
            {
                return lValue;
            }
            return _value;
        }

        public static DateTime? ToDate(this object pValue, DateTime? pDefaultValue = null)
        {
            DateTime? lValue = pDefaultValue;
            if (pValue == null)
            {
                return lValue;
            }

            DateTime _value;
            if (!DateTime.TryParse(pValue.ToStr(""), out _value))
            {
                return lValue;
            }
            // Date drops the time of day and keeps midnight of the same day.
            return _value.Date;
        }

        /// <summary>
        /// This is a plain string.Replace, so a null pString throws NullReferenceException.
        /// </summary>
        public static string PurifyString(this string pString, string pReplaceValue, string pNewValue)
        {
            return pString.Replace(pReplaceValue, pNewValue);
        }

        public static double ToDbl(this object pValue, double pDefaultValue = -1)
        {
            double lValue = pDefaultValue;
            if (pValue == null || pValue == DBNull.Value)
            {
                return lValue;
            }

            // Dots become commas before the current-culture parse, so in a culture whose decimal
            // separator is a comma "3.5" reads as 3.5; in other cultures that culture's own rules
            // decide what the comma means.
            if (!Double.TryParse(pValue.ToString().PurifyString(".", ","), out lValue))
            {
                lValue = pDefaultValue;
            }
            return lValue;
        }

        /// <summary>
        /// This parses the same way as ToDbl, but null, DBNull or a failed parse gives null instead
        /// of a default value.
        /// </summary>
        public static double? ToDbl2(this object pValue)
        {
            if (pValue == null || pValue == DBNull.Value)
            {
                return null;
            }

            double lTempValue;
            if (Double.TryParse(pValue.ToString().PurifyString(".", ","),out lTempValue))
            {
                return lTempValue;
            }

            return null;
        }

        public static Boolean ToBool(this object pValue, bool pDefaultValue = false)
        {
            bool lValue = pDefaultValue;
            if (pValue == null || pValue == DBNull.Value)
            {
                return lValue;
            }

            // "1" or "T" and "0" or "F", in any case, are swapped for real bools so the TryParse
            // below sees "True" or "False". Any other text must be "true" or "false", in any case,
            // or the default comes back.
            if (ToStr(pValue, "").Equals("1") || ToStr(pValue, "").ToUpper().Equals("T"))
            {
                pValue = true;
            }
            else if (ToStr(pValue, "").Equals("0") || ToStr(pValue, "").ToUpper().Equals("F"))
            {
                pValue = false;
            }

            if (!Boolean.TryParse(ToStr(pValue, ""), out lValue))
            {
                lValue = pDefaultValue;
            }
            return lValue;
        }
        #endregion

        #region "Calculations and type checking"
        public static bool IsList(this object pObject)
        {
            if (pObject == null)
            {
                return false;
            }

            // Only types whose generic definition is List<> pass, so arrays, Collection<T> and
            // non-generic subclasses of List<T> return false.
            return pObject is System.Collections.IList &&
                   pObject.GetType().IsGenericType &&
                   pObject.GetType().GetGenericTypeDefinition().IsAssignableFrom(typeof(List<>));
        }

        public static IEnumerable<T> GetAttributes<T>(this ICustomAttributeProvider pSource, bool pInherit) where T : Attribute
        {
            object[] lAttributes = pSource.GetCustomAttributes(typeof(T), pInherit);

            if (lAttributes == null)
            {
                return Enumerable.Empty<T>();
            }

            // The cast needs the provider to return an array actually typed as T[]; a plain
            // object[] would throw InvalidCastException.
            return (T[])lAttributes;
        }

        #endregion

        // I found that this issue comes from double lacks a decimal base, which is 10. Although = 7md happens only in double type, not decimal type. You can test it on your PC quickly.
        //https://stackoverflow.com/questions/3161274/why-does-math-round11-4999999999999999-return-11
        public static double Round(this double pNumber, int pNumDecimals = 2)
        {
            return pNumber.TruncateThenRound(pNumDecimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Truncation keeps one digit beyond pNumDecimals, and only that digit decides the
        /// rounding. With 2 decimals, 1.2349 becomes 1.234 and then 1.23, and 2.345 stays 2.345 and
        /// rounds to 2.35. The decimal casts throw OverflowException for NaN, infinity or values
        /// outside decimal range.
        /// </summary>
        public static double TruncateThenRound(this double pValue, int pNumDecimals, MidpointRounding pMode)
        {
            double lDecimalConversionNumber = Math.Pow(10, pNumDecimals + 1);

            return Math.Round(
                Math.Truncate((decimal)pValue * (decimal)lDecimalConversionNumber) / (decimal)(lDecimalConversionNumber),
                pNumDecimals
                , pMode)
                .ToDbl();
        }
    }
}
