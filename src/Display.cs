using UnityEngine;

/// <summary>
/// Short writing of amounts.
/// </summary>
public class Display : MonoBehaviour {
	public static int main_size = 3;
	public static int coffre_size = 6;

	static string[] units = { "K", "M", "G", "T", "P", "E", "Z", "Y" };

	/// <summary>
	/// At most decimals decimals while the whole part has no more than size digits, else divided by
	/// 1000 per step with K, M, G ... Y; past Y, E-notation. For example 1500 with size 3 gives "1.5 K".
	/// </summary>
	public static string Pars (double value, int size, int decimals) {
		string format = decimals > 0 ? "0." + new string ('#', decimals) : "0";
		double val = value;
		int step = 0;
		while (digits (val) > size && step < units.Length) {
			val /= 1000;
			step++;
		}
		if (digits (val) > size) {
			return value.ToString (format + "E+0");
		}
		if (step == 0) {
			return val.ToString (format);
		}
		return val.ToString (format) + " " + units [step - 1];
	}

	static int digits (double value) {
		return System.Math.Floor (System.Math.Abs (value)).ToString ("0").Length;
	}
}
