/*
 * Tests the fraction operations of a classMath by passing in fractions parsed from strings and
 * checking the string each result prints as. Both conversions go through the same library
 * instance, so each test reads as text in and text out. getStringInTime adds a time limit to calls
 * on degenerate input. Several tests read the step panel through classSolutionSteps to see which
 * steps were written, and one raises mouse moves on the panel to check that it scrolls.
 */
using System;
using System.Threading.Tasks;
using testClassMath;
using Xunit;

namespace MathTests
{
    //The Fractions tab's jobs, called the way formMath's handlers call them
    public class classFractionsTests
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so every test starts with its
        /// own classMath and its own empty step panels.
        /// </summary>
        classMath cLibMath = new classMath();

        classFractions.udtFraction getFraction(string strFraction)
        {
            return cLibMath.cLibFractions.getFractionFromString(strFraction);
        }

        string getString(classFractions.udtFraction udrFraction)
        {
            return cLibMath.cLibFractions.getStringFromFraction(udrFraction);
        }

        //For a call that once never returned: fails after 5 seconds instead of hanging the run
        string getStringInTime(Func<classFractions.udtFraction> fncOperation)
        {
            // The lambda, parsing included, runs on a pool thread. Wait returns false if it has
            // not finished after 5000 ms, and Result rethrows any exception the operation threw,
            // wrapped in an AggregateException.
            Task<classFractions.udtFraction> tskOperation = Task.Run(fncOperation);
            Assert.True(tskOperation.Wait(5000), "the call did not return");
            return getString(tskOperation.Result);
        }

        [Fact]
        public void AddFractions_addsOverACommonDenominator_andTakesAnEmptyBoxAsZero_andKeepsADenominatorOfZero()
        {
            // Over 6, 1/2 is 3/6 and 1/3 is 2/6, so the sum is 5/6. An empty box parses as zero,
            // so 0 + 1/2 stays 1/2.
            Assert.Equal("5/6", getString(cLibMath.cLibFractions.addFractions(getFraction("1/2"), getFraction("1/3"), true)));
            Assert.Equal("1/2", getString(cLibMath.cLibFractions.addFractions(getFraction(""), getFraction("1/2"), true)));
            Assert.Equal("1/0", getStringInTime(() => cLibMath.cLibFractions.addFractions(getFraction("1/0"), getFraction("1/2"))));
        }

        [Fact]
        public void SubtractFractions_subtracts()
        {
            Assert.Equal("-1/2", getString(cLibMath.cLibFractions.subtractFractions(getFraction("1/4"), getFraction("3/4"), true)));
        }

        [Fact]
        public void MultiplyFractions_multiplies_andShowsTheReducedProduct()
        {
            Assert.Equal("1/2", getString(cLibMath.cLibFractions.multiplyFractions(getFraction("2/3"), getFraction("3/4"), true)));

            string[] strSteps = classSolutionSteps.getSteps(cLibMath.cLibFractions.pnlOutput);
            // The steps end with the unreduced product, 2·3 over 3·4, and then that product
            // divided by the common factor 6.
            Assert.Equal("= 6 / 12", strSteps[strSteps.Length - 2]);
            Assert.Equal("= 1 / 2", strSteps[strSteps.Length - 1]);
        }

        [Fact]
        public void DivideFractions_divides_andWritesStepsOnlyWhenAsked()
        {
            // Dividing by -1/4 multiplies by -4/1, so 1/2 × -4/1 = -4/2, which prints as -2.
            Assert.Equal("-2", getString(cLibMath.cLibFractions.DivideFractions(getFraction("1/2"), getFraction("-1/4"), true)));
            string[] strBefore = classSolutionSteps.getSteps(cLibMath.cLibFractions.pnlOutput);

            cLibMath.cLibFractions.DivideFractions(getFraction("1/2"), getFraction("1/3"));
            // The call without the flag leaves the panel exactly as the first call left it.
            Assert.Equal(strBefore, classSolutionSteps.getSteps(cLibMath.cLibFractions.pnlOutput));
        }

        [Fact]
        public void ReduceFraction_reducesAndMovesTheSignUp()
        {
            Assert.Equal("2/3", getString(cLibMath.cLibFractions.reduceFraction(getFraction("12/18"))));
            Assert.Equal("-3/4", getString(cLibMath.cLibFractions.reduceFraction(getFraction("6/-8"))));
            // 41 is prime and 82 is 2 × 41, so the common factor is 41 itself.
            Assert.Equal("1/2", getString(cLibMath.cLibFractions.reduceFraction(getFraction("41/82"))));
        }

        [Fact]
        public void ReduceFraction_dropsTwoMinusSigns_andGivesZeroOverOne()
        {
            Assert.Equal("3/4", getString(cLibMath.cLibFractions.reduceFraction(getFraction("-6/-8"))));
            Assert.Equal("0", getString(cLibMath.cLibFractions.reduceFraction(getFraction("0/-7"))));
            Assert.Equal("0", getStringInTime(() => cLibMath.cLibFractions.reduceFraction(getFraction("0/0"))));
        }

        [Fact]
        public void MatrixOperations_leaveTheFractionSolutionAlone()
        {
            cLibMath.cLibFractions.addFractions(getFraction("8/12"), getFraction("4/8"), true);
            string[] strBefore = classSolutionSteps.getSteps(cLibMath.cLibFractions.pnlOutput);

            // Both libraries belong to the same classMath, but a matrix product with steps turned
            // on must not touch the fraction panel.
            cLibMath.cLibLinearEquations.matrixMultiplication(cLibMath.cLibLinearEquations.convertStringToMatrix("1,2\r\n3,4"),
                cLibMath.cLibLinearEquations.convertStringToMatrix("1,2\r\n3,4"), true);

            Assert.Equal(strBefore, classSolutionSteps.getSteps(cLibMath.cLibFractions.pnlOutput));
        }

        [Fact]
        public void SolutionPanel_scrollsWhenTheMouseNearsTheRightEdge()
        {
            cLibMath.cLibFractions.addFractions(getFraction("1234567/7654321"), getFraction("4/8"), true);
            // Making the frame 8 pixels narrower than the panel leaves the panel overflowing to
            // the right, so it has room to scroll.
            cLibMath.cLibFractions.pnlOutputFrame.Size = new System.Drawing.Size(cLibMath.cLibFractions.pnlOutput.Width - 8, cLibMath.cLibFractions.pnlOutput.Height);

            for (int i1 = 0; i1 < 3; i1++)
                classSolutionSteps.moveMouse(cLibMath.cLibFractions.pnlOutput, cLibMath.cLibFractions.pnlOutputFrame.Width - 1, 10);

            Assert.True(cLibMath.cLibFractions.pnlOutput.Left < 0);
        }
    }
}
