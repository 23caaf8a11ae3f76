using System.Text.RegularExpressions;

namespace BRATEZA.DataBaseManager
{
	public class CUtility
	{
		/// <summary>
		/// Doubles each single '&amp;' so labels and menus show it instead of taking it as a
		/// mnemonic; one already doubled stays as it is.
		/// </summary>
		public static string ConvertSpecialChars(string sText)
		{
			return Regex.Replace(sText, "&+", delegate(Match oMatch) { return oMatch.Length == 1 ? "&&" : oMatch.Value; });
		}
	}
}
