/*
 * Supplies the help texts for the SQL object's members from GetSPParameters through Verbose, each
 * as a method that returns one verbatim string literal. Every method here implements a matching
 * string-returning member of ISQL, so a COM caller fetches a member's help by calling its name
 * with the Doc suffix. The texts give the C# and APL calling forms, argument rules, result layout
 * and sample sessions. All but TableCreationTimeDoc pass the literal through Replace("\n", ""),
 * which removes line-feed characters and nothing else.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using WELROFEN.License;
using Costura;

namespace WELROFEN.Objects.SQL {
	public partial class SQL : ISQL {
		/// <summary>
		/// Help for GetSPParameters, which the text documents as returning one row per parameter
		/// with six columns: name, data type, size, nullability, direction and source column. The
		/// sample shows the result both plainly and in boxed display form.
		/// </summary>
		public string GetSPParametersDoc() {
  			// Replace deletes each line feed but keeps carriage returns, so "a\r\nb" comes back as
  			// "a\rb" while "a\nb" comes back as "ab". Inside the verbatim literal each doubled
  			// quote, as in ""NULL"", yields a single quote character.
  			return
@"
The GetSPParameters method returns a nested matrix containing details
about the parameters used by the specified Stored Procedure

C# Syntax:   object GetSPParameters(string spName)
APL Syntax:  nestedMatrix„'sql'Œwi'*XGetSPParameters' spName

spName is the Stored Procedure name
nestedMatrix is a 6-columns nested matrix contianing:
	[;1]= the parameter name
	[;2]= the parameter data type
	[;3]= the parameter size (for now, always 0)
	[;4]= ""NULL"" or ""NOT NULL"" depending if the parameter value is allowed to be NULL or not
	[;5]= the parameter direction (""Input"" or ""Output"")
	[;6]= the source database column name corresponding to the parameter or ""Unknown""

See Also:
	GetAllSP
	GetAllSPNames
	GetSPCode

Example:
      'sql'Œwi'GetSPParameters' 'UpdateEmployee'
 @EmployeeID Int      0 NOT NULL Input Unknown
 @LastName   NVarChar 0 NOT NULL Input Unknown
 @FirstName  NVarChar 0 NOT NULL Input Unknown
 @BirthDate  DateTime 0 NOT NULL Input Unknown
      ]display 'sql'Œwi'GetSPParameters' 'UpdateEmployee'
.…---------------------------------------------------.
‡.…----------..…--.        .…-------..…----..…------.|
||@EmployeeID||Int|      0 |NOT NULL||Input||Unknown||
|'-----------''---'        '--------''-----''-------'|
|.…--------.  .…-------.   .…-------..…----..…------.|
||@LastName|  |NVarChar| 0 |NOT NULL||Input||Unknown||
|'---------'  '--------'   '--------''-----''-------'|
|.…---------. .…-------.   .…-------..…----..…------.|
||@FirstName| |NVarChar| 0 |NOT NULL||Input||Unknown||
|'----------' '--------'   '--------''-----''-------'|
|.…---------. .…-------.   .…-------..…----..…------.|
||@BirthDate| |DateTime| 0 |NOT NULL||Input||Unknown||
|'----------' '--------'   '--------''-----''-------'|
'¹---------------------------------------------------'
".Replace( "\n", "" );
		}

		/// <summary>
		/// Help for KillConnections, which takes a database logical name. The text warns that every
		/// current connection to that database is ended, and it refers to CloseDatabase and
		/// OpenDatabase.
		/// </summary>
		public string KillConnectionsDoc() {
  			return
@"
The KillConnections method allows to kill all connections currently made to
the specified database

C# Syntax:   object KillConnections(string dbLogicalName)
APL Syntax:  'sql'Œwi'*XKillConnections' dbLogicalName

dbLogicalName should be the database logical name 

Note:  Use with care as this kills ALL current connections to the database

See Also:
	CloseDatabase
	OpenDatabase

Example:
      'sql'Œwi'KillConnections' 'AdventureWorksLT2008'
 ".Replace( "\n", "" );
		}

		/// <summary>
		/// Help for IsIdentity, which the text says returns true, or 1 in APL, when the named
		/// column of the named table is an identity column. Both the table and the column must
		/// exist.
		/// </summary>
		public string IsIdentityDoc() {
			return
@"
The IsIdentity method returns true (or 1 in APL) if the specified column in the
specified table is an Identity column, and returns false (or 0 in APL) otherwise

C# Syntax:   object IsIdentity(string tableName, string columnName)
APL Syntax:  'sql'Œwi'*XIsIdentity' tableName columnName

tableName must be an existing table name
columnName must be an existing column name in the specified table

Example:
      'sql'Œwi'IsIdentity' 'Depts' 'DeptId'
1 
".Replace( "\n", "" );
		}

		/// <summary>
		/// Help for MdbStructure, which takes either an include or exclude list of table names, or
		/// two empty strings for the whole database. The eight-column result links rows by son and
		/// father id: in the sample, column DeptId has father id 2, the depts row, whose father id
		/// 1 is the file row.
		/// </summary>
		public string MdbStructureDoc() {
			return
@"
Returns a nested matrix showing the MdbStructure for the entire database or for a given table

C# Syntax:   object MdbStructure(object param1, object param2)
APL Syntax:  'sql'Œwi'*XMdbStructure' includeOrExclude includeOrExclude

includeOrExclude must be a nested vector of strings starting with the string 'include'
or with the string 'exclude', followed by one or more table names
            
Alternatively includeOrExclude can be a 2-element nested vector of empty strings, i.e. ('' '')
meaning that we want the structure of the whole database

The result is an 8-columns nested matrix, with the following columns:
[;1]= son id
[;2]= father id
[;3]= field type (one of: 'varchar', 'nvarchar', 'int', 'bigint', 'float', 'date', 'datetime', 'bit' or 'memo')
        (SQL codes are: -1=memo, 4=integer, -5=long, 6=double, -7=boolean, 11=datetime, 12=text, ??=bigint)
[;4]= name (file, table or column name)
[;5]= associated primary key (for a foreign key column)
[;6]= field size (-1 for memo fields, 1 for any date or numeric field)
[;7]= description
[;8]= queries (not used in this version)

Example:
        'sql'Œwi'*XMdbStructure'('include' 'depts')('' '')
1 0         c:\temp\temp.mdf   0
2 1         depts              0
3 2 bigint  DeptId             1
4 2 varchar Name              20

        ]display 'sql'Œwi'*XMdbStructure'('include' 'depts')('' '')
.…---------------------------------------------.
‡               .…---------------..´.    .´..´.|
| 1  0          |c:\temp\temp.mdf|| | 0  | || ||
|               '----------------''-'    '-''-'|
|               .…----.           .´.    .´..´.|
| 2  1          |depts|           | | 0  | || ||
|               '-----'           '-'    '-''-'|
|               .…-----.          .´.    .´..´.|
| 3  2  bigint  |DeptId|          | | 1  | || ||
|               '------'          '-'    '-''-'|
|               .…---.            .´.    .´..´.|
| 4  2  varchar |Name|            | | 20 | || ||
|               '----'            '-'    '-''-'|
'¹---------------------------------------------'

        'sql'Œwi'*XMdbStructure'('' '')('' '')
    1  0          c:\temp\temp.mdf                  0
    2  1          personnel                         0
    3  2 bigint   PersonId                          1
    4  2 bigint   DeptId             depts.DeptId   1
    5  2 varchar  FirstName                        20
    6  2 varchar  LastName                         30
    7  2 datetime BirthDate                         1
    8  2 bigint   ColInteger                        1
    9  2 double   ColDouble                         1
   10  2 bit      ColBoolean                        1
   11  2 memo     ColMemo                          ¯1
   12  1          depts                             0
   13 12 bigint   DeptId                            1
   14 12 varchar  Name                             20
".Replace( "\n", "" );
		}

		/// <summary>
		/// Help for NextId, described as one more than the largest existing value of the given
		/// column in the given table; the sample call on depts and deptid returns 5.
		/// </summary>
		public string NextIdDoc() {
			return
@"
Returns 1 + the largest existing specified field value in the specified table

C# Syntax:   object NumRecs(string tableName, string columnName)
APL Syntax:  'sql'Œwi'*XNumRecs' tableName columnName

tableName must be the name of any existing table in the database
columnName must be the name of an existing column (most often the Id column) in the
	specified table

Example:
    'sql'Œwi'*XNextId' 'depts' 'deptid'
5
".Replace( "\n", "" );
		}

		/// <summary>
		/// Help for NumRecs, which takes one existing table name and returns its record count; the
		/// sample returns 5 for depts.
		/// </summary>
		public string NumRecsDoc() {
			return
@"
Returns the number of records contained in the specified table

C# Syntax:   object NumRecs(string tableName)
APL Syntax:  'sql'Œwi'*XNumRecs' tableName

tableName must be the name of any existing table in the database

Example:
    'sql'Œwi'*XNumRecs' 'depts'
5
".Replace( "\n", "" );
		}

		/// <summary>
		/// Help for OpenDatabase, which accepts a logical name, a full .mdf path or a connection
		/// string. The text recommends the logical name and states that opening keeps a connection
		/// that later operations use until CloseDatabase. Its samples show an .mdf path that fails
		/// and the logical-name call that replaces it.
		/// </summary>
		public string OpenDatabaseDoc() {
			return
@"
Opens the specified database

C# Syntax:   object OpenDatabase(string fileNameOrConnectionString)
APL Syntax:  'sql'Œwi'*XOpenDatabase' fileNameOrConnectionString

fileNameOrConnectionString must be:
    - either an SQL database logical name (preferred way)
	- or a full path SQL Server database file name ending with .mdf
	- or a valid SQL Server connection string containing:
		Data Source= (Server domain name) or (Server IP adddess)
		Initial Catalog= (SQL Server database name)
		(optional)User ID= (SQL Server User ID)
		(optional)Password= (SQL Server User Password)

Important Notes:
YOU SHOULD ALWAYS PREFER PASSING THE logical database name RATHER
THAN THE full path .mdf database name AS THIS SOMETIMES HITS
SECURITY PERMISSIONS PROBLEMS.  USE THE GettAllDatabaseNames METHOD
TO RETRIEVE THE LOGICAL DATABASE NAMES (1ST COLUMN OF THE RESULT).

Notes: 
1. Opening the database consists of attaching the database and creating a
   persisting connection object (global field) which is then used for other
   database operations until the database is closed
2. If trying to open a database passing the full path .mdf database name
   fails, try opening it passing the database logical name instead
3. Call the GetAllDatabaseNames method to know about the SQL Server
   database names (logical names are in the 1st column of the result)
4. In general, it is recommended to use the database logical name for
   the OpenDatabase argument as this seems to always succeed
5. Note on opening remote databases on a LAN or on a remote Server:
   For this to work, you must ensure that all steps described on page:
   http://www.sqlguide.example/2009/03/28/enable-remote-connection-on-sql-server-2008-express/
   have been done.

See Also:
    CloseDatabase

Example:
    'sql'Œwi'*XOpenDatabase' 'c:\temp\temp.mdf'

	© In some cases, trying to open a database using the full path .mdf file name, fails:
    'sql'Œwi'*XOpenDatabase' 'D:\DOCUMENTS\DATABASES\SQLSERVER\ADVENTUREWORKSLT2008_DATA.mdf'
 Unable to open the physical file ""D:\DOCUMENTS\DATABASES\SQLSERVER\ADVENTUREWORKSLT2008_DATA.mdf"". 
 Operating system error 32: ""32(The process cannot access the file because it is being used
      by another process.)"".
 An attempt to attach an auto-named database for file D:\DOCUMENTS\DATABASES\SQLSERVER\ADVENTUREWORKSLT2008_DATA.mdf failed. 
 A database with the same name exists, or specified file cannot be opened, or it is located on UNC share.

    © In such a case try opening the database using its logical name:
    'sql'Œwi'*XOpenDatabase' 'AdventureWorksLT2008'

    'sql'Œwi'*XOpenDatabase' 'Data Source=www.SomeWebSite.com;User ID=___;Password=___;Initial Catalog=ric2010'
    'sql'Œwi'*XOpenDatabase' 'Data Source=192.168.16.12;User ID=___;Password=___;Initial Catalog=ric2010'
    'sql'Œwi'*XOpenDatabase' 'Data Source=192.168.0.1,1433;User ID=demo;Password=___;Initial Catalog=mydb'
".Replace( "\n", "" );
		}

		/// <summary>
		/// Help for PrimaryKeys, where an empty table name asks for every primary key in the
		/// database. Result rows pair a table name with a key column, and the text notes that one
		/// table may appear in several rows.
		/// </summary>
		public string PrimaryKeysDoc() {
			return
@"
Returns a nested matrix containing all primary keys in the database or in the specified table

C# Syntax:    object PrimaryKeys(string tableName)
APL Syntax:   'sql'Œwi'*XPrimaryKeys' tableName

tableName is any existing table name in the database
or '' to specify we want all primary keys in the database

Note: there might be multiple primary keys for a given table

Example:
        'sql'Œwi'*XPrimaryKeys' ''
depts     DeptId
personnel PersonId

        'sql'Œwi'*XPrimaryKeys' 'depts'
depts DeptId

        'sql'Œwi'*XPrimaryKeys' 'personnel'
personnel PersonId
".Replace( "\n", "" );
		}

		/// <summary>
		/// Help for Relations, whose five-column result lists primary table, primary key, foreign
		/// table, foreign key and relation name. The text says the first row holds the base table
		/// that the other rows relate to.
		/// </summary>
		public string RelationsDoc() {
			return
@"
Returns a nested matrix listing all the relations existing in the currently opened database

C# Syntax:   object Relations()
APL Syntax:  nestedMatrix„'sql'Œwi'*XRelations'

The result is a 5-column nested matrix with the following columns:
R[;1]= Primary table name
R[;2]= Primary Key in Primary table
R[;3]= Foreign Table
R[;4]= Foreign Key in Foreign table
R[;5]= Foreign Key in table

The 1st row in the result contains the base table to which all other
tables (i.e. rows in the result) are related.
                
Example:
    'sql'Œwi'*Create' 'WELROFEN.Objects.SQL.SQL'
    'sql'Œwi'*XOpenDatabase' 'Data Source=www.sampledata.example;User ID=__;Password=________;Initial Catalog=ric2010'
    'sql'Œwi'*XRelations'
DomainIds  Id  FAFSA College Codes  FAFSA College CodesDomainIds  PIDM
DomainIds  Id  GORPRAC_2010         GORPRAC_2010DomainIds         GORPRAC_PIDM
DomainIds  Id  RBRACMP_2010         RBRACMP_2010DomainIds         RBRACMP_PIDM
DomainIds  Id  RCRAPP1_2010         RCRAPP1_2010DomainIds         RCRAPP1_PIDM
DomainIds  Id  RCRAPP2_2010         RCRAPP2_2010DomainIds         RCRAPP2_PIDM
...
    ½'sql'Œwi'*XRelations'
30 5
".Replace( "\n", "" );
		}

		/// <summary>
		/// Help for RemoveRelation, which takes a table from the foreign side, the third Relations
		/// column, and a relation name from the fifth column. The sample removes one relation and
		/// then restores it with AddRelation, showing Relations before and after each step.
		/// </summary>
		public string RemoveRelationDoc() {
			return
@"
Remove an existing Relation from the database
                
C# Syntax:   object RemoveRelation(string tableName, string relationName)
APL Syntax:  result„'sql'Œwi'*XRemoveRelation'tableName relationName

tableName:  any 'foreign' table name
relationName:  name of a relation attached to the specified table
result:  -1 if the method succeeded or a rank-3 1 by 1 by 1 error message

Note:
The specified table must be one on the foreign side of the relation (i.e. one
in the 3 column returned by the Relations method.
The specified relationName must belong to the 5th column returned by method Relations.

Examples:
        ]display 'sql'Œwi'Relations'
.…-------------------------------------------------------.
‡.…------..…-..…--------..…-------..…-------------------.|
||persons||Id||languages||personId||FK_languages_persons||
|'-------''--''---------''--------''--------------------'|
|.…------..…-..…---.     .…-------..…--------------.     |
||persons||Id||sons|     |personId||FK_sons_persons|     |
|'-------''--''----'     '--------''---------------'     |
'¹-------------------------------------------------------'

        'sql'Œwi'RemoveRelation' 'languages' 'FK_languages_persons'
¯1

        ]display 'sql'Œwi'Relations'
.…---------------------------------------------.
‡.…------..…-..…---..…-------..…--------------.|
||persons||Id||sons||personId||FK_sons_persons||
|'-------''--''----''--------''---------------'|
'¹---------------------------------------------'

        'sql'Œwi'AddRelation' 'persons' 'Id' 'languages' 'personId'
¯1

        ]display 'sql'Œwi'Relations'
.…-------------------------------------------------------.
‡.…------..…-..…--------..…-------..…-------------------.|
||persons||Id||languages||personId||FK_languages_persons||
|'-------''--''---------''--------''--------------------'|
|.…------..…-..…---.     .…-------..…--------------.     |
||persons||Id||sons|     |personId||FK_sons_persons|     |
|'-------''--''----'     '--------''---------------'     |
'¹-------------------------------------------------------'
".Replace( "\n", "" );
		}

		/// <summary>
		/// Help for SQLInstanceName, a property that is read with no argument and set by passing an
		/// instance name. The sample sets it from the second entry of SQLInstanceNames.
		/// </summary>
		public string SQLInstanceNameDoc() {
			return
@"
Get or set the SQL Server instance name to use

C# Syntax:   string SQLInstanceName()
APL Syntax:  {instanceName„}'sql'Œwi'*XSQLInstanceName'{instanceName}

instanceName: the name of the SQL Server instance to use

Example:
        'sql'Œwi'*xSQLInstanceName'
SQLEXPRESS
        'sql'Œwi'*xSQLInstanceName'(2œ'sql'Œwi'*xSQLInstanceNames')
".Replace( "\n", "" );
		}

		/// <summary>
		/// Help for SQLInstanceNames, which the text says returns every installed SQL Server
		/// instance name as a nested vector of character vectors.
		/// </summary>
		public string SQLInstanceNamesDoc() {
			return
@"
Returns the list of all SQL Server installed instance names

C# Syntax:   string[] SQLInstanceNames()
APL Syntax:  'sql'Œwi'*XSQLInstanceNames'

The result is a nested vector of character vectors

Example:
        'sql'Œwi'*XSQLInstanceNames'
personnel depts

        ]display 'sql'Œwi'*XSQLInstanceNames'
.…---------------------.
|.…-------------------.|
||DELLM6500\SQLEXPRESS||
|'--------------------'|
'¹---------------------'
".Replace( "\n", "" );
		}

		/// <summary>
		/// Help for Tables, which the text says lists the database tables, leaving out system
		/// tables and the tempBulkUpdate table.
		/// </summary>
		public string TablesDoc() {
			return
@"
Returns the list of tables in the database (excluding all system tables and excluding the tempBulkUpdate temporary table)

C# Syntax:   object Tables()
APL Syntax:  'sql'Œwi'*XTables'

The result is a nested vector of character vectors

Example:
        'sql'Œwi'*XTables'
personnel depts

        ]display 'sql'Œwi'*XTables'
.…-----------------.
|.…--------..…----.|
||personnel||depts||
|'---------''-----'|
'¹-----------------'
".Replace( "\n", "" );
		}

		/// <summary>
		/// Help for TableCreationTime, where an empty name selects all tables and (0 0 0) selects
		/// any date. The result has one row per table holding its name, creation time and
		/// last-modified time. In the samples, (2012 1 1) keeps only the tables created in 2012,
		/// and (2013 1 1) on orders returns nothing.
		/// </summary>
		public string TableCreationTimeDoc() {
			// This literal is returned without Replace, so its line feeds stay in the text that
			// callers receive.
			return
@"
Returns the database tables creation and last modify date times

C# Syntax:   string TableCreationTime(string tableName, int[] date)
APL Syntax:  'sql'Œwi'*XTableCreationTime'tableName (year month day)

tableName = either "" for all database tables or a given table name
date      = either (0 0 0) for all database tables or a (year month day) date to return only tables created after this date

The APL result is a 3-columns matrix with one row per selected table,
having the following structure:
result[;1] = table name
result[;2] = creation date in (year month day hour minute second) format [integer vector]
result[;3] = last modified date in (year month day hour minute second) format [integer vector]
The result contains only the table specified in the right argument if any and contains
only tables which creation dates are greater than the specified creation date

Example:
        'sql'Œwi'*XTableCreationTime' ''(0 0 0)
 languages    2011 9 9 9 58 26    2011 9 9 9 58 26
 Orders     2012 8 31 18 18 53  2012 8 31 18 18 53
 Customers  2012 8 31 18 18 56  2012 8 31 18 18 56
 Authors     2012 9 4 10 23 50   2012 9 4 10 23 50
 persons       2011 9 9 9 58 1    2011 9 9 9 58 26
 sons         2011 9 9 9 58 25  2011 9 15 20 35 56
      ]display 'sql'⎕wi'TableCreationTime' ''(2012 1 1)
.→--------------------------------------------------.
↓.→-----.   .→-----------------..→-----------------.∣
∣∣Orders∣   ∣2012 8 31 18 18 53∣∣2012 8 31 18 18 53∣∣
∣'------'   '~-----------------''~-----------------'∣
∣.→--------..→-----------------..→-----------------.∣
∣∣Customers∣∣2012 8 31 18 18 56∣∣2012 8 31 18 18 56∣∣
∣'---------''~-----------------''~-----------------'∣
∣.→------.  .→----------------. .→----------------. ∣
∣∣Authors∣  ∣2012 9 4 10 23 50∣ ∣2012 9 4 10 23 50∣ ∣
∣'-------'  '~----------------' '~----------------' ∣
'∊--------------------------------------------------'
      'sql'⎕wi'TableCreationTime' 'orders'(2012 1 1)
 Orders  2012 8 31 18 18 53  2012 8 31 18 18 53
      'sql'⎕wi'TableCreationTime' 'orders'(0 0 0)
 Orders  2012 8 31 18 18 53  2012 8 31 18 18 53
      'sql'⎕wi'TableCreationTime' 'orders'(2013 1 1)
            ";
		}

		/// <summary>
		/// Help for UpdateData, which takes a table name and a matrix with one complete record per
		/// row, in column order, as returned by a select * query. The text says primary key values
		/// must not change and the matrix must contain no nulls; the sample updates two rows and
		/// returns 2.
		/// </summary>
		public string UpdateDataDoc() {
			return
@"
Bulk update of one or more records in a specified table

C# Syntax:   object UpdateData(string tableName, object[,] nestedArray)
APL Syntax:  'sql'Œwi'*XUpdateData' tableName nestedArray

tableName may be any existing table name in the database
nestedArray must be an APL nested matrix with one complete record per row

Note: nestedArray is generally obtained by executing a query such as:

nestedArray„'sql'Œwi'*XExecQuery' 'select * from tableName where someCondition'

then some cells in nestedArray are changed, but you MUST NOT change the primary
key values in nestedArray!  Note that nestedArray must include data for ALL
tableName columns, in the right order, so nestedArray must always result from
executing a query starting with:  select * from tableName 

Important note:  nestedArray MUST NOT contain null values

Example:
        nestedArray„'sql'Œwi'*XExecQuery' 'select * from personnel where personid in (3,5)'

        nestedArray
3 2 Jane Doe 18751 10 10.1
5 1 Jane Doe 18751 10 10.1  0

        nestedArray[1;8 9]„1 'This is the memo for personId=3'
        nestedArray[2;9]„›'This is the memo for personId=5'

        nestedArray
3 2 Jane Doe 18751 10 10.1 1 This is the memo for personId=3
5 1 Jane Doe 18751 10 10.1 0 This is the memo for personId=5

        'sql'Œwi'*XUpdateData' 'personnel' nestedArray
2

        'sql'Œwi'*XExecQuery' 'select * from personnel'
1 1 Jane Doe 18751
2 2 Jane Doe 18751 10
3 2 Jane Doe 18751 10 10.1  1 This is the memo for personId=3
5 1 Jane Doe 18751 10 10.1  0 This is the memo for personId=5
6 2 Jane Doe 18751 10 10.1  0             This is a long memo
".Replace( "\n", "" );
		}

		/// <summary>
		/// Help for Verbose, a boolean property that the text says shows each command in a
		/// MessageBox, for CreateDatabase and OpenDatabase only.
		/// </summary>
		public string VerboseDoc() {
			return
@"
Property indicating if SQL should print the commands it is using in a MessageBox when
the command is executed (for CreateDatabase and OpenDatabase methods only)

C# Syntax:   {bool verbose = }Verbose{ = verbose}
APL Syntax:  {verbose„}'sql'Œwi'*xVerbose'{verbose}

verbose should be be a boolean scalar

Example:
        'sql'Œwi'*xVerbose'
0
        'sql'Œwi'*xVerbose'1
".Replace( "\n", "" );
		}
	}
}
