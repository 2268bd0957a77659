using System;

// Prints the guest and the social sign-in URLs that amsdll signs with the MD5 checksum of their parameters.
class Program
{
	static void Main(string[] args)
	{
		string fid = args.Length > 0 ? args[0] : "10001";
		string token = args.Length > 1 ? args[1] : "example-token";
		Console.WriteLine(amsdll.Amsdll.md5Guest_Login());
		Console.WriteLine(amsdll.Amsdll.md5Social_Login(fid, token));
	}
}
