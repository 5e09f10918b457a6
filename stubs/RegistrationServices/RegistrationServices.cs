// Stand-in for Windows' COM registration, System.Runtime.InteropServices.RegistrationServices,
// whose RegisterAssembly and UnregisterAssembly throw NotImplementedException under Mono. It is
// compiled into RegAsmInvoker only when the build is not on Windows, and writes the COM
// registration keys into Microsoft.Win32.Registry.ClassesRoot, which Mono emulates.
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Win32;

namespace System.Runtime.InteropServices
{
	internal class RegistrationServices
	{
		// registers each COM class: CLSID\{guid} with InprocServer32 and ProgId, and the ProgId key
		public bool RegisterAssembly( Assembly assembly, AssemblyRegistrationFlags flags )
		{
			bool registered = false;
			foreach( Type type in ComClasses( assembly ) )
			{
				string clsid = ClassId( type );
				string progId = ProgId( type );
				using( RegistryKey key = Registry.ClassesRoot.CreateSubKey( "CLSID\\" + clsid ) )
				{
					key.SetValue( "", type.FullName );
					using( RegistryKey server = key.CreateSubKey( "InprocServer32" ) )
					{
						server.SetValue( "", "mscoree.dll" );
						server.SetValue( "ThreadingModel", "Both" );
						server.SetValue( "Class", type.FullName );
						server.SetValue( "Assembly", assembly.FullName );
						server.SetValue( "RuntimeVersion", assembly.ImageRuntimeVersion );
						if ( ( flags & AssemblyRegistrationFlags.SetCodeBase ) != 0 )
							server.SetValue( "CodeBase", assembly.CodeBase );
					}
					using( RegistryKey progIdKey = key.CreateSubKey( "ProgId" ) )
						progIdKey.SetValue( "", progId );
				}
				using( RegistryKey key = Registry.ClassesRoot.CreateSubKey( progId ) )
				{
					key.SetValue( "", type.FullName );
					using( RegistryKey classKey = key.CreateSubKey( "CLSID" ) )
						classKey.SetValue( "", clsid );
				}
				registered = true;
			}
			return registered;
		}

		// deletes the keys that RegisterAssembly writes
		public bool UnregisterAssembly( Assembly assembly )
		{
			bool removed = false;
			foreach( Type type in ComClasses( assembly ) )
			{
				removed |= DeleteKey( "CLSID\\" + ClassId( type ) );
				removed |= DeleteKey( ProgId( type ) );
			}
			return removed;
		}

		// public, non-abstract, creatable, COM-visible classes with a GUID of their own
		private static IEnumerable<Type> ComClasses( Assembly assembly )
		{
			foreach( Type type in assembly.GetExportedTypes() )
			{
				if ( type.IsClass && !type.IsAbstract && null != type.GetConstructor( Type.EmptyTypes )
					&& IsComVisible( type ) && Guid.Empty != type.GUID )
					yield return type;
			}
		}

		// the class's own [ComVisible], else the assembly's, else visible
		private static bool IsComVisible( Type type )
		{
			ComVisibleAttribute visible =
				(ComVisibleAttribute)Attribute.GetCustomAttribute( type, typeof( ComVisibleAttribute ), false ) ??
				(ComVisibleAttribute)Attribute.GetCustomAttribute( type.Assembly, typeof( ComVisibleAttribute ) );
			return null == visible || visible.Value;
		}

		private static string ClassId( Type type )
		{
			return type.GUID.ToString( "B" ).ToUpperInvariant();
		}

		// the class's [ProgId], else its full name
		private static string ProgId( Type type )
		{
			ProgIdAttribute progId = (ProgIdAttribute)Attribute.GetCustomAttribute( type, typeof( ProgIdAttribute ) );
			return null == progId ? type.FullName : progId.Value;
		}

		private static bool DeleteKey( string name )
		{
			using( RegistryKey key = Registry.ClassesRoot.OpenSubKey( name ) )
			{
				if ( null == key ) return false;
			}
			Registry.ClassesRoot.DeleteSubKeyTree( name );
			return true;
		}
	}
}
