using System;
using System.Text;
using System.Security.Cryptography;

namespace IxmeLia
{
	public static class Crypto
	{
		// MD5 of the text as UTF-8 (the encoding the project files are written in), as 32
		// lower-case hex digits.
		public static string GetMd5Hash(string Input)
		{
			using (MD5 Md5 = MD5.Create())
			{
				byte[] Hash = Md5.ComputeHash(Encoding.UTF8.GetBytes(Input));
				StringBuilder sb = new StringBuilder(32);
				for (int i = 0; i < Hash.Length; i++)
					sb.Append(Hash[i].ToString("x2"));
				return sb.ToString();
			}
		}
	}
}
