/*
 * Breaks a circular arc, given by a start point, a centre and an end point in a working plane,
 * into straight segments and sends each vertex through the extruder line-spooling call. Angles are
 * integer thousandths of a degree. The arc is always built in increasing angle from the chosen
 * start point: interior vertices sit on multiples of the step angle, and the exact start and end
 * points fill the first and last array slots. Start and end points that nearly coincide are first
 * sorted into either a tiny straight move or a full circle. Settings in DAT.A choose the axis
 * factor, how near-closed arcs are handled and when to stop, and a nonzero DirFlag sends the
 * vertices out in reverse array order.
 */
using System;
using System.Windows.Forms;
using DEV_UTILS;
using KOSY_MOVE;
using MAGL;
using STRUDAT;


namespace KOSY_MOVE
{
    public partial class Move_Kosy
    {

        /// <summary>
        /// Ebene picks the plane and the axis mapping (0, 1 or 2), and SX/SY, MX/MY and EX/EY are
        /// the start, centre and end. ErrorCode holds the result of the last segment call made, or
        /// of the straight-move call on the early return.
        /// </summary>
        public void SpoolArcToPolyIF5_Extruder(int Ebene, int DirFlag, double SX, double SY, double MX, double MY, double EX, double EY, out int ErrorCode)
        {
            double startX;
            double startY;
            double centerX;
            double centerY;
            double endX;
            double endY;
            double angleRad;

            double radius;
            long pointIndex;
            long pointCount;
            // Angular distance between grid vertices, in thousandths of a degree, taken from
            // ArcToPolyAngleIF5 for the radius scaled by the axis factor.
            long stepAngle;
            long pointCapacity;
            long startAngle;
            long endAngle;
            long lastAngle;
            long angle;
            int direction;
            double refX;
            double refY;
            double refZ;
            double axisFactor = 0.0;
            ErrorCode = 0;

            // Stays 0 and is passed as the second argument to every segment call.
            int flag = 0;

            double[] pointsX;
            double[] pointsY;
            // Start and end within 0.005 of each other on both axes: decide whether this is a
            // near-zero move or a closed circle.
            if ((Math.Abs((double)(EX - SX)) <= 0.005) && (Math.Abs((double)(EY - SY)) <= 0.005))
            {
                direction = -DirFlag;
                if (direction == 0)
                {
                    startX = SX;
                    startY = SY;
                    endX = EX;
                    endY = EY;
                }
                else
                {
                    startX = EX;
                    startY = EY;
                    endX = SX;
                    endY = SY;
                }
                startAngle = MAGL.TrigonometrieGeometrie.WinkelGrad1000(startX - MX, startY - MY);
                endAngle = MAGL.TrigonometrieGeometrie.WinkelGrad1000(endX - MX, endY - MY);
                lastAngle = endAngle;
                // Adding 360000 when the angles are equal makes identical points count as a
                // 360-degree sweep, so they are never taken for a short move.
                if (startAngle >= endAngle)
                {
                    endAngle += 360000L;
                }

                angle = endAngle - startAngle;
                // With DevFlagG2, sweeps of 10 or less (0.01 degree) are not turned into a
                // straight move and go on to full-circle handling; without it, any sweep under 180
                // degrees becomes a straight move to the end point.
                if (DAT.A.DevFlagG2)
                {
                    if ((angle < 180000L) && (angle > 10L))
                    {
                        SpoolUGerade(3, 0, 1, EX, EY, 0.0, 0.0, out ErrorCode);
                        return;
                    }
                }
                else if (angle < 180000L)
                {
                    SpoolUGerade(3, 0, 1, EX, EY, 0.0, 0.0, out ErrorCode);
                    return;
                }

                // Except on a lathe setup, the end point is snapped exactly onto the start. The
                // later angle comparison then gives a zero sweep, and that zero sweep is promoted
                // to a full circle.
                if (!DAT.A.IsDrehBank)
                {
                    EX = SX;
                    EY = SY;
                }
                direction = -DirFlag;
                if (direction == 0)
                {
                    startX = SX;
                    startY = SY;
                    endX = EX;
                    endY = EY;
                }
                else
                {
                    startX = EX;
                    startY = EY;
                    endX = SX;
                    endY = SY;
                }
                centerX = MX;
                centerY = MY;
                startAngle = MAGL.TrigonometrieGeometrie.WinkelGrad1000(startX - centerX, startY - centerY);
                endAngle = MAGL.TrigonometrieGeometrie.WinkelGrad1000(endX - centerX, endY - centerY);
                lastAngle = endAngle;
                if (startAngle > endAngle)
                {
                    endAngle += 360000L;
                }

                angle = endAngle - startAngle;
                if (((startAngle < lastAngle) && (System.Math.Abs(angle) > 359900L)) || ((startAngle > lastAngle) && (System.Math.Abs(angle) < 100L)))
                {
                    if (!DAT.A.IsDrehBank)
                    {
                        EX = SX;
                        EY = SY;
                    }
                }
            }

            // Lets the Windows Forms message loop run before the possibly long spooling loop.
            System.Windows.Forms.Application.DoEvents();
            refX = DAT.A.PosRefX + DAT.A.TempPosRefX;
            refY = DAT.A.PosRefY + DAT.A.TempPosRefY;
            refZ = DAT.A.PosRefZ + DAT.A.TempPosRefZ;
            // The axis factor is the larger of the two factors for the axes spanning the chosen
            // plane.
            switch (Ebene)
            {
                case 2:
                    axisFactor = Math.Max(DAT.A.AchsFaktorX, DAT.A.AchsFaktorY);
                    break;

                case 1:
                    axisFactor = Math.Max(DAT.A.AchsFaktorX, DAT.A.AchsFaktorZ);
                    break;

                case 0:
                    axisFactor = Math.Max(DAT.A.AchsFaktorY, DAT.A.AchsFaktorZ);
                    break;
            }
            // For a nonzero DirFlag the end points are swapped, so the array always runs in
            // increasing angle. The reverse loops below then emit it from the original start back
            // to the original end.
            direction = -DirFlag;
            if (direction == 0)
            {
                startX = SX;
                startY = SY;
                endX = EX;
                endY = EY;
            }
            else
            {
                startX = EX;
                startY = EY;
                endX = SX;
                endY = SY;
            }
            centerX = MX;
            centerY = MY;
            radius = Math.Sqrt(((startX - centerX) * (startX - centerX)) + ((startY - centerY) * (startY - centerY)));
            // The radius comes from the start point only, so an end point off the circle is still
            // placed exactly as given in the last slot.
            stepAngle = (int)ArcToPolyAngleIF5((double)(radius / axisFactor));
            startAngle = MAGL.TrigonometrieGeometrie.WinkelGrad1000(startX - centerX, startY - centerY);
            endAngle = MAGL.TrigonometrieGeometrie.WinkelGrad1000(endX - centerX, endY - centerY);
            // Strict comparison: equal angles give a sweep of 0 here, not 360000.
            if (startAngle > endAngle)
            {
                endAngle += 360000L;
            }

            angle = endAngle - startAngle;
            // A zero sweep with a nonzero radius is a full circle. Example: start at angle 90000
            // gives endAngle 450000 and a sweep of 360000.
            if (radius > 0.0)
            {
                if (angle == 0L)
                {
                    angle = 360000L;
                    endAngle += 360000L;
                }
            }

            // Sized for a sweep of up to two turns plus the two end points. Example: a step of
            // 5000 gives 144 + 2 = 146, so the arrays hold 147 entries.
            pointCapacity = (int)(720000L / stepAngle + 2L);
            pointsX = new double[checked((int)(pointCapacity + 1L))];
            pointsY = new double[checked((int)(pointCapacity + 1L))];
            pointIndex = 0L;
            // Pre-fills every slot with the start point, so slot 0 already holds the exact start.
            while (pointIndex <= (checked(pointCapacity - 1L) + 1L))
            {
                pointsX[checked((int)pointIndex)] = startX;
                pointsY[checked((int)pointIndex)] = startY;
                checked { pointIndex += 1L; }
            }

            // The first grid angle is the first multiple of the step strictly above startAngle.
            // When the sweep is no larger than one step, startAngle + step already reaches
            // endAngle, so no interior vertex is produced. Example: start 12000, step 5000 gives
            // 10000, which is bumped to 15000.
            if (angle > stepAngle)
            {
                angle = startAngle / stepAngle * stepAngle;
                if (angle <= startAngle)
                {
                    checked { angle += stepAngle; }
                }
            }
            else
            {
                angle = checked(startAngle + stepAngle);
            }

            // The last grid angle is the last multiple of the step strictly below endAngle, so no
            // interior vertex duplicates the end point. Example: end 47000 gives 45000, and an end
            // of 45000 would give 40000.
            lastAngle = endAngle / stepAngle * stepAngle;
            if (lastAngle == endAngle)
            {
                checked { lastAngle -= stepAngle; }
            }

            pointCount = 0L;
            // pointCount is raised before each store, so interior vertices fill slots 1 and up.
            // Example: grid 15000 to 45000 fills slots 1 to 7, and the end goes in slot 8.
            while (angle <= lastAngle)
            {
                checked { pointCount += 1L; }
                // Converts thousandths of a degree to radians: 180000 units equal pi.
                angleRad = ((angle) * Math.PI) / 180000.0;
                pointsX[checked((int)pointCount)] = centerX + (radius * System.Math.Cos(angleRad));
                pointsY[checked((int)pointCount)] = centerY + (radius * System.Math.Sin(angleRad));
                checked { angle += stepAngle; }
            }

            checked { pointCount += 1L; }
            pointsX[checked((int)pointCount)] = endX;
            pointsY[checked((int)pointCount)] = endY;
            // The plane picks the segment mode and which output argument carries each plane
            // coordinate. The plane Y value is negated in every plane.
            switch (Ebene)
            {
                case 0:
                    // Walking from pointCount down to 0 sends the original start point first when
                    // the end points were swapped.
                    if (direction != 0)
                    {
                        long inc = pointCount;
                        long _stop = 0L;

                        for (; inc >= _stop; inc += -1L)
                        {
                            SpoolUVGerade_IF5_Extruder(6, flag, 1, 0.0, pointsX[checked((int)inc)], -pointsY[checked((int)inc)], 0.0, out ErrorCode);
                            // A failed segment or a raised stop flag ends the arc early, and
                            // ErrorCode keeps the failing value.
                            if ((ErrorCode != 0) || DAT.A.StopFlag)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        pointIndex = 0L;

                        for (; pointIndex <= pointCount;)
                        {
                            SpoolUVGerade_IF5_Extruder(6, flag, 1, 0.0, pointsX[checked((int)pointIndex)], -pointsY[checked((int)pointIndex)], 0.0, out ErrorCode);
                            if ((ErrorCode != 0) || DAT.A.StopFlag)
                            {
                                break;
                            }

                            checked { pointIndex += 1L; }
                        }
                    }

                    break;

                case 1:
                    if (direction != 0)
                    {
                        long inc = pointCount;
                        long _stop = 0L;

                        for (; inc >= _stop; inc += -1L)
                        {
                            // Plane 1 uses mode 5: the plane X value goes to the first argument
                            // and the negated plane Y value to the third.
                            SpoolUVGerade_IF5_Extruder(5, flag, 1, pointsX[checked((int)inc)], 0.0, -pointsY[checked((int)inc)], 0.0, out ErrorCode);
                            if ((ErrorCode != 0) || DAT.A.StopFlag)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        pointIndex = 0L;

                        for (; pointIndex <= pointCount;)
                        {
                            SpoolUVGerade_IF5_Extruder(5, flag, 1, pointsX[checked((int)pointIndex)], 0.0, -pointsY[checked((int)pointIndex)], 0.0, out ErrorCode);
                            if ((ErrorCode != 0) || DAT.A.StopFlag)
                            {
                                break;
                            }

                            checked { pointIndex += 1L; }
                        }
                    }

                    break;

                case 2:
                    if (direction != 0)
                    {
                        long inc = pointCount;
                        long _stop = 0L;

                        for (; inc >= _stop; inc += -1L)
                        {
                            // Plane 2 uses mode 3: the plane X value goes to the first argument
                            // and the negated plane Y value to the second.
                            SpoolUVGerade_IF5_Extruder(3, flag, 1, pointsX[checked((int)inc)], -pointsY[checked((int)inc)], 0.0, 0.0, out ErrorCode);
                            if ((ErrorCode != 0) || DAT.A.StopFlag)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        pointIndex = 0L;

                        for (; pointIndex <= pointCount;)
                        {
                            SpoolUVGerade_IF5_Extruder(3, flag, 1, pointsX[checked((int)pointIndex)], -pointsY[checked((int)pointIndex)], 0.0, 0.0, out ErrorCode);
                            if ((ErrorCode != 0) || DAT.A.StopFlag)
                            {
                                break;
                            }

                            checked { pointIndex += 1L; }
                        }
                    }

                    break;

            }
        }

    }
}
