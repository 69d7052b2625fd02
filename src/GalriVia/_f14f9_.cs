namespace GalriVia
{
    /// <summary>
    /// Length unit of a drawing area (DrawingAreaUnit). Module is the grid module of 1.5 × 4 mm
    /// scaled by the drawing scale.
    /// </summary>
    public enum _f14f9_
    {
        _e56_, _e57_, _e58_, _e59_, _e5a_, _e5b_,
        Millimeter = _e56_, Centimeter = _e57_, Meter = _e58_, Inch = _e59_, Foot = _e5a_, Module = _e5b_
    }

    /// <summary>Angle unit (AngleUnit).</summary>
    public enum _f14fa_
    {
        _e5c_, _e5d_,
        Degree = _e5c_, Radian = _e5d_
    }

    /// <summary>Area unit of a drawing area (DrawingAreaUnitSquare).</summary>
    public enum _f14fb_
    {
        _e5e_, _e5f_, _e60_,
        SquareMillimeter = _e5e_, SquareCentimeter = _e5f_, SquareInch = _e60_
    }
}
