// Stand-in for the MS Access DAO COM interop assembly, which no package registry serves. It
// declares, as plain interfaces and an enum, only the types and members that AccAddData uses, so
// that the library compiles and loads; the DAO engine itself does not exist here. It is compiled
// into WELROFEN.Objects.SQL, as embedded interop types would be.
namespace Microsoft.Office.Interop.Access.Dao
{
	public enum UpdateTypeEnum
	{
		dbUpdateRegular
	}

	public interface DBEngine
	{
		Database OpenDatabase(string name, object options, object readOnly, object connect);
	}

	public interface Database
	{
		Recordset OpenRecordset(string name, object type, object options, object lockEdit);
		void Close();
	}

	public interface Recordset
	{
		Fields Fields { get; }
		void AddNew();
		void Update(int updateType, bool force);
		void Close();
	}

	public interface Fields
	{
		Field this[object item] { get; }
	}

	public interface Field
	{
		object Value { get; set; }
	}
}
