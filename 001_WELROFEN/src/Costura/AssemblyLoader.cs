/*
 * Loads dependency assemblies that are stored as manifest resources inside the executing assembly,
 * by answering the AppDomain's AssemblyResolve event once Attach has run. A request flows through
 * ResolveAssembly, which handles it in this order. Names that failed before are answered from
 * nullCache. An already loaded assembly with the same simple name and culture is reused. Otherwise
 * the lowercased name is looked up in assemblyNames and symbolNames to find resource names, whose
 * bytes are inflated if needed and passed to Assembly.Load. Misses are recorded in nullCache, and
 * only a request whose flags equal Retargetable is then handed on to Assembly.Load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;

namespace Costura
{
    internal static class AssemblyLoader
    {
        /// <summary>
        /// Holds the full requested names that were found neither among loaded assemblies nor in
        /// the resources. Every read and write locks on this dictionary because resolve events can
        /// arrive on several threads.
        /// </summary>
        private static Dictionary<string, bool> nullCache = new Dictionary<string, bool>();

        /// <summary>
        /// Maps a lowercased simple name, prefixed with a culture name for culture-specific
        /// requests, to the resource that holds the assembly; symbolNames maps the same keys to
        /// resources holding debug symbols.
        /// </summary>
        private static Dictionary<string, string> assemblyNames = new Dictionary<string, string>();
        private static Dictionary<string, string> symbolNames = new Dictionary<string, string>();

        /// <summary>
        /// Keys must be lowercase because ReadFromEmbeddedResources lowercases the requested name
        /// before lookup. Only lc.license gets a symbols entry, so every other assembly here loads
        /// without one.
        /// </summary>
        static AssemblyLoader()
        {
            assemblyNames.Add("lc.license", "costura.lc.license.dll.zip");
            symbolNames.Add("lc.license", "costura.lc.license.pdb.zip");


            assemblyNames.Add("logicnp.cryptolicensing", "costura.logicnp.cryptolicensing.dll.zip");


            assemblyNames.Add("microsoft.sqlserver.connectioninfo", "costura.microsoft.sqlserver.connectioninfo.dll.zip");


            assemblyNames.Add("microsoft.sqlserver.dmf", "costura.microsoft.sqlserver.dmf.dll.zip");


            assemblyNames.Add("microsoft.sqlserver.management.sdk.sfc", "costura.microsoft.sqlserver.management.sdk.sfc.dll.zip");


            assemblyNames.Add("microsoft.sqlserver.servicebrokerenum", "costura.microsoft.sqlserver.servicebrokerenum.dll.zip");


            assemblyNames.Add("microsoft.sqlserver.smo", "costura.microsoft.sqlserver.smo.dll.zip");


            assemblyNames.Add("microsoft.sqlserver.sqlenum", "costura.microsoft.sqlserver.sqlenum.dll.zip");
        }

        /// <summary>
        /// A null culture becomes the empty string, which is also the Name of the invariant
        /// culture, so a neutral assembly and a request with no culture compare equal.
        /// </summary>
        private static string CultureToString(CultureInfo culture)
        {
            if (culture == null)
            {
                return "";
            }

            return culture.Name;
        }

        /// <summary>
        /// Matches on simple name and culture only, ignoring case, so version and public key play
        /// no part and the first loaded assembly with that name wins even at another version;
        /// returns null when none match.
        /// </summary>
        private static Assembly ReadExistingAssembly(AssemblyName name)
        {
            var currentDomain = AppDomain.CurrentDomain;
            var assemblies = currentDomain.GetAssemblies();

            foreach (var assembly in assemblies)
            {
                var assemblyName = assembly.GetName();

                if (string.Equals(assemblyName.Name, name.Name, StringComparison.InvariantCultureIgnoreCase) &&
                    string.Equals(CultureToString(assemblyName.CultureInfo), CultureToString(name.CultureInfo), StringComparison.InvariantCultureIgnoreCase))
                {
                    return assembly;
                }
            }

            return null;
        }

        /// <summary>
        /// Copies in 81920-byte chunks until Read returns 0 at end of stream; neither stream is
        /// closed or rewound.
        /// </summary>
        private static void CopyTo(Stream source, Stream destination)
        {
            var buffer = new byte[81920];
            int count;

            while ((count = source.Read(buffer, 0, buffer.Length)) != 0)
            {
                destination.Write(buffer, 0, count);
            }
        }
        private static Stream LoadStream(string fullname)
        {
            var thisAssembly = Assembly.GetExecutingAssembly();

            // Names ending in .zip hold deflate data that is inflated into a MemoryStream; the
            // using blocks dispose the resource and deflate streams but not ms, which passes to
            // the caller.
            if (fullname.EndsWith(".zip"))
            {
                using (var stream = thisAssembly.GetManifestResourceStream(fullname))
                using (var compressStream = new DeflateStream(stream, CompressionMode.Decompress))
                {
                    var ms = new MemoryStream();
                    CopyTo(compressStream, ms);
                    // CopyTo leaves ms at its end, so without rewinding ReadStream would read no
                    // bytes.
                    ms.Position = 0;
                    return ms;
                }
            }

            // Any other name gets the raw resource stream, or null when the assembly has no
            // resource by that name.
            return thisAssembly.GetManifestResourceStream(fullname);
        }

        /// <summary>
        /// Returns null when name is not a key, which the caller takes to mean the assembly is not
        /// embedded.
        /// </summary>
        private static Stream LoadStream(Dictionary<string, string> resourceNames, string name)
        {
            string resourceName;
            if (resourceNames.TryGetValue(name, out resourceName))
            {
                return LoadStream(resourceName);
            }

            return null;
        }


        /// <summary>
        /// The buffer is sized from stream.Length, so the stream must support Length and be
        /// positioned at its start.
        /// </summary>
        private static byte[] ReadStream(Stream stream)
        {
            var buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            return buffer;
        }
		

        private static Assembly ReadFromEmbeddedResources(Dictionary<string, string> assemblyNames, Dictionary<string, string> symbolNames, AssemblyName requestedAssemblyName)
        {
            // Example: a request "LC.License, Culture=neutral" gives key "lc.license" and resource
            // "costura.lc.license.dll.zip"; with culture "de" the key becomes "de.lc.license",
            // which no map holds, so the result is null.
            var assemblyName = requestedAssemblyName.Name.ToLowerInvariant();

            if (requestedAssemblyName.CultureInfo != null && !string.IsNullOrEmpty(requestedAssemblyName.CultureInfo.Name))
            {
                assemblyName = string.Format("{0}.{1}", requestedAssemblyName.CultureInfo.Name, assemblyName);
            }

			byte[] assemblyRawBytes;
            // The assembly bytes are read and the stream disposed before symbols are looked up; if
            // no resource is found, symbols are never searched.
            using (var assemblyStream = LoadStream(assemblyNames, assemblyName))
            {
                if (assemblyStream == null)
                {
                    return null;
                }

                assemblyRawBytes = ReadStream(assemblyStream);
            }
		
			// Symbols are optional: when present, both byte arrays go to Assembly.Load, and the
			// finally block disposes the symbol stream on every path, including when reading or
			// loading throws.
			var symbolStream = LoadStream(symbolNames, assemblyName);
			try
			{
				if (symbolStream != null)
				{
					var symbolRawBytes = ReadStream(symbolStream);
					return Assembly.Load(assemblyRawBytes, symbolRawBytes);
				}
			}
			finally
			{
				if (symbolStream != null)
				{
					symbolStream.Dispose();
				}
			}
            // Reached only when the name has no symbols entry.
            return Assembly.Load(assemblyRawBytes);
        }

        public static Assembly ResolveAssembly(string assemblyName)
        {
            // The cache is keyed by the full name string, so the same assembly asked for with a
            // different version or token is a separate entry.
            lock (nullCache)
            {
                if (nullCache.ContainsKey(assemblyName))
                {
                    return null;
                }
            }

            var requestedAssemblyName = new AssemblyName(assemblyName);

            // Checking loaded assemblies first keeps the same bytes from being loaded a second
            // time by Assembly.Load.
            var existingAssembly = ReadExistingAssembly(requestedAssemblyName);
            if (existingAssembly != null)
            {
                return existingAssembly;
            }

			var assembly = ReadFromEmbeddedResources(assemblyNames, symbolNames, requestedAssemblyName);

            if (assembly == null)
            {
                // Threads that missed the same name together each get here, so the entry is set,
                // not added.
                lock (nullCache)
                {
                    nullCache[assemblyName] = true;
                }

                // The fallback runs only when Flags equals exactly Retargetable; its result is
                // returned as is.
                if (requestedAssemblyName.Flags == AssemblyNameFlags.Retargetable)
                {
                    assembly = Assembly.Load(requestedAssemblyName);
                }
            }

            return assembly;
        }

        public static void Attach()
        {
            // Each call adds one more handler, and a handler serves only resolutions made after it
            // is added, so this must run before any embedded type is first used.
            var currentDomain = AppDomain.CurrentDomain;

            currentDomain.AssemblyResolve += (sender, e) => ResolveAssembly(e.Name);
        }
    }
}
