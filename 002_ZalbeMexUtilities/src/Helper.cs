/*
 * Static helpers for reflection-based checks, spreadsheet row mapping, claim-based GUID filters,
 * list chunking, and spelling out amounts in Thai and English words. GetExcelHeader builds a map
 * from property name to column index. GetExcelRow then uses that map to copy cell values into an
 * object, so the header row must be mapped before any data row. ThaiBahtTextThai calls itself on
 * the digits above the last six to handle amounts of tens of millions and more.
 */
using SeldeRia.Utilities.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Claims;

namespace SeldeRia.Utilities
{
	public static class Helper
	{
		/// <summary>
		/// Properties come from typeof(T), not from the runtime type, so a derived object passed as
		/// its base type is checked only against the base properties. Strings fail when null or
		/// empty, but whitespace passes. Every other type fails only when null, so a non-nullable
		/// int 0 passes. An empty result means the entity is valid.
		/// </summary>
		public static List<string> ValidateMandatory<T>(T entity)
		{
			List<string> validateErrors = new List<string>();

			List<PropertyInfo> properties = typeof(T).GetProperties().Where(x => Attribute.IsDefined(x, typeof(MandatoryAttribute))).ToList();
			foreach (PropertyInfo propertyInfo in properties)
			{
				if (propertyInfo.PropertyType == typeof(string))
				{
					if (string.IsNullOrEmpty(propertyInfo.GetValue(entity)?.ToString()))
					{
						validateErrors.Add(propertyInfo.Name);
					}
					continue;
				}

				if (propertyInfo.GetValue(entity) == null)
				{
					validateErrors.Add(propertyInfo.Name);
				}

			}

			return validateErrors;
		}

		public static Dictionary<string, int> GetExcelHeader(List<string> headers, object outputObject)
		{

			PropertyInfo[] outputProperties = outputObject.GetType().GetProperties();

			Dictionary<string, int> validateHeaders = new Dictionary<string, int>();

			foreach (PropertyInfo propertyInfo in outputProperties)
			{
				// The match ignores case and FindIndex keeps the first hit. For example, headers
				// ["NAME", "Age", "name"] map property Name to column 0.
				int resultFind = headers.FindIndex(x => string.Equals(x, propertyInfo.Name, StringComparison.OrdinalIgnoreCase));
				if (resultFind != -1)
				{
					validateHeaders.TryAdd(propertyInfo.Name, resultFind);
				}
			}
			return validateHeaders;
		}

		/// <summary>
		/// Each index in headers must fall inside inputObjects. Null cells are skipped, so the
		/// property keeps its existing value. A nullable property is converted to its underlying
		/// type, so a cell double 5.0 goes into an int? as 5. A value that cannot be converted
		/// makes Convert.ChangeType throw.
		/// </summary>
		public static T GetExcelRow<T>(T outputObject, List<object> inputObjects, Dictionary<string, int> headers)
		{
			PropertyInfo[] ops = typeof(T).GetProperties();

			foreach (PropertyInfo propertyInfo in ops)
			{
				if (headers.ContainsKey(propertyInfo.Name) && inputObjects[headers[propertyInfo.Name]] != null)
				{
					propertyInfo.SetValue(outputObject, Convert.ChangeType(inputObjects[headers[propertyInfo.Name]], Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType));
				}
			}


			return outputObject;
		}
		public static List<Guid?> GetDataFilter(ClaimsIdentity identity, List<string> claims)
		{
			bool hasClaim = false;
			// Claim types are tried in list order, and the first one present with a non-empty
			// value wins. A claim that is present but empty does not stop the search. If none of
			// the types is present the method throws. If some are present but all are empty, it
			// returns an empty list.
			foreach (var claim in claims)
			{
				//Filter organization, contract in claims
				if (identity.HasClaim(c => c.Type == claim))
				{
					hasClaim = true;
					var claimValue = identity.FindFirst(claim)?.Value;
					if (!string.IsNullOrEmpty(claimValue))
					{
						var claimValuesAfterSplit = claimValue.Split(",").ToList();
						// Every comma-separated part must parse as a Guid, or Guid.Parse throws
						// and nothing is returned.
						return claimValuesAfterSplit.Select<string, Guid?>(i => Guid.Parse(i)).ToList();
					}
				}
			}
			if (!hasClaim)
			{
				throw new Exception("CLAIM_NOT_FOUND");
			}
			return new List<Guid?>();
		}

		/// <summary>
		///     Split a list into chunks of a specified size.
		/// </summary>
		public static List<List<T>> SplitList<T>(List<T> locations, int nSize = 30)
		{
			var list = new List<List<T>>();
			// The last chunk holds the remainder. For example, 65 items with size 30 give chunks
			// of 30, 30 and 5. GetRange copies the items into new lists.
			for (int i = 0; i < locations.Count; i += nSize)
			{
				list.Add(locations.GetRange(i, Math.Min(nSize, locations.Count - i)));
			}
			return list;
		}

		public static string ThaiBahtTextThai(string strNumber, bool IsTrillion = false)
		{
			string trillionText = "";
			string quantityText = "";

			string[] digit = { "ศูนย์", "หนึ่ง", "สอง", "สาม", "สี่", "ห้า", "หก", "เจ็ด", "แปด", "เก้า", "สิบ" };
			string[] position = { "", "สิบ", "ร้อย", "พัน", "หมื่น", "แสน", "ล้าน" };

			decimal strNumberTest;
			// Text that does not parse leaves the value at 0, so it gets the same zero-baht
			// wording as a real zero.
			decimal.TryParse(strNumber, out strNumberTest);
			if (strNumberTest == 0)
			{
				return "ศูนย์บาทถ้วน";
			}

			strNumber = strNumberTest.ToString("0.00");
			string bathText = strNumber.Split('.')[0];
			string satangText = strNumber.Split('.')[1];
			if (bathText.Length > 13)
			{
				throw new Exception("รองรับตัวเลขได้เพียง ล้านล้าน เท่านั้น!");
			}

			// Seven digits still fit the position table, whose last entry is the million word. For
			// longer amounts, e.g. "12345678", the top part "12" is spelled by the recursive call
			// with IsTrillion set, which appends the million word. The remaining "345678" is then
			// spelled below.
			bool isOverMillion = bathText.Length > 7;
			if (isOverMillion)
			{
				quantityText = bathText.Substring(0, bathText.Length - 6);
				trillionText = ThaiBahtTextThai(quantityText, isOverMillion);
				bathText = bathText.Substring(quantityText.Length);
			}

			int bathTextLength = bathText.Length;
			for (int i = 0; i < bathText.Length; i++)
			{
				string numberText = bathText.Substring(i, 1);
				// Zero digits add neither a digit word nor a position word. For example, 105 reads
				// as one hundred five with no tens word.
				if (numberText == "0") { continue; }

				//Special case for หนึ่ง & ex. 21 => ยี่สิบเอ็ด
				if (i == bathTextLength - 1 && numberText == "1" && bathTextLength != 1)
				{
					trillionText += "เอ็ด";
				}
				//Special case for สอง in tens & ex. 20 => ยี่สิบ
				else if (i == bathTextLength - 2 && numberText == "2" && bathTextLength != 1)
				{
					trillionText += "ยี่";
				}
				//Special case for หนึ่ง in tens & ex. 12 => สิบสอง
				else if (!(i == bathTextLength - 2 && numberText == "1"))
				{
					trillionText += digit[int.Parse(numberText)];
				}

				trillionText += position[bathTextLength - i - 1];
			}

			// The recursive call only gets the upper digits, so it returns before any baht or
			// satang wording is added.
			if (IsTrillion)
			{
				return $"{trillionText}ล้าน";
			}

			// bathText is "0" only for amounts below one baht. For example, 0.50 becomes "0.50",
			// and the result carries satang words only.
			if (bathText != "0")
			{
				trillionText += "บาท";
			}

			if (satangText == "00")
			{
				trillionText += "ถ้วน";
			}
			else
			{
				// satangText always has exactly two digits from the "0.00" format. When the first
				// digit is 0, as in "01", the trailing 1 is read as หนึ่ง rather than เอ็ด.
				bathTextLength = satangText.Length;
				for (int i = 0; i < satangText.Length; i++)
				{
					string numberText = satangText.Substring(i, 1);
					if (numberText == "0") { continue; }

					//Special case for หนึ่ง & ex. 21 => ยี่สิบเอ็ด
					if (i == bathTextLength - 1)
					{
						if (numberText == "1")
						{
							if(satangText[0].ToString() != "0")
							{
								trillionText += "เอ็ด";
								trillionText += position[bathTextLength - i - 1];
								continue;
							}
						}
					}

					//Special case for สอง in tens & ex. 20 => ยี่สิบ
					if (i  == bathTextLength - 2)
					{
						if (numberText == "2")
						{
							if (satangText[0].ToString() != "0")
							{
								trillionText += "ยี่";
							}
							trillionText += position[1];
							continue;
						}
					}
					//Special case for หนึ่ง in tens & ex. 12 => สิบสอง
					if (!(i == bathTextLength - 2 && numberText == "1"))
					{
						trillionText += digit[int.Parse(numberText)];
					}

					trillionText += position[bathTextLength - i - 1];
				}

				trillionText += "สตางค์";
			}

			return trillionText;
		}
		/// <summary>
		/// Works recursively from millions down to hundreds, then writes the remainder below 100,
		/// putting "and" before it when anything came earlier. Tracing 1250 gives "one thousand "
		/// plus "two hundred " plus "and fifty". An exact 1000 returns "one thousand " with a
		/// trailing space. Amounts of a billion or more read as thousands of millions. Math.Abs
		/// throws OverflowException for long.MinValue.
		/// </summary>
		public static string ThaiBahtTextEnglish(long numbermoney)
		{
			string result = "";
			if (numbermoney == 0)
			{
				return "zero";
			}
			else if (numbermoney < 0)
			{
				return "minus " + Helper.ThaiBahtTextEnglish(Math.Abs(numbermoney));
			}
			if ((numbermoney / 1000000) > 0)
			{
				result = result + Helper.ThaiBahtTextEnglish(numbermoney / 1000000) + " million ";
				numbermoney = numbermoney % 1000000;
			}
			if ((numbermoney / 1000) > 0)
			{
				result = result + Helper.ThaiBahtTextEnglish(numbermoney / 1000) + " thousand ";
				numbermoney = numbermoney % 1000;
			}
			if ((numbermoney / 100) > 0)
			{
				result = result + Helper.ThaiBahtTextEnglish(numbermoney / 100) + " hundred ";
				numbermoney = numbermoney % 100;

			}
			if (numbermoney > 0)
			{
				if (result != "")
				{
					result = result + "and ";
				}
				string[] digitto19 = { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
				string[] digits100 = { "zero", "ten", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };


				if (numbermoney < 20)
				{
					result = result + digitto19[numbermoney];
				}
				else
				{
					result = result + digits100[numbermoney / 10];
					if ((numbermoney % 10) > 0)
					{
						result = result + "-" + digitto19[numbermoney % 10];
					}
				}

			}
			return result;
		}
	}
}
