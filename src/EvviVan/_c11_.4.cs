/*
 * Adds to the form a shared en-US number format, an id-and-text pair that displays as its text,
 * and a string comparer that ignores operator and bracket characters at either end.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;

using GalriVia;

namespace EvviVan
{
	public partial class _c11_ : System.Windows.Forms.Form
	{
		public static NumberFormatInfo _f40_ = new CultureInfo("en-US", false).NumberFormat;

		public class _c12_
		{
			public long id;
			public string designation;

			public _c12_(long Id,string Designation)
			{
				this.id = Id;
				this.designation = Designation;
			}

			public override string ToString()
			{
				return this.designation;
			}
		}
		public class _c13_ : System.Collections.Generic.IComparer<string>
		{
			static char[] illegal = "+-/:*%<>~()".ToCharArray();
			 public _c13_()
			 {
			 }

			 public int Compare(string x, string y)
			 {
			 	// Trim strips only from the ends, so "(a+b)" compares as "a+b" while inner
			 	// characters still count.
			 	return string.Compare(x.Trim(illegal),y.Trim(illegal));
			 }
		}
	}
}
