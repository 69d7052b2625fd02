using System.IO;	// for FileStream

namespace GalriVia
{
	public static class _cd1_
	{
		public static bool _f1aed_(string file_name) => BackupFile(file_name);

		/// <summary>
		/// Returns false only when the size check or copy throws; a null, missing or empty file
		/// makes no backup and still returns true.
		/// </summary>
		public static bool BackupFile(string file_name)
		{
			if(file_name != null)
			if(File.Exists(file_name))
			{
				FileInfo finfo;
				string backup_name;
				try
				{
					finfo = new FileInfo(file_name);
					if(finfo != null && finfo.Length > 0)
					{
						// create a backup file
						backup_name = Path.ChangeExtension(file_name,
							"bak");
						// Clear the hidden attribute so that overwriting an earlier backup does
						// not fail.
						try{
							if(File.Exists(backup_name))
								File.SetAttributes(backup_name,
									FileAttributes.Normal);
						}
						catch{}
						File.Copy(file_name, backup_name, true);
						try{
							File.SetAttributes(backup_name,
								FileAttributes.Hidden);
						}
						catch{}
					}
				}
				catch{return false;}
			}
			return true;
		}
	}
}
