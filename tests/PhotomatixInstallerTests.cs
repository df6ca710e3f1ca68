using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Threading;
using Xunit;

namespace Photomatix.Scripts.Tests
{
	/// Drives PhotomatixInstaller as Windows Installer does: Install, then Commit.
	public class PhotomatixInstallerTests
	{
		/// Commit launches Photomatix.exe from the folder of the installer assembly.
		[Fact]
		public void CommitStartsPhotomatix()
		{
			string log = Path.Combine(Environment.CurrentDirectory, "Photomatix.log");
			File.Delete(log);
			// The output folder, not the assembly's shadow copy, holds Photomatix.exe.
			string assemblyPath = Path.Combine(Environment.CurrentDirectory, "Photomatix.Scripts.dll").Replace('/', '\\');
			using (PhotomatixInstaller installer = new PhotomatixInstaller())
			{
				installer.Context = new InstallContext();
				installer.Context.Parameters["assemblypath"] = assemblyPath;
				Hashtable state = new Hashtable();
				installer.Install(state);
				installer.Commit(state);
			}
			for (int i = 0; i < 50 && !File.Exists(log); i++)
			{
				Thread.Sleep(100);
			}
			Assert.True(File.Exists(log));
		}

		/// Without an "assemblypath" parameter, Commit throws.
		[Fact]
		public void CommitWithoutAssemblyPathThrows()
		{
			using (PhotomatixInstaller installer = new PhotomatixInstaller())
			{
				installer.Context = new InstallContext();
				Hashtable state = new Hashtable();
				installer.Install(state);
				Assert.Throws<NullReferenceException>(() => installer.Commit(state));
			}
		}
	}
}
