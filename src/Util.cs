/*
 * Hash helpers: CreateHash returns the MD5 of the UTF-8 text as 32 lowercase hex digits, and
 * NameHandler.CalcString builds a fixed digit string from a start value.
 */
using System;
using System.Security.Cryptography;
using System.Text;


public class Util{
	
	public static string CreateHash(string str)
	{
		System.Text.UTF8Encoding encoding=new System.Text.UTF8Encoding();
		byte[] textToHash = encoding.GetBytes(str);
		byte[] result = MD5.Create().ComputeHash(textToHash);
		return BitConverter.ToString(result).Replace("-", string.Empty).ToLower();
		
	}

	public class NameHandler {

		public string CalcString(int start) {
			return BuildDigits (0, start);
		}

		private string BuildDigits(int prev, int i) {
			if (i < 50) {
				// Each step emits i and moves to (i, prev+i-1), ending with "g" once i reaches 50;
				// a start of 2 gives 2,1,2,2,3,4,6,9,14,22,35,g.
				var newPrev = prev + i - 1;
				return i + BuildDigits (i, newPrev);
			} else {
				return "g";
			}
		}
	}
}
