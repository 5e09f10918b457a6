using System;
using System.Data.SqlClient;
using System.Management;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WELROFEN.Objects.SQL {
	/// <summary>
	/// Plain holder for one database's logical name, filegroup and data file names; no property is
	/// validated.
	/// </summary>
	public class DbName {
		public string DatabaseName { get; set; }
    	public string FileGroupName { get; set; }
    	public string DataFileName { get; set; }
    	public string DataFilePathName { get; set; }
	}

	/// <summary>
	/// One stored-procedure parameter, with fields matching the columns documented for
	/// GetSPParameters.
	/// </summary>
	public class Parameter {
		public string Name { get; set; }
        public string Type { get; set; }
        public int Size { get; set; }
        public string Direction { get; set; }
        public string SourceColumn { get; set; }
        public bool Nullable { get; set; }
	}

	#region LoaderHooker attribute
	[ComVisible( true )]
	public class LoaderHookerAttribute : Attribute {
	}
	#endregion
}
