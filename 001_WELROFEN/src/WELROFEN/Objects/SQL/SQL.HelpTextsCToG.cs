/*
 * Supplies the help pages for the database calls on this class, one parameterless method per call,
 * each returning a fixed text with a C# signature, an APL call form, argument rules and sample
 * sessions. The methods read no fields and call nothing but string.Replace, so they share no state
 * and can be called in any order. The first two return their verbatim literal exactly as written,
 * line breaks included. Every later one strips line feed characters before returning, so its
 * layout depends on the line endings stored in this source file.
 */
using System;
using System.Data.SqlClient;
using System.Windows;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;


namespace WELROFEN.Objects.SQL
{
    public partial class SQL: ISQL
    {
        /// <summary>
        /// Returns the help text for the column listing call. The literal is returned unmodified,
        /// so its line breaks, the indentation of the example rows and the trailing spaces all
        /// reach the caller.
        /// </summary>
        public string ColumnsDoc()
        {
            // The literal opens with a line break right after @" and ends with the indentation of
            // the closing line. The returned text therefore starts with an empty line and finishes
            // with a run of spaces. The example rows are aligned by spaces typed here; nothing
            // computes them.
            return @"
Returns a nested matrix describing columns in the database or in the specified table

C# Syntax:    object Columns(string tableName)
APL Syntax:   'sql'Œwi'*XColumns' tableName

If tableName is '' returns columns fromp all tables in the database

The result is a 6-column nested matrix:
[;1] = database name
[;2] = table name
[;3] = column name
[;4] = SQL Server column type
[;5] = column size (-1 for memo, null fo numeric or date columns)
[;6] = not null (NOT NULL=null not allowed in this column, NULL= null allowed)

Examples:
    'sql'Œwi'*XColumns' 'depts'
temp depts DeptId int        NOT NULL
temp depts Name   varchar 20 NOT NULL

    'sql'Œwi'*XColumns' ''
temp depts     DeptId     int         NOT NULL
temp depts     Name       varchar  20 NOT NULL
temp personnel PersonId   int         NOT NULL
temp personnel DeptId     int         NOT NULL
temp personnel FirstName  varchar  20 NULL
temp personnel LastName   varchar  30 NULL
temp personnel BirthDate  datetime    NULL
temp personnel ColInteger int         NULL
temp personnel ColDouble  float       NULL
temp personnel ColBoolean bit         NULL
temp personnel ColMemo    varchar  ¯1 NULL
            ";
        }

        /// <summary>
        /// Like ColumnsDoc, it returns its literal without a Replace pass, so each numbered step of
        /// the dialog walkthrough keeps its own line in the returned text.
        /// </summary>
        public string ConnectionStringHelperDoc()
        {
            // A doubled quote inside a verbatim string yields a single quote, so ""Test
            // Connection"" prints as "Test Connection" and User ID="""" in the example prints
            // as User ID="". The tab before "or:" in step 1 is also kept as a tab.
            return @"
The ConnectionStringHelper method is handy for you to find out a connection string
that will work for opening your database

C# Syntax:    object ConnectionStringHelper();
APL Syntax:   conString„'sql'Œwi'*XConnectionStringHelper' 

conString is a connection string

Note:
Invoking this method displays the Data Link Properties dialog.  
Once this dialog is opened:
1. Click the Provider tab and select the provider corresponding to the database you want to open
   for example:  Microsoft Jet 4.0 OLEDB Provider   if you want to open an MS Access database
	        or:  SQL Server Native Client 11.0      if you want to open an SQL Server database
2. Click the Next>> button
3. Enter the Data Source Name or select one from the ComboBox (easier but take more time)
4. Select Use Windows NT Integrated Security (unless you want to provide a database User Name and Password)
5. Select a database from the ComboBox
   or: click ""Attach a database file as a database name"" and click the ... button to select your .mdf file database
6. Click the ""Test Connection"" button to be sure the conenction succeeds
7. If the connection does not succeed, try other parameters until it succeeds
8. When the connection succeeds, click OK
9. At that time you get the successful connection string printed in the APL Session
   If you are connnecting to an Access database you can use it unchanged.
   If you are connecting to an SQL Server database, remove the Provider=...; parameter

Examples:
      Œwi'ConnectionStringHelper'
Provider=Microsoft.Jet.OLEDB.4.0;Data Source=D:\Temp\sybex.mdb;Persist Security Info=False
      Œwi'ConnectionStringHelper'
Provider=SQLNCLI11.1;Integrated Security=SSPI;Persist Security Info=False;User ID="""";Initial Catalog=Chinook;Data Source=host1.example\SQLEXPRESS;Initial File Name="""";Server SPN=""""
            ";
        }

        /// <summary>
        /// Returns the help for creating a database from either a .mdf path or a connection string.
        /// Both forms are described in this one text, under separate syntax lines.
        /// </summary>
        public string CreateDatabaseDoc()
        {
            // Replace removes every line feed from the literal. If this file is saved with CRLF
            // endings, each line then ends in a lone carriage return: "database\r\n\r\nC# Syntax"
            // becomes "database\r\rC# Syntax". If it is saved with LF endings, all lines run
            // together. Indentation inside the literal, such as the spaces before the examples,
            // survives either way.
            return @"
Create a new SQL Server database

C# Syntax:    object CreateDatabase(string fileName)
APL Syntax:   'sql'Œwi'*XCreateDatabase' fileName
or:
C# Syntax:    object CreateDatabase(string connString)
APL Syntax:   'sql'Œwi'*XCreateDatabase' connString

fileName must be a full path file name ending with .mdf
connString must be a connection string (see examples below) containing the following parameters:
    - Data Source (specify the remote Server IP Address or Domain Name here)
    - User ID (specify the database User ID to use to connect to the database)
    - Password (specify the user Password corresponding to the specified User ID)
    - Initial Catalog (specify either just a database name in which case the database will be
            created in the default SQL Server location, or specify a full path database name
            with the .mdf extension)

Note: the created SQL Server database name is the fileName without its path and its extension
So, if the supplied argument was:  c:\temp\mydb.mdf  the SQL Server database name is:   mydb
and the database is automatically attached

Note: do not use any of the following for the database name:
- tempdb
- any name starting with:  sys

Examples:
    'sql'Œwi'*XCreateDatabase' 'c:\temp\temp.mdf'
    'sql'Œwi'*XCreateDatabase' 'Data Source=203.0.113.14;User ID=___;Password=___;Initial Catalog=d:\temp\test110818.mdf'
    'sql'Œwi'*XCreateDatabase' 'Data Source=203.0.113.14;User ID=___;Password=___;Initial Catalog=test110818'
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for the four-argument remote creation call. The order of the APL
        /// arguments matches the order of the C# parameters shown in the text.
        /// </summary>
        public string CreateRemoteDatabaseDoc()
        {
            // The same line feed stripping as in CreateDatabaseDoc applies here. Adding a line
            // adds only a carriage return, or nothing at all, to the result, depending on the
            // file's line endings.
            return @"
Create a new SQL Server database on a remote computer (=Server)

C# Syntax:    object CreateRemoteDatabase(string ipaddress, string userId, string password, string fileName)
APL Syntax:   'sql'Œwi'*XCreateRemoteDatabase' ipaddress userId password fileName

fileName must be a full path file name ending with .mdf or just a file name with no path and no extension
ipaddress must be the remote Server IP address or the remote Server domain name
userId must be the user id to be used to connect to the database (should exist in SQL Server Management Studio\Security\Logins)
password should be the user password

Note: do not use any of the following for the database name:
- tempdb
- any name starting with:  sys

Examples:
    'sql'Œwi'*XCreateRemoteDatabase' '203.0.113.14' 'userid' 'password' 'd:\temp\test110818.mdf' 
    'sql'Œwi'*XCreateRemoteDatabase' '203.0.113.14' 'userid' 'password' 'test110818' 
    'sql'Œwi'*XCreateRemoteDatabase' 'www.dbhost.example' 'userid' 'password' 'test110818' 
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for listing attached databases, either on a local instance or on a
        /// server given by address or domain name.
        /// </summary>
        public string DatabasesDoc()
        {
            // Unlike the other literals, this one has a space between @" and the first line break.
            // The returned text therefore begins with that space, followed by whatever remains of
            // the stripped break.
            return @" 
Returns a nested array with the list of all attached databases

C# Syntax:    object Databases(string dataSource, string userId, string password)
APL Syntax:   'sql'Œwi'*XDatabases' dataSource userId password

dataSource must be:
- the local computer SQL Server instance (example:  '(local)\SQLEXPRESS'  or '')
- or an IP Address or Domain Name (example: 203.0.113.14) 
userId must be a user id with admin rights registered in SQL Server
password must be the password associated with this user id

Examples:
    'sql'Œwi'*XDatabases' '' '' ''
    'sql'Œwi'*XDatabases' '203.0.113.14' 'myUserId' 'myPassword'
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for the existence check. Its fourth argument may be a database name or
        /// a connection string, and in the second case the text states that the first three are
        /// ignored.
        /// </summary>
        public string DbExistsDoc()
        {
            // The continuation line under fileName's description begins with a tab. Replace leaves
            // tabs in place, so that line is tab-indented in the result.
            return @"
Returns boolean indicating if the specified database exists or not

C# Syntax:    object DbExists(string dataSource, string userId, string password, string fileName)
APL Syntax:   'sql'Œwi'*XDbExists' dataSource userId password fileName

dataSource must be:
- the local computer SQL Server instance (example:  '(local)\SQLEXPRESS'  or '')
- or an IP Address or Domain Name (example: 203.0.113.14) 
userId must be a user id with admin rights registered in SQL Server
password must be the password associated with this user id
fileName must be an SQL Server database name (example: ric2009)
	or a connection string (in that case the first 3 arguments are ignored)

Examples:
    'sql'Œwi'*XDbExists' '' '' '' 'ric2009'
    'sql'Œwi'*XDbExists' '203.0.113.14' 'myUserId' 'myPassword' 'tempdb'
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for detaching a .mdf file by its full path.
        /// </summary>
        public string DetachDoc()
        {
            // This literal holds only a few lines. With LF line endings it collapses to one line
            // of text once the line feeds are removed.
            return @"
Detaches the specified SQL Server .MDF file

C# Syntax:   object Detach(string fileName)
APL Syntax:  result„'sql'Œwi'*XDetach' fileName

fileName must be the full path name of a .mdf file (which is jot attached yet)

Example:
        'sql'Œwi'Detach' 'd:\temp\mydb2.mdf'
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for dropping a database named by a .mdf path or by a connection string.
        /// The numbered notes list the conditions the call expects before it runs.
        /// </summary>
        public string DropDatabaseDoc()
        {
            // The space after "Notes:" is inside the literal, so it is returned as part of the
            // text.
            return @"
Deletes an existing database

C# Syntax:   object DropDatabase(string fileName)
APL Syntax:  'sql'Œwi'*XDropDatabase' fileName

fileName must be a full path file name ending with .mdf or a connection string

Notes: 
1. The database must not be opened before calling DropDatabase and another database might currently be opened
2. To remove a database on a remote computer, use a Connection String right argument (see example below)
3. The user account you are using must have enough premissions to be able to drop the database

Examples:
    'sql'Œwi'*XDropDatabase' 'c:\temp\temp.mdf'
    'sql'Œwi'*XDropDatabase' 'Data Source=203.0.113.14;User ID=____;Password=____;Initial Catalog=test'
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for deleting a stored procedure, including what the call returns on
        /// success and on failure.
        /// </summary>
        public string DropSPDoc()
        {
            // The {spName} in note 3 is literal text. The string is verbatim, not interpolated, so
            // no value is substituted and the braces are returned as written. Adding a $ prefix
            // would turn them into an interpolation hole that needs a spName variable in scope.
            return @"
The DropSP method allows to programmatically delete a Stored Procedure and
remove it from the database

C# Syntax:  object DropSP(string spName)
APL Syntax: 'sql'Œwi'*XDropSP' spName 

spName is the name of the Stored Procedure to be deleted

Notes:
1. If the method succeeds the method returns an empty matrix
2. If an error occurs the method returns a 1 by 1 by 1 rank-3 character error message
   or signals an error if ThrowErrors property was set to 1
3. If the sepcified Stored Procedure does not exists in the database,
   you get the following error:
   Drop failed for StoredProcedure '{spName}'.
4. The supplied Stored Procedure name is case insensitive

Example:
     'sql'Œwi'*XDropSP' 'UpdateEmployee' 
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for dropping a table. The example session shows a refused drop followed
        /// by a successful one, which prints no output line.
        /// </summary>
        public string DropTableDoc()
        {
            // The warning line and the example output are plain text. Nothing here runs or checks
            // them, so editing them changes only what the caller displays.
            return @"
Deletes an existing table

C# Syntax:   object DropTable(string tableName)
APL Syntax:  'sql'Œwi'*XDropTable' tableName

Warning: there is no confirmation prompt sent to the user!

The method returns an empty matrix if it succeeded.

Example:
        'sql'Œwi'*XTables'
depts personnel

        'sql'Œwi'*XDropTable' 'depts'
Could not drop object 'depts' because it is referenced by a FOREIGN KEY constraint.

        'sql'Œwi'*XDropTable' 'personnel'
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for running a statement that yields a row count. The sample sessions
        /// show the table before and after a delete that reports 1.
        /// </summary>
        public string ExecNonQueryDoc()
        {
            // The example rows and their spacing are typed here, not produced by any query. After
            // Replace, the row breaks survive only as carriage returns, and only under CRLF
            // endings.
            return @"
Executes an SQL query that does not return records (for example deleting records from the database)

C# Syntax:   object ExecNonQuery(string query)
APL Syntax:  'sql'Œwi'*XExecNonQuery' query

query is a character string and must be a valid SQL query

The method returns the number of rows affected

See Also:
    ExecQuery

Example:
        'sql'Œwi'*XExecQuery' 'select * from personnel'
1 1 John Doe 18751
2 2 John Doe 18751 10
3 2 John Doe 18751 10 10.1
5 1 John Doe 18751 10 10.1  0
6 2 John Doe 18751 10 10.1  0 This is a long memo

        'sql'Œwi'*XExecNonQuery' 'delete from personnel where personid = 1'
1

        'sql'Œwi'*XExecQuery' 'select * from personnel'
2 2 John Doe 18751 10
3 2 John Doe 18751 10 10.1
5 1 John Doe 18751 10 10.1  0
6 2 John Doe 18751 10 10.1  0 This is a long memo
".Replace("\n", "");
        }


        /// <summary>
        /// Returns the help for running a stored procedure with no result set. Its argument is
        /// either a name alone or a nested vector whose first item is the name, followed by
        /// parameter values.
        /// </summary>
        public string ExecNonQuerySPDoc()
        {
            // Several lines mix tabs and spaces for indentation. Both are copied into the result
            // unchanged, so alignment on screen depends on the tab width of whatever shows the
            // text.
            return @"
Executes an SQL Stored Procedure that does not return records 
(for example deleting records from the database)

C# Syntax:   object ExecNonQuerySP(object sp_params)
APL Syntax:  'sql'Œwi'*XExecNonQuerySP' spName param1 param2 ...

sp_params is either a character string containing the Stored Procedure name
             or a nested vector which first element is the Stored Proecedure name and
			    subsequent elements are parameter values
spName is the Stored Procedure name
param1, param2 ... are the parameter values

The method returns the number of rows affected

See Also:
    ExecQuerySP
	ExecScalarSP
	APL function SqlExampleSP1 in the supplied SQL workspace

Example:
	'sql'Œwi'*XExecNonQuerySP' 'UpdateEmployee' 1 'Doe' 'John' '1951-03-05'
".Replace("\n", "");
        }


        /// <summary>
        /// Returns the longest help text in this group. It covers plain queries, null substitution
        /// with the DeNull2 utility, and a query against sys.types.
        /// </summary>
        public string ExecQueryDoc()
        {
            // The sys.types listing holds 34 rows. Because line feeds are removed, they arrive one
            // per carriage return under CRLF endings, or as one long run of text under LF endings.
            return @"
Executes an SQL query against the currently open database

C# Syntax:   object ExecQuery(string query)
APL Syntax:  'sql'Œwi'*XExecuteQuery' query

query is a character string and must be a valid SQL query

The method returns a nested matrix with one row per record retreived from the database

See Also:
    ExecNonQuery

Examples:
    'sql'Œwi'*XExecQuery' 'select * from personnel'
1 1 John Doe 18751
2 2 John Doe 18751 10
3 2 John Doe 18751 10 10.1
5 1 John Doe 18751 10 10.1  0
6 2 John Doe 18751 10 10.1  0 This is a long memo

The DeNull2 utility can be used to replace null values (System.DbNull.Value in C#)
by some numeric and character values depending on the column type:

        DeNull2'sql'Œwi'*XExecQuery' 'select * from personnel'
1 1 John Doe 18751 ¯999999 ¯999999.0 ¯999999
2 2 John Doe 18751      10 ¯999999.0 ¯999999
3 2 John Doe 18751      10      10.1 ¯999999
5 1 John Doe 18751      10      10.1       0
6 2 John Doe 18751      10      10.1       0 This is a long memo

        ¯32768 '(null)'DeNull2'sql'Œwi'*XExecQuery' 'select * from personnel'
1 1 John Doe 18751 ¯32768 ¯32768.0 ¯32768 (null)
2 2 John Doe 18751     10 ¯32768.0 ¯32768 (null)
3 2 John Doe 18751     10     10.1 ¯32768 (null)
5 1 John Doe 18751     10     10.1      0 (null)
6 2 John Doe 18751     10     10.1      0 This is a long memo

The ExecQuery method can also be used to query the System Tables:
    
        ('sql'Œwi'ExecQuery' 'select * from sys.types order by name')[;1 3]
bigint           127
binary           173
bit              104
char             175
date              40
datetime          61
datetime2         42
datetimeoffset    43
decimal          106
float             62
geography        130
geometry         129
hierarchyid      128
image             34
int               56
money             60
nchar            239
ntext             99
numeric          108
nvarchar         231
real              59
smalldatetime     58
smallint          52
smallmoney       122
sql_variant       98
sysname          256
text              35
time              41
timestamp        189
tinyint           48
uniqueidentifier  36
varbinary        165
varchar          167
xml              241
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for running a stored procedure that yields a result set. It uses the
        /// same two argument shapes as ExecNonQuerySPDoc.
        /// </summary>
        public string ExecQuerySPDoc()
        {
            // The first example nests another APL call inside its argument list. Like every
            // example line, it is only text, and nothing here evaluates it.
            return @"
Executes an SQL Stored Procedure that returns a result set 
(for example based on an SQL Select statement)

C# Syntax:   object ExecQuerySP(object sp_params)
APL Syntax:  'sql'Œwi'*XExecQuerySP' spName param1 param2 ...

sp_params is either a character string containing the Stored Procedure name
             or a nested vector which first element is the Stored Proecedure name and
			    subsequent elements are parameter values
spName is the Stored Procedure name
param1, param2 ... are the parameter values

The method returns the number of rows affected

See Also:
    ExecNonQuerySP
	ExecScalarSP
	APL function SqlExampleSP2 and SqlExampleSP3 in the supplied SQL workspace

Example:
	'sql'Œwi'*XExecQuerySP' 'CustOrderHist'(Œwcall'CharUpper' 'bonap')
	'sql'Œwi'*XExecQuerySP' 'SalesByCategory' 'Condiments' '1998'
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for running a stored procedure that yields a single value. It uses the
        /// same argument shapes as the other two stored procedure helps.
        /// </summary>
        public string ExecScalarSPDoc()
        {
            // The See Also entries after the first are indented with a tab, which the result keeps
            // as a tab.
            return @"
Executes an SQL Stored Procedure that returns a scalar value 
(for example based on an SQL Select Count(*) statement)

C# Syntax:   object ExecScalarSP(object sp_params)
APL Syntax:  'sql'Œwi'*XExecScalarSP' spName param1 param2 ...

sp_params is either a character string containing the Stored Procedure name
             or a nested vector which first element is the Stored Proecedure name and
			    subsequent elements are parameter values
spName is the Stored Procedure name
param1, param2 ... are the parameter values

The method returns a scalar value.

See Also:
    ExecNonQuerySP
	ExecQuerySP
	APL function SqlExampleSP4 and SqlExampleSP5 in the supplied SQL workspace

Example:
	'sql'Œwi'*XExecScalarSP' 'GetNumberOfCategories'
	'sql'Œwi'*XExecScalarSP' 'GetNumberOfOrdersForCustomer' 'ALFKI'
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for listing foreign keys and their matching primary keys, for one table
        /// or, given an empty name, for the whole database.
        /// </summary>
        public string ForeignKeysDoc()
        {
            // The box-drawing example lines contain characters beyond ASCII. They are stored as
            // whatever characters the file's encoding yields, so saving the file in a different
            // encoding can change them in the returned text.
            return @"
Returns the list of all foreign keys and their corresponding primary keys existing in the database or in a table

C# Syntax:   object ForeignKeys(string tableName)
APL Syntax:  'sql'Œwi'*XForeignKeys' tableName

tableName is any existing table name in the database
or '' to specify we want all foreign keys in the database

Columns in result are:
R[;1]= Primary table name
R[;2]= Primary Key in Primary table
R[;3]= Foreign Table
R[;4]= Foreign Key in Foreign table
R[;5]= Foreign Key in table

Example:
        'sql'Œwi'*XForeignKeys' ''
personnel DeptId depts DeptId FK_personnel_depts

        ]display 'sql'Œwi'*XForeignKeys' ''
.…-----------------------------------------------------.
‡.…--------..…-----..…----..…-----..…-----------------.|
||personnel||DeptId||depts||DeptId||FK_personnel_depts||
|'---------''------''-----''------''------------------'|
'¹-----------------------------------------------------'

        ]display 'sql'Œwi'*XForeignKeys' 'depts'
.…-----------------------------------------------------.
‡.…--------..…-----..…----..…-----..…-----------------.|
||personnel||DeptId||depts||DeptId||FK_personnel_depts||
|'---------''------''-----''------''------------------'|
'¹-----------------------------------------------------'

        'sql'Œwi'*XForeignKeys' 'personnel'
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for listing every database with four columns: logical name, file group
        /// kind, physical name and file path.
        /// </summary>
        public string GetAllDatabaseNamesDoc()
        {
            // The doubled quotes around "logical database name" and "full path database name" each
            // become one quote character in the result. A verbatim string escapes a quote by
            // doubling it.
            return @"
Returns a 4-columns nested matrix containing the names of all SQL Server
database

C# Syntax:   object GetAllDatabaseNames()
APL Syntax:  'sql'Œwi'*XGetAllDatabaseNames'

The result is a nested matrix containing the following columns:
[;1]= logical database name
[;2]= PRIMARY or SECONDARY(=USER-DEFINED)
[;3]= physical database name
[;4]= full path database name

This method is useful to know the difference between the logical database
names and the physical database names as well as to know where the
SQL Server databases are physically located.

When using the OpenDatabase method to open an SQL Server database, you
must supply a ""logical database name"" or a ""full path database name"".

See Also:
	Databases
    GetOpenedDatabase

Example:
    'sql'Œwi'*XGetAllDatabaseNames'
 AdventureWorksLT2008              PRIMARY AdventureWorksLT2008_Data         D:\Documents\Databases\SqlServer\AdventureWorksLT2008_Data.mdf
 Isotherm.Models.IsothermDbContext PRIMARY Isotherm.Models.IsothermDbContext C:\Program Files\Microsoft SQL Server\MSSQL10.SQLEXPRESS\MSSQL\DATA\Isotherm.Models.IsothermDbContext.mdf
 LCInvoices                        PRIMARY LCInvoices                        C:\Program Files\Microsoft SQL Server\MSSQL10.SQLEXPRESS\MSSQL\DATA\LCInvoices.mdf
 master                            PRIMARY master                            C:\Program Files\Microsoft SQL Server\MSSQL10.SQLEXPRESS\MSSQL\DATA\master.mdf
 model                             PRIMARY modeldev                          C:\Program Files\Microsoft SQL Server\MSSQL10.SQLEXPRESS\MSSQL\DATA\model.mdf
 msdb                              PRIMARY MSDBData                          C:\Program Files\Microsoft SQL Server\MSSQL10.SQLEXPRESS\MSSQL\DATA\MSDBData.mdf
 pubs                              PRIMARY pubs                              D:\Documents\Databases\SqlServer\pubs.mdf
 tempdb                            PRIMARY tempdev                           C:\Program Files\Microsoft SQL Server\MSSQL10.SQLEXPRESS\MSSQL\DATA\tempdb.mdf
 test                              PRIMARY test_dat                          d:\temp\test.mdf
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for the five-column stored procedure listing, which includes each
        /// procedure's code and dates.
        /// </summary>
        public string GetAllSPDoc()
        {
            // The doubled quotes around SQL_STORED_PROCEDURE yield one pair of quotes in the
            // result. The column description lines start with a tab, which is kept.
            return @"
The GetAllSP method returns a 5-column nested matrix containing
information about all the Stored Procedures in the database

C# Syntax:   object GetAllSP()
APL Syntax:  nestedMatrix„'sql'Œwi'*XGetAllSP' 

nestedMatrix is a 5-column nested matrix containing:
	[;1]= SP Names
	[;2]= SP T-SQL Code
	[;3]= ""SQL_STORED_PROCEDURE""
	[;4]= Create date (example: 41216.61980)
	[;5]= Last Modify date (example: 41216.62225)

See Also:
	GetAllSPNames
	GetSPCode
	GetSPParameters
	APL function GetAllSP in the supplied SQL workspace

Example:
	'sql'Œwi'*XGetAllSP'
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for the one-column list of stored procedure names.
        /// </summary>
        public string GetAllSPNamesDoc()
        {
            // The See Also names are tab-indented, and the tabs survive the Replace call
            // unchanged.
            return @"
The GetAllSPNames method returns a 1-column nested matrix containing
the names of all the Stored Procedures in the database

C# Syntax:   object GetAllSPNames()
APL Syntax:  nestedMatrix„'sql'Œwi'*XGetAllSPNames' 

nestedMatrix is a 1-column nested matrix containing the names of
	all the Stored Procedures contained in the database

See Also:
	GetAllSP
	GetSPCode
	GetSPParameters
	APL function GetAllSPNames in the supplied SQL workspace

Example:
	'sql'Œwi'*XGetAllSPNames'
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for discovering SQL Server instances on the network. It notes that the
        /// call can be slow and that columns 2 to 4 can be empty.
        /// </summary>
        public string GetAllServersDoc()
        {
            // The display layout in the example is drawn with punctuation characters. Once line
            // feeds are stripped, its boxes stay stacked only where carriage returns remain.
            return @"
The GetAllServers method returns 

C# Syntax:   servers = object GetAllServers()
APL Syntax:  servers„'sql'Œwi'*XGetAllServers'

servers is a 4-columns nested matrix with one line per SQL Server instance
[;1] = ServerName (Name of the server.)
[;2] = InstanceName (Name of the server instance. Blank if the server is running as the default instance.)
[;3] = IsClustered (Indicates whether the server is part of a cluster.)
[;4] = Version (Version of the server (8.00.x for SQL Server 2000, 9.00.x for SQL Server 2005), ...)

Notes: 
1. This method may take a long time returning its result since it must detect
   all servers on the network
2. Columns 2, 3 and/or 4 may be empty

Example:
      'sql'Œwi'*XGetAllServers'
 host1.example
 host2.example
      ]display 'sql'Œwi'*XGetAllServers'
.…-----------------------.
‡.…------------..´..´..´.|
||host1.example|| || || ||
|'-------------''-''-''-'|
|.…------------..´..´..´.|
||host2.example|| || || ||
|'-------------''-''-''-'|
'¹-----------------------'
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for reading a database owner. The example creates a database from a
        /// .mdf path, then asks for its owner by the bare name without path or extension.
        /// </summary>
        public string GetDbOwnerDoc()
        {
            // The closing line puts a space before the quote, so the returned text ends with a
            // space after the last stripped break.
            return @"
The GetDbOwner method returns the specified database owner name

C# Syntax:   dbowner = object GetDbOwner(string dbname)
APL Syntax:  dbowner„'sql'Œwi'*XGetDbOwner'dbname

dname should be the name of an attached SQL Server database
dbowner is the fully qualified name of the database owner

Example:
     'sql'Œwi'CreateDatabase' 'd:\temp\mydb2.mdf'
     'sql'Œwi'*XGetDbOwner' 'mydb2'
host1.example\John Doe
 ".Replace("\n", "");
        }


        /// <summary>
        /// Returns the help for asking which database file is open. It lists three possible
        /// results: a full path, an empty text, or a 1x1x1 error message.
        /// </summary>
        public string GetOpenedDatabaseDoc()
        {
            // The first example line starts with a tab, while the lines after it start with
            // spaces. Both are kept, so the example may not line up when shown.
            return @"
The GetOpenedDatabase method returns the full path file name of the
currently opened SQL Server database

C# Syntax:   dbName = object GetOpenedDatabase()
APL Syntax:  dbName„'sql'Œwi'*XGetOpenedDatabase'

dbName is the currently opened database full path file name
	 or '' if no database is currently opened
	 or a 1x1x1 error message

See Also:
	GetAllDatabaseNames
    GetOpenedDatabase

Example:
	  'sql'Œwi'*XOpenDatabase' 'AdventureWorksLT2008'
      'sql'Œwi'*XGetOpenedDatabase'
D:\Documents\Databases\SqlServer\AdventureWorksLT2008_Data.mdf
      ½'sql'Œwi'*XGetOpenedDatabase'
62
".Replace("\n", "");
        }

        /// <summary>
        /// Returns the help for fetching the T-SQL source of a single stored procedure.
        /// </summary>
        public string GetSPCodeDoc()
        {
            // The sample procedure uses quoted identifiers such as "Sales by Year" and "Order
            // Subtotals". Each is written with doubled quotes here so that the returned text
            // carries single quote marks around the names.
            return @"
The GetSPCode method returns the T-SQL code of the specified Stored Procedure

C# Syntax:   object GetSPCode(string spName)
APL Syntax:  code„'sql'Œwi'*XGetSPCode' spName

spName is the Stored Procedure name
code is a string containing the complete code of the specified Stored Procedure

See Also:
	GetAllSP
	GetAllSPNames
	GetSPParameters
	APL function GetSPCode in the supplied SQL workspace

Example:
      GetSPCode'Sales by Year'
create procedure ""Sales by Year""
	@Beginning_Date DateTime, @Ending_Date DateTime AS
SELECT Orders.ShippedDate, Orders.OrderID, ""Order Subtotals"".Subtotal, DATENAME(yy,ShippedDate) AS Year
FROM Orders INNER JOIN ""Order Subtotals"" ON Orders.OrderID = ""Order Subtotals"".OrderID
WHERE Orders.ShippedDate Between @Beginning_Date And @Ending_Date
".Replace("\n", "");
        }
    }
}
