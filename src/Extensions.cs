using UnityEngine;

public static class Extensions {

	/// <summary>
	/// Shortens large numbers to a few leading digits plus one more after a comma, without
	/// rounding; e.g. 12345 gives "12,3K", 123456789 gives "123,4M" and 1234567890 gives
	/// "1234,5M". Below 10000 the plain number is returned.
	/// </summary>
	public static string numFormat(this int num){
		string result = string.Empty;
		string first = string.Empty;
		string second = string.Empty;
		string last = string.Empty;

		// Each branch relies on the digit count, so the substring lengths always fit the string.
		if (num >= 100000000) {
			result = num.ToString();
			first = result.Substring(0,result.Length - 6);
			second = result.Substring(result.Length - 6,1);
			last = first + "," + second + "M";
			return last;
		}
		else if(num >= 10000000){
			result = num.ToString();
			first = result.Substring(0,2);
			second = result.Substring(2,1);
			last = first + "," + second + "M";
			return last;
		}
		else if(num >= 1000000){
			result = num.ToString();
			first = result.Substring(0,1);
			second = result.Substring(1,1);
			last = first + "," + second + "M";
			return last;
		}
		else if(num >= 100000){
			result = num.ToString();
			first = result.Substring(0,3);
			second = result.Substring(3,1);
			last = first + "," + second + "K";
			return last;
		}
		else if(num >= 10000){
			result = num.ToString();
			first = result.Substring(0,2);
			second = result.Substring(2,1);
			last = first + "," + second + "K";
			return last;
		}
		last = num.ToString ();
		return last;
	}
}
