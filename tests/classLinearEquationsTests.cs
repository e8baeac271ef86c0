/*
 * Tests the matrix operations of a classMath using matrices written as text, with one row per
 * CRLF-separated line and commas between entries. Results print back through
 * convertMatrixToString, which ends every row with CRLF. It gives an empty string when an
 * operation returns no valid matrix, as with mismatched sizes, singular or non-square inverses and
 * ragged input. Results of solveAugmentedSystem are also checked for their solution type, and the
 * last step on the panel is read back through classSolutionSteps.
 */
using testClassMath;
using Xunit;

namespace MathTests
{
    //The Linear Equations tab's jobs, called the way formMath's handlers call them
    public class classLinearEquationsTests
    {
        /// <summary>
        /// xUnit creates this class again for each test, so every test gets a fresh classMath.
        /// </summary>
        classMath cLibMath = new classMath();

        classLinearEquations.udtMatrix getMatrix(string strMatrix)
        {
            return cLibMath.cLibLinearEquations.convertStringToMatrix(strMatrix);
        }

        string getString(classLinearEquations.udtMatrix udrMatrix)
        {
            return cLibMath.cLibLinearEquations.convertMatrixToString(udrMatrix);
        }

        [Fact]
        public void AddMatrices_addsElementwise_andGivesNothingForDifferentSizes()
        {
            // The sums are 1+5, 2+6, 3+7 and 4+8. A 2×2 and a 2×3 cannot be added, so the second
            // result prints as empty.
            Assert.Equal("6,8\r\n10,12\r\n", getString(cLibMath.cLibLinearEquations.AddMatrices(getMatrix("1,2\r\n3,4"), getMatrix("5,6\r\n7,8"), true)));
            Assert.Equal("", getString(cLibMath.cLibLinearEquations.AddMatrices(getMatrix("1,2\r\n3,4"), getMatrix("1,2,3\r\n4,5,6"), true)));
        }

        [Fact]
        public void SubMatrices_subtractsElementwise()
        {
            Assert.Equal("4,4\r\n4,4\r\n", getString(cLibMath.cLibLinearEquations.SubMatrices(getMatrix("5,6\r\n7,8"), getMatrix("1,2\r\n3,4"), true)));
        }

        [Fact]
        public void MatrixMultiplication_multipliesRowsByColumns()
        {
            // A 2×3 times a 3×2 gives a 2×2. The top left entry is 2·1 + 3·2 + (-1)·(-1) = 9, and
            // the bottom right is -2·3 + 1·0 + 2·2 = -2.
            Assert.Equal("9,4\r\n-2,-2\r\n", getString(cLibMath.cLibLinearEquations.matrixMultiplication(getMatrix("2,3,-1\r\n-2,1,2"), getMatrix("1,3\r\n2,0\r\n-1,2"), true)));
        }

        [Fact]
        public void TransposeMatrix_swapsRowsAndColumns()
        {
            Assert.Equal("1,4\r\n2,5\r\n3,6\r\n", getString(cLibMath.cLibLinearEquations.TransposeMatrix(getMatrix("1,2,3\r\n4,5,6"))));
        }

        [Fact]
        public void InverseMatrix_givesTheInverse_andNothingForASingularOrNonSquareMatrix()
        {
            // For [2,1;1,1] the determinant is 2·1 − 1·1 = 1, so the inverse is [1,−1;−1,2] with
            // no scaling. [1,2;2,4] has determinant 0 and gives nothing.
            Assert.Equal("1,-1\r\n-1,2\r\n", getString(cLibMath.cLibLinearEquations.InverseMatrix(getMatrix("2,1\r\n1,1"), true)));
            Assert.Equal("1/5,3/5,-1/5\r\n-1/5,2/5,1/5\r\n3/5,-6/5,2/5\r\n", getString(cLibMath.cLibLinearEquations.InverseMatrix(getMatrix("2,0,1\r\n1,1,0\r\n0,3,1"), true)));
            Assert.Equal("", getString(cLibMath.cLibLinearEquations.InverseMatrix(getMatrix("1,2\r\n2,4"), true)));
            Assert.Equal("", getString(cLibMath.cLibLinearEquations.InverseMatrix(getMatrix("1,2\r\n3,4\r\n5,6"), true)));
        }

        [Fact]
        public void SolveAugmentedSystem_reducesToTheUniqueSolution()
        {
            // The rows are x + 2y + 3z = 14, 2x − y + z = 3 and 3x + y − z = 2. x = 1, y = 2, z =
            // 3 satisfies all three, and reduction leaves the identity beside that column.
            classLinearEquations.udtMatrix udrSolved = cLibMath.cLibLinearEquations.solveAugmentedSystem(getMatrix("1,2,3,14\r\n2,-1,1,3\r\n3,1,-1,2"), true);

            Assert.Equal("1,0,0,1\r\n0,1,0,2\r\n0,0,1,3\r\n", getString(udrSolved));
            Assert.Equal(classLinearEquations.enuLinearEquationTypeSolution.Unique_Solution, udrSolved.typeSolution);
        }

        [Fact]
        public void SolveAugmentedSystem_bringsUpARowWhenThePivotIsZero()
        {
            // The first row has 0 in the first column, so the second row is brought up. Then 3x =
            // 3 and 2y = 4 give x = 1 and y = 2.
            Assert.Equal("1,0,1\r\n0,1,2\r\n", getString(cLibMath.cLibLinearEquations.solveAugmentedSystem(getMatrix("0,2,4\r\n3,0,3"), true)));
        }

        [Fact]
        public void SolveAugmentedSystem_saysWhenThereIsNoSolution()
        {
            // x + y cannot be both 2 and 3, so the system is inconsistent. The call without the
            // flag must reach the same type.
            classLinearEquations.udtMatrix udrSolved = cLibMath.cLibLinearEquations.solveAugmentedSystem(getMatrix("1,1,2\r\n1,1,3"), true);
            string[] strSteps = classSolutionSteps.getSteps(cLibMath.cLibLinearEquations.pnlOutput);

            Assert.Equal(classLinearEquations.enuLinearEquationTypeSolution.No_Solution, udrSolved.typeSolution);
            Assert.Equal("No Solution", strSteps[strSteps.Length - 1]);
            Assert.Null(udrSolved.uniqueSolution);
            Assert.Equal(classLinearEquations.enuLinearEquationTypeSolution.No_Solution,
                cLibMath.cLibLinearEquations.solveAugmentedSystem(getMatrix("1,1,2\r\n1,1,3")).typeSolution);
        }

        [Fact]
        public void MultiplyMatrixByNumber_multipliesEachElementUnreduced()
        {
            classFractions.udtFraction udrConstant = cLibMath.cLibFractions.reduceFraction(cLibMath.cLibFractions.getFractionFromString("3/2"));

            // Each entry is multiplied by 3/2 and left unreduced, so 2 becomes 6/2 and −4 becomes
            // −12/2.
            Assert.Equal("3/2,6/2\r\n-12/2,18/2\r\n", getString(cLibMath.cLibLinearEquations.MultiplyMatrixByNumber(getMatrix("1,2\r\n-4,6"), udrConstant)));
        }

        [Fact]
        public void RaggedOrEmptyMatrix_givesNothing()
        {
            Assert.False(cLibMath.cLibLinearEquations.IsAValidMatrix(getMatrix("1,2\r\n3")));
            Assert.Equal("", getString(cLibMath.cLibLinearEquations.TransposeMatrix(getMatrix("1,2\r\n3"))));
            Assert.Equal("", getString(cLibMath.cLibLinearEquations.InverseMatrix(getMatrix(""), true)));
        }

        [Fact]
        public void SolutionPanel_scrollsWhenTheMouseNearsTheBottom()
        {
            cLibMath.cLibLinearEquations.matrixMultiplication(getMatrix("2,3,-1\r\n-2,1,2"), getMatrix("1,3\r\n2,0\r\n-1,2"), true);
            // Limiting the frame to 200 pixels makes a move at y = 199, its last pixel row, count
            // as near the bottom.
            cLibMath.cLibLinearEquations.pnlOutputFrame.Height = 200;

            for (int i1 = 0; i1 < 3; i1++)
                classSolutionSteps.moveMouse(cLibMath.cLibLinearEquations.pnlOutput, 10, 199);

            Assert.True(cLibMath.cLibLinearEquations.pnlOutput.Top < 0);
        }
    }
}
