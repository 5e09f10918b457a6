using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RegAsmInvoker
{
	internal class RegAsmInvoker
	{
		private static StringCollection files = new StringCollection();
		private static StringCollection codeBases = new StringCollection();
		private static bool install = false;
		private static bool useCodeBase = false;

		private static void RegasmAssembly(string assembly)
		{
			try
			{
				// we will output registration messages ourself, since registry API
				// writes to std::out instead of std::err, that would be a major
				// problem in case of Post-Build event using this utility
				RegistrationServices rs = new RegistrationServices();
				System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom( assembly );

				// now force loading [ComVisible(...)] attribute, so that
				// following call to RegisterAssembly() returns 'true' instead
				// of 'false' for a [ComVisible(false)] type in the assembly
				object[] attrs = null;
				try
				{
					attrs = asm.GetCustomAttributes( true );
				}
				catch
				{}

				// real work
				AssemblyRegistrationFlags flags = 
					( useCodeBase ? AssemblyRegistrationFlags.SetCodeBase : 0 );
				bool result = rs.RegisterAssembly( asm, flags );

				// report
				if ( result )
				{
					Console.WriteLine( "Assembly registered for COM Interop" );
				}
				else
				{
					Console.WriteLine( "COM Interop registeration of assembly failed!" );
					// a non-zero exit code lets a Post-Build event fail the build
					Environment.ExitCode = 1;
				}
			}
			catch( System.Exception exc )
			{
				Console.WriteLine( "COM Interop registeration of assembly failed!" + exc.ToString() );
				Environment.ExitCode = 1;
			}
		}
		
		private static void UnRegasmAssembly(string assembly)
		{
			try
			{
				RegistrationServices rs = new RegistrationServices();
				System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom( assembly );
				
				object[] attrs = null;
				try
				{
					attrs = asm.GetCustomAttributes( true );
				}
				catch
				{}

				// now unregister
				bool result = rs.UnregisterAssembly( asm );

				// write out status message
				if ( result )
				{
					Console.WriteLine( "Assembly unregistered from COM Interop" );
				}
				else
				{
					Console.WriteLine( "COM Interop unregisteration of assembly failed!" );
					Environment.ExitCode = 1;
				}
			}
			catch( System.Exception exc )
			{
				Console.WriteLine( "COM Interop unregisteration of assembly failed!" + exc.ToString() );
				Environment.ExitCode = 1;
			}
		}

		// resolves dependencies by looking into the folders of the given files
		private static System.Reflection.Assembly
				MyResolveEventHandler(object sender, ResolveEventArgs e)
		{
			System.Reflection.Assembly asm = null;
			string[] bits = e.Name.Split( new char[] {','} );
			string name = bits[0] + ".dll";

			foreach( string cb in codeBases )
			{
				string path = Path.Combine( cb, name );
				try
				{
					if ( File.Exists( path ) ) asm = System.Reflection.Assembly.LoadFrom( path );
				}
				catch
				{}

				// we found one !
				if ( null != asm ) return asm;
			}// for
			// we did not find it anywhere
			return null;
		}

		// simple method to add loaded files to codebase
		// this is to handle dependencies so that .NET runtime
		// doesn't complain when an assembly can't be found in proper place
		private static void InitCodeBases()
		{
			foreach( string file in files )
			{
				string name = Path.GetDirectoryName( file );
				if ( !codeBases.Contains( name ) ) codeBases.Add( name );
			}
		}

		// sets up ourselves !
		private static void ProcessArguments(string[] args)
		{
			// set defaults
			useCodeBase = true;
			install = true;

			// go thru the arguments
			foreach( string arg in args )
			{
				// skip if no argument
				if ( null == arg || string.Empty == arg ) continue;

				// get working copy, and lower case it for easy comparison
				string work = arg.ToLower();

				// special one character commands ?
				if ( "-i" == work )
				{
					install = true;
					continue;
				}

				if ( "-u" == work )
				{
					install = false;
					continue;
				}

				// treated as filename, so build path up
				string path = Path.GetDirectoryName( arg );
				if ( null == path || string.Empty == path )
				{
					path = Path.Combine( Application.StartupPath, arg );
					files.Add( path );
				}
				else
				{
					files.Add( arg );
				}
			}// for
		}

		[STAThread]
		static void Main( string[] args )
		{
			try
			{
				// install handler 
				AppDomain.CurrentDomain.AssemblyResolve += 
					new ResolveEventHandler( MyResolveEventHandler );
			
				// prepare ourselves !
				ProcessArguments( args );
				InitCodeBases();
			
				// report 32-bit / 64-bit
				Console.WriteLine( "\nRunning as : " + 
					( 4 == IntPtr.Size ? "32-bit" : "64-bit" ) );
			
				// check for file count
				// also, unlike regasm.exe, we will process multiple assemblies in one shot
				// just for a better integration with Post-Build events
				if ( 0 == files.Count )
				{
					Console.WriteLine( "ERROR : No files specified in commandline" );
					Environment.ExitCode = 1;
					return;
				}
			
				foreach( string target in files )
				{
					Console.WriteLine( "\nProcessing file : " + target );

					if ( !File.Exists( target ) )
					{
						Console.WriteLine( "ERROR : File not found" );
						Environment.ExitCode = 1;
					}
					else
					{
						// Register/Un-register
						if ( install ) RegasmAssembly( target );
						else UnRegasmAssembly( target );
					}
				}// for
			}// try
			catch( Exception exc )
			{
				// dump all exceptions
				Console.WriteLine( "Exception occurred while running!\n" + exc.ToString() );
				Environment.ExitCode = 1;
			}
		}// main
	}// class -RegAsmInvoker-
}// namespace -RegAsmInvoker-
