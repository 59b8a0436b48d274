/*
 * Holds one slice as a polygon of corner points plus a list of force values, with tests for its
 * shape and unit vectors along and normal to the edge from the first corner to the second. A
 * static constructor builds shared samples: an empty one, two four-corner slices and two
 * triangles, each ascending or descending by its first two corners. IsTriangle and IsQuadratic
 * read the corner count, the direction properties read the first two corners, and the
 * reinforcement properties read fixed positions in Forces.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GTS2D_post
{
    [Serializable]
    public class SliceData
    {
        public static readonly SliceData Empty;

        public static readonly SliceData AscendingSample;

        public static readonly SliceData DescendingSample;

        public static readonly SliceData AscendingTriangleSample;

        public static readonly SliceData DescendingTiangleSample;

        /// <summary>
        /// Each new SliceData() runs the field initializers, so Corners and Forces exist before the
        /// samples are filled.
        /// </summary>
        static SliceData()
        {
            Empty = new SliceData();
            AscendingSample = new SliceData();
            DescendingSample = new SliceData();
            AscendingTriangleSample = new SliceData();
            DescendingTiangleSample = new SliceData();

            AscendingSample.Corners.Add(new PointF(0, 0));
            AscendingSample.Corners.Add(new PointF(5, 5));
            AscendingSample.Corners.Add(new PointF(5, 10));
            AscendingSample.Corners.Add(new PointF(0, 10));

            AscendingSample.Forces.Add(123.456);
            AscendingSample.Forces.Add(123.456);
            AscendingSample.Forces.Add(123.456);


            DescendingSample.Corners.Add(new PointF(0, 5));
            DescendingSample.Corners.Add(new PointF(5, 0));
            DescendingSample.Corners.Add(new PointF(5, 10));
            DescendingSample.Corners.Add(new PointF(0, 10));

            DescendingSample.Forces.Add(100);
            DescendingSample.Forces.Add(100);
            DescendingSample.Forces.Add(-200);
            DescendingSample.Forces.Add(-100);
            DescendingSample.Forces.Add(-100);



            AscendingTriangleSample.Corners.Add(new PointF(0, 0));
            AscendingTriangleSample.Corners.Add(new PointF(5, 10));
            AscendingTriangleSample.Corners.Add(new PointF(0, 10));		

            AscendingTriangleSample.Forces.Add(123.456);
            AscendingTriangleSample.Forces.Add(123.456);
            AscendingTriangleSample.Forces.Add(123.456);


            DescendingTiangleSample.Corners.Add(new PointF(0, 10));
            DescendingTiangleSample.Corners.Add(new PointF(5, 0));
            DescendingTiangleSample.Corners.Add(new PointF(5, 10));

            DescendingTiangleSample.Forces.Add(123.456);
            DescendingTiangleSample.Forces.Add(123.456);
            DescendingTiangleSample.Forces.Add(123.456);
            DescendingTiangleSample.Forces.Add(123.456);
        }

        public bool IsEmpty
        {
            get
            {
                if (Corners.Count == 0 && Forces.Count == 0)
                    return true;
                return false;
            }
        }

        public bool IsTriangle
        {
            get
            {
                if (Corners.Count == 3)
                    return true;
                return false;
            }
        }

        public bool IsQuadratic
        {
            get
            {
                if (Corners.Count == 4)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Both direction properties compare only the Y of the first two corners. A level first
        /// edge is neither ascendant nor descendant, and fewer than two corners makes the List
        /// indexer throw.
        /// </summary>
        public bool IsAscendant
        {
            get
            {
                PointF f = Corners[0];
                if (f.Y < Corners[1].Y)
                    return true;

                return false;
            }
        }

        public bool IsDescendant
        {
            get
            {
                PointF f = Corners[0];
                if (f.Y > Corners[1].Y)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Needs at least nine force values; a nonzero value at index 7 or 8 counts as
        /// reinforcement.
        /// </summary>
        public bool IsHasReinforce
        {
            get
            {
                if (Forces[7] != 0 || Forces[8] != 0)
                    return true;
                else
                    return false;
            }
        }

        public bool IsNrPlus
        {
            get
            {
                if (Forces[7] > 0)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Normalises (X0 − X1, Y1 − Y0) to (u, v) and returns (v, −u). For AscendingSample, the
        /// corners (0,0) and (5,5) give (0.707, 0.707), which is perpendicular to
        /// GetSlopeUnitVector's (−0.707, 0.707). Coincident first corners give dist 0 and NaN
        /// components.
        /// </summary>
        public PointF GetSlopeNormalUnitVector()
        {
            float x = Corners[0].X - Corners[1].X;
            float y = Corners[1].Y - Corners[0].Y;
            float dist = (float)Math.Sqrt(x * x + y * y);
            float u = (float)(x / dist);
            float v = (float)(y / dist);
            return new PointF(v, -u);
        }

        /// <summary>
        /// Returns ((X0 − X1)/d, (Y1 − Y0)/d), the first edge pointing back toward the first corner
        /// with Y flipped.
        /// </summary>
        public PointF GetSlopeUnitVector()
        {
            float x = Corners[0].X - Corners[1].X;
            float y = Corners[0].Y - Corners[1].Y;
            float dist = (float)Math.Sqrt(x * x + y * y);
            float u = (float)(x / dist);
            float v = (float)(y / dist);
            return new PointF(u, -v);
        }

        /// <summary>
        /// readonly fixes only the list reference; adding to a shared static sample changes it for
        /// every user.
        /// </summary>
        public readonly List<PointF> Corners = new List<PointF>();

        public readonly List<double> Forces = new List<double>();    
    }
}
