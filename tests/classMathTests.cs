/*
 * Checks classMath's geometry helpers against values worked out by hand, each to 9 decimal places.
 */
using System;
using System.Drawing;
using testClassMath;
using Xunit;

namespace MathTests
{
    //classMath's public calls for other code
    public class classMathTests
    {
        classMath cLibMath = new classMath();

        [Fact]
        public void GeometryHelpers_giveRadiusAngleAndRoundDecimals()
        {
            classMath.udtRadian udrRadian = cLibMath.getRadianFromTwoPoints(new Point(0, 0), new Point(3, 4));
            double dblAngle = -1;

            Assert.Equal(5, udrRadian.radius, 9);
            // From (0,0) to (3,4) the distance is √(9 + 16) = 5, and the expected angle is
            // atan(4/3) turned by π.
            Assert.Equal(Math.PI + Math.Atan(4.0 / 3.0), udrRadian.angle, 9);
            // −1 radian lies below zero, so adding 2π brings it to 2π − 1.
            Assert.Equal(2 * Math.PI - 1, cLibMath.cleanAngle(ref dblAngle), 9);
            Assert.Equal(2.57, cLibMath.roundToNthDecimal(2.567, 2), 9);
        }

        [Fact]
        public void ArcTan_placesEachQuadrantIn0To2Pi()
        {
            Assert.Equal(3 * Math.PI / 2, cLibMath.arcTan(0, -1), 9);
            Assert.Equal(Math.PI / 2, cLibMath.arcTan(0, 1), 9);
            Assert.Equal(7 * Math.PI / 4, cLibMath.arcTan(1, -1), 9);
        }
    }
}
