/*
 * Runs RegAsmInvoker.exe under mono as a child process, capturing its standard output and exit
 * code. It then checks the COM keys that the run writes to or removes from Registry.ClassesRoot
 * for the library's SQL class. These are real registry keys, so the test that registers removes
 * them again. The error cases check both the printed message and a nonzero exit code.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace WELROFEN.Tests
{
	/// <summary>
	/// Runs RegAsmInvoker as its users do, one process a call: its static fields keep the files
	/// of an earlier call.
	/// </summary>
	public class RegAsmInvokerTests
	{
		/// <summary>
		/// The class's CLSID key, whose GUID must match the one registration writes.
		/// </summary>
		private const string ClassKey = @"CLSID\{1537122B-72DD-4A50-97D2-17039C4DA10B}";
		// The build output, where RegAsmInvoker.exe and the library lie.
		private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
		private static readonly string Library = Path.Combine(Folder, "WELROFEN.Objects.SQL.dll");
		// The exit code of the last Run: a post-build event fails the build on anything but 0.
		private static int exitCode;

		private static string Run(params string[] args)
		{
			// Arguments are joined with spaces, so callers quote any path that may contain spaces.
			var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Folder, "RegAsmInvoker.exe") + "\" " + string.Join(" ", args))
			{
				UseShellExecute = false,
				RedirectStandardOutput = true
			};
			using (Process process = Process.Start(start))
			{
				// Output is read to the end before waiting, so the child can't block on a full
				// pipe.
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				exitCode = process.ExitCode;
				return output;
			}
		}

		[Fact]
		public void RegisteringWritesTheClassKeys()
		{
			try
			{
				Assert.Contains("Assembly registered for COM Interop", Run("\"" + Library + "\""));
				Assert.Equal(0, exitCode);
				using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"WELROFEN.Objects.SQL.SQL\CLSID"))
					Assert.Equal("{1537122B-72DD-4A50-97D2-17039C4DA10B}", key.GetValue(""));
				using (RegistryKey server = Registry.ClassesRoot.OpenSubKey(ClassKey + @"\InprocServer32"))
				{
					Assert.Equal("WELROFEN.Objects.SQL.SQL", server.GetValue("Class"));
					// Registration must record the code base as the library's file URI.
					Assert.Equal(new Uri(Library).AbsoluteUri, server.GetValue("CodeBase"));
				}
			}
			finally
			{
				// Unregisters even when an assert fails, so no keys outlast the test.
				Run("-u", "\"" + Library + "\"");
			}
		}

		[Fact]
		public void UnregisteringRemovesTheClassKeys()
		{
			// Registers first, without checking the result, so there are keys to remove.
			Run("-i", "\"" + Library + "\"");

			Assert.Contains("Assembly unregistered from COM Interop", Run("-u", "\"" + Library + "\""));
			Assert.Null(Registry.ClassesRoot.OpenSubKey("WELROFEN.Objects.SQL.SQL"));
			Assert.Null(Registry.ClassesRoot.OpenSubKey(ClassKey));
		}

		[Fact]
		public void ReportsMissingFiles()
		{
			Assert.Contains("ERROR : No files specified in commandline", Run());
			Assert.NotEqual(0, exitCode);
			Assert.Contains("ERROR : File not found", Run("\"" + Path.Combine(Folder, "missing.dll") + "\""));
			Assert.NotEqual(0, exitCode);
		}

		[Fact]
		public void FailedRegistrationEndsWithAnErrorCode()
		{
			string notAnAssembly = Path.Combine(Folder, "NotAnAssembly.dll");
			// A text file under a .dll name, so loading it as an assembly fails.
			File.WriteAllText(notAnAssembly, "not an assembly");

			Assert.Contains("COM Interop registeration of assembly failed!", Run("\"" + notAnAssembly + "\""));
			Assert.NotEqual(0, exitCode);
			Assert.Contains("COM Interop unregisteration of assembly failed!", Run("-u", "\"" + notAnAssembly + "\""));
			Assert.NotEqual(0, exitCode);
		}
	}
}
