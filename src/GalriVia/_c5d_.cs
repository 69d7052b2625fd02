/*
 * Reads application data from password-protected Jet MDB files over OleDb: the catalog version,
 * the languages in use, a user profile index, web-shop tables, user baskets, line colors and a
 * merged part catalog. Every reader goes through OpenDatabase, which builds a path (optionally
 * under a directory read from the registry), checks a user switch, and fills the shared dataSet
 * field with one query result. The caller iterates dataSet.Tables before the next open replaces
 * it, so calls must not interleave. Path finders probe registry values and fixed relative paths in
 * a set order and return null when nothing exists. Most readers swallow exceptions and report
 * failure as null, -1 or "0".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;
using Microsoft.Win32;
using System.IO;
using System.Management;

namespace GalriVia
	{
	/// <summary>
	/// 2005-02-01: Encapsulates all QUATEREX link DB stuff.
	/// </summary>
	public class _c5d_
		{

	#region Constants

		/// <summary>
		/// Format string for the Jet 4.0 provider: {0} receives the full MDB path and {1} the
		/// database password, both filled in by OpenDatabase.
		/// </summary>
		internal const string
			// linkDB connection string
			_f114b_ = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password={1}";

		/// <summary>
		/// _f114c_ is the application key that holds data directories and explicit MDB paths;
		/// _f114d_ is the settings key whose DB value can switch every database connection off.
		/// </summary>
		public const string
			_f114c_ = @"SOFTWARE\Zallevia\xQUATEREX\App",
			_f114d_ = @"Software\ValdeVan\FluidDraw\Settings";

		/// <summary>
		/// Filled into slot {1} of _f114b_ for every file opened here, so all MDB files read by
		/// this class must share one password.
		/// </summary>
		private const string DatabasePassword = "DATABASE_PASSWORD_PLACEHOLDER";

	#endregion

	#region Little helper fns

		/// <summary>
		/// en-US number format with '.' as the decimal separator, so numeric parsing in _f1169_
		/// does not depend on the machine's culture.
		/// </summary>
		static private System.Globalization.NumberFormatInfo number_format =
			(new System.Globalization.CultureInfo("en-US", false)).NumberFormat;

		/// <summary>
		/// Replaced on every OpenDatabase call that gets past the file check. dataSet holds only
		/// the most recent query's rows, in a table named after db_name.
		/// </summary>
		private OleDbConnection con;
		OleDbDataAdapter adapter;
		DataSet dataSet;

		/// <summary>
		/// Get the list of all existing tables in a database.
		/// </summary>
		static private List<string> GetTableNames(OleDbConnection connection)
			{
			// Returns an empty list on any failure (open error, schema error), which OpenDatabase
			// treats as "required table missing".
			List<string> tables = new List<string>();
			try
				{
				connection.Open();

				// Four null restrictions return every schema entry; only rows whose TABLE_TYPE is
				// "TABLE" are kept, so views and system tables are excluded.
				DataTable tableSchema =
					connection.GetOleDbSchemaTable(
						OleDbSchemaGuid.Tables,
						new object[] { null, null, null, null });

				for (int i = 0; i < tableSchema.Rows.Count; i++)
					if (tableSchema.Rows[i]["TABLE_TYPE"].ToString() == "TABLE")
						tables.Add(tableSchema.Rows[i]["TABLE_NAME"].ToString());

				// The connection is closed again so that the later adapter.Fill can open and close
				// it on its own.
				connection.Close();
				}
			catch
				{
				}
			return tables;
			}

		// Double the quotes of a text value that is put into a quoted SQL literal.
		static private string EscapeSqlText(string text)
			{
			// Jet literals here are delimited by double quotes, so each embedded quote is doubled:
			// a"b becomes a""b. Null becomes an empty literal.
			return text == null ? "" : text.Replace("\"", "\"\"");
			}

		// Build connection string and try to access MDB file.
		private bool OpenDatabase(
			string reg_key,
			string mdb_path,
			string sql,
			string db_name,
			out string full_path,
			bool show_error_message)
			{
			// Preset so callers that show full_path still have a value when the method returns
			// early because connections are switched off.
			full_path = "?";
			// Check if connection is allowed:
			//   HKCU\Software\ValdeVan\FluidDraw\Settings\DB is not set to "FALSE"
			RegistryKey key1 = _cd8_.OpenSubKey(_f114d_);
			if (key1 != null)
				{
				// A missing DB value defaults to "True". bool.TryParse sets db to false on any
				// value other than true/false (case-insensitive), so an unreadable value also
				// suppresses the connection.
				bool db = true; bool.TryParse((string)key1.GetValue("DB", db.ToString()), out db);
				key1.Close();
				if (!db)
					return false; // suppress db connect, if not allowed by user
				}

			// With a registry value name, mdb_path is taken as relative to the directory stored
			// under that name. With null, mdb_path is used exactly as given.
			if (reg_key != null)
				{
				RegistryKey key = _cd8_.OpenSubKey(_f114c_);
				if (key != null)
					{
					string data_path = (string)key.GetValue(reg_key, "");
					key.Close();
					// If the value is missing, data_path is "" and Path.Combine returns mdb_path
					// unchanged, leaving it relative to the working directory.
					mdb_path = Path.Combine(data_path, mdb_path);
					}
				}
			full_path = mdb_path;
			if (File.Exists(mdb_path))
				{
				try
					{
					string connection_string =
						string.Format(_f114b_, mdb_path, DatabasePassword);
					// Only the connection object is created here; GetTableNames opens and closes
					// it, and Fill reopens it as needed.
					con = new OleDbConnection(connection_string);

					// 2017/06/05 Extend to check existence of db_name table (usually xQUATEREX_Kernel)
					// Read existing table names from database
					List<string> existing_tables = GetTableNames(con);
					// If database contains required table, commit access to database
					if (show_error_message || existing_tables.Contains(db_name))
						{
						adapter = new OleDbDataAdapter(sql, con);
						dataSet = new DataSet();
						// The result is stored in a fresh DataSet under the name db_name. That
						// name need not match the queried table (e.g. "DB" or "SYM"), because the
						// check above is bypassed when messages are on.
						adapter.Fill(dataSet, db_name);
						}
					// Else: Return false, if database doesn't contain required table, but show_error_message is suppressed
					else
						return false;
					}
				catch (Exception ex)
					{
					// Every exception (bad password, SQL error, locked file) becomes false. A
					// message box appears only when errors are to be shown.
					if (show_error_message)
						MessageBox.Show("Error: " + ex.Message);
					return false;
					}
				return true;
				}
			else
				if (reg_key == null && !string.IsNullOrEmpty(mdb_path))
					MessageBox.Show(
						"File not found:\n" + mdb_path);
			return false;
			}

		/// <summary>
		/// Convenience overload that discards the resolved path and always shows errors.
		/// </summary>
		private bool OpenDatabase(string reg_key, string mdb_path, string sql, string db_name)
			{
			string dummy1;
			return OpenDatabase(reg_key, mdb_path, sql, db_name, out dummy1, true);
			}

		/// <summary>
		/// Same as above but lets the caller silence error messages and require the db_name table
		/// to exist.
		/// </summary>
		private bool OpenDatabase(string reg_key, string mdb_path, string sql, string db_name, bool show_error_message)
			{
			string dummy1;
			return OpenDatabase(reg_key, mdb_path, sql, db_name, out dummy1, show_error_message);
			}

	#endregion

		/// <summary>
		/// Read QUATEREX catalog version if possible, "0" if error
		/// </summary>
		public string _f1155_()
			{
			// Opens the run database quietly so a missing META table just yields "0".
			try
				{
				bool open_success = OpenDatabase(
					"BinDirectory",
					@"data\tables\ado\QUATEREX3RUN_2K.mdb",
					"SELECT [KEY_], [VALUE_] FROM META",
					"META",
					false);

				if (open_success)
					foreach (DataTable table in dataSet.Tables)
						foreach (DataRow row in table.Rows)
							if (table.Columns.Count == 2)
								if (row[0].ToString().Trim() == "xQUATEREX_DataProject")
									{
									string value = row[1].ToString();
									if (!string.IsNullOrEmpty(value))
										{
										// Strips leading non-digits and keeps the first digit run
										// plus its capital letter; any text after the match is
										// left in place. Example: "ABC2019C" becomes "2019C"
										// (length 5, returned), while "V12B" becomes "12B" (length
										// 3), which is rejected and leads to "0".
										value = Regex.Replace(value, @"^\D*(?<v>\d+[A-Z])", "${v}");
										if (!string.IsNullOrEmpty(value))
											if (value.Length >= 4)
												return value;
										}
									}
				}
			catch
				{
				}
			return "0";
			}

		/// <summary>
		/// Language entry built by _f1156_ from X_LANGUAGES: ident holds LNGID_ and _f1153_ holds
		/// NAMELNG_. ToString returns _f1154_, which _f1156_ does not assign.
		/// </summary>
		public struct _sc_
			{
			public string ident, _f1153_;
			public override string ToString() { return _f1154_; }
			public string _f1154_;
			/// <summary>
			/// Orders entries by ident with the culture-sensitive String.Compare; null idents sort
			/// before non-null ones.
			/// </summary>
			public static int Compare(_sc_ x, _sc_ y)
				{
				try
					{
					return String.Compare(x.ident, y.ident);
					}
				catch { }
				return String.Compare(x.ident, y.ident);
				}
			}

		public _sc_[] _f1156_()
			{
			List<_sc_> langs = new List<_sc_>();
			// Only languages with INUSE_=1 are read. If the database cannot be opened the method
			// returns null, not an empty array.
			if (OpenDatabase("BinDirectory", @"data\tables\ado\QUATEREX3RUN_2K.mdb",
				"SELECT [LNGID_], [NAMELNG_] FROM X_LANGUAGES WHERE (INUSE_=1)",
				"X_LANGUAGES"))
				foreach (DataTable table in dataSet.Tables)
					foreach (DataRow row in table.Rows)
						if (table.Columns.Count == 2)
							{
							_sc_ lang = new _sc_();
							lang.ident = row[0].ToString(); lang._f1153_ = row[1].ToString();
							langs.Add(lang);
							}
			else
				return null;
			// Sorting by ident makes the order independent of row order in the table; a single
			// entry needs no sort.
			if (langs.Count > 1)
				langs.Sort(_sc_.Compare);
			return langs.ToArray();
			}

		/// <summary>
		/// Holds one program text id and a Hashtable from language ident to translated text, filled
		/// by ReadProgramString.
		/// </summary>
		public struct _sd_
			{
			public string ident;
			public Hashtable _f116b_;
			}

		/// <summary>
		/// Get the user rights of the current user.
		/// </summary>
		/// <returns>User index if user is a known shop1 user, -1 else.</returns>
		public int _f1157_()
			{
			// First tries the kernel MDB path found by _f115b_ (used as given, reg_key null), then
			// two registry-relative kernel locations; the first non-negative index wins. A null
			// path from _f115b_ simply fails the first attempt.
			string KernelMDB = _f115b_(); int user_ind = _f1157_(null, KernelMDB);

			if (user_ind >= 0) return user_ind;

			string DataPath = @"ADOUserTableDirectory"; string MdbPath = @"ado\Kernel\xQUATEREXKernel_2K.mdb";
			user_ind = _f1157_(DataPath, MdbPath); if (user_ind >= 0) return user_ind;

			DataPath = "BinDirectory"; MdbPath = @"data\tables\ado\Kernel\xQUATEREXKernel_2K.mdb";
			user_ind = _f1157_(DataPath, MdbPath);
			return user_ind;
			}

		/// <summary>
		/// Get the user rights of the current user.
		/// </summary>
		/// <returns>User index if user is a known shop1 user, -1 else.</returns>
		private int _f1157_(string DataPath, string MdbPath)
			{
			// Two queries run on the same file: the fixed user's semicolon-separated profile ids,
			// then every profile's sysPartNoSubsetID value. Any exception gives -1.
			try
				{
				if (OpenDatabase(DataPath, MdbPath,
					"SELECT U_USER.PROFILEIDS_ "
					+ "FROM U_USER "
					+ "WHERE (((U_USER.USERNAME_)=\"shop1\"))",
					"U_USER"))
					foreach (DataTable table in dataSet.Tables)
						foreach (DataRow row in table.Rows)
							if (table.Columns.Count >= 1)
								{
								// PROFILEIDS_ such as "3;7" splits into "3" and "7". Their listed
								// order decides which profile is tried first.
								string[] department_ids =
									row[0].ToString().Split(';');

								// This second open replaces dataSet, but the outer foreach keeps
								// enumerating the first query's table, since its enumerator was
								// taken before the replacement.
								if (OpenDatabase(DataPath, MdbPath,
									"SELECT U_PROFILE.PROFILEID_, U_PROFILE.APROFILEVALUE_ "
									+ "FROM U_PROFILE "
									+ "WHERE (((U_PROFILE.APROFILEKEY_)=\"sysPartNoSubsetID\"))",
									"U_PROFILE"))
									{
									// Department ids are the outer loop, so the earliest listed id
									// with a numeric value wins. Example: ids "3;7" with profile
									// rows (7,"12") and (3,"x"): id 3 matches, but "x" fails
									// int.TryParse, so id 7 gives 12.
									foreach (DataTable dep_table in dataSet.Tables)
										foreach (string department_id in department_ids)
											foreach (DataRow dep_row in dep_table.Rows)
												if (dep_table.Columns.Count >= 2)
													{
													string profile_id1 = dep_row[0].ToString();
													string value = dep_row[1].ToString();
													int ind_digit = -1;
													if (department_id == profile_id1)
														if (int.TryParse(value, out ind_digit))
															return ind_digit;
													}
									}
								else
									return -1;
								}
				}
			catch
				{
				}
			return -1;
			}

		/// <summary>
		/// Get kernel DB path. May be null!
		/// </summary>
		public string _f115b_()
			{
			// Search order: the explicit KernelMDB value, then ADOUserTableDirectory (as a file,
			// then three subpaths), then BinDirectory (as a file, then four subpaths). The key is
			// reopened for each stage. A missing value reads as "", so Path.Combine probes the
			// subpath relative to the working directory.
			RegistryKey key = _cd8_.OpenSubKey(_f114c_);
			if (key != null)
				{
				string kernel_mdb = (string)key.GetValue("KernelMDB", "");
				key.Close();
				if (File.Exists(kernel_mdb))
					return kernel_mdb;
				}

			key = _cd8_.OpenSubKey(_f114c_);
			if (key != null)
				{
				string MdbPath = (string)key.GetValue("ADOUserTableDirectory", "");
				key.Close();

				// The directory value is also accepted when it names an existing file directly.
				if (File.Exists(MdbPath))
					return MdbPath;

				//search at logical database position
				string KernelMDB = Path.Combine(MdbPath, @"ado\Kernel\xQUATEREXKernel_2K.mdb");
				if (File.Exists(KernelMDB))
					return KernelMDB;

				KernelMDB = Path.Combine(MdbPath, @"Kernel\xQUATEREXKernel_2K.mdb");
				if (File.Exists(KernelMDB))
					return KernelMDB;

				KernelMDB = Path.Combine(MdbPath, @"xQUATEREXKernel_2K.mdb");
				if (File.Exists(KernelMDB))
					return KernelMDB;
				}


			key = _cd8_.OpenSubKey(_f114c_);
			if (key != null)
				{
				string data_path = (string)key.GetValue("BinDirectory", "");
				key.Close();

				if (File.Exists(data_path))
					return data_path;

				string db_path = Path.Combine(data_path, @"data\tables\ado\xQUATEREXKernel_2K.mdb");
				if (File.Exists(db_path))
					return db_path;

				db_path = Path.Combine(data_path, @"tables\ado\xQUATEREXKernel_2K.mdb");
				if (File.Exists(db_path))
					return db_path;

				db_path = Path.Combine(data_path, @"ado\xQUATEREXKernel_2K.mdb");
				if (File.Exists(db_path))
					return db_path;

				db_path = Path.Combine(data_path, @"xQUATEREXKernel_2K.mdb");
				if (File.Exists(db_path))
					return db_path;
				}

			return null;
			}

		/// <summary>
		/// Get user groups DB path. May be null!
		/// </summary>
		public string _f115c_()
			{
			// Search order: the explicit UserGroupsMDB value, then BinDirectory as a file, then
			// three subpaths under it. Returns null when nothing exists.
			RegistryKey key = _cd8_.OpenSubKey(_f114c_);
			if (key != null)
				{
				string mdb = (string)key.GetValue("UserGroupsMDB", "");
				key.Close();
				if (File.Exists(mdb))
					return mdb;
				}

			key = _cd8_.OpenSubKey(_f114c_);
			if (key != null)
				{
				string data_path = (string)key.GetValue("BinDirectory", "");
				key.Close();

				if (File.Exists(data_path))
					return data_path;

				string db_path = Path.Combine(data_path, @"data\tables\ado\QUATEREX3UserGroups_2K.mdb");
				if (File.Exists(db_path))
					return db_path;

				db_path = Path.Combine(data_path, @"ado\QUATEREX3UserGroups_2K.mdb");
				if (File.Exists(db_path))
					return db_path;

				db_path = Path.Combine(data_path, @"QUATEREX3UserGroups_2K.mdb");
				if (File.Exists(db_path))
					return db_path;
				}

			return null;
			}

		/// <summary>
		/// Get user parts DB path. May be null!
		/// </summary>
		public string _f115d_()
			{
			// Search order: the explicit UserPartsMDB value, then ADOUserTableDirectory as a file,
			// then two subpaths under it.
			RegistryKey key = _cd8_.OpenSubKey(_f114c_);
			if (key != null)
				{
				string data_path = (string)key.GetValue("UserPartsMDB", "");
				key.Close();
				if (File.Exists(data_path))
					return data_path;
				}

			key = _cd8_.OpenSubKey(_f114c_);
			if (key != null)
				{
				string MdbPath = (string)key.GetValue("ADOUserTableDirectory", "");
				key.Close();

				if (File.Exists(MdbPath))
					return MdbPath;

				string db_path = Path.Combine(MdbPath, @"ADO\QUATEREX3UserParts_2K.mdb");
				if (File.Exists(db_path))
					return db_path;

				db_path = Path.Combine(MdbPath, @"QUATEREX3UserParts_2K.mdb");
				if (File.Exists(db_path))
					return db_path;
				}

			return null;
			}

		/// <summary>
		/// Get user baskets DB path. May be null!
		/// </summary>
		public string _f115e_()
			{
			// Search order: UserBasketsMDB, then ADOUserTableDirectory as a file, then the baskets
			// MDB in two subpaths, and finally the kernel MDB in two subpaths.
			RegistryKey key = _cd8_.OpenSubKey(_f114c_);
			if (key != null)
				{
				string mdb = (string)key.GetValue("UserBasketsMDB", "");
				key.Close();
				if (File.Exists(mdb))
					return mdb;
				}

			key = _cd8_.OpenSubKey(_f114c_);
			if (key != null)
				{
				string MdbPath = (string)key.GetValue("ADOUserTableDirectory", "");
				key.Close();

				if (File.Exists(MdbPath))
					return MdbPath;

				string db_path = Path.Combine(MdbPath, @"ADO\QUATEREX3UserBaskets_2K.mdb");
				if (File.Exists(db_path))
					return db_path;

				db_path = Path.Combine(MdbPath, @"QUATEREX3UserBaskets_2K.mdb");
				if (File.Exists(db_path))
					return db_path;

				db_path = Path.Combine(MdbPath, @"ADO\Kernel\xQUATEREXKernel_2K.mdb");
				if (File.Exists(db_path))
					return db_path;

				db_path = Path.Combine(MdbPath, @"Kernel\xQUATEREXKernel_2K.mdb");
				if (File.Exists(db_path))
					return db_path;
				}

			return null;
			}

		public ArrayList _f115f_(string mdb_path)
			{
			// Each element is one row: all column values joined with a trailing tab each, then
			// passed through _cd4_._f1b3c_. No header line is added.
			ArrayList ret = new ArrayList();

			string current_mdb;
			// mdb_path is used as given, with messages on. A missing file therefore shows "File
			// not found" from OpenDatabase and then "Connection failed" here with the same path.
			if (OpenDatabase(null, mdb_path, "select * from U_WEBSHOP_PROPERTIES", "DB", out current_mdb, true))
				foreach (DataTable table in dataSet.Tables)
					{
					foreach (DataRow row in table.Rows)
						if (table.Columns.Count > 0)
							{
							string values = "";
							foreach (DataColumn col in table.Columns)
								values += row[col] + "\t";
							ret.Add(_cd4_._f1b3c_(values));
							}
					}
			else
				{
				MessageBox.Show(
					"Connection failed.\n" + current_mdb
					);
				return null;
				}

			return ret;
			}


		/// <summary>
		/// The list for each table starts with a header of column names, each followed by a tab,
		/// and then one entry per row through _cd4_._f1b3d_. Returns null if the file cannot be
		/// opened.
		/// </summary>
		public ArrayList _f1161_(string mdb_path)
			{
			ArrayList ret = new ArrayList();

			if (OpenDatabase(null, mdb_path, "select * from U_WEBSHOP", "DB"))
				foreach (DataTable table in dataSet.Tables)
					{
					string header = "";
					foreach (DataColumn col in table.Columns)
						header += col.ToString() + "\t";
					ret.Add(header);
					foreach (DataRow row in table.Rows)
						if (table.Columns.Count > 0)
							{
							string values = "";
							foreach (DataColumn col in table.Columns)
								values += row[col] + "\t";
							ret.Add(_cd4_._f1b3d_(values));
							}
					}
			else
				return null;
			return ret;
			}

		/// <summary>
		/// Read user baskets.
		/// </summary>
		public ArrayList _f1163_()
			{
			try
				{
				// Reads U_PROKT from the user parts MDB found by _f115d_. A table without PARTNO_
				// and CUSTNO_ adds nothing. Any exception, including a row lookup of a missing
				// ID1_ column, turns the whole result into null.
				ArrayList baskets = new ArrayList();

				string PartsMdb = _f115d_();


				if (OpenDatabase(null, PartsMdb, "select * from U_PROKT", "U_PROKT"))
					{
					foreach (DataTable table in dataSet.Tables)
						if (table.Columns.Contains("PARTNO_") &&
							table.Columns.Contains("CUSTNO_"))
							foreach (DataRow row in table.Rows)
								if (table.Columns.Count > 0)
									if (row["PARTNO_"] is string && row["CUSTNO_"] is string)
										{
										_cf4_._cf8_._cf9_ part_identifier = new _cf4_._cf8_._cf9_();
										part_identifier._f1ed3_ = row["PARTNO_"].ToString();
										part_identifier._f1ed4_ = _cd4_._f1b3d_(row["CUSTNO_"].ToString());
										part_identifier._fc24_ = row["ID1_"].ToString();
										baskets.Add(part_identifier);
										}
					}
				else
					return null;

				return baskets;
				}
			catch
				{
				return null;
				}
			}



		public List<_cf4_._cf8_> ReadUserLineColors(string lang)
			{
			try
				{
				// Two passes over the user groups MDB. First U_PROGS is turned into four maps from
				// text id to font or background color, for the normal and special groups. Then
				// each U_PROGR row links a part number to a normal and a special group id, whose
				// colors are looked up in those maps.
				string UserDb = _f115c_();

				List<_cf4_._cf8_> GroupsXml = new List<_cf4_._cf8_>();

				if (OpenDatabase(null, UserDb, "select * from U_PROGS", "U_PROGS"))
					{
					// text ids of desired color rules
					Dictionary<string, Color> color_normal = new Dictionary<string, Color>();
					Dictionary<string, Color> bg_color_normal = new Dictionary<string, Color>();
					Dictionary<string, Color> color_special = new Dictionary<string, Color>();
					Dictionary<string, Color> bg_color_special = new Dictionary<string, Color>();
					foreach (DataTable table in dataSet.Tables)
						{
						string Column_TEXTID_ = "TEXTID_";
						if (table.Columns.Contains("GROUPCOLUMN_") == true &&
							table.Columns.Contains("FORMATID_") == true &&
							table.Columns.Contains("FONTCOLOR_") == true &&
							table.Columns.Contains("BACKGROUNDCOLOR_") == true)	// DBVersion <= v14
							Column_TEXTID_ = "FORMATID_";
						// Both the FORMATID_ and the TEXTID_ schema must also provide
						// GROUPCOLUMN_, FONTCOLOR_ and BACKGROUNDCOLOR_; otherwise the table
						// contributes no colors.
						if (table.Columns.Contains("GROUPCOLUMN_") == true &&
							table.Columns.Contains(Column_TEXTID_) == true &&
							table.Columns.Contains("FONTCOLOR_") == true &&
							table.Columns.Contains("BACKGROUNDCOLOR_") == true)
							foreach (DataRow row in table.Rows)
								if (table.Columns.Count > 0)
									if (row[Column_TEXTID_] is string &&
										row["GROUPCOLUMN_"] is string &&
										row["FONTCOLOR_"] is string &&
										row["BACKGROUNDCOLOR_"] is string)
										{
										if (row["GROUPCOLUMN_"].ToString() == "GROUPNORMAL_")
											{
											try
												{
												string info_id = row[Column_TEXTID_].ToString();
												// The first character of the stored color is dropped
												// and "FF" is prepended for full alpha. Example:
												// "#336699" gives "FF336699", parsed as hex into an
												// opaque color with R 0x33, G 0x66, B 0x99. A
												// malformed value throws and the row is skipped.
												Color color_line = Color.FromArgb(int.Parse("FF" + row["FONTCOLOR_"].ToString().Substring(1), NumberStyles.HexNumber));
												Color bg_color_line = Color.FromArgb(int.Parse("FF" + row["BACKGROUNDCOLOR_"].ToString().Substring(1), NumberStyles.HexNumber));
												// The first row for a text id is kept whatever its
												// language. Later rows overwrite it only when LNGID_
												// equals lang, so a matching-language row wins and,
												// among several, the last one does.
												if (!color_normal.ContainsKey(info_id))
													color_normal.Add(info_id, color_line);
												else
													if (row["LNGID_"] != null && row["LNGID_"] is string && row["LNGID_"].ToString() == lang)
														color_normal[info_id] = color_line;
												if (!bg_color_normal.ContainsKey(info_id))
													bg_color_normal.Add(info_id, bg_color_line);
												else
													if (row["LNGID_"] != null && row["LNGID_"] is string && row["LNGID_"].ToString() == lang)
														bg_color_normal[info_id] = bg_color_line;
												}
											catch
												{
												// A row that fails to parse is skipped; it cannot
												// also be a GROUPSPECIAL_ row, so continue loses
												// nothing.
												continue;
												}
											}
										if (row["GROUPCOLUMN_"].ToString() == "GROUPSPECIAL_")
											{
											try
												{
												string info_id = row[Column_TEXTID_].ToString();
												Color color_line = Color.FromArgb(int.Parse("FF" + row["FONTCOLOR_"].ToString().Substring(1), NumberStyles.HexNumber));
												Color bg_color_line = Color.FromArgb(int.Parse("FF" + row["BACKGROUNDCOLOR_"].ToString().Substring(1), NumberStyles.HexNumber));
												if (!color_special.ContainsKey(info_id))
													color_special.Add(info_id, color_line);
												else
													if (row["LNGID_"] != null && row["LNGID_"] is string && row["LNGID_"].ToString() == lang)
														color_special[info_id] = color_line;
												if (!bg_color_special.ContainsKey(info_id))
													bg_color_special.Add(info_id, bg_color_line);
												else
													if (row["LNGID_"] != null && row["LNGID_"] is string && row["LNGID_"].ToString() == lang)
														bg_color_special[info_id] = bg_color_line;
												}
											catch
												{
												}
											}
										}
						}
					// If U_PROGR cannot be opened, the colors read above are dropped and an empty
					// list is returned rather than null.
					if (OpenDatabase(null, UserDb, "select * from U_PROGR", "U_PROGR"))
						foreach (DataTable table in dataSet.Tables)
							if (table.Columns.Contains("PARTNO_") == true &&
								table.Columns.Contains("GROUPNORMAL_") == true &&
								table.Columns.Contains("GROUPSPECIAL_") == true)
								foreach (DataRow row in table.Rows)
									if (table.Columns.Count > 0)
										if (row["PARTNO_"] is string && row["GROUPNORMAL_"] is string && row["GROUPSPECIAL_"] is string)
											{
											string GroupNormal = row["GROUPNORMAL_"].ToString();
											string GroupSpecial = row["GROUPSPECIAL_"].ToString();
											// An empty or "-" group id means "no group". A row is
											// kept only if at least one of its two groups is real.
											if ((GroupNormal.Length > 0 && GroupNormal.Equals("-") == false) || (GroupSpecial.Length > 0 && GroupSpecial.Equals("-") == false))
												{
												_cf4_._cf8_ def = new _cf4_._cf8_();
												// Transparent is the default, so a part whose group
												// has no color entry shows no color for that slot.
												def.bg_color = def.bg_color_s = def.color = def.color_s = Color.Transparent;
												def._f1efd_ = "";
												def._f1ed6_ = row["PARTNO_"].ToString();
												if (GroupNormal.Length > 0 && GroupNormal.Equals("-") == false)
													{
													try
														{
														def._f1efd_ = GroupNormal;
														if (color_normal.ContainsKey(GroupNormal))
															def.color = color_normal[GroupNormal];
														if (bg_color_normal.ContainsKey(GroupNormal))
															def.bg_color = bg_color_normal[GroupNormal];
														}
													catch { }
													}
												if (GroupSpecial.Length > 0 && GroupSpecial.Equals("-") == false)
													{
													try
														{
														def.info_id_s = GroupSpecial;
														if (color_special.ContainsKey(GroupSpecial))
															def.color_s = color_special[GroupSpecial];
														if (bg_color_special.ContainsKey(GroupSpecial))
															def.bg_color_s = bg_color_special[GroupSpecial];
														}
													catch { }
													}
												GroupsXml.Add(def);
												}
											}
					}
				else
					return null;

				return GroupsXml;
				}
			catch
				{
				}
			return null;
			}

		private _sd_ ReadProgramString(string text, _sc_[] langs)
			{
			_sd_ value;
			// One query per language; each language that returns a row adds a Hashtable entry
			// keyed by its ident. Languages with no row are absent from the table rather than
			// mapped to an empty string.
			value._f116b_ = new Hashtable(langs.Length);
			value.ident = text;
			foreach (_sc_ lang in langs)
				{
				string sql = "SELECT X_PROGRAMSTRINGS.TXT_ FROM X_PROGRAMSTRINGS "
					+ "WHERE (((X_PROGRAMSTRINGS.TEXTID_)=\"" + EscapeSqlText(text) + "\") "
					+ "AND ((X_PROGRAMSTRINGS.LNGID_)=\"" + EscapeSqlText(lang.ident) + "\"))";

				if (OpenDatabase("BinDirectory",
						@"data\tables\ado\QUATEREX3RUN_2K.mdb",
					sql, "X_PROGRAMSTRINGS"))
					foreach (DataTable table in dataSet.Tables)

						foreach (DataRow row in table.Rows)
							if (table.Columns.Count == 1)
								value._f116b_.Add(lang.ident, row[0].ToString());
				}
			return value;
			}


		/// <summary>
		/// Connect to MDB at DataPath and read the data from MdbPath, which
		/// is inserted to existing QuaterexList. QuaterexList is of format
		///   QuaterexList[part_number].FieldName = FieldValue
		/// Returns the count of parts in QuaterexList.
		/// </summary>
		public int _f1169_(
			Dictionary<string, _cf4_._cf8_> QuaterexList,
			string sql, string mdb_path, string db_name,
			int[] column_types)
			{
			// column_types maps each selected column, by position, to a part field: 0 picks or
			// creates the part by number, and the others write into that part. The part-number
			// column must therefore come first. Paths are always relative to BinDirectory, and
			// rows are merged into the caller's dictionary.
			if (OpenDatabase("BinDirectory", mdb_path, sql, db_name))
				foreach (DataTable table in dataSet.Tables)
					{
					_cf4_._cf8_ part = null;
					foreach (DataRow row in table.Rows)
						{
						int col = 0;
						foreach (DataColumn t in table.Columns)
							{
							// A query with more columns than types logs an error and ignores that
							// row's remaining columns.
							if (col >= column_types.Length)
								{
								_cd5_.Error("col >= _f85f_.Length");
								break;
								}
							int quaterex_type = column_types[col++];
							string val = row[t].ToString();
							if (quaterex_type == 0) // part number
								if (QuaterexList.ContainsKey(val))
									part = QuaterexList[val];
								else
									{
									part = new _cf4_._cf8_();
									part._f6fd_();

									// New parts are first initialised by _f6fd_ and then get
									// _f1ef8_ = 1 and their number, so later queries in MakeXmlDb
									// can add fields to the same object.
									part._f1ef8_ = 1;
									part._f1ed6_ = val;

									QuaterexList.Add(val, part);
									}

							else if (quaterex_type == 1) // symbol
								part.sym = val;
							else if (quaterex_type == 2) // type
								part.type = val;
							else if (quaterex_type == 3) // price (total)
								{
								try
									{
									// Commas become dots before parsing with the en-US format, so
									// "12,50" reads as 12.5. A value with thousands separators
									// such as "1,234.5" fails and the fallback (1.0 here, -1.0 for
									// old price, 0.0 otherwise) is stored.
									part._fc2f_ = double.Parse(val.Replace(',', '.'), number_format);
									}
								catch { part._fc2f_ = 1.0; }
								}
							else if (quaterex_type == 4) // old price (for XVK_)
								{
								try
									{
									part._f1edf_ = double.Parse(val.Replace(',', '.'), number_format);
									}
								catch { part._f1edf_ = -1.0; }
								}
							else if (quaterex_type == 5) // value code
								part._f1ee1_ = val;
							else if (quaterex_type == 6) // text
								part._fc2c_ = val;
							else if (quaterex_type == 7) // meaning
								part._fc2d_ = val;
							else if (quaterex_type == 8) // comment
								part._fc2e_ = val;
							else if (quaterex_type == 9) // vat
								{
								try
									{
									part._f1ee0_ = double.Parse(val.Replace(',', '.'), number_format);
									}
								catch { part._f1ee0_ = 0.0; }
								}
							else if (quaterex_type == 10) // value name
								part._f1ee2_ = val;
							else if (quaterex_type == 11) // min
								{
								try
									{
									part._f1ee3_ = double.Parse(val.Replace(',', '.'), number_format);
									}
								catch { part._f1ee3_ = 0.0; }
								}
							else if (quaterex_type == 12) // max
								{
								try
									{
									part._f1ee4_ = double.Parse(val.Replace(',', '.'), number_format);
									}
								catch { part._f1ee4_ = 0.0; }
								}
							else if (quaterex_type == 13) // step
								{
								try
									{
									part._f1ee5_ = double.Parse(val.Replace(',', '.'), number_format);
									}
								catch { part._f1ee5_ = 0.0; }
								}
							else if (quaterex_type == 14) // unit
								part._f1ee6_ = val;
							else if (quaterex_type == 15) // accessory
								part._fc26_ = (val == "ME_000005") ? true : false;
							else if (quaterex_type == 16) // added subsets (multiple lines)
								{
								try
									{
									// Subset ids arrive one per row and are collected into a list
									// without duplicates; a non-integer value is ignored.
									int subset = int.Parse(val);
									if (part._f1efc_ == null || !part._f1efc_.Contains(subset))
										{
										if (part._f1efc_ == null)
											part._f1efc_ = new List<int>();
										part._f1efc_.Add(subset);
										}
									}
								catch { }
								}
							}
						}
					}
			// The count covers every part in the dictionary, including parts added by earlier
			// calls, not just this query's rows.
			return QuaterexList.Count;
			}




		public List<_cf4_._cf8_> MakeXmlDb(string lang_string, bool read_user_prices)
			{
			try
				{
				bool LanguageFound = false;
				_sc_[] langs = _f1156_();
				// Returns null when no language is in use or when lang_string is not one of them,
				// before any part data is read.
				if (langs == null || langs.Length < 1)
					return null;
				foreach (_sc_ lang in langs)
					if (lang.ident == lang_string)
						{
						LanguageFound = true;
						break;
						}
				if (LanguageFound == false)
					return null;

				Dictionary<string, _cf4_._cf8_> part_table = new Dictionary<string, _cf4_._cf8_>();

				// Read part number, type, and value.
				string sql = "SELECT [PARTNO_], [TYPE_], [PACKINGUNIT_] FROM X_PARTS";
				// The queries run in this order and each merges into part_table. A later query
				// that writes the same field overwrites the earlier value, and any query can
				// create parts not present in X_PARTS.
				_f1169_(part_table, sql, @"data\tables\ado\QUATEREX3RUN_2K.mdb", "X_PARTS", new int[] { 0, 2, 3 });

				// Read user prices
				if (read_user_prices)
					{
					sql = "SELECT [PARTNO_], [VK_], [XVK_] FROM U_PROPR";
					_f1169_(part_table, sql, @"data\tables\ado\QUATEREX3UserPrices_2K.mdb", "QUATEREX3UserPrices_2K", new int[] { 0, 3, 4 });
					}

				// Read part symbol.
				sql = "SELECT [X_PARTNOXYNO].[PARTNO_], [X_PARTNOXYNO].[XYNO_] FROM X_PARTNOXYNO WHERE ((([X_PARTNOXYNO].[THEME_])=\"SYM\"))";
				_f1169_(part_table, sql, @"data\tables\ado\QUATEREX3RUN_2K.mdb", "SYM", new int[] { 0, 1 });

				// Read part name.
				string theme = "BNN";
				sql = "SELECT [X_PARTNOXYNO].[PARTNO_], [X_PRODUCTSTRINGS].[TXT_] FROM X_PARTNOXYNO INNER JOIN X_PRODUCTSTRINGS ON [X_PARTNOXYNO].[XYNO_]=[X_PRODUCTSTRINGS].[XYNO_] WHERE ((([X_PARTNOXYNO].[THEME_])=\"" + theme + "\") And (([X_PRODUCTSTRINGS].[LNGID_])=\"" + EscapeSqlText(lang_string) + "\"))";
				// Name, description and comment all join X_PARTNOXYNO to X_PRODUCTSTRINGS on
				// XYNO_, limited to one theme and to lang_string.
				_f1169_(part_table, sql, @"data\tables\ado\QUATEREX3RUN_2K.mdb", theme, new int[] { 0, 6 });

				// Read part description 2
				theme = "BTX";
				sql = "SELECT [X_PARTNOXYNO].[PARTNO_], [X_PRODUCTSTRINGS].[TXT_] FROM X_PARTNOXYNO INNER JOIN X_PRODUCTSTRINGS ON [X_PARTNOXYNO].[XYNO_]=[X_PRODUCTSTRINGS].[XYNO_] WHERE ((([X_PARTNOXYNO].[THEME_])=\"" + theme + "\") And (([X_PRODUCTSTRINGS].[LNGID_])=\"" + EscapeSqlText(lang_string) + "\"))";
				_f1169_(part_table, sql, @"data\tables\ado\QUATEREX3RUN_2K.mdb", theme, new int[] { 0, 7 });

				// Read part comment.
				theme = "ME";
				sql = "SELECT [X_PARTNOXYNO].[PARTNO_], [X_PRODUCTSTRINGS].[TXT_] FROM X_PARTNOXYNO INNER JOIN X_PRODUCTSTRINGS ON [X_PARTNOXYNO].[XYNO_]=[X_PRODUCTSTRINGS].[XYNO_] WHERE ((([X_PARTNOXYNO].[THEME_])=\"" + theme + "\") And (([X_PRODUCTSTRINGS].[LNGID_])=\"" + EscapeSqlText(lang_string) + "\"))";
				_f1169_(part_table, sql, @"data\tables\ado\QUATEREX3RUN_2K.mdb", theme, new int[] { 0, 8 });

				// Read part baseFun.
				sql = "SELECT [X_PARTNOXYNO].[PARTNO_], [X_PARTNOXYNO].[XYNO_] FROM X_PARTNOXYNO WHERE ((([X_PARTNOXYNO].[THEME_])=\"" + theme + "\"))";
				// theme is still "ME" here, so this reads the XYNO_ code of the ME theme into the
				// accessory flag (type 15).
				_f1169_(part_table, sql, @"data\tables\ado\QUATEREX3RUN_2K.mdb", theme, new int[] { 0, 15 });

				// Read part variable.
				sql = "SELECT [PARTNO_], [NAME_], [VALMIN_], [VALMAX_], [STEP_], [UNITID_] FROM X_PARTNOVALUES";
				_f1169_(part_table, sql, @"data\tables\ado\QUATEREX3RUN_2K.mdb", theme, new int[] { 0, 10, 11, 12, 13, 14 });

				// Read part subsets.
				sql = "SELECT [PARTNO_], [SUBSETID_] FROM X_PARTNOSUBSET";
				_f1169_(part_table, sql, @"data\tables\ado\QUATEREX3RUN_2K.mdb", "X_PARTNOSUBSET", new int[] { 0, 16 });

				// Sort parts by number.
				_cf4_._cf8_[] parts = new _cf4_._cf8_[part_table.Values.Count];
				part_table.Values.CopyTo(parts, 0);
				List<_cf4_._cf8_> part_list = new List<_cf4_._cf8_>(parts);
				// Sorted by part number, numerically where possible, so the result does not depend
				// on dictionary order.
				part_list.Sort(new PartNumberComparer());

				return part_list;
				}
			catch
				{
				}
			return null;
			}

		private class PartNumberComparer : IComparer<_cf4_._cf8_>
			{
			public int Compare(_cf4_._cf8_ x, _cf4_._cf8_ y)
				{
				try
					{
					// When both numbers parse, the order is numeric, so "9" comes before "10". If
					// either fails to parse, the ordinal-free String.Compare below compares the
					// raw strings, e.g. "A1" against "10".
					int number1 = int.Parse(x._f1ed6_);
					int number2 = int.Parse(y._f1ed6_);
					return (number1 - number2);
					}
				catch { }
				return String.Compare(x._f1ed6_, y._f1ed6_);
				}
			}

		}
	}
