/*
 * Builds request URLs for a guest account creation and a social login, each carrying the current
 * game time and a checksum that Md5Sum computes over the request values, that same time and the
 * static hash field.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using UnityEngine;

namespace amsdll
{
	public class Amsdll
	{
		public static string hash="YOUR_HASH_SECRET";
		
		public static string md5Guest_Login()
		{
			// One string feeds both the checksum and the URL, so the two time values match.
			string stime = Time.time.ToString();
			string sig = Md5Sum("your_app_idmobile.create_account_quickly" + stime + hash);
			string url = "https://www.galtenix.example/games/mfc/xl_api.php?appid=your_app_id&method=mobile.create_account_quickly&time=" + stime + "&checksum=" + sig;
			return url;
		}
		
		public static string md5Social_Login(string fid,string token)
		{
			string stime = Time.time.ToString();
			string sig = Md5Sum(fid + token + stime + hash);
			string url = "https://www.galtenix.example/games/mfc/xl_api.php?appid=your_app_id&method=mobile.social_login&provider=facebook&fbid="+fid+"&accesstoken="+token+"&time="+stime+"&checksum="+sig;
			return url;
		}

		protected static string Md5Sum(string strToEncrypt)
		{
			UTF8Encoding ue = new UTF8Encoding();
			byte[] bytes =ue.GetBytes(strToEncrypt);
			
			MD5CryptoServiceProvider md5 =new MD5CryptoServiceProvider();
			byte[] hashBytes =md5.ComputeHash(bytes);
			
			string hashString = "";
			
			for ( int i = 0; i <hashBytes.Length; i++ )
			{
				// Each byte becomes two lowercase hex digits, e.g. 10 gives "0a", so 16 bytes give
				// 32 characters.
				hashString +=Convert.ToString( hashBytes[i], 16 ).PadLeft( 2, '0' );
			}
			
			return hashString.PadLeft( 32, '0' );
		}
	}
}
