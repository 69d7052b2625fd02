/*
 * Describes how designations are built: three format strings for the fluidic, electric and
 * connection parts, four flags choosing which parts and the frame to include, and an inherit flag.
 * The parameterless constructor keeps inherit true and takes the flags from static members of
 * _cd0_. The explicit constructor, or the bool one given true, clears inherit and fills every
 * field.
 */
using System;

namespace GalriVia
{
	public class DesignationFormat
	{
		public bool inherit = true;
		public string fluidic;
		public string electric;
		public string connection;
		public bool withFluidic = _cd0_._f1adb_;
		public bool withElectric = _cd0_._f1adc_;
		public bool withConnection = _cd0_._f1add_;
		public bool withFrame = _cd0_._f1ade_;
		public string _f150b_ { get { return connection; } set { connection = value; } }
		public bool _fa38_ { get { return withFluidic; } set { withFluidic = value; } }
		public bool _fa39_ { get { return withElectric; } set { withElectric = value; } }
		public bool _faa7_ { get { return withConnection; } set { withConnection = value; } }
		public bool _faa8_ { get { return withFrame; } set { withFrame = value; } }
		public DesignationFormat() { }
		public DesignationFormat(String f, String e, String u, bool ffl, bool fel, bool fus, bool ffr) {
			inherit = false;
			fluidic = f;
			electric = e;
			connection = u;
			withFluidic = ffl;
			withElectric = fel;
			withConnection = fus;
			withFrame = ffr;
		}
		/// <summary>
		/// Given false, this behaves like the parameterless constructor: inherit stays true and the
		/// strings stay null.
		/// </summary>
		public DesignationFormat(bool set_to_user_defaults) {
			if (set_to_user_defaults) {
				inherit = false;
				fluidic = _c81_._f9cc_;
				electric = _c81_._f9cd_;
				connection = _c81_._f9ce_;
				withFluidic = _c81_._fa38_;
				withElectric = _c81_._fa39_;
				withConnection = _c81_._fa3a_;
				withFrame = _c81_._fa3b_;
			}
		}
		public DesignationFormat Clone() {
			// A shallow copy is enough because every field is a bool or an immutable string.
			return (DesignationFormat)MemberwiseClone();
		}
        /// <summary>
        /// String != compares contents, not references; a null fmt throws as soon as its fields are
        /// read.
        /// </summary>
        public bool Equals(DesignationFormat fmt) {
            if (inherit != fmt.inherit) return false;
            if (fluidic != fmt.fluidic) return false;
            if (electric != fmt.electric) return false;
            if (connection != fmt.connection) return false;
            if (withFluidic != fmt.withFluidic) return false;
            if (withElectric != fmt.withElectric) return false;
            if (withConnection != fmt.withConnection) return false;
            if (withFrame != fmt.withFrame) return false;
            return true;
        }
	}
}
