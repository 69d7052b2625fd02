using System;
using System.Drawing;
using System.IO;

namespace GalriVia
{
	/// <summary>
	/// Fallback project loader, used when a project file cannot be read as an XML project, and the
	/// conversion of colours kept as plain numbers.
	/// </summary>
	public class _cce_
	{
		/// <summary>
		/// Builds the project from the circuits in the project file's folder (and its sub-folders);
		/// without a folder in the file name the configured project folder is used. The root node
		/// takes the project file's name.
		/// </summary>
		public static _ce9_ _f1a64_(string file_name, _cba_ kb, string prj_folder, _ce5_.SetProgressBarValueDelegate set_progress_val)
		{
			_ce9_ prj = new _ce9_(file_name);
			string dir = Path.GetDirectoryName(file_name);
			if (string.IsNullOrEmpty(dir)) dir = prj_folder;
			if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir)) return prj;

			int count = 0;
			int total = Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Length;
			prj._f1bf4_ = new _cf4_(kb)._f1f36_(dir, set_progress_val, total, ref count, null);
			if (prj._f1bf4_ != null)
				prj._f1bf4_.text = Path.GetFileNameWithoutExtension(file_name);
			return prj;
		}

		/// <summary>
		/// A colour number in Win32 order (0x00BBGGRR).
		/// </summary>
		public static Color _f1a2d_(int color)
		{
			return ColorTranslator.FromWin32(color);
		}
	}
}
