using System;
using System.IO;
using System.Windows.Forms;

// Under Mono, Application.StartupPath in a test is the folder of the SDK's test host
// (/usr/share/dotnet/sdk/VERSION/TestHostNetFramework), not the test output folder, where the
// project reference copies the files that the program reads beside itself (res/*.*).
// Path() copies them there, once a run, and gives the path of one; a test that changes one puts it back.
public static class StartupFolder
{
	static bool Prepared;

	public static string Path(string name)
	{
		string to = Application.StartupPath;
		string from = AppDomain.CurrentDomain.BaseDirectory;
		// A trailing slash is trimmed before comparing with StartupPath; when both name the same
		// folder, nothing is copied.
		if (!Prepared && System.IO.Path.GetFullPath(from).TrimEnd('/') != to)
		{
			foreach (string file in Directory.GetFiles(from))
				if (Array.IndexOf(new string[] { ".dll",".pdb",".exe",".config",".json" },System.IO.Path.GetExtension(file)) == -1)
					File.Copy(file,System.IO.Path.Combine(to,System.IO.Path.GetFileName(file)),true);
			Directory.CreateDirectory(System.IO.Path.Combine(to,"XML"));
		}
		// This is set even when nothing was copied, so the folder check runs only once per run.
		Prepared = true;
		return System.IO.Path.Combine(to,name);
	}
}
