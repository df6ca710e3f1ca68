using System.Collections;
using System.Configuration.Install;
using Photomatix.Scripts;

/// Does Windows Installer's part: gives PhotomatixInstaller the assembly path,
/// then runs Install and Commit as install.msi would.
public class Setup
{
	public static void Main()
	{
		using (PhotomatixInstaller installer = new PhotomatixInstaller())
		{
			installer.Context = new InstallContext();
			installer.Context.Parameters["assemblypath"] = typeof(PhotomatixInstaller).Assembly.Location.Replace('/', '\\');
			Hashtable state = new Hashtable();
			installer.Install(state);
			installer.Commit(state);
		}
	}
}
