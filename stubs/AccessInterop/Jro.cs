// Stand-in for the JRO (Jet Replication Objects) COM interop assembly, which no package registry
// serves. It declares only what AccCompactDatabase uses, so that the library compiles and loads;
// the Jet engine itself does not exist here. It is compiled into WELROFEN.Objects.SQL, as
// embedded interop types would be.
namespace JRO
{
	public interface JetEngine
	{
		void CompactDatabase(string sourceConnection, string destConnection);
	}
}
