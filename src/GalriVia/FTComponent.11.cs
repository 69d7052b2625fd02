/*
 * Finds the points where lines drawn from an outside point touch a circle, arc, ellipse or pie
 * primitive, after placing the shape with the given reference point, scale and offset, and can
 * refine a root of a quartic polynomial. TryIntersect works in coordinates centred on the shape
 * and solves the polar line of origin against the shape's equation. It passes both tangent points
 * to HitTest, adds each one HitTest confirms to candidates, and returns the one nearer to point.
 * For ellipses and pies the primitive's own Rotation is removed before solving and put back on
 * each point afterwards. FindRootNewton stands alone and shares no state with TryIntersect.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace GalriVia
{
    public partial class FTComponent : ComponentType, IEnumerable
    {
        public partial class Drawing2
        {
            public partial class Layer
            {
                public partial struct LayerPrimitive
                {
                    /// <summary>
                    /// Returns true whenever two tangent points exist, even if HitTest rejects
                    /// both. It returns false, with result set to default, when origin sits on the
                    /// centre, lies inside the shape, or the primitive is of any other kind. The
                    /// method only appends to candidates and never clears it, so the list must be
                    /// non-null whenever a solution exists. The raw rotation, offset and scale
                    /// values are forwarded to HitTest together with options.
                    /// </summary>
                    public bool TryIntersect(PointD point, PointD origin, PointD pref, double rotation, double offsetX, double offsetY, 
                        double scaleX, double scaleY, bool check_outside, out PointD result, List<PointD> candidates, int index, 
                        double tolerance, DisplayOptions options)
                    {
                        // Copied into locals because pointX and pointY are overwritten by the
                        // rotation steps below, while pref stays fixed.
                        double pointX = point.X;
                        double pointY = point.Y;
                        double refX = pref.X;
                        double refY = pref.Y;

                        // Each transform that its option turns off falls back to identity:
                        // rotation 0, scale 1, offset 0.
                        double angle = (options.RotationEnabled ? rotation : 0);
                        double sx = (options.ScaleEnabled ? scaleX : 1);
                        double sy = (options.ScaleEnabled ? scaleY : 1);
                        double dx = (options.OffsetEnabled ? offsetX : 0);
                        double dy = (options.OffsetEnabled ? offsetY : 0);

                        // Only these four kinds are handled; every other type reaches the false
                        // return at the end.
                        switch (type)
                        {
                            case ShapeKind.Circle:
                            case ShapeKind.Arc:
                                // The angle is multiplied by 100 and truncated toward zero, so any
                                // magnitude below 0.01 counts as no rotation (0.005 gives 0.5,
                                // which truncates to 0). Only point is turned back by -angle about
                                // pref plus offset; origin is left as given.
                                if ((int)(angle * 100) != 0)
                                {
                                    // The first argument of RotateCoord selects the coordinate
                                    // returned, 1 for X and 0 for Y as used here. The input is
                                    // point relative to the pivot, and the pivot is added back
                                    // afterwards.
                                    double rotatedX = ComponentType.RotateCoord(1, -angle, pointX - refX - dx, pointY - refY - dy) + refX + dx;
                                    double rotatedY = ComponentType.RotateCoord(0, -angle, pointX - refX - dx, pointY - refY - dy) + refY + dy;

                                    pointX = rotatedX;
                                    pointY = rotatedY;
                                }
                                
                                // The centre is pref plus the scaled Start plus the offset. The
                                // radius is scaled by sx alone, so a non-uniform scale still gives
                                // a circle.
                                double centerX = refX + StartX * sx + dx;
                                double centerY = refY + StartY * sy + dy;
                                double radius = Radius * sx;
                                
                                // From here on the circle is x²+y²=r² about the local origin, and
                                // origin is (relX, relY) in that frame.
                                PointD relative = new PointD(origin.X - centerX, origin.Y - centerY);

                                double relX = relative.X;
                                double relY = relative.Y;

                                double tangentX, discriminant, root, upperY, lowerY;
                                PointD candidate;
                                
                                bool inside;
                                int segment;
                                
                                // Tangent points lie on the polar line x·relX + y·relY = r². The
                                // general formula divides by relY, so a horizontal offset is
                                // solved separately.
                                if (ColorComparer.IsEqual(relY, 0))
                                {
                                    if (ColorComparer.IsEqual(relX, 0))
                                    {
                                        // An origin at the centre has no tangent lines, so the
                                        // method falls through to the false return.
                                        break;
                                    }

                                    // With relY zero the polar line is the vertical x = r²/relX,
                                    // and y comes from the circle equation. Example: r=1 and
                                    // origin (2,0) give tangentX 0.5 and discriminant 0.75, so y
                                    // is ±0.866.
                                    tangentX = radius * radius / relX;
                                    discriminant = radius * radius - tangentX * tangentX;
                                    
                                    // The discriminant is negative when |relX| < r, meaning origin
                                    // is inside the circle.
                                    if (discriminant < 0)
                                    {
                                        break;
                                    }

                                    // A discriminant within IsEqual's tolerance of zero is snapped
                                    // to zero, so an origin on the circle yields one doubled point
                                    // instead of a root of a tiny value.
                                    root = ColorComparer.IsEqual(discriminant, 0) ? (0) : (1 * Math.Sqrt((discriminant)));

                                    upperY = root;
                                    
                                    lowerY = -root;
                                    
                                    candidate = new PointD(tangentX + centerX, upperY + centerY);

                                    // A candidate is kept only if HitTest accepts it and the point
                                    // it reports equals the candidate, which means the tangent
                                    // point lies on the drawn primitive. HitTest writes result,
                                    // and that value is overwritten before the method returns.
                                    if (HitTest(candidate, pref, rotation, offsetX, offsetY, scaleX, scaleY, 
                                        check_outside, out result, out inside, out segment, tolerance, options) && ColorComparer.IsEqual(result, candidate))
                                    {
                                        candidates.Add(candidate);
                                    }

                                    candidate = new PointD(tangentX + centerX, lowerY + centerY);

                                    if (HitTest(candidate, pref, rotation, offsetX, offsetY, scaleX, scaleY, 
                                        check_outside, out result, out inside, out segment, tolerance, options) && ColorComparer.IsEqual(result, candidate))
                                    {
                                        candidates.Add(candidate);
                                    }

                                    // The nearer of the two points to the de-rotated point wins;
                                    // on a tie the upper one is kept.
                                    if (ColorComparer.Distance(new PointD(pointX, pointY), new PointD(tangentX + centerX, lowerY + centerY)) < ColorComparer.Distance(new PointD(pointX, pointY), new PointD(tangentX + centerX, upperY + centerY)))
                                    {
                                        upperY = lowerY;
                                    }

                                    // This result is returned whatever HitTest decided about
                                    // either candidate.
                                    result = new PointD(tangentX + centerX, upperY + centerY);
                                    
                                    return true;
                                }

                                // This equals relY²·(relX²+relY²−r²), so it is non-negative
                                // exactly when origin is on or outside the circle. Example: r=1
                                // and origin (0,2) give 4·3 = 12.
                                var disc = -radius * radius * relY * relY + relY * relY * relY * relY + relX * relX * relY * relY;

                                if (disc >= 0)
                                {
                                    var sqrtTerm = ColorComparer.IsEqual(disc, 0) ? (0) : (2 * Math.Sqrt((disc)));

                                    // Substituting the polar line into the circle equation gives
                                    // this x; the denominator is the squared distance to origin,
                                    // which is non-zero here. With the example above, sqrtTerm is
                                    // about 6.93, so x is ∓6.93/8, or about ∓0.866.
                                    var firstX = radius * (2 * relX * radius - sqrtTerm) / (2 * (relY * relY + relX * relX));
                                    
                                    // y is recovered from the polar line, which is safe because
                                    // relY is non-zero on this path. The example gives (1 − x·0)/2
                                    // = 0.5 for both points.
                                    var firstY = (radius * radius - firstX * relX) / relY;

                                    var secondX = radius * (2 * relX * radius + sqrtTerm) / (2 * (relY * relY + relX * relX));
                                    
                                    var secondY = (radius * radius - secondX * relX) / relY;

                                    var tangentPoint = new PointD(firstX + centerX, firstY + centerY);
                                    
                                    bool tangentInside;
                                    int tangentSegment;

                                    if (HitTest(tangentPoint, pref, rotation, offsetX, offsetY, scaleX, scaleY, 
                                        check_outside, out result, out tangentInside, out tangentSegment, tolerance, options) && ColorComparer.IsEqual(result, tangentPoint))
                                    {
                                        candidates.Add(tangentPoint);
                                    }

                                    tangentPoint = new PointD(secondX + centerX, secondY + centerY);

                                    if (HitTest(tangentPoint, pref, rotation, offsetX, offsetY, scaleX, scaleY, 
                                        check_outside, out result, out tangentInside, out tangentSegment, tolerance, options) && ColorComparer.IsEqual(result, tangentPoint))
                                    {
                                        candidates.Add(tangentPoint);
                                    }

                                    // The point closer to the de-rotated point is chosen; on a tie
                                    // the first solution is kept.
                                    if (ColorComparer.Distance(new PointD(pointX, pointY), new PointD(secondX + centerX, secondY + centerY)) < ColorComparer.Distance(new PointD(pointX, pointY), new PointD(firstX + centerX, firstY + centerY)))
                                    {
                                        firstX = secondX;
                                        firstY = secondY;
                                    }

                                    result = new PointD(firstX + centerX, firstY + centerY);
                                    
                                    return true;
                                }

                                // A negative disc means origin is strictly inside the circle, so
                                // no tangent exists.
                                break;

                            // The ellipse is x²/A² + y²/B² = 1 in its local frame, and its polar
                            // line is x·relX/A² + y·relY/B² = 1.
                            case ShapeKind.Ellipse:
                            case ShapeKind.Pie:
                                // The same global de-rotation of point as in the circle case, with
                                // the same 0.01 cut-off.
                                if ((int)(angle * 100) != 0)
                                {
                                    var ellRotatedX = ComponentType.RotateCoord(1, -angle, pointX - refX - dx, pointY - refY - dy) + refX + dx;
                                    
                                    var ellRotatedY = ComponentType.RotateCoord(0, -angle, pointX - refX - dx, pointY - refY - dy) + refY + dy;

                                    pointX = ellRotatedX;
                                    
                                    pointY = ellRotatedY;
                                }

                                // The shape's own Rotation is undone about its scaled centre
                                // (pref + scaled Start + offset). Both point and origin are moved into
                                // the ellipse's axis-aligned frame, and the maths below assumes
                                // that.
                                if ((int)(Rotation * 100) != 0)
                                {
                                    var localX = ComponentType.RotateCoord(1, -Rotation, pointX - refX - StartX * sx - dx, pointY - refY - StartY * sy - dy) + refX + StartX * sx + dx;
                                    
                                    var localY = ComponentType.RotateCoord(0, -Rotation, pointX - refX - StartX * sx - dx, pointY - refY - StartY * sy - dy) + refY + StartY * sy + dy;

                                    pointX = localX;
                                    
                                    pointY = localY;

                                    var localOriginX = ComponentType.RotateCoord(1, -Rotation, origin.X - refX - StartX * sx - dx, origin.Y - refY - StartY * sy - dy) + refX + StartX * sx + dx;
                                    
                                    var localOriginY = ComponentType.RotateCoord(0, -Rotation, origin.X - refX - StartX * sx - dx, origin.Y - refY - StartY * sy - dy) + refY + StartY * sy + dy;

                                    origin.X = localOriginX;
                                    
                                    origin.Y = localOriginY;
                                }

                                // The centre is found as for the circle. A is Radius scaled by sx
                                // and B is RadiusY scaled by sy, so the two axes scale
                                // independently.
                                var ellCenterX = refX + StartX * sx + dx;
                                
                                var ellCenterY = refY + StartY * sy + dy;
                                
                                var radiusX = Radius * sx;
                                
                                var radiusY = RadiusY * sy;

                                var ellRelative = new PointD(origin.X - ellCenterX, origin.Y - ellCenterY);

                                double ellRelX = ellRelative.X;
                                
                                double ellRelY = ellRelative.Y;
                                
                                // With relY zero the polar line becomes vertical and the general
                                // formula, which divides by relY, cannot be used.
                                if (ColorComparer.IsEqual(ellRelY, 0))
                                {
                                    if (ColorComparer.IsEqual(ellRelX, 0))
                                    {
                                        break;
                                    }

                                    // x = A²/relX, and the ellipse equation gives y =
                                    // ±B·√(relX²−A²)/relX. Example: A=2, B=1 and origin (4,0) give
                                    // x 1, discriminant 12 and root about 0.866, and 1/4 + 0.75 =
                                    // 1 confirms the point.
                                    var ellTangentX = radiusX * radiusX / ellRelX;
                                    
                                    var ellDiscriminant = -radiusX * radiusX + ellRelX * ellRelX;

                                    // The discriminant is negative when |relX| < A, meaning origin
                                    // lies inside the ellipse along its x axis.
                                    if (ellDiscriminant < 0)
                                    {
                                        break;
                                    }

                                    // Dividing by the signed relX can only flip the root's sign,
                                    // and both signs are tried below.
                                    var ellRoot = ColorComparer.IsEqual(ellDiscriminant, 0) ? (0) : (radiusY * Math.Sqrt((ellDiscriminant)) / ellRelX);

                                    var ellUpperY = ellRoot;
                                    
                                    var ellLowerY = -ellRoot;

                                    var upperPointX = ellTangentX;
                                    
                                    var upperPointY = ellUpperY;

                                    var lowerPointX = ellTangentX;
                                    
                                    var lowerPointY = ellLowerY;

                                    // Each local candidate is turned by +Rotation about the
                                    // ellipse centre before the centre is added, which returns it
                                    // to the drawing frame that HitTest works in.
                                    if ((int)(Rotation * 100) != 0)
                                    {
                                        var rotatedUpperX = ComponentType.RotateCoord(1, Rotation, upperPointX, upperPointY);
                                        
                                        var rotatedUpperY = ComponentType.RotateCoord(0, Rotation, upperPointX, upperPointY);

                                        upperPointX = rotatedUpperX;
                                        
                                        upperPointY = rotatedUpperY;
                                    }

                                    PointD ellCandidate = new PointD(upperPointX + ellCenterX, upperPointY + ellCenterY);

                                    bool ellInside;
                                    int ellSegment;

                                    if (HitTest(ellCandidate, pref, rotation, offsetX, offsetY, scaleX, scaleY, 
                                        check_outside, out result, out ellInside, out ellSegment, tolerance, options) && ColorComparer.IsEqual(result, ellCandidate))
                                    {
                                        candidates.Add(ellCandidate);
                                    }

                                    if ((int)(Rotation * 100) != 0)
                                    {
                                        var rotatedLowerX = ComponentType.RotateCoord(1, Rotation, lowerPointX, lowerPointY);
                                        
                                        var rotatedLowerY = ComponentType.RotateCoord(0, Rotation, lowerPointX, lowerPointY);

                                        lowerPointX = rotatedLowerX;
                                        
                                        lowerPointY = rotatedLowerY;
                                    }

                                    ellCandidate = new PointD(lowerPointX + ellCenterX, lowerPointY + ellCenterY);

                                    if (HitTest(ellCandidate, pref, rotation, offsetX, offsetY, scaleX, scaleY, 
                                        check_outside, out result, out ellInside, out ellSegment, tolerance, options) && ColorComparer.IsEqual(result, ellCandidate))
                                    {
                                        candidates.Add(ellCandidate);
                                    }

                                    // The distances are compared in the local frame, using the
                                    // unrotated solutions and the point that was moved into that
                                    // frame above. Only the winner is then rotated back.
                                    if (ColorComparer.Distance(new PointD(pointX, pointY), new PointD(ellTangentX + ellCenterX, ellLowerY + ellCenterY)) < ColorComparer.Distance(new PointD(pointX, pointY), new PointD(ellTangentX + ellCenterX, ellUpperY + ellCenterY)))
                                    {
                                        ellUpperY = ellLowerY;
                                    }

                                    if ((int)(Rotation * 100) != 0)
                                    {
                                        var rotatedResultX = ComponentType.RotateCoord(1, Rotation, ellTangentX, ellUpperY);
                                        
                                        var rotatedResultY = ComponentType.RotateCoord(0, Rotation, ellTangentX, ellUpperY);

                                        ellTangentX = rotatedResultX;
                                        
                                        ellUpperY = rotatedResultY;
                                    }

                                    result = new PointD(ellTangentX + ellCenterX, ellUpperY + ellCenterY);

                                    return true;
                                }

                                // This equals relY²·(A²·relY² + B²·relX² − A²·B²), which is
                                // non-negative exactly when (relX/A)²+(relY/B)² ≥ 1, that is, when
                                // origin is on or outside the ellipse.
                                var ellDisc = -radiusX * radiusX * ellRelY * ellRelY * radiusY * radiusY + radiusX * radiusX * ellRelY * ellRelY * ellRelY * ellRelY + radiusY * radiusY * ellRelX * ellRelX * ellRelY * ellRelY;

                                if (ellDisc >= 0)
                                {
                                    var ellSqrtTerm = ColorComparer.IsEqual(ellDisc, 0) ? (0) : (2 * Math.Sqrt((ellDisc)));

                                    // Substituting the polar line into the ellipse equation gives
                                    // a quadratic in x. Example: A=2, B=1 and origin (0,2) give
                                    // ellDisc 48 and sqrtTerm about 13.86, so solutionX1 =
                                    // 4·(−13.86)/32, or about −1.732.
                                    var solutionX1 = radiusX * radiusX * (2 * radiusY * radiusY * ellRelX - ellSqrtTerm) / (2 * (radiusX * radiusX * ellRelY * ellRelY + radiusY * radiusY * ellRelX * ellRelX));
                                    
                                    // y comes back from the polar line. For the example it is 1·(1
                                    // − 0)/2 = 0.5, and 3/4 + 1/4 = 1 confirms the point lies on
                                    // the ellipse.
                                    var solutionY1 = radiusY * radiusY * (1 - solutionX1 * ellRelX / (radiusX * radiusX)) / ellRelY;

                                    var solutionX2 = radiusX * radiusX * (2 * radiusY * radiusY * ellRelX + ellSqrtTerm) / (2 * (radiusX * radiusX * ellRelY * ellRelY + radiusY * radiusY * ellRelX * ellRelX));
                                    
                                    var solutionY2 = radiusY * radiusY * (1 - solutionX2 * ellRelX / (radiusX * radiusX)) / ellRelY;

                                    var firstPointX = solutionX1;
                                    
                                    var firstPointY = solutionY1;

                                    var secondPointX = solutionX2;
                                    
                                    var secondPointY = solutionY2;

                                    if ((int)(Rotation * 100) != 0)
                                    {
                                        var rotatedFirstX = ComponentType.RotateCoord(1, Rotation, firstPointX, firstPointY);
                                        
                                        var rotatedFirstY = ComponentType.RotateCoord(0, Rotation, firstPointX, firstPointY);

                                        firstPointX = rotatedFirstX;
                                        
                                        firstPointY = rotatedFirstY;
                                    }

                                    var ellTangentPoint = new PointD(firstPointX + ellCenterX, firstPointY + ellCenterY);

                                    bool ellTangentInside;
                                    int ellTangentSegment;

                                    if (HitTest(ellTangentPoint, pref, rotation, offsetX, offsetY, scaleX, scaleY, 
                                        check_outside, out result, out ellTangentInside, out ellTangentSegment, tolerance, options) && ColorComparer.IsEqual(result, ellTangentPoint))
                                    {
                                        candidates.Add(ellTangentPoint);
                                    }

                                    if ((int)(Rotation * 100) != 0)
                                    {
                                        var rotatedSecondX = ComponentType.RotateCoord(1, Rotation, secondPointX, secondPointY);
                                        
                                        var rotatedSecondY = ComponentType.RotateCoord(0, Rotation, secondPointX, secondPointY);

                                        secondPointX = rotatedSecondX;
                                        
                                        secondPointY = rotatedSecondY;
                                    }

                                    ellTangentPoint = new PointD(secondPointX + ellCenterX, secondPointY + ellCenterY);

                                    if (HitTest(ellTangentPoint, pref, rotation, offsetX, offsetY, scaleX, scaleY, 
                                        check_outside, out result, out ellTangentInside, out ellTangentSegment, tolerance, options) && ColorComparer.IsEqual(result, ellTangentPoint))
                                    {
                                        candidates.Add(ellTangentPoint);
                                    }

                                    // The choice is made in the local frame, as in the horizontal
                                    // case; on a tie the first solution is kept.
                                    if (ColorComparer.Distance(new PointD(pointX, pointY), new PointD(solutionX2 + ellCenterX, solutionY2 + ellCenterY)) < ColorComparer.Distance(new PointD(pointX, pointY), new PointD(solutionX1 + ellCenterX, solutionY1 + ellCenterY)))
                                    {
                                        solutionX1 = solutionX2;
                                        
                                        solutionY1 = solutionY2;
                                    }

                                    // Only the chosen solution is rotated back into the drawing
                                    // frame before the centre is added.
                                    if ((int)(Rotation * 100) != 0)
                                    {
                                        var rotatedNearX = ComponentType.RotateCoord(1, Rotation, solutionX1, solutionY1);
                                        
                                        var rotatedNearY = ComponentType.RotateCoord(0, Rotation, solutionX1, solutionY1);

                                        solutionX1 = rotatedNearX;
                                        
                                        solutionY1 = rotatedNearY;
                                    }

                                    result = new PointD(solutionX1 + ellCenterX, solutionY1 + ellCenterY);

                                    return true;
                                }

                                // A negative ellDisc means origin is strictly inside the ellipse.
                                break;
                        }

                        // This is reached when there is no tangent or the shape kind is unhandled;
                        // result is the default value and candidates is unchanged.
                        result = default(PointD);
                        
                        return false;
                    }

                    /// <summary>
                    /// Newton iteration on coeff4·x⁴ + coeff3·x³ + coeff2·x² + coeff1·x + coeff0,
                    /// starting from x. Each step is scaled by relax. On entry iterations is the
                    /// step limit. If |value| drops below tolerance it is set to the number of
                    /// steps taken; otherwise it keeps the limit. A limit of zero or less returns x
                    /// unchanged.
                    /// </summary>
                    private double FindRootNewton(double x, double coeff4, double coeff3, double coeff2, double coeff1, double coeff0, double relax, ref int iterations, double tolerance)
                    {
                        // Coefficients of the derivative 4c4·x³ + 3c3·x² + 2c2·x + c1, so the loop
                        // only pays for the Horner evaluation.
                        double derivative3 = 4 * coeff4;
                        double derivative2 = 3 * coeff3;
                        double derivative1 = 2 * coeff2;

                        for (int iteration = 0; iteration < iterations; ++iteration)
                        {
                            // Horner form of the quartic: four multiplies and four adds, with no
                            // powers.
                            double value = x * (x * (x * (coeff4 * x + coeff3) + coeff2) + coeff1) + coeff0;
                            // Convergence is tested before the step is taken, so the x returned is
                            // the one whose value met the tolerance.
                            if (Math.Abs(value) < tolerance)
                            {
                                iterations = iteration;
                                break;
                            }
                            // A relax below 1 damps the step. Example: x²−4 (coeff2=1, coeff0=−4)
                            // from x=3 with relax 1 gives value 5 and slope 6, so x becomes about
                            // 2.167. A zero slope makes this a division by zero, which gives
                            // infinity or NaN under double rules. After that the tolerance test
                            // stays false until the limit is reached.
                            x -= relax * value / (x * (x * (derivative3 * x + derivative2) + derivative1) + coeff1);
                        }
                        // When the limit is reached without convergence, this is the last iterate
                        // and iterations still holds the limit.
                        return x;
                    }
                }
            }
        }
    }
}
