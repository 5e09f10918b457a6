/*
 * Supplies the reference help text for the database operations this class exposes to APL callers,
 * with one method per operation: the MS Access operations first, then the general ones from
 * AddData to CloseDatabase in alphabetical order. Every method builds its result the same way. A
 * verbatim string literal holds the syntax lines, argument rules, notes and a sample session, and
 * Replace strips each line-feed character from it before it is returned. No method takes an
 * argument, reads or writes a field, or calls another method, so they may be called in any order
 * and each call yields the same text.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo; // Microsoft.SqlServer.ConnectionInfo.dll &   Microsoft.SqlServer.Smo.dll
using Microsoft.SqlServer.Management.Common; // Microsoft.SqlServer.ConnectionInfo.dll

using System.Data.OleDb;
using WELROFEN.License;

namespace WELROFEN.Objects.SQL
{
	public partial class SQL : ISQL
	{

		/// <summary>
		/// Returns the help for adding a column to an Access table. The text states that only
		/// varchar uses the size argument. It also states that an autonumber column becomes the
		/// primary key and is filled with 1 to N, so a table with five rows gets 1 through 5, as
		/// the sample session shows.
		/// </summary>
		public string AccAddColumnDoc()
		{
			// The literal opens with a line break right after @", and Replace removes it along
			// with every other line feed, so the result does not start with an empty line. For
			// example, a literal holding a line feed, then Abc, then a line feed, comes back as
			// Abc. Doubled quotes such as ""varchar"" are single quote characters in the returned
			// string.
			return @"
Allows to add a new column to an existing MS Access table
                
C# Syntax:   object AccAddColumn(string tableName, string columnName, string type, int size)
APL Syntax:  'sql'Œwi'*XAccAddColumn' tableName columnName type size

tableName must be an existing table name in the database
columnName must be a new column name to be added to the specified table (the column must not yet exist in the table)
type must be:  ""varchar"", ""int"", ""bit"", ""datetime"", ""float"", ""memo"" or ""autonumber""
size should be specified as 0 for all column types except varchar; for varchar it represents the maximum amount of characters allowed in the field

Notes:
1. This method allows to add various types of columns to an existing database table
2. To add a new primary key column being an AutoNumber field, choose the ""autonumber"" type
3. When adding an ""autonumber"" column, not only is the column created, but it is automatically
    declared as a Primary Key column and additionnally is initialized with values: 1, 2, ... N if
    there already are N rows in the table 
4. Trying to add an ""autonumber"" column to a table which already has an ""autonumber"" column will fail
5. For now, it is not possible to specify that the created column should not accept NULL values (this feature could be added later)
6. When creating a new column, the column is initialized with NULL values except if it was declared as ""autonumber"" in which case it is initialized with 1,2, ... ,N where N is the total number of records in the table
                
Example:
        'sql'Œwi'*XAccExecQuery' 'select * from persons'
    Bob  98 1
    Anne 63 2
    Roy   6 3
    Bill 99 4
    Mark 55 5

        'sql'Œwi'*XAccColumns' 'persons'
    d:\documents\database1.accdb Persons FName    varchar 255 NULL
    d:\documents\database1.accdb Persons Age      int         NULL
    d:\documents\database1.accdb Persons SecondID int         NULL

        'sql'Œwi'*XAccAddColumn' 'persons' 'id' 'autonumber' 0 0

        'sql'Œwi'*XAccColumns' 'persons'
    d:\documents\database1.accdb Persons FName    varchar 255 NULL
    d:\documents\database1.accdb Persons Age      int         NULL
    d:\documents\database1.accdb Persons SecondID int         NULL
    d:\documents\database1.accdb Persons id       int         NOT NULL

        'sql'Œwi'*XAccAddColumn' 'persons' 'lname' 'varchar' 20 0
        'sql'Œwi'*XAccAddColumn' 'persons' 'children' 'int' 0 0
        'sql'Œwi'*XAccAddColumn' 'persons' 'memo' 'memo' 0 0
        'sql'Œwi'*XAccAddColumn' 'persons' 'birthdate' 'datetime' 0 0

        'sql'Œwi'*XAccColumns' 'persons'
    d:\documents\database1.accdb Persons FName     varchar 255 NULL
    d:\documents\database1.accdb Persons Age       int         NULL
    d:\documents\database1.accdb Persons SecondID  int         NULL
    d:\documents\database1.accdb Persons id        int         NOT NULL
    d:\documents\database1.accdb Persons lname     varchar  20 NULL
    d:\documents\database1.accdb Persons children  int         NULL
    d:\documents\database1.accdb Persons memo      varchar  ¯1 NULL
    d:\documents\database1.accdb Persons birthdate datetime    NULL

        'sql'Œwi'*XAccExecQuery' 'select * from persons'
    Bob  98 1 1
    Anne 63 2 2
    Roy   6 3 3
    Bill 99 4 4
    Mark 55 5 5

        ]display 'sql'Œwi'*XAccExecQuery' 'select * from persons'
.…---------------------------------------------------------------------------------------------------------------.
‡.…--.           .´---------------------..´---------------------..´---------------------..´---------------------.|
||Bob|  98  1  1 |.--------------------.||.--------------------.||.--------------------.||.--------------------.||
|'---'           ||.…-----------------.||||.…-----------------.||||.…-----------------.||||.…-----------------.|||
|                |||.´---.            ||||||.´---.            ||||||.´---.            ||||||.´---.            ||||
|                ||||.…-.| V  T  1  0 |||||||.…-.| V  T  1  0 |||||||.…-.| V  T  1  0 |||||||.…-.| V  T  1  0 ||||
|                |||||VT|| -  -       ||||||||VT|| -  -       ||||||||VT|| -  -       ||||||||VT|| -  -       ||||
|                ||||'--'|            |||||||'--'|            |||||||'--'|            |||||||'--'|            ||||
|                |||'¹---'            ||||||'¹---'            ||||||'¹---'            ||||||'¹---'            ||||
|                ||'¹-----------------'||||'¹-----------------'||||'¹-----------------'||||'¹-----------------'|||
|                |'¹-------------------'||'¹-------------------'||'¹-------------------'||'¹-------------------'||
|                '¹---------------------''¹---------------------''¹---------------------''¹---------------------'|
|.…---.          .´---------------------..´---------------------..´---------------------..´---------------------.|
||Anne| 63  2  2 |.--------------------.||.--------------------.||.--------------------.||.--------------------.||
|'----'          ||.…-----------------.||||.…-----------------.||||.…-----------------.||||.…-----------------.|||
|                |||.´---.            ||||||.´---.            ||||||.´---.            ||||||.´---.            ||||
|                ||||.…-.| V  T  1  0 |||||||.…-.| V  T  1  0 |||||||.…-.| V  T  1  0 |||||||.…-.| V  T  1  0 ||||
|                |||||VT|| -  -       ||||||||VT|| -  -       ||||||||VT|| -  -       ||||||||VT|| -  -       ||||
|                ||||'--'|            |||||||'--'|            |||||||'--'|            |||||||'--'|            ||||
|                |||'¹---'            ||||||'¹---'            ||||||'¹---'            ||||||'¹---'            ||||
|                ||'¹-----------------'||||'¹-----------------'||||'¹-----------------'||||'¹-----------------'|||
|                |'¹-------------------'||'¹-------------------'||'¹-------------------'||'¹-------------------'||
|                '¹---------------------''¹---------------------''¹---------------------''¹---------------------'|
...
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for a batch insert into an Access table. It fixes the input conventions
		/// callers must follow: one matrix row per record, dates as day counts from January 1,
		/// 1900, and booleans as 0 or 1.
		/// </summary>
		public string AccAddDataDoc()
		{
			// Replace touches only line-feed characters, so the APL example lines come back
			// exactly as the literal holds them, character for character.
			return @"
Add new records to an existing table (in batch mode) in an MS Access database

C# Syntax:   object AccAddData(string tableName, object[,] nestedArray)
APL Syntax:  'sql'Œwi'*XAccAddData' tableName nestedArray

nestedArray must be nested matrix with one row per record to add to the database

Notes: 
1. dates must be supplied as number of days since January 1, 1900, as returned
    by the APL DATEBASE utility (see the TOOLS\DATES APL+Win supplied workspace)
2. booleans must be supplied as 0's and 1's

Example:
    depts„50000 2½0
    depts[;1]„¼50000
    depts[;2]„(›'dept '),¨•¨¼50000

    'sql'Œwi'*XAccAddData' 'depts'depts

See Also:
    NumRecs
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the short help for closing the open Access database. It points to
		/// AccOpenDatabase and AccOpened as the related calls.
		/// </summary>
		public string AccCloseDatabaseDoc()
		{
			// Nothing in the text depends on whether a database is open, because the method reads
			// no field. The same content comes back in every state.
			return @"
Closes the currently opened MS Access database

C# Syntax:   object AccCloseDatabase()
APL Syntax:  'sql'Œwi'*XAccCloseDatabase'

Example:
    'sql'Œwi'*XAccCloseDatabase'

See also:
    AccOpenDatabase
    AccOpened
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for listing Access columns. It documents the six result columns and
		/// that an empty table name widens the listing to every table. Size is given as -1 for memo
		/// columns and left empty for numeric or date columns.
		/// </summary>
		public string AccColumnsDoc()
		{
			// The sample output rows are part of the returned string. Once line feeds are gone,
			// any display of this text relies on whatever other line-break characters remain, such
			// as a carriage return if the source uses CR LF endings, to keep the rows apart.
			return @"
Returns a nested matrix describing columns in the MS Access database or in the specified table

C# Syntax:    object AccColumns(string tableName)
APL Syntax:   'sql'Œwi'*XAccColumns' tableName

If tableName is '' returns columns from all tables in the database

The result is a 6-column nested matrix:
[;1] = database name
[;2] = table name
[;3] = column name
[;4] = MS Access column type
[;5] = column size (-1 for memo, null fo numeric or date columns)
[;6] = not null (NOT NULL=null not allowed in this column, NULL= null allowed)

Examples:
    'sql'Œwi'*XAccColumns' 'categories'
    D:\Documents\Databases\Mdb\NWIND.accdb categories CategoryID   int        NOT NULL
    D:\Documents\Databases\Mdb\NWIND.accdb categories CategoryName varchar 15 NOT NULL
    D:\Documents\Databases\Mdb\NWIND.accdb categories Description  varchar ¯1 NULL
    D:\Documents\Databases\Mdb\NWIND.accdb categories Picture      varchar ¯1 NULL

    'sql'Œwi'*XAccColumns' ''
    D:\Documents\Databases\Mdb\NWIND.accdb Categories        CategoryID        int         NOT NULL
    D:\Documents\Databases\Mdb\NWIND.accdb Categories        CategoryName      varchar  15 NOT NULL
    D:\Documents\Databases\Mdb\NWIND.accdb Categories        Description       varchar  ¯1 NULL
    D:\Documents\Databases\Mdb\NWIND.accdb Categories        Picture           varchar  ¯1 NULL
    D:\Documents\Databases\Mdb\NWIND.accdb Conversion Errors Object Type       varchar 255 NULL
    D:\Documents\Databases\Mdb\NWIND.accdb Conversion Errors Object Name       varchar 255 NULL
    D:\Documents\Databases\Mdb\NWIND.accdb Conversion Errors Error Description varchar  ¯1 NULL
    D:\Documents\Databases\Mdb\NWIND.accdb Customers         CustomerID        varchar   5 NULL
    D:\Documents\Databases\Mdb\NWIND.accdb Customers         CompanyName       varchar  40 NOT NULL
    D:\Documents\Databases\Mdb\NWIND.accdb Customers         ContactName       varchar  30 NULL
    D:\Documents\Databases\Mdb\NWIND.accdb Customers         ContactTitle      varchar  30 NULL
    ...
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for compacting and repairing a local Access file named by its full
		/// path. The documented result is an empty matrix on success or a rank-3 error message on
		/// failure.
		/// </summary>
		public string AccCompactDatabaseDoc()
		{
			// The literal is returned after line feeds are removed; no other character is changed.
			return @"
Compacts and repairs an Access database

C# Syntax:    object AccCompactDatabase(string fileName)
APL Syntax:   'sql'Œwi'*XAccCompactDatabase' fileName

fileName must be the full path file name of a local MS Access database
                
The method returns an empty matrix if everything worked fine 
or rank-3 error message if it failed.

Note: 
This method has been successfully tested on a .accdb database
I have not tested it yet on a .mdb database.

Examples:
    'sql'Œwi'*XAccCompactDatabse' 'd:\temp\test.accdb'
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for removing a column from an Access table. The text warns that no
		/// confirmation is asked first, and its sample shows the column listing before and after
		/// the drop.
		/// </summary>
		public string AccDropColumnDoc()
		{
			// Because the sample error line and the lines around it lose their line feeds, they
			// are separated in the result only by any carriage returns left in the literal.
			return @"
Deletes an existing column from a table in an MS Access database

C# Syntax:   object AccDropColumn(string tableName, string columnName)
APL Syntax:  'sql'Œwi'*XAccDropColumn' tableName columnName
        
tableName should be the name of an existing table in the database
columnName should be the name of an existing column in this table

Warning: there is no confirmation prompt sent to the user!

The method returns an empty matrix if it succeeded.

Example:
        'sql'Œwi'*XAccTables'
languages persons sons

        'sql'Œwi'*XAccColumns' 'sons'
test sons SonId    bigint     NOT NULL
test sons PersonId bigint     NOT NULL
test sons Name     varchar 30 NULL
test sons bdate    date       NULL

        'sql'Œwi'*XAccDropColumn' 'sons' 'bdate'
¯1

        'sql'Œwi'*XAccColumns' 'sons'
test sons SonId    bigint     NOT NULL
test sons PersonId bigint     NOT NULL
test sons Name     varchar 30 NULL

        'sql'Œwi'*XAccDropColumn' 'sons' 'bdate'
There is no field named 'lname' in table 'persons'.
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for dropping an Access table without confirmation. Its example shows a
		/// drop refused because a foreign key references the table, followed by a drop that
		/// succeeds.
		/// </summary>
		public string AccDropTableDoc()
		{
			// The error text in the example is part of the literal and is returned as is; this
			// method runs no query.
			return @"
Deletes an existing table in an MS Access database

C# Syntax:   object AccDropTable(string tableName)
APL Syntax:  'sql'Œwi'*XAccDropTable' tableName

Warning: there is no confirmation prompt sent to the user!

The method returns an empty matrix if it succeeded.

Example:
        'sql'Œwi'*XTables'
depts personnel

        'sql'Œwi'*XAccDropTable' 'depts'
Could not drop object 'depts' because it is referenced by a FOREIGN KEY constraint.

        'sql'Œwi'*XAccDropTable' 'personnel'
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for listing linked tables. The result is documented as a nested vector
		/// of table names. According to the open help, this call needs the .mdw path supplied when
		/// the database was opened.
		/// </summary>
		public string AccLinkedTablesDoc()
		{
			// The boxed display drawing is made of ordinary characters in the literal and passes
			// through unchanged apart from the line feeds.
			return @"
Returns the list of linked tables in an access database

C# Syntax:   object AccLinkedTables()
APL Syntax:  'sql'Œwi'*XAccLinkedTables'

The result is a nested vector of character vectors containing the names
of all linked tables in the database

Example:
        'sql'Œwi'*XAccLinkedTables'
Sales2010  Sales2011

        ]display 'sql'Œwi'*XAccLinkedTables'
.…---------------------.
|.…--------..…--------.|
||Sales2010||Sales2011||
|'---------''---------'|
'¹---------------------'
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for the two ways of opening: a file name plus an .mdw path, or a single
		/// connection string. It states that opening keeps a connection object in a field that
		/// later calls use until the database is closed, so an open must come before the other Acc
		/// operations.
		/// </summary>
		public string AccOpenDatabaseDoc()
		{
			// The sample paths and connection strings in the returned text appear exactly as
			// written in the literal; Replace changes none of their characters other than line
			// feeds.
			return @"
Opens the specified database

C# Syntax:   object AccOpenDatabase(string fileName, string mdwFile)
APL Syntax:  'sql'Œwi'*XAccOpenDatabase' fileName mdwFile

or:

C# Syntax:   object AccOpenDatabase(string connectionString)
APL Syntax:  'sql'Œwi'*XAccOpenDatabase' connectionString

fileName must be a full path file name ending with .mdf
mdwFile must be the complete path name of the Access System .mdw on the user system
        (required only for being able to use AccLinkedTables; otherwise you may 
            supply an empty string for this argument)
                
connectionString must be a valid SQL Server connection string containing:
    Data Source= (Server domain name) or (Server IP adddess)
    User ID= (SQL Server User ID)
    Password= (SQL Server User Password)
    Initial Catalog= (SQL Server database name)

Note: 
1.  Opening the database consists of attaching the database and creating a
    persisting connection object (global field) which is then used for other
    database operations until the database is closed
2.  .mdw file
    Specifying a .mdw file as the second argument is required only if you want
    to use the AccLinkedTables method.
    Use Everything to search for *.mdw and find the .mdw file, then right click it and choose
    Copy Full Name to Clipboard: this is the file name to supply as the second argument.
    For example, in my case the .mdw file is:
    C:\Users\John Smith\AppData\Roaming\Microsoft\Access\System.mdw

See Also:
    CloseDatabase

Example:
    'sql'Œwi'*XAccOpenDatabase' 'D:\Documents\Databases\Mdb\NWIND.accdb' ''
    'sql'Œwi'*XAccOpenDatabase' 'D:\Documents\Databases\Mdb\NWIND.accdb' 'C:\Users\John Smith\AppData\Roaming\Microsoft\Access\System.mdw'
    'sql'Œwi'*XAccOpenDatabase' 'Data Source=www.dbserver.example;User ID=__;Password=________;Initial Catalog=ric2010' ''
    'sql'Œwi'*XAccOpenDatabase' 'Data Source=192.168.16.12;User ID=__;Password=________;Initial Catalog=ric2010' ''
    'sql'Œwi'*XAccOpenDatabase' 'Data Source=www.dbserver.example;User ID=__;Password=________;Initial Catalog=ric2010' ''
    'sql'Œwi'*XAccOpenDatabase' 'Data Source=192.168.16.12;User ID=__;Password=________;Initial Catalog=ric2010' ''
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for bulk updates of an Access table. The columns of nestedArray must
		/// follow the order of cols, and fakepkeys must be a subset of cols that identifies each
		/// row. Key values and null cells are not allowed to change. In the example, rows with id 3
		/// and 5 are edited and the call returns 2, the number of rows changed.
		/// </summary>
		public string AccUpdateDataDoc()
		{
			// The doubled quotes around fake collapse to one quote character each in the returned
			// string, as the verbatim literal rules require.
			return @"
Bulk update of one or more records in a specified table of an MS Access database

C# Syntax:   object AccUpdateData(string tableName, object[,] nestedArray, string[] cols, string[] fakepkeys)
APL Syntax:  nbRows„'sql'Œwi'*XAccUpdateData' tableName nestedArray cols fakepkeys

tableName may be any existing table name in the database
nestedArray must be an APL nested matrix with at least as many columns as there are Primary Keys in the table + 1
cols must be the names of the table columns contained in nestedArray in the order they appear in nestedArray (cols is not case sensitive)
pkeys must be the names of table columns (a subset of cols) which serve as ""fake"" primary keys to uniquely identify records in the nestedArray argument
nbRows, the result, is the number of rows that have been changed

Note: nestedArray is generally obtained by executing a query such as:

nestedArray„'sql'Œwi'*XExecQuery' 'select column1 [, column2, ... columnN] from tableName where someCondition'

the list of extracted columns MUST include all the table primary keys
then some cells in nestedArray are changed, but you MUST NOT change the primary
key values in nestedArray!  Note that the supplied list of column names
must correspond to the columns in nestedArray in the right order

Important note:  nestedArray MUST NOT contain null values

Example:
        nestedArray„'sql'Œwi'*XAccExecQuery' 'select fname, id, age from persons where id in (3,5)'

        nestedArray
Marie 3  20
Test2 5 500

        nestedArray[1;1 3]„'New Name' 33
        nestedArray[2;3]„55

        nestedArray
New Name 3 33
Test2    5 55

        'sql'Œwi'*XAccUpdateData' 'persons' nestedArray ('fname' 'ID' 'Age') ('ID')
2

        'sql'Œwi'*XAccExecQuery' 'select * from persons'
1 Mark      60 1
2 Anne      63 2
3 New Name  33 3
4 Test1    400 4
5 Test2     55 5
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for batch inserts on the non-Access connection. It uses the same
		/// conventions as AccAddDataDoc: one row per record, dates as day counts from January 1,
		/// 1900, and booleans as 0 or 1.
		/// </summary>
		public string AddDataDoc()
		{
			// This literal matches AccAddDataDoc's except for the method names, so a change to the
			// shared rules has to be made in both places.
			return @"
Add new records to an existing table (in batch mode)

C# Syntax:   object AddData(string tableName, object[,] nestedArray)
APL Syntax:  'sql'Œwi'*XAddData' tableName nestedArray

nestedArray must be nested matrix with one row per record to add to the database

Notes: 
1. dates must be supplied as number of days since January 1, 1900, as returned
    by the APL DATEBASE utility (see the TOOLS\DATES APL+Win supplied workspace)
2. booleans must be supplied as 0's and 1's

Example:
    depts„50000 2½0
    depts[;1]„¼50000
    depts[;2]„(›'dept '),¨•¨¼50000

    'sql'Œwi'*XAddData' 'depts'depts

See Also:
    NumRecs
".Replace("\n", "");
		}


		/// <summary>
		/// Returns the help for turning one column, or a vector of column names for a composite
		/// key, into a primary key. Success is documented as a result of -1.
		/// </summary>
		public string AddPrimaryKeyDoc()
		{
			// The two examples show both argument shapes: a single name, and a nested vector of
			// two names.
			return @"
The AddPrimaryKey method allows to transform an existing table column (or set of columns) into a Primary Key
            
C# Syntax:  object AddPrimaryKey(string tableName, string[] fieldNames)
APL Syntax: 'sql'Œwi'*XAddPrimaryKey'tableName columnNames
            
The result is -1 if the method succeeded.
Examples:
        'sql'Œwi'*XAddPrimaryKey' 'personnel' 'PersonId'
        'sql'Œwi'*XAddPrimaryKey' 'personnel' ('PersonId' 'LastName')
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for adding a relation. The argument order is the primary table, its key
		/// field, then the foreign table and its field. Success is -1; the example links
		/// depts.deptid to personnel.deptid.
		/// </summary>
		public string AddRelationDoc()
		{
			// The literal is returned with line feeds stripped; its example line stays intact
			// because it holds no line break.
			return @"
Add a relation between a table primary key and another table foreign key

C# Syntax:   object AddRelation(string table, string field, string foreignTable, string foreignField)
APL Syntax:  'sql'Œwi'*XAddRelation' primaryTable primaryKeyField foreignTable foreignKeyField

Note: is is recommended that fields in relation have the same name

The method returns -1 if it succeeded

Example:
    'sql'Œwi'*XAddRelation' 'depts' 'deptid' 'personnel' 'deptid'
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for creating a stored procedure from a name, a three-column parameter
		/// matrix and a T-SQL body. The size is 1 for fixed-width types. Success returns an empty
		/// matrix; failure returns a 1 by 1 by 1 message, or throws when ThrowErrors is 1. A
		/// duplicate name fails with a Create failed message.
		/// </summary>
		public string AddSPDoc()
		{
			// Tab characters inside the literal are kept, because Replace removes only line feeds,
			// so the parameter description lines keep their tab indentation.
			return @"
The AddSP method allows to programmatically add a new Stored Procedure to
the currently opened database

C# Syntax:  object AddSP(string spName, object[,] parameters, string sql)
APL Syntax: 'sql'Œwi'*XAddSP' spName parameters sql

spName is the name of the new Stored Procedure
parameters must be a 3-column nested array:
	[;1]= parameter name (prefixed with ""@"")
	[;2]= parameter datatype (supported datatypes:  int, float, datetime, varchar(n), nvarchar(n), varcharmax, nvarcharmax)
	[;3]= size (should be 1 for int, float, datetime, varcharmax and nvarcharmax)
sql must be the Stored Procedure T-SQL code

Notes:
1. If the method succeeds the method returns an empty matrix
2. If an error occurs the method returns a 1 by 1 by 1 rank-3 character error message
   or signals an error if ThrowErrors property was set to 1
3. If a Stored Procedure with the supplied name already exists in the database,
   you get the following error:
   Create failed for StoredProcedure '{spName}'.

Example:
      spName„'UpdateEmployee'
      parameters„2 3½('@EmployeeID' 'Int' 1),('LastName' 'NVarChar' 20)
      sql„'UPDATE employees SET lastname = @LastName WHERE EmployeeID = @EmployeeID'    
     'sql'Œwi'*XAddSP' spName parameters sql
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for creating a stored procedure from its complete CREATE PROCEDURE text
		/// instead of from a parameter matrix; it refers to AddSP for the structured form.
		/// </summary>
		public string AddSPFromCodeDoc()
		{
			// The doubled single quotes that APL needs inside its strings are ordinary characters
			// to C# and pass through unchanged; only doubled double quotes are collapsed by the
			// verbatim literal.
			return @"
The AddSPFromCode method allows to programmatically add a new Stored Procedure 
to the currently opened database by simply providing its T-SQL code

C# Syntax:  object AddSPFromCode(string spCode)
APL Syntax: 'sql'Œwi'*XAddSPFromCode' spCode

spCode is the T-SQL Code of the new Stored Procedure to add to the database

See also:
	AddSP

Example:
	spCode„''
	spCode„spCode,'CREATE PROCEDURE [dbo].[DeleteRecord]',Œtcnl
	spCode„spCode,'     (@id int, @TableName nvarchar(200), @ColumnName nvarchar(200))',Œtcnl
	spCode„spCode,'AS',Œtcnl
	spCode„spCode,'BEGIN',Œtcnl
	spCode„spCode,'--EXECUTE AS LOGIN =''JobLauncher''',Œtcnl
	spCode„spCode,'     declare @sql nvarchar(1000)',Œtcnl
	spCode„spCode,'     select @sql = ''DELETE FROM '' + @TableName + '' Where '' + @ColumnName + '' = @id''',Œtcnl
	spCode„spCode,'',Œtcnl
	spCode„spCode,'     EXEC sp_executesql @sql,',Œtcnl
	spCode„spCode,'           N''@id int'',',Œtcnl
	spCode„spCode,'           @id = @id',Œtcnl
	spCode„spCode,'',Œtcnl
	spCode„spCode,'     select  @@Rowcount',Œtcnl
	spCode„spCode,'END',Œtcnl

	'sql'Œwi'*XAddSPFromCode' spCode
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for creating a table from one five-element spec per column: name,
		/// primary key flag, type, size and not-null flag. In the example, DeptId is an int primary
		/// key that rejects nulls, and Name is an nvarchar of size 20 that allows nulls.
		/// </summary>
		public string AddTableDoc()
		{
			// The list of allowed column types and the size rules (1 for numeric or date, -1 for
			// memo) exist only as text here; this method checks nothing.
			return @"
Add a new table to the database

C# Syntax:  object AddTable(string tableName, object[] fields)
APL Syntax: 'sql'Œwi'*XAddTable' tableName colSpecs

colSpecs must be a nested vector of 5-element vectors (one for each column)
colSpecs[1] = column name
colSpecs[2] = primary key (1=primary key, 0=not a primary key)
colSpecs[3] = column type (one of: 'varchar', 'nvarchar', 'int', 'bigint', 'float', 'date', 'datetime', 'bit' or 'memo')
colSpecs[4] = column size (1 for numeric or date columns, -1 for memo columns)
colSpecs[5] = not null (1=null not allowed, 0=null allowed)

If the method succeeds the method returns an empty matrix
If an error occurs the method returns a 1 by 1 by 1 rank-3 character error message
or signals an error if ThrowErrors property was set to 1

Examples:
    'sql'Œwi'*XAddTable' 'depts' (('DeptId'1'int'1 1)('Name'0'nvarchar'20 0))
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for attaching a .mdf file given by its full path, one that is not yet
		/// attached.
		/// </summary>
		public string AttachDoc()
		{
			// The returned text is built without any file or server access; only the literal and
			// Replace take part.
			return @"
Attaches the specified SQL Server .MDF file

C# Syntax:   object Attach(string fileName)
APL Syntax:  result„'sql'Œwi'*XAttach' fileName

fileName must be the full path name of a .mdf file (which is jot attached yet)

Example:
        'sql'Œwi'Attach' 'd:\temp\mydb2.mdf'
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for switching a column between NULL and NOT NULL. colType must carry
		/// the size in parentheses for non-numeric columns, in the form Columns reports. The
		/// defaultValue string replaces existing nulls when moving to NOT NULL, for example
		/// '(missing)' for the name column. The sample also shows a refusal when a primary key
		/// depends on the column.
		/// </summary>
		public string ChangeNullableDoc()
		{
			// The literal contains blank lines between the sample steps. Once line feeds are
			// removed they shrink to nothing unless carriage returns remain from the source line
			// endings.
			return @"
Change the 'nullable' property of an existing database column

C# Syntax:   object ChangeNullable(string table, string column, string colType, string nullOrNotNull, string defaultValue)
APL Syntax:  result„'sql'Œwi'*XChangeNullable' tableName columnName colType nullOrNotNull defaultValue

tableName is any existing table name in the database
columnName is the name of a column in the specified table
colType must be the column type (followed by the column size in parens for non numeric fields) as returned by method Columns
nullOrNotNull must be either 'NULL', 'NOT NULL', 'null' or 'not null'
defaultValue is the default value that will replace NULL values when you are changing a column to NOT NULL
    Default value must be supplied as a character string (even if it is numeric. Example:  '-1')
    If you do not need any default value, use '' 

The result is -1 if the method succeeded or is a rank-3 1 by 1 by 1 error message if not.

Example:
        'sql'Œwi'Columns' 'test'
    test Test Id        nvarchar 20 NOT NULL
    test Test Name      varchar  30 NULL
    test Test Age       int         NULL
    test Test Amount    bigint      NULL
    test Test Salary    float       NULL
    test Test BirthDate datetime    NULL
    test Test Sex       bit         NULL
    test Test Memo      varchar  ¯1 NULL

        'sql'Œwi'ChangeNullable' 'test' 'age' 'int' 'not null' ''
¯1

        'sql'Œwi'Columns' 'test'
    test Test Id        nvarchar 20 NOT NULL
    test Test Name      varchar  30 NULL
    test Test Age       int         NOT NULL
    test Test Amount    bigint      NULL
    test Test Salary    float       NULL
    test Test BirthDate datetime    NULL
    test Test Sex       bit         NULL
    test Test Memo      varchar  ¯1 NULL

        'sql'Œwi'ChangeNullable' 'test' 'id' 'nvarchar(20)' 'null' ''
    The object 'PK__Test__3214EC070CBAE877' is dependent on column 'id'.

ALTER TABLE ALTER COLUMN id failed because one or more objects access this column.

        'sql'Œwi'ChangeNullable' 'test' 'name' 'varchar(30)' 'not null' '(missing)'
¯1

        'sql'Œwi'Columns' 'test'
    test Test Id        nvarchar 20 NOT NULL
    test Test Name      varchar  30 NOT NULL
    test Test Age       int         NOT NULL
    test Test Amount    bigint      NULL
    test Test Salary    float       NULL
    test Test BirthDate datetime    NULL
    test Test Sex       bit         NULL
    test Test Memo      varchar  ¯1 NULL

        'sql'Œwi'ChangeNullable' 'test' 'age' 'int' 'null' ''
¯1

        'sql'Œwi'Columns' 'test'
    test Test Id        nvarchar 20 NOT NULL
    test Test Name      varchar  30 NOT NULL
    test Test Age       int         NULL
    test Test Amount    bigint      NULL
    test Test Salary    float       NULL
    test Test BirthDate datetime    NULL
    test Test Sex       bit         NULL
    test Test Memo      varchar  ¯1 NULL
".Replace("\n", "");
		}

		/// <summary>
		/// Returns the help for closing the open non-Access database. The text states that the
		/// database is closed but not detached, and it points to OpenDatabase and Opened.
		/// </summary>
		public string CloseDatabaseDoc()
		{
			// ""detached"" becomes a single quoted word in the result, and the text ends just
			// before the closing quote, with its final line feed also stripped.
			return @"
Closes the currently opened database

C# Syntax:   object CloseDatabase()
APL Syntax:  'sql'Œwi'*XCloseDatabase'

Note: the database is closed but not ""detached""

Example:
    'sql'Œwi'*XCloseDatabase'

See also:
    OpenDatabase
    Opened
".Replace("\n", "");
		}
	}
}
