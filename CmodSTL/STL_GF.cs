/*
 * Computes a unit surface normal for the triangle P1, P2, P3 using private vector helpers that
 * write their results into ref parameters. SetNormalVector takes the edge cross product at two
 * corners, normalizes each and averages them. If one product has zero length it uses the other,
 * and if both do it returns the zero vector.
 */
using System;
using STRUDAT.Strukturen;

namespace CmodSTL
{
    class STL_GF
    {
        public static void SetNormalVector(PUNKT_FLOAT_XYZ P1, PUNKT_FLOAT_XYZ P2, PUNKT_FLOAT_XYZ P3, ref PUNKT_FLOAT_XYZ SrfNorm) {
/* set normal from a set of points */
    float   A, B;
    PUNKT_FLOAT_XYZ	D2, D3;
    PUNKT_FLOAT_XYZ	SM2;
           

            // Zeroing the output and copying it into the temporaries gives each ref argument a
            // definite value, which C# requires before passing it by ref.
            SrfNorm.x = 0f;
            SrfNorm.y = 0f;
            SrfNorm.z = 0f;
            SM2 = SrfNorm;
            D2 = SrfNorm;
            D3 = SrfNorm;

    // First estimate: (P2-P1) x (P3-P1), whose length A is twice the triangle's area.
    VectSub( P2, P1, ref D2 );
    VectSub( P3, P1, ref D3 );
    VectCross( D2, D3, ref SrfNorm );
    A = VectLen( SrfNorm );

    // Second estimate from corner P2: (P3-P2) x (P1-P2). In exact arithmetic this equals the
    // first, so averaging the two changes the result only by rounding.
    VectSub( P3, P2, ref D2 );
    VectSub( P1, P2, ref D3 );
    VectCross( D2,  D3, ref SM2 );
    B = VectLen( SM2 );
/*
 *	Two Different Ways to calculate, average results.  45 degree faces
 *	will not be average since the 90 degree face is a large area.
 */
    if ( A == 0 ) {
	    // Both lengths are zero for collinear or coincident points, so the zero vector is returned
	    // instead of dividing by zero.
	    if ( B == 0 ) {
            SrfNorm.x = 0f;
            SrfNorm.y = 0f;
            SrfNorm.z = 0f;
            return;
        } else {
            VectScalMult(1.0f/B, SM2, ref SrfNorm );
            return;
        }
    }
    if ( B == 0 ) {
        VectScalMult( 1.0f/ A, SrfNorm, ref SrfNorm );
        return;
    }
    VectScalMult( 1.0f/ A, SrfNorm, ref SrfNorm );
    VectScalMult( 1.0f/ B, SM2, ref SM2 );
    VectAdd( SrfNorm, SM2, ref SrfNorm );
    VectScalMult( 1.0f/ 2.0f, SrfNorm, ref SrfNorm );
        }

        /// <summary>
        /// Component-wise product, neither a dot nor a cross product.
        /// </summary>
        private static void VectMult( PUNKT_FLOAT_XYZ VectA, PUNKT_FLOAT_XYZ VectB, ref PUNKT_FLOAT_XYZ VectC ) {
    VectC.x = VectB.x * VectA.x;
    VectC.y = VectB.y * VectA.y;
    VectC.z = VectB.z * VectA.z;
        }

        private static void VectScalMult( float R, PUNKT_FLOAT_XYZ VectA, ref PUNKT_FLOAT_XYZ VectB) {
    VectB.x = R * VectA.x;
    VectB.y = R * VectA.y;
    VectB.z = R * VectA.z;
        }

        private static void VectSub( PUNKT_FLOAT_XYZ VectA, PUNKT_FLOAT_XYZ VectB, ref PUNKT_FLOAT_XYZ VectC )
        {
            VectC.x = VectA.x - VectB.x;
            VectC.y = VectA.y - VectB.y;
            VectC.z = VectA.z - VectB.z;
        }

        private static void VectAdd( PUNKT_FLOAT_XYZ VectA, PUNKT_FLOAT_XYZ VectB, ref PUNKT_FLOAT_XYZ VectC ) {
    VectC.x = VectA.x + VectB.x;
    VectC.y = VectA.y + VectB.y;
    VectC.z = VectA.z + VectB.z;
        }

        /// <summary>
        /// Right-handed cross product: (1,0,0) x (0,1,0) gives (0,0,1). Swapping the arguments
        /// flips the sign, so the order P1, P2, P3 decides which side the normal faces.
        /// </summary>
        private static void VectCross( PUNKT_FLOAT_XYZ VectA, PUNKT_FLOAT_XYZ VectB, ref PUNKT_FLOAT_XYZ VectC ) {
    VectC.x = VectA.y*VectB.z - VectA.z*VectB.y;
    VectC.y = VectA.z*VectB.x - VectA.x*VectB.z;
    VectC.z = VectA.x*VectB.y - VectA.y*VectB.x;
        }

        private static float VectLen( PUNKT_FLOAT_XYZ Vect )
        {
            return (float) Math.Sqrt( Vect.x*Vect.x + Vect.y*Vect.y + Vect.z*Vect.z );
        }
    }
}
