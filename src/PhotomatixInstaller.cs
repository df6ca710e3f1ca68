using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Text;
using Microsoft.Win32;

 
namespace Photomatix.Scripts
{
	/// Class to support launching Photomatix after running install.msi.
	/// This class gets around deficiencies in the installer, which doesn't have
	/// much support for custom actions.
	[RunInstaller(true)]
	public class PhotomatixInstaller : Installer
	{
		private Container components = null;
 
		public PhotomatixInstaller()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
        
		/// Do the finishing steps to install the application, including
		/// launching it.
		/// save state of installation from Install()
		public override void Commit(IDictionary savedState)
		{
			// The base commit runs first, so the launch below only happens once the base commit
			// has finished without throwing.
			base.Commit(savedState);

			// for debugging -- create a message that describes what we got passed
			StringBuilder sb = new StringBuilder();
			foreach (string key in Context.Parameters.Keys)
			{
				// Each parameter goes on its own line as key=value.
				sb.AppendFormat("{0}={1}\n", key, Context.Parameters[key]);
			}
 
			// figure out the assembly path, which is where Photomatix.exe is located
			string assemblyPath = Context.Parameters["assemblypath"];
			// The directory keeps its trailing backslash: "C:\App\Setup.dll" gives "C:\App\". With
			// no backslash, LastIndexOf returns -1, so the result is an empty string; a missing
			// "assemblypath" parameter throws here.
			string directoryPath = assemblyPath.Substring(0, assemblyPath.LastIndexOf(@"\") + 1);

			//  launch Photomatix -- this is all that's needed to make Photomatix really useful
			Process.Start(string.Format(@"{0}\Photomatix.exe", directoryPath));
		}
 
		#region Component Designer generated code
 
		///  Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		private void InitializeComponent()
		{
			components = new Container();
		}
 
		///  Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Designer components are released before the base installer is disposed.
			base.Dispose( disposing );
		}
		#endregion
	}
}
