using System;
using System.IO;

namespace Photomatix
{
	/// Stand-in for Photomatix.exe, the application that the installer launches and
	/// this repository does not hold. It only shows that it was started.
	public class Program
	{
		public static void Main()
		{
			Console.WriteLine("Photomatix started");
			File.AppendAllText("Photomatix.log", "Photomatix started\n");
		}
	}
}
