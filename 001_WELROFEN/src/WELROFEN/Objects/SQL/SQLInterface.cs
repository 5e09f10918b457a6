/*
 * Declares the COM-facing types of the SQL object: two plain data holders, the dual ISQL interface
 * with its properties, operations and help-text members, an empty events interface, and an empty
 * COM-visible attribute class. ISQL's Doc members are implemented as string-returning methods of
 * the partial SQL class; the ones from GetSPParametersDoc to VerboseDoc are in SQL.HelpTextsGToV.
 */
using System;
using System.Data.SqlClient;
using System.Management;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WELROFEN.Objects.SQL {
	/// <summary>
	/// Plain holder of four string properties, each null until set; it has no logic of its own.
	/// </summary>
	public class DbName {
		public string DatabaseName { get; set; }
    	public string FileGroupName { get; set; }
    	public string DataFileName { get; set; }
    	public string DataFilePathName { get; set; }
	}

	/// <summary>
	/// Plain holder for one parameter's details: strings start as null, Size as 0 and Nullable as
	/// false until set.
	/// </summary>
	public class Parameter {
		public string Name { get; set; }
        public string Type { get; set; }
        public int Size { get; set; }
        public string Direction { get; set; }
        public string SourceColumn { get; set; }
        public bool Nullable { get; set; }
	}

	/// <summary>
	/// The interface that COM callers such as APL+Win see, since SQL exposes no class
	/// interface: every public property and method of SQL.
	/// </summary>
	[Guid("D3BF7245-EE6A-4F26-B7EA-CE1244568974")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISQL {
		/// <summary>
		/// The Guid identifies this interface to registered COM clients, and because it is dual,
		/// its member order fixes the vtable layout. Changing the Guid, or inserting or reordering
		/// members, breaks early-bound callers built against the old layout.
		/// </summary>
		string AccConString { get; set; }
		string AccConStrings { get; }
		string AccOpened { get; set; }
		bool CalledFromAPL { get; set; }
		string ConString { get; set; }
		string MessageBoxCaption { get; set; }
		bool MsgBoxErrors { get; set; }
		string Opened { get; set; }
		string SQLInstanceName { get; set; }
		string[] SQLInstanceNames { get; }
		bool ThrowErrors { get; set; }
		bool UsingCSharp { get; set; }
		bool Verbose { get; set; }
		string Version { get; }

		/// <summary>
		/// Operations return object, which COM interop passes as a variant, so one signature can
		/// carry a matrix, a number or a message.
		/// </summary>
		object AccAddColumn(string tableName, string columnName, string type, int size);
		object AccAddData(string tableName, object[,] nestedArray);
		object AccCloseDatabase();
		object AccColumns(string tableName);
		object AccCompactDatabase(string fileName);
		object AccDropColumn(string tableName, string columnName);
		object AccDropTable(string tableName);
		object AccExecNonQuery(string query);
		object AccExecQuery(string query);
		object AccLinkedTables();
		object AccNumRecs(string tableName);
		object AccOpenDatabase(string fileName, string mdwFile);
		object AccPrimaryKeys(string tableName);
		object AccRelations();
		object AccTables();
		object CloseDatabase();
		object GetDbOwner(string database);

		/// <summary>
		/// Each member returns the help text for the member whose name comes before the Doc suffix.
		/// </summary>
		string AccAddColumnDoc();
		string AccAddDataDoc();
		string AccCloseDatabaseDoc();
		string AccColumnsDoc();
		string AccCompactDatabaseDoc();
		string AccDropColumnDoc();
		string AccDropTableDoc();
		string AccLinkedTablesDoc();
		string AccOpenDatabaseDoc();
		string AccUpdateDataDoc();
		string AddDataDoc();
		string AddPrimaryKeyDoc();
		string AddRelationDoc();
		string AddSPDoc();
		string AddSPFromCodeDoc();
		string AddTableDoc();
		string AttachDoc();
		string ChangeNullableDoc();
		string CloseDatabaseDoc();
		string ColumnsDoc();
		string ConnectionStringHelperDoc();
		string CreateDatabaseDoc();
		string CreateRemoteDatabaseDoc();
		string DatabasesDoc();
		string DbExistsDoc();
		string DetachDoc();
		string DropDatabaseDoc();
		string DropSPDoc();
		string DropTableDoc();
		string ExecNonQueryDoc();
		string ExecNonQuerySPDoc();
		string ExecQueryDoc();
		string ExecQuerySPDoc();
		string ExecScalarSPDoc();
		string ForeignKeysDoc();
		string GetAllDatabaseNamesDoc();
		string GetAllSPDoc();
		string GetAllSPNamesDoc();
		string GetAllServersDoc();
		string GetDbOwnerDoc();
		string GetOpenedDatabaseDoc();
		string GetSPCodeDoc();
		string GetSPParametersDoc();
		string KillConnectionsDoc();
		string IsIdentityDoc();
		string MdbStructureDoc();
		string NextIdDoc();
		string NumRecsDoc();
		string OpenDatabaseDoc();
		string PrimaryKeysDoc();
		string RelationsDoc();
		string RemoveRelationDoc();
		string SQLInstanceNameDoc();
		string SQLInstanceNamesDoc();
		string TablesDoc();
		string TableCreationTimeDoc();
		string UpdateDataDoc();
		string VerboseDoc();
	}

	/// <summary>
	/// The events interface named by SQL's [ComSourceInterfaces]. SQL raises no events.
	/// </summary>
	[Guid("9E1D072C-280A-4857-BFED-8089B8A4D845")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISQLEvents {
	}

	#region LoaderHooker attribute
	/// <summary>
	/// An attribute class with no members, marked visible to COM; applying it adds no data to its
	/// target.
	/// </summary>
	[ComVisible( true )]
	public class LoaderHookerAttribute : Attribute {
	}
	#endregion
}
