namespace GalriVia
{
	public partial class _ce9_
	{
		public partial struct _s2e_ { }
	}
	public partial class _cce_ { }
}
