/*
 * Tests AssemblyLoader.ResolveAssembly: a listed full name yields the assembly built from embedded
 * bytes, and a miss yields null that stays cached, even for concurrent callers. An unlisted
 * retargetable name is loaded by name only on its first request.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Costura;
using Xunit;

namespace WELROFEN.Tests
{
	public class AssemblyLoaderTests
	{
		[Fact]
		public void ListedAssemblyIsLoadedFromTheEmbeddedBytes()
		{
			const string smo = "Microsoft.SqlServer.Smo, Version=18.100.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91";
			// Checks that Smo isn't loaded yet, so the result must come from ResolveAssembly
			// itself.
			Assert.DoesNotContain(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "Microsoft.SqlServer.Smo");

			Assembly assembly = AssemblyLoader.ResolveAssembly(smo);

			Assert.Equal("Microsoft.SqlServer.Smo", assembly.GetName().Name);
			// An assembly loaded from bytes has no file location.
			Assert.Equal("", assembly.Location);
		}

		[Fact]
		public void UnlistedNameGivesNullAndIsCached()
		{
			Assert.Null(AssemblyLoader.ResolveAssembly("Not.Embedded"));
			// Asking again checks that a cached miss still gives null.
			Assert.Null(AssemblyLoader.ResolveAssembly("Not.Embedded"));

			// A retargetable name that isn't listed falls back to a load by name once; asking
			// again finds the cached miss instead of the loaded assembly.
			const string retargetable = "System.Web.Services, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, Retargetable=Yes";
			Assert.Equal("System.Web.Services", AssemblyLoader.ResolveAssembly(retargetable).GetName().Name);
			Assert.Null(AssemblyLoader.ResolveAssembly(retargetable));
		}

		[Fact]
		public void ThreadsMissingTheSameNameAtOnceAllGetNull()
		{
			for (int round = 0; round < 100; round++)
			{
				// Each round uses a fresh name, so no round meets a miss cached by an earlier one.
				string name = "Not.Embedded.Round" + round;
				using (var barrier = new Barrier(4))
				{
					// The barrier holds all four tasks until each is ready. LongRunning gives each
					// its own thread, so the blocked tasks don't wait on the pool.
					Task<Assembly>[] misses = Enumerable.Range(0, 4).Select(_ => Task.Factory.StartNew(() =>
					{
						barrier.SignalAndWait();
						return AssemblyLoader.ResolveAssembly(name);
					}, TaskCreationOptions.LongRunning)).ToArray();

					Assert.All(Task.WhenAll(misses).Result, Assert.Null);
				}
			}
		}
	}
}
