/*
 * convertLabel formats an integer with group separators and no decimals, so 1234567 becomes
 * 1,234,567 under comma grouping.
 */
using UnityEngine;

public class UtilLabel {

	public static string convertLabel(int goods)
	{
		string result = string.Format("{0}", goods.ToString("n0") );
		
		return result;
	}


	public static string convertLabelColor(int value)
	{
		string result = string.Empty;

		return result;
	}




}
