/*
 * Stores matrices of fractions as arrays of rows and works on them in several ways. It parses
 * comma-separated text into a matrix and formats a matrix back into that text. It runs
 * Gauss-Jordan reduction on an augmented system and classifies the result as one solution,
 * infinitely many, or none. It also inverts a square matrix through [A | I], and adds, subtracts,
 * multiplies, transposes and scales matrices. Fraction arithmetic, fonts and the final placement
 * of output panels all come from the classMath instance given to the constructor. A displaying
 * operation first replaces pnlOutputFrame and pnlOutput with fresh panels, then appends one panel
 * per step through addNewPanelToOutput, which remembers the latest step so captions and the result
 * can be placed beside or below it. Because udtMatrix and udtMatrixRow are structs that hold array
 * references, a copied matrix value still shares its arrays unless CopyMatrix is used.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using testClassMath;

public class classLinearEquations
{
    /// <summary>
    /// The three outcomes that testAugmentedMatrix can report. addResultLabelToOutPutPanel shows
    /// the member names with underscores turned into spaces, so renaming a member changes the text
    /// the user sees.
    /// </summary>
    public enum enuLinearEquationTypeSolution
    {
        Unique_Solution,
        Infinitely_Many_Solutions,
        No_Solution
    };

    /// <summary>
    /// One row of a matrix. It is a struct, but elements is an array reference, so copies of a row
    /// still write into the same array.
    /// </summary>
    public struct udtMatrixRow
    {
        /// <summary>
        /// Entries of the row in column order. In an augmented matrix the last entry is the
        /// constant on the right-hand side.
        /// </summary>
        public classFractions.udtFraction[] elements;
    }

    /// <summary>
    /// A matrix plus the results of solving it. All rows are expected to have the same length, and
    /// IsAValidMatrix checks this rule.
    /// </summary>
    public struct udtMatrix
    {
        /// <summary>
        /// Null means an empty or invalid matrix. Several methods return a matrix like this when
        /// their size checks fail.
        /// </summary>
        public udtMatrixRow[] rows;
        /// <summary>
        /// Set only by solveAugmentedSystem. Until then it keeps its default value.
        /// </summary>
        public enuLinearEquationTypeSolution typeSolution;
        /// <summary>
        /// Filled only when typeSolution is Unique_Solution. Entry i holds the value of unknown
        /// i+1, taken from the last column of row i.
        /// </summary>
        public classFractions.udtFraction[] uniqueSolution;
        /// <summary>
        /// Nothing in this class sets this flag. When it is true, createOutputMatrixPanel shifts
        /// the last column right and colours it red.
        /// </summary>
        public bool augmentedMatrix;
    }
    #region vars, definitions

    // vars for displaying solution steps
    public Panel pnlOutputFrame;
    /// <summary>
    /// The most recent panel appended through addNewPanelToOutput. Operation captions are placed to
    /// its right, and the result label is placed below it.
    /// </summary>
    private Panel pnlLatestMatrix;
    public Panel pnlOutput;

    /// <summary>
    /// Reset to 0,0 each time a new output is started. It is handed by ref to
    /// handle_MouseOverPnlOutput together with both panels.
    /// </summary>
    private classMath.udtCartesianDoubles udrPanelTopLeft = new classMath.udtCartesianDoubles();
    private Point ptMouse = new Point();


    #endregion vars, definitions

    /// <summary>
    /// Source of the fraction library (cLibFractions), mainFont, getPanelFromMathText and the final
    /// placement of step panels.
    /// </summary>
    private classMath callingClass;

    /// <summary>
    /// Creates placeholder panels so that pnlOutput and pnlOutputFrame are never null before the
    /// first displaying operation.
    /// </summary>
    public classLinearEquations(classMath localCallingClass)
    {
        callingClass = localCallingClass;

        pnlOutputFrame = new Panel();
        pnlOutput = new Panel();
        // Only this first pnlOutput is hooked here. Each method that starts a new output creates a
        // new pnlOutput and hooks the same handler again.
        pnlOutput.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlOutput_MouseMove);
    }

    /// <summary>
    /// Copies the cursor position into ptMouse and forwards it to classMath. The panel fields are
    /// passed by ref, so the handler can reassign them.
    /// </summary>
    private void pnlOutput_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        ptMouse.X = e.X;
        ptMouse.Y = e.Y;
        callingClass.handle_MouseOverPnlOutput(ref pnlOutputFrame, ref pnlOutput, ptMouse, ref udrPanelTopLeft);
    }


    #region convert & create
    /// <summary>
    /// Writes each row as its entries joined by commas, with each row followed by CRLF. An invalid
    /// matrix gives an empty string. convertStringToMatrix reads this format back.
    /// </summary>
    public string convertMatrixToString(udtMatrix udrMatrix)
    {
        string str = "";
        if (IsAValidMatrix(udrMatrix) == true)
        {
            for (int i1 = 0; i1 < udrMatrix.rows.Length; i1++)
            {
                for (int i2 = 0; i2 < udrMatrix.rows[i1].elements.Length; i2++)
                {
                    str += callingClass.cLibFractions.getStringFromFraction(udrMatrix.rows[i1].elements[i2]) +
                        (i2 < udrMatrix.rows[i1].elements.Length - 1 ? "," : "");
                }
                // Every row ends with CRLF, including the last one. On reading,
                // convertStringToMatrix removes the CR, and a final newline adds no extra row.
                str += "\r\n";
            }
        }
        return str;
    }

    /// <summary>
    /// Splits the text into lines at LF and splits each line at commas. Each piece is parsed with
    /// getFractionFromString and reduced. Rows may end up with different lengths, so callers should
    /// check the result with IsAValidMatrix.
    /// </summary>
    public udtMatrix convertStringToMatrix(string strEquations)
    {
        udtMatrix udrResult = new udtMatrix();

        // Empty input returns a matrix whose rows are null, which IsAValidMatrix rejects.
        if (strEquations.Length == 0) return udrResult;

        // Removing CR makes CRLF and LF line endings behave the same way.
        strEquations = strEquations.Replace("\r", "");

        int intLinesCount = 0;
        int intMaxNumOfElements = 0;
        string[] strLines = new string[1];

        // Cuts one line per pass from the front of the remaining text. strLines starts with one
        // slot and grows by one only while text remains.
        while (strEquations.Length > 0)
        {
            int intLineLength = strEquations.IndexOf('\n');
            if (intLineLength > 0)
            {
                strLines[intLinesCount] = strEquations.Substring(0, intLineLength);
                strEquations = strEquations.Substring(intLineLength + 1);
            }
            else
            {
                strLines[intLinesCount] = strEquations;
                strEquations = "";
            }
            intLinesCount++;
            // Growing only while text remains means a trailing newline adds no empty row. For
            // example, 1,2 LF 3,4 LF gives two lines, because nothing is left after the second
            // line.
            if (strEquations.Length > 0) Array.Resize(ref strLines, strLines.Length + 1);
        }

        intMaxNumOfElements = 0;
        // Builds the rows one line at a time. Array.Resize on a null elements array creates a new
        // array with one slot.
        for (int i1 = 0; i1 < strLines.Length; i1++)
        {
            Array.Resize(ref udrResult.rows, i1 + 1);
            Array.Resize(ref udrResult.rows[i1].elements, 1);

            int intCommaIndex = 0;
            string strEle = strLines[i1];
            int intCount = 0;
            while (strEle.Length > 0)
            {
                intCommaIndex = strEle.IndexOf(",");

                string strElement;
                if (intCommaIndex > 0)
                {
                    strElement = strEle.Substring(0, intCommaIndex);
                    strEle = strEle.Substring(intCommaIndex + 1);
                }
                else
                {
                    strElement = strEle;
                    strEle = "";
                }

                // Each parsed fraction is reduced before it is stored. thisFractionEqualsOne only
                // recognises the exact form 1/1, so this matters for pivot detection.
                if (strElement.Length > 0)
                    udrResult.rows[i1].elements[udrResult.rows[i1].elements.Length - 1] =
                        callingClass.cLibFractions.reduceFraction(
                            callingClass.cLibFractions.getFractionFromString(strElement)
                        );

                intCount++;
                // As with lines, a new slot is added only while text remains after a comma. So
                // 1,2, (with a trailing comma) gives two elements: after 2 nothing is left, and no
                // third slot is made.
                if (strEle.Length > 0) Array.Resize(ref udrResult.rows[i1].elements, udrResult.rows[i1].elements.Length + 1);
            }

            if (intCount > intMaxNumOfElements) intMaxNumOfElements = intCount;
        }

        return udrResult;
    }

    /// <summary>
    /// Draws each row as an equation with labels: coefficient, x, the variable index as a small
    /// subscript, then +, - or =, and finally the constant. The local pnlOutput is a new panel,
    /// separate from the field. It is added to the field's panel here and also returned so the
    /// caller can append it as a step.
    /// </summary>
    public System.Windows.Forms.Panel createOutputEquationsPanel(udtMatrix udrAugmentedMatrix)
    {
        System.Windows.Forms.Panel pnlOutput = new System.Windows.Forms.Panel();
        this.pnlOutput.Controls.Add(pnlOutput);
        pnlOutput.Visible = true;
        pnlOutput.Height = callingClass.mainFont.Height;

        // 8-point fonts are used for fraction parts and subscripts. 20-point fonts are used for
        // whole numbers, letters and operators.
        Font fntNumbersForFraction = new Font(classMath.conFontFamily, 8);
        Font fntLetters = new Font(classMath.conFontFamily, 20);
        Font fntPlusMinus = new Font(classMath.conFontFamily, 20);
        Font fntAbove = new Font(classMath.conFontFamily, 8);

        Font fntNumbers = new Font(classMath.conFontFamily, 20);

        // Vertical offsets are fractions of the mainFont height. The numerator sits high, the
        // denominator low and the slash between them. With a height of 30, the offsets are 3, 18
        // and 12.
        int intTopShiftNumeratorFraction = (int)(callingClass.mainFont.Height * 0.1);
        int intTopShiftDenominatorFraction = (int)(callingClass.mainFont.Height * 0.6);
        int intTopShiftDivisionSign = (int)(callingClass.mainFont.Height * 0.4);
        int intTopShiftLetter = (int)(callingClass.mainFont.Height * 0.2);
        int intTopShiftPlusMinus = (int)(callingClass.mainFont.Height * 0.2);
        int intTopShiftNumberAbove = (int)(callingClass.mainFont.Height * 0.7);
        int intTopShiftForEqualSign = (int)(callingClass.mainFont.Height * 0.3);

        // intLeft is the running x position within one equation line. intTop moves down by one
        // line for each row.
        int intLeft = 0;
        int intTop = 0;
        int intSlashInd;

        // In each row, every element except the last is a coefficient. The last one is the
        // constant after =.
        for (int i1 = 0; i1 < udrAugmentedMatrix.rows.Length; i1++)
        {
            for (int i2 = 0; i2 < udrAugmentedMatrix.rows[i1].elements.Length; i2++)
            {
                string str = callingClass.cLibFractions.getStringFromFraction(udrAugmentedMatrix.rows[i1].elements[i2], true);

                if (i2 > 0)
                {
                    classFractions.udtFraction udrFrac = udrAugmentedMatrix.rows[i1].elements[i2];
                    // For terms after the first, a negative coefficient is drawn without its sign,
                    // because the operator label before it already shows -. The constant keeps its
                    // sign. For the row 2, -3, 5, the second coefficient is drawn as 3 after a -.
                    if (udrFrac.numerator < 0 && i2 < udrAugmentedMatrix.rows[i1].elements.Length - 1) udrFrac.numerator *= -1;
                    str = callingClass.cLibFractions.getStringFromFraction(udrFrac, i2 < udrAugmentedMatrix.rows[i1].elements.Length - 1);
                }

                if (str.Length > 0)
                {
                    intSlashInd = str.IndexOf("/");
                    // A slash at a position above 0 means a fraction. It is drawn as a small
                    // numerator, a slash and a small denominator, stepped down in that order.
                    if (intSlashInd > 0)
                    {
                        Label lblNumerator = new Label();
                        lblNumerator.AutoSize = true;
                        lblNumerator.Font = fntNumbersForFraction;
                        lblNumerator.Text = str.Substring(0, intSlashInd);
                        pnlOutput.Controls.Add(lblNumerator);
                        lblNumerator.Visible = true;
                        lblNumerator.Top = intTop + intTopShiftNumeratorFraction;
                        lblNumerator.Left = intLeft;
                        lblNumerator.BringToFront();
                        // Subtracting 5 pulls the next label 5 pixels back, which packs the pieces
                        // of one term tightly together.
                        intLeft = lblNumerator.Left + lblNumerator.Width - 5;

                        Label lblDivisionSign = new Label();
                        lblDivisionSign.AutoSize = true;
                        lblDivisionSign.Font = fntNumbersForFraction;
                        lblDivisionSign.Text = "/";
                        pnlOutput.Controls.Add(lblDivisionSign);
                        lblDivisionSign.Visible = true;
                        lblDivisionSign.Top = intTop + intTopShiftDivisionSign;
                        lblDivisionSign.Left = intLeft;
                        intLeft = lblDivisionSign.Left + lblDivisionSign.Width - 5;

                        Label lblDenominator = new Label();
                        lblDenominator.AutoSize = true;
                        lblDenominator.Font = fntNumbersForFraction;
                        lblDenominator.Text = str.Substring(intSlashInd + 1);
                        pnlOutput.Controls.Add(lblDenominator);
                        lblDenominator.Visible = true;
                        lblDenominator.Top = intTop + intTopShiftDenominatorFraction;
                        lblDenominator.Left = intLeft;
                        lblDenominator.BringToFront();
                        intLeft = lblDenominator.Left + lblDenominator.Width;
                    }
                    else
                    {
                        Label lblNumber = new Label();
                        lblNumber.AutoSize = true;
                        lblNumber.Font = fntNumbers;
                        lblNumber.Text = str;
                        pnlOutput.Controls.Add(lblNumber);
                        lblNumber.Visible = true;
                        lblNumber.Top = intTop + intTopShiftPlusMinus;
                        lblNumber.Left = intLeft;
                        lblNumber.BringToFront();
                        intLeft = lblNumber.Left + lblNumber.Width - 5;
                    }
                }

                // Only coefficients get a variable. The column index plus one becomes the
                // subscript, so column 0 is labelled x with 1.
                if (i2 < udrAugmentedMatrix.rows[i1].elements.Length - 1)
                {
                    string strLetter = "x";
                    if (strLetter.Length > 0)
                    {
                        Label lblLetter = new Label();
                        lblLetter.AutoSize = true;
                        lblLetter.Font = fntLetters;
                        lblLetter.Text = strLetter;
                        pnlOutput.Controls.Add(lblLetter);
                        lblLetter.Visible = true;
                        lblLetter.Top = intTop + intTopShiftLetter;
                        lblLetter.Left = intLeft;
                        lblLetter.BringToFront();
                        intLeft = lblLetter.Left + lblLetter.Width - 5;
                    }

                    // The index uses the small font at the lowest offset, so it sits below the
                    // letter like a subscript.
                    string strNumberToBeDisplayed = (i2 + 1).ToString();
                    if (strNumberToBeDisplayed.Length > 0)
                    {
                        Label lblLetter = new Label();
                        lblLetter.AutoSize = true;
                        lblLetter.Font = fntAbove;
                        lblLetter.Text = strNumberToBeDisplayed;
                        pnlOutput.Controls.Add(lblLetter);
                        lblLetter.Visible = true;
                        lblLetter.Top = intTop + intTopShiftNumberAbove;
                        lblLetter.Left = intLeft;
                        lblLetter.BringToFront();
                        intLeft = lblLetter.Left + lblLetter.Width + 5;
                    }

                    string strPlusMinus = "+";
                    // The operator after a term is = when the next element is the constant. It is
                    // - when the next coefficient's numerator is negative, and + otherwise.
                    if (i2 == udrAugmentedMatrix.rows[i1].elements.Length - 2)
                    {
                        strPlusMinus = "=";
                    }
                    else if
                      (udrAugmentedMatrix.rows[i1].elements[i2 + 1].numerator < 0)
                    {
                        strPlusMinus = "-";
                    }
                    if (strPlusMinus.Length > 0)
                    {
                        Label lblPlusMinus = new Label();
                        lblPlusMinus.AutoSize = true;
                        lblPlusMinus.Font = fntPlusMinus;
                        lblPlusMinus.Text = strPlusMinus;
                        pnlOutput.Controls.Add(lblPlusMinus);
                        lblPlusMinus.Visible = true;
                        lblPlusMinus.Top = intTop + intTopShiftForEqualSign;
                        lblPlusMinus.Left = intLeft;
                        lblPlusMinus.BringToFront();
                        intLeft = lblPlusMinus.Left + lblPlusMinus.Width + 5;
                    }
                }

                // The panel grows to the widest line drawn so far, plus a 5-pixel margin.
                if (pnlOutput.Width < (intLeft + 5))
                    pnlOutput.Width = intLeft + 5;
            }

            // Each equation line is mainFont.Height + 2 pixels below the previous one. intLeft
            // goes back to 0 for the next row.
            intTop = intTop + callingClass.mainFont.Height + 2;
            intLeft = 0;
        }

        if (pnlOutput.Height < intTop)
            pnlOutput.Height = intTop;

        return pnlOutput;
    }

    /// <summary>
    /// Lays out a matrix as a grid of labels in mainFont. Every column uses one shared width. A
    /// matrix with null rows gives an empty panel.
    /// </summary>
    public Panel createOutputMatrixPanel(udtMatrix udrMatrix)
    {
        Panel pnlMatrix = new Panel();

        // horizSpace is at least 10 pixels. It grows to the widest label plus 5, so that all
        // columns line up.
        int horizSpace = 10;
        int vertSpace = callingClass.mainFont.Height + 2;

        if (udrMatrix.rows == null) return pnlMatrix;
        // The grid is sized from the first row's length. This assumes every row has that length.
        Label[,] lblMatrix = new Label[udrMatrix.rows.Length, udrMatrix.rows[0].elements.Length];
        for (int i1 = 0; i1 < udrMatrix.rows.Length; i1++)
        {
            if (udrMatrix.rows[i1].elements == null) return pnlMatrix;
            for (int i2 = 0; i2 < udrMatrix.rows[i1].elements.Length; i2++)
            {
                Label lblElement = new Label();
                pnlMatrix.Controls.Add(lblElement);
                lblElement.Visible = true;
                lblElement.AutoSize = true;
                lblElement.Text = callingClass.cLibFractions.getStringFromFraction(udrMatrix.rows[i1].elements[i2]);
                lblElement.Font = callingClass.mainFont;
                // Label widths are known here because AutoSize and the font have already been
                // applied. For example, labels 12 and 30 pixels wide give a column step of 35, so
                // column 1 starts at x = 36.
                if ((lblElement.Width + 5) > horizSpace) horizSpace = lblElement.Width + 5;

                lblMatrix[i1, i2] = lblElement;
            }
        }

        int intMaxPnlWidth = 0;
        for (int i1 = 0; i1 < udrMatrix.rows.Length; i1++)
        {
            for (int i2 = 0; i2 < udrMatrix.rows[i1].elements.Length; i2++)
            {
                lblMatrix[i1, i2].Top = 1 + (i1 * vertSpace);
                lblMatrix[i1, i2].Left = 1 + (i2 * horizSpace);

                // In an augmented matrix, the last column is pushed 20 pixels further right and
                // drawn in red, which sets the constants apart.
                if (i2 == udrMatrix.rows[i1].elements.Length - 1 && udrMatrix.augmentedMatrix)
                {
                    lblMatrix[i1, i2].Left += 20;
                    lblMatrix[i1, i2].ForeColor = Color.Red;
                }

                if (intMaxPnlWidth < (lblMatrix[i1, i2].Left + lblMatrix[i1, i2].Width + 2)) intMaxPnlWidth = lblMatrix[i1, i2].Left + lblMatrix[i1, i2].Width + 2;
            }
        }

        // The panel height comes from the bottom-right label plus 2 pixels. The width is the
        // furthest label right edge found in the loop.
        pnlMatrix.Height = lblMatrix[udrMatrix.rows.Length - 1, udrMatrix.rows[0].elements.Length - 1].Top +
          lblMatrix[udrMatrix.rows.Length - 1, udrMatrix.rows[0].elements.Length - 1].Height + 2;
        pnlMatrix.Width = intMaxPnlWidth;

        return pnlMatrix;
    }

    /// <summary>
    /// Solves without writing any steps.
    /// </summary>
    public udtMatrix solveAugmentedSystem(udtMatrix udrAugmentedMatrix)
    {
        return solveAugmentedSystem(udrAugmentedMatrix, false);
    }

    /// <summary>
    /// Gauss-Jordan reduction over every column except the last (the constants). For each column it
    /// picks a pivot, scales it, clears that column in the other rows, and stops early if an
    /// inconsistent row appears. The parameter is a struct copy, but its row and element arrays are
    /// the caller's, so the caller's matrix is changed in place. The returned copy also carries
    /// typeSolution and uniqueSolution.
    /// </summary>
    public udtMatrix solveAugmentedSystem(udtMatrix udrAugmentedMatrix, bool bolWriteSolutionOnPanel)
    {
        // A matrix with null rows or uneven row lengths is returned unchanged. When steps are
        // displayed, a fresh output showing "invalid matrix" is created.
        if (validAugmentedMatrix(udrAugmentedMatrix) == false)
        {
            if (bolWriteSolutionOnPanel == true)
            {
                pnlOutputFrame = new Panel();
                pnlOutput = new Panel();
                pnlOutput.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlOutput_MouseMove);
                pnlOutputFrame.Controls.Add(pnlOutput);
                pnlOutput.Visible = true;
                pnlOutputFrame.Visible = true;
                pnlOutput.Height = 0;
                udrPanelTopLeft.X = 0;
                udrPanelTopLeft.Y = 0;
                pnlOutput.Top = (int)udrPanelTopLeft.Y;

                Panel pnlEquations = new Panel();
                Label lblEquations = new Label();
                lblEquations.Text = "invalid matrix";
                pnlEquations.Controls.Add(lblEquations);
                lblEquations.Left = 0;
                lblEquations.Top = 0;
                lblEquations.AutoSize = true;

                pnlEquations.Width = lblEquations.Width;
                pnlEquations.Height = lblEquations.Height;
                addNewPanelToOutput(pnlEquations);
            }
            return udrAugmentedMatrix;
        }

        if (bolWriteSolutionOnPanel == true)
        {
            // Starts a fresh output frame and panel, then shows the system as equations and as a
            // matrix before any operation is done.
            pnlOutputFrame = new Panel();
            pnlOutput = new Panel();
            pnlOutput.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlOutput_MouseMove);
            pnlOutputFrame.Controls.Add(pnlOutput);
            pnlOutput.Visible = true;
            pnlOutputFrame.Visible = true;
            pnlOutput.Height = 0;
            udrPanelTopLeft.X = 0;
            udrPanelTopLeft.Y = 0;
            pnlOutput.Top = (int)udrPanelTopLeft.Y;

            Panel pnlEquations = createOutputEquationsPanel(udrAugmentedMatrix);
            addNewPanelToOutput(pnlEquations);

            addNewPanelToOutput(udrAugmentedMatrix);
        }

        bool bolMatrixChanged = thisFractionEqualsOne(udrAugmentedMatrix.rows[0].elements[0]) == false;
        int swapIndex = 0;
        // The loop stops before the last column because that column holds the constants. There can
        // be more or fewer unknown columns than rows; for example, InverseMatrix passes n rows
        // with 2n columns.
        for (int i1 = 0; i1 < udrAugmentedMatrix.rows[0].elements.Length - 1; i1++)
        {
            bolMatrixChanged = false;
            // When the column index reaches the number of rows, swapIndex keeps the last row index
            // from the earlier pass. While the column index is below the row count, swapIndex
            // equals it.
            if (i1 < udrAugmentedMatrix.rows.Length)
            { swapIndex = i1; }
            else pnlOutput.Refresh();

            bool bolPivotFound = false;
            // The pivot search starts at the current row, so rows that already hold earlier pivots
            // are not disturbed.
            int startingRow = i1 < udrAugmentedMatrix.rows.Length ? i1 : swapIndex;
            for (int i2 = startingRow; i2 < udrAugmentedMatrix.rows.Length; i2++)
            {
                // An entry that is already exactly 1/1 is preferred as the pivot, because it needs
                // no scaling. If column 0 holds 3, 1 and 5, row 2 is swapped to the top and the
                // caption reads R2<->R1.
                if (thisFractionEqualsOne(udrAugmentedMatrix.rows[i2].elements[i1]))
                {
                    //swap
                    if (i2 != i1 && i1 < udrAugmentedMatrix.rows.Length)
                    {
                        swapRows(ref udrAugmentedMatrix, i2, i1);
                        if (bolWriteSolutionOnPanel == true)
                            addOperationPanel("R" + (i2 + 1).ToString() + "<->R" + (i1 + 1).ToString(), udrAugmentedMatrix, i2 + 1);
                        bolMatrixChanged = true;
                    }
                    bolPivotFound = true;
                    break;
                }
            }

            if (bolPivotFound == false)
            {
                if (bolWriteSolutionOnPanel == true)
                {
                    // This search runs only when steps are displayed. It scales copied rows and
                    // looks for one whose entries all end up with denominator 1, then swaps that
                    // row into place. It works on a CopyMatrix copy because reduceRowForThisColumn
                    // writes into the row's shared elements array; scaling the real rows here
                    // would change the system.
                    udtMatrix udrAugmentedMatrix_tmp = CopyMatrix(udrAugmentedMatrix);
                    startingRow = i1 < udrAugmentedMatrix.rows.Length ? i1 : swapIndex;
                    for (int i2 = startingRow; i2 < udrAugmentedMatrix.rows.Length; i2++)
                    {
                        udtMatrixRow udrRow = udrAugmentedMatrix_tmp.rows[i2];
                        // The row taken from the copy is a struct copy, but its elements array
                        // belongs to the copy, so only the copy's entries are scaled.
                        udrRow = reduceRowForThisColumn(udrRow, i1);

                        bool bolRowIsAlreadyReduced = true;
                        for (int i3 = 0; i3 < udrRow.elements.Length; i3++)
                        {
                            if (udrRow.elements[i3].denominator != 1)
                            {
                                bolRowIsAlreadyReduced = false;
                                break;
                            }
                        }

                        if (bolRowIsAlreadyReduced == true)
                        {
                            //swap
                            if (i2 != i1 && i1 < udrAugmentedMatrix.rows.Length)
                            {
                                swapRows(ref udrAugmentedMatrix, i2, i1);
                                if (bolWriteSolutionOnPanel == true)
                                {
                                    addOperationPanel("R" + (i2 + 1).ToString() + "<->R" + (i1 + 1).ToString(), udrAugmentedMatrix, i2 + 1);
                                    addNewPanelToOutput(udrAugmentedMatrix);
                                }
                            }
                        }
                    }
                }

                // Fallback pivot: the first row at or below the current one with a nonzero entry
                // in this column is swapped up and multiplied by the inverseFraction of that
                // entry. If the whole column is zero from this row down, no pivot is set. When the
                // column index is at or past the row count, this loop does not run.
                for (int i2 = i1; i2 < udrAugmentedMatrix.rows.Length; i2++)
                {
                    if (udrAugmentedMatrix.rows[i2].elements[i1].numerator != 0)
                    {
                        if (i2 != i1)
                        {
                            swapRows(ref udrAugmentedMatrix, i2, i1);
                            if (bolWriteSolutionOnPanel == true)
                                addOperationPanel("R" + (i2 + 1).ToString() + "<->R" + (i1 + 1).ToString(), udrAugmentedMatrix, i2 + 1);
                        }
                        // The factor is reduced before it is used, and each resulting entry is
                        // reduced as well. The caption shows the factor followed by Rk -> Rk.
                        classFractions.udtFraction udrFraction = callingClass.cLibFractions.reduceFraction(callingClass.cLibFractions.inverseFraction(udrAugmentedMatrix.rows[i1].elements[i1]));
                        if (bolWriteSolutionOnPanel == true)
                            addOperationPanel(callingClass.cLibFractions.getStringFromFraction(udrFraction, true) + "R" + (i1 + 1).ToString() + " -> R" + (i1 + 1).ToString(), udrAugmentedMatrix, i1 + 1);
                        for (int i3 = 0; i3 < udrAugmentedMatrix.rows[0].elements.Length; i3++)
                            udrAugmentedMatrix.rows[i1].elements[i3] = callingClass.cLibFractions.reduceFraction(callingClass.cLibFractions.multiplyFractions(udrAugmentedMatrix.rows[i1].elements[i3], udrFraction));
                        bolMatrixChanged = true;
                        bolPivotFound = true;
                        break;
                    }
                }
            }

            // With a pivot in row swapIndex, every other row is cleared in the pivot column by
            // adding a multiple of the pivot row.
            if (bolPivotFound == true)
            {
                if (bolWriteSolutionOnPanel == true && bolMatrixChanged == true) addNewPanelToOutput(udrAugmentedMatrix);

                for (int i2 = 0; i2 < udrAugmentedMatrix.rows.Length; i2++)
                {
                    // The pivot row itself is skipped, so it stays scaled but is not changed
                    // further.
                    if (i2 == swapIndex) continue;
                    if (udrAugmentedMatrix.rows[i2].elements[swapIndex].numerator != 0)
                    {
                        // The factor is minus the row's entry in this column. With pivot row 1, 2
                        // | 3 and row 4, 5 | 6, the factor is -4, and the row becomes 0, -3 | -6
                        // (computed as 4 + (-4 × 1), 5 + (-4 × 2), 6 + (-4 × 3)).
                        classFractions.udtFraction udrFraction = callingClass.cLibFractions.reduceFraction(callingClass.cLibFractions.multiplyFractions(getNegativeOneFraction(), udrAugmentedMatrix.rows[i2].elements[i1]));
                        if (bolWriteSolutionOnPanel == true)
                            addOperationPanel(callingClass.cLibFractions.getStringFromFraction(udrFraction, true) + "R" + (swapIndex + 1).ToString() + "+R" + (i2 + 1).ToString() + " -> R" + (i2 + 1).ToString(), udrAugmentedMatrix, i2 + 1);

                        // Each product is reduced before it is added, and each sum is reduced
                        // again. This keeps entries in the form that the 1/1 and zero tests
                        // expect.
                        for (int i3 = 0; i3 < udrAugmentedMatrix.rows[0].elements.Length; i3++)
                        {
                            classFractions.udtFraction udrProduct = callingClass.cLibFractions.reduceFraction(callingClass.cLibFractions.multiplyFractions(udrFraction, udrAugmentedMatrix.rows[swapIndex].elements[i3]));
                            udrAugmentedMatrix.rows[i2].elements[i3] = callingClass.cLibFractions.reduceFraction(callingClass.cLibFractions.addFractions(udrAugmentedMatrix.rows[i2].elements[i3], udrProduct));
                        }
                        bolMatrixChanged = true;

                    }
                }
            }

            if (bolWriteSolutionOnPanel == true && bolMatrixChanged == true) addNewPanelToOutput(udrAugmentedMatrix);

            // The loop ends as soon as a row has all-zero coefficients and a nonzero constant,
            // because further reduction cannot change that outcome.
            if (testAugmentedMatrix(udrAugmentedMatrix) == enuLinearEquationTypeSolution.No_Solution)
            {
                break;
            }

        }

        // Classifies the final state. The checks are described at testAugmentedMatrix.
        udrAugmentedMatrix.typeSolution = testAugmentedMatrix(udrAugmentedMatrix);

        //write some unique solution numbers on matrix
        if (udrAugmentedMatrix.typeSolution == enuLinearEquationTypeSolution.Unique_Solution)
        {
            // The solution is read straight from the last column. The left block is the identity
            // here, so row i gives unknown i+1.
            Array.Resize(ref udrAugmentedMatrix.uniqueSolution, udrAugmentedMatrix.rows.Length);
            for (int i1 = 0; i1 < udrAugmentedMatrix.rows.Length; i1++)
            {
                udrAugmentedMatrix.uniqueSolution[i1] = udrAugmentedMatrix.rows[i1].elements[udrAugmentedMatrix.rows[i1].elements.Length - 1];
            }
        }

        if (bolWriteSolutionOnPanel == true)
        {
            int intTestBreakingRow = 0;
            // Recomputes the classification with the overload that also reports the deciding row.
            // That row index is not used afterwards.
            udrAugmentedMatrix.typeSolution = testAugmentedMatrix(udrAugmentedMatrix, ref intTestBreakingRow);
            addResultLabelToOutPutPanel(udrAugmentedMatrix);

            pnlOutput.BackColor = pnlOutputFrame.BackColor = Color.Gray;
        }

        return udrAugmentedMatrix;
    }

    /// <summary>
    /// Deep copy: Array.Resize on the copy's null fields creates new arrays, and each fraction's
    /// numerator and denominator are copied field by field. Changes to the copy's arrays do not
    /// reach the original. augmentedMatrix is not copied, so it is false on the copy. The
    /// original's rows must not be null.
    /// </summary>
    public udtMatrix CopyMatrix(udtMatrix udrMatrix_Original)
    {
        udtMatrix udrMatrix_Copy = new udtMatrix();

        udrMatrix_Copy.typeSolution = udrMatrix_Original.typeSolution;

        if (udrMatrix_Original.uniqueSolution != null)
        {
            Array.Resize(ref udrMatrix_Copy.uniqueSolution, udrMatrix_Original.uniqueSolution.Length);
            for (int i1 = 0; i1 < udrMatrix_Original.uniqueSolution.Length; i1++)
            {
                udrMatrix_Copy.uniqueSolution[i1].denominator = udrMatrix_Original.uniqueSolution[i1].denominator;
                udrMatrix_Copy.uniqueSolution[i1].numerator = udrMatrix_Original.uniqueSolution[i1].numerator;
            }
        }

        // Every row of the original must have a non-null elements array, because its Length is
        // read here.
        Array.Resize(ref udrMatrix_Copy.rows, udrMatrix_Original.rows.Length);
        for (int i1 = 0; i1 < udrMatrix_Original.rows.Length; i1++)
        {
            Array.Resize(ref udrMatrix_Copy.rows[i1].elements, udrMatrix_Original.rows[i1].elements.Length);
            for (int i2 = 0; i2 < udrMatrix_Original.rows[i1].elements.Length; i2++)
            {
                udrMatrix_Copy.rows[i1].elements[i2].denominator = udrMatrix_Original.rows[i1].elements[i2].denominator;
                udrMatrix_Copy.rows[i1].elements[i2].numerator = udrMatrix_Original.rows[i1].elements[i2].numerator;
            }
        }

        return udrMatrix_Copy;
    }

    /// <summary>
    /// Adds without writing any steps.
    /// </summary>
    public udtMatrix AddMatrices(udtMatrix udrMatrixA, udtMatrix udrMatrixB)
    {
        return AddMatrices(udrMatrixA, udrMatrixB, false);
    }

    /// <summary>
    /// Adds matching entries and reduces each sum. If the two matrices are invalid or differ in
    /// size, the result has null rows. When displaying, the steps show A, B and the result, and a
    /// null result appears as an empty panel.
    /// </summary>
    public udtMatrix AddMatrices(udtMatrix udrMatrixA, udtMatrix udrMatrixB, bool bolWriteSolutionOnPanel)
    {
        udtMatrix udrResultMatrix = new udtMatrix();

        if (bolWriteSolutionOnPanel == true)
        {
            pnlOutputFrame = new Panel();
            pnlOutput = new Panel();
            pnlOutput.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlOutput_MouseMove);
            pnlOutputFrame.Controls.Add(pnlOutput);
            pnlOutput.Visible = true;
            pnlOutputFrame.Visible = true;
            pnlOutput.Height = 0;
            udrPanelTopLeft.X = 0;
            udrPanelTopLeft.Y = 0;
            pnlOutput.Top = (int)udrPanelTopLeft.Y;
        }

        // Each result row is sized from the first row of A. MatricesAreSameSize has already
        // confirmed that every row of both matrices has that length.
        if (MatricesAreSameSize(udrMatrixA, udrMatrixB))
        {
            Array.Resize(ref udrResultMatrix.rows, udrMatrixA.rows.Length);
            for (int i1 = 0; i1 < udrMatrixA.rows.Length; i1++)
            {
                Array.Resize(ref udrResultMatrix.rows[i1].elements, udrMatrixA.rows[0].elements.Length);
                for (int i2 = 0; i2 < udrMatrixA.rows[0].elements.Length; i2++)
                {
                    udrResultMatrix.rows[i1].elements[i2] = callingClass.cLibFractions.reduceFraction(callingClass.cLibFractions.addFractions(udrMatrixA.rows[i1].elements[i2], udrMatrixB.rows[i1].elements[i2]));
                }
            }
        }

        if (bolWriteSolutionOnPanel == true)
        {


            addNewPanelToOutput(callingClass.getPanelFromMathText("Matrix addition"));
            addNewPanelToOutput(callingClass.getPanelFromMathText("Matrix A"));
            addNewPanelToOutput(udrMatrixA);
            addNewPanelToOutput(callingClass.getPanelFromMathText("plus Matrix B"));
            addNewPanelToOutput(udrMatrixB);
            addNewPanelToOutput(callingClass.getPanelFromMathText("equals"));
            addNewPanelToOutput(udrResultMatrix);

            pnlOutput.BackColor = pnlOutputFrame.BackColor = Color.Gray;
        }

        return udrResultMatrix;
    }

    /// <summary>
    /// Both matrices must be valid, with the same number of columns (from row 0) and the same
    /// number of rows. IsAValidMatrix already makes each matrix's rows equal in length.
    /// </summary>
    public bool MatricesAreSameSize(udtMatrix udrMatrixA, udtMatrix udrMatrixB)
    {
        if (
          IsAValidMatrix(udrMatrixA) == true &&
          IsAValidMatrix(udrMatrixB) == true &&
          udrMatrixA.rows[0].elements.Length == udrMatrixB.rows[0].elements.Length
          )
        {
            if (udrMatrixA.rows.Length == udrMatrixB.rows.Length)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Computes A + (-1)·B. The inner AddMatrices call uses the non-displaying overload, so it does
    /// not replace the panels created here before the steps are written.
    /// </summary>
    public udtMatrix SubMatrices(udtMatrix udrMatrixA, udtMatrix udrMatrixB, bool bolWriteSolutionOnPanel)
    {
        udtMatrix udrResultMatrix = new udtMatrix();

        if (bolWriteSolutionOnPanel == true)
        {
            pnlOutputFrame = new Panel();
            pnlOutput = new Panel();
            pnlOutput.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlOutput_MouseMove);
            pnlOutputFrame.Controls.Add(pnlOutput);
            pnlOutput.Visible = true;
            pnlOutputFrame.Visible = true;
            pnlOutput.Height = 0;
            udrPanelTopLeft.X = 0;
            udrPanelTopLeft.Y = 0;
            pnlOutput.Top = (int)udrPanelTopLeft.Y;
        }

        if (MatricesAreSameSize(udrMatrixA, udrMatrixB))
        {
            if (udrMatrixA.rows[0].elements.Length == udrMatrixB.rows[0].elements.Length)
                udrResultMatrix = AddMatrices(udrMatrixA, MultiplyMatrixByNumber(udrMatrixB, -1));
        }

        if (bolWriteSolutionOnPanel == true)
        {


            addNewPanelToOutput(callingClass.getPanelFromMathText("Matrix subtraction"));
            addNewPanelToOutput(callingClass.getPanelFromMathText("Matrix A"));
            addNewPanelToOutput(udrMatrixA);
            addNewPanelToOutput(callingClass.getPanelFromMathText("minus Matrix B"));
            addNewPanelToOutput(udrMatrixB);
            addNewPanelToOutput(callingClass.getPanelFromMathText("equals"));
            addNewPanelToOutput(udrResultMatrix);

            pnlOutput.BackColor = pnlOutputFrame.BackColor = Color.Gray;
        }

        return udrResultMatrix;
    }

    /// <summary>
    /// Works only on a valid square matrix; any other input gives a matrix with null rows. It
    /// appends the identity on the right, reduces [A | I], and keeps the right half only when the
    /// left half has become the identity.
    /// </summary>
    public udtMatrix InverseMatrix(udtMatrix udrMatrix, bool bolWriteSolutionOnPanel)
    {
        udtMatrix udrResultMatrix = new udtMatrix();

        if (IsAValidMatrix(udrMatrix) && udrMatrix.rows.Length == udrMatrix.rows[0].elements.Length)
        {
            udtMatrix udrBigMatrix = new udtMatrix();
            // The big matrix gets new row and element arrays, so reducing it never touches A's
            // arrays.
            Array.Resize(ref udrBigMatrix.rows, udrMatrix.rows.Length);

            // create the n x 2n matrix (example shown is 3x6)
            // 1 2 3 1 0 0
            // 4 5 6 0 1 0
            // 7 8 9 0 0 1
            for (int i1 = 0; i1 < udrMatrix.rows.Length; i1++)
            {
                Array.Resize(ref udrBigMatrix.rows[i1].elements, udrMatrix.rows[0].elements.Length + udrMatrix.rows.Length);
                for (int i2 = 0; i2 < udrMatrix.rows[0].elements.Length + udrMatrix.rows.Length; i2++)
                {
                    if (i2 < udrMatrix.rows[0].elements.Length)
                    {
                        udrBigMatrix.rows[i1].elements[i2] = udrMatrix.rows[i1].elements[i2];
                    }
                    else
                    {
                        udrBigMatrix.rows[i1].elements[i2] =
                          i2 == udrMatrix.rows[0].elements.Length + i1 ? callingClass.cLibFractions.getOne() : callingClass.cLibFractions.getZero();
                    }
                }
            }

            // When displaying, solveAugmentedSystem creates the output panels, so the inverse
            // shown afterwards is added to that same output.
            udtMatrix udrPutativeResult = solveAugmentedSystem(udrBigMatrix, bolWriteSolutionOnPanel);
            if (udrPutativeResult.rows != null)
            {
                if (udrPutativeResult.rows[0].elements != null)
                {
                    bool bolLeftIsIdentity = true;
                    Array.Resize(ref udrResultMatrix.rows, udrMatrix.rows.Length);
                    for (int i1 = 0; i1 < udrMatrix.rows.Length; i1++)
                    {
                        Array.Resize(ref udrResultMatrix.rows[i1].elements, udrMatrix.rows[0].elements.Length);
                        // Copies columns n to 2n-1 into result columns 0 to n-1. For a 2x2 input,
                        // big-matrix columns 2 and 3 become result columns 0 and 1.
                        for (int i2 = udrMatrix.rows[0].elements.Length; i2 < udrPutativeResult.rows[0].elements.Length; i2++)
                        {
                            udrResultMatrix.rows[i1].elements[i2 - udrMatrix.rows[0].elements.Length] = udrPutativeResult.rows[i1].elements[i2];
                        }
                        // The left half must have 1/1 on the diagonal and zero numerators
                        // everywhere else. Any other value marks the matrix as singular.
                        for (int i2 = 0; i2 < udrMatrix.rows[0].elements.Length; i2++)
                        {
                            if ((i2 == i1 && thisFractionEqualsOne(udrPutativeResult.rows[i1].elements[i2]) == false) ||
                                (i2 != i1 && udrPutativeResult.rows[i1].elements[i2].numerator != 0))
                                bolLeftIsIdentity = false;
                        }
                    }

                    //a singular matrix has no inverse: its left half did not reduce to the identity
                    if (bolLeftIsIdentity == false) udrResultMatrix = new udtMatrix();
                }
            }

            if (bolWriteSolutionOnPanel == true)
            {
                addNewPanelToOutput(createOutputMatrixPanel(udrResultMatrix));
                pnlOutput.BackColor = pnlOutputFrame.BackColor = Color.Gray;
            }
        }

        return udrResultMatrix;
    }

    /// <summary>
    /// A square identity matrix of the given size.
    /// </summary>
    public udtMatrix getIdentityMatrix(int intSizeSquare)
    {
        return getIdentityMatrix(intSizeSquare, intSizeSquare);
    }

    /// <summary>
    /// The matrix may be rectangular. An entry is 1 where its row index equals its column index and
    /// 0 everywhere else, so a 2x3 result has ones at (0,0) and (1,1).
    /// </summary>
    public udtMatrix getIdentityMatrix(int intNumRows, int intNumElements)
    {
        udtMatrix udrIdMatrix = new udtMatrix();
        Array.Resize(ref udrIdMatrix.rows, intNumRows);
        for (int i1 = 0; i1 < intNumRows; i1++)
        {
            Array.Resize(ref udrIdMatrix.rows[i1].elements, intNumElements);
            for (int i2 = 0; i2 < intNumElements; i2++)
                udrIdMatrix.rows[i1].elements[i2] = i1 == i2 ? callingClass.cLibFractions.getOne() : callingClass.cLibFractions.getZero();
        }
        return udrIdMatrix;
    }

    /// <summary>
    /// Standard matrix product. When displaying, the header panels are added before the sizes are
    /// checked, then either the product or "undefined" is shown.
    /// </summary>
    public udtMatrix matrixMultiplication(udtMatrix udrMatrixA, udtMatrix udrMatrixB, bool bolWriteSolutionOnPanel)
    {
        if (bolWriteSolutionOnPanel == true)
        {
            pnlOutputFrame = new Panel();
            pnlOutput = new Panel();
            pnlOutput.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlOutput_MouseMove);
            pnlOutputFrame.Controls.Add(pnlOutput);
            pnlOutput.Visible = true;
            pnlOutputFrame.Visible = true;
            pnlOutput.Height = 0;
            udrPanelTopLeft.X = 0;
            udrPanelTopLeft.Y = 0;
            pnlOutput.Top = (int)udrPanelTopLeft.Y;

            addNewPanelToOutput(callingClass.getPanelFromMathText("Matrix multiplication"));
            addNewPanelToOutput(callingClass.getPanelFromMathText("Matrix A"));
            addNewPanelToOutput(udrMatrixA);
            addNewPanelToOutput(callingClass.getPanelFromMathText("multiplied by Matrix B"));
            addNewPanelToOutput(udrMatrixB);
            addNewPanelToOutput(callingClass.getPanelFromMathText("equals"));
        }

        udtMatrix udrResultMatrix = new udtMatrix();
        // A's column count must equal B's row count. The result has A's rows and B's columns;
        // otherwise its rows are null.
        if (
          IsAValidMatrix(udrMatrixA) == true &&
          IsAValidMatrix(udrMatrixB) == true &&
          udrMatrixA.rows[0].elements.Length == udrMatrixB.rows.Length
          )
        {
            Array.Resize(ref udrResultMatrix.rows, udrMatrixA.rows.Length);
            for (int i1 = 0; i1 < udrMatrixA.rows.Length; i1++)
            {
                Array.Resize(ref udrResultMatrix.rows[i1].elements, udrMatrixB.rows[0].elements.Length);
                for (int i2 = 0; i2 < udrMatrixB.rows[0].elements.Length; i2++)
                {
                    // Each entry is the dot product of a row of A with a column of B, reduced
                    // after each addition. For example, row 1, 2 times column 3, 4 gives 1·3 + 2·4
                    // = 11.
                    classFractions.udtFraction udrResult = callingClass.cLibFractions.getZero();
                    for (int i3 = 0; i3 < udrMatrixA.rows[0].elements.Length; i3++)
                    {
                        classFractions.udtFraction udrTemp = callingClass.cLibFractions.multiplyFractions(udrMatrixA.rows[i1].elements[i3], udrMatrixB.rows[i3].elements[i2]);
                        udrResult = callingClass.cLibFractions.reduceFraction(callingClass.cLibFractions.addFractions(udrResult, udrTemp));
                    }
                    udrResultMatrix.rows[i1].elements[i2] = udrResult;
                }
            }

            if (bolWriteSolutionOnPanel == true) addNewPanelToOutput(udrResultMatrix);

        }
        else if (bolWriteSolutionOnPanel == true) addNewPanelToOutput(callingClass.getPanelFromMathText("undefined"));

        if (bolWriteSolutionOnPanel == true) pnlOutput.BackColor = pnlOutputFrame.BackColor = Color.Gray;

        return udrResultMatrix;
    }

    /// <summary>
    /// Entry (i, j) moves to (j, i), so a 2x3 matrix becomes 3x2. An invalid input gives a matrix
    /// with null rows.
    /// </summary>
    public udtMatrix TransposeMatrix(udtMatrix udrMatrix)
    {
        udtMatrix udrTransposedMatrix = new udtMatrix();

        if (IsAValidMatrix(udrMatrix))
        {
            // Each transposed row is allocated before filling, because the fill loop writes across
            // rows rather than along them.
            Array.Resize(ref udrTransposedMatrix.rows, udrMatrix.rows[0].elements.Length);
            for (int i2 = 0; i2 < udrMatrix.rows[0].elements.Length; i2++)
                Array.Resize(ref udrTransposedMatrix.rows[i2].elements, udrMatrix.rows.Length);

            for (int i1 = 0; i1 < udrMatrix.rows.Length; i1++)
            {
                for (int i2 = 0; i2 < udrMatrix.rows[0].elements.Length; i2++)
                {
                    udrTransposedMatrix.rows[i2].elements[i1] = udrMatrix.rows[i1].elements[i2];
                }
            }
        }

        return udrTransposedMatrix;
    }

    /// <summary>
    /// Wraps the integer n as the fraction n/1. SubMatrices passes -1 here.
    /// </summary>
    public udtMatrix MultiplyMatrixByNumber(udtMatrix udrMatrix, int intNumber)
    {
        classFractions.udtFraction udrFraction = new classFractions.udtFraction();
        udrFraction.numerator = intNumber;
        udrFraction.denominator = 1;

        return MultiplyMatrixByNumber(udrMatrix, udrFraction);
    }

    /// <summary>
    /// Multiplies every entry by the given fraction. Unlike the other arithmetic here, the products
    /// are not passed through reduceFraction.
    /// </summary>
    public udtMatrix MultiplyMatrixByNumber(udtMatrix udrMatrix, classFractions.udtFraction udrFraction)
    {
        udtMatrix udrProductMatrix = new udtMatrix();

        if (IsAValidMatrix(udrMatrix))
        {
            Array.Resize(ref udrProductMatrix.rows, udrMatrix.rows.Length);
            for (int i1 = 0; i1 < udrMatrix.rows.Length; i1++)
            {
                for (int i2 = 0; i2 < udrMatrix.rows[0].elements.Length; i2++)
                {
                    Array.Resize(ref udrProductMatrix.rows[i1].elements, udrMatrix.rows[0].elements.Length);
                    udrProductMatrix.rows[i1].elements[i2] = callingClass.cLibFractions.multiplyFractions(udrMatrix.rows[i1].elements[i2], udrFraction);
                }
            }
        }

        return udrProductMatrix;
    }

    /// <summary>
    /// A matrix is valid when rows is not null, every row's elements array is not null, and every
    /// row has the same length as row 0.
    /// </summary>
    public bool IsAValidMatrix(udtMatrix udrMatrix)
    {
        int maxNumElements = 0;

        if (udrMatrix.rows == null) return false;
        // Row 0 sets the expected width, and the loop then compares every later row against it.
        if (udrMatrix.rows[0].elements != null) maxNumElements = udrMatrix.rows[0].elements.Length;
        else return false;

        for (int i1 = 1; i1 < udrMatrix.rows.Length; i1++)
        {
            if (udrMatrix.rows[i1].elements == null) return false;
            if (udrMatrix.rows[i1].elements.Length != maxNumElements) return false;
        }

        return true;
    }

    /// <summary>
    /// Multiplies each nonzero entry by the inverseFraction of the entry in the given column, and
    /// leaves zero entries as they are. The row is a struct copy, but its elements array is the
    /// caller's, so the caller sees the change; solveAugmentedSystem passes rows from a CopyMatrix
    /// copy for this reason.
    /// </summary>
    private udtMatrixRow reduceRowForThisColumn(udtMatrixRow udrRow, int intColumn)
    {
        classFractions.udtFraction udrInverse = callingClass.cLibFractions.inverseFraction(udrRow.elements[intColumn]);
        for (int i1 = 0; i1 < udrRow.elements.Length; i1++)
        {
            if (udrRow.elements[i1].numerator != 0)
                udrRow.elements[i1] = callingClass.cLibFractions.multiplyFractions(udrRow.elements[i1], udrInverse);
        }
        return udrRow;
    }

    /// <summary>
    /// Classifies the matrix when the caller does not need the deciding row.
    /// </summary>
    private enuLinearEquationTypeSolution testAugmentedMatrix(udtMatrix udrAugmentedMatrix)
    {
        int intTestBreakingRow = 0;
        return testAugmentedMatrix(udrAugmentedMatrix, ref intTestBreakingRow);
    }

    /// <summary>
    /// Starts by assuming a unique solution and demotes it when the coefficient block is not the
    /// identity. It then looks for the first row whose coefficients are all zero. That row decides
    /// between infinitely many solutions (0 = 0) and no solution (0 = c), and its index is returned
    /// through intTestBreakingRow.
    /// </summary>
    private enuLinearEquationTypeSolution testAugmentedMatrix(udtMatrix udrAugmentedMatrix, ref int intTestBreakingRow)
    {
        enuLinearEquationTypeSolution enuResult = enuLinearEquationTypeSolution.Unique_Solution;
        intTestBreakingRow = 0;

        // Fewer rows than unknowns cannot give a unique solution. For example, 2 rows of 4
        // elements means 3 unknowns, so the result starts as Infinitely_Many_Solutions.
        if (udrAugmentedMatrix.rows.Length < udrAugmentedMatrix.rows[0].elements.Length - 1)
        {
            enuResult = enuLinearEquationTypeSolution.Infinitely_Many_Solutions;
        }
        else
        {
            // Checks the identity pattern. The diagonal must be exactly 1/1 and every other
            // coefficient must have a zero numerator. For example, rows 1, 0 | 2 and 0, 1 | 3 stay
            // Unique_Solution.
            for (int i1 = 0; i1 < udrAugmentedMatrix.rows.Length; i1++)
            {
                for (int i2 = 0; i2 < udrAugmentedMatrix.rows[0].elements.Length - 1; i2++)
                {
                    if ((i2 == i1 && thisFractionEqualsOne(udrAugmentedMatrix.rows[i1].elements[i2]) == false) ||
                        (i2 != i1 && udrAugmentedMatrix.rows[i1].elements[i2].numerator != 0))
                    {
                        enuResult = enuLinearEquationTypeSolution.Infinitely_Many_Solutions;
                        break;
                    }
                }
            }
        }

        if (enuResult == enuLinearEquationTypeSolution.Unique_Solution) return enuResult;

        // Absolute values are summed so that opposite signs cannot cancel; 1 and -1 give 2, not 0.
        // If no row has all-zero coefficients, the result stays Infinitely_Many_Solutions.
        for (int i1 = 0; i1 < udrAugmentedMatrix.rows.Length; i1++)
        {
            int intSumCoefficients = 0;
            int intConstant = 0;
            for (int i2 = 0; i2 < udrAugmentedMatrix.rows[i1].elements.Length - 1; i2++)
                intSumCoefficients += Math.Abs(udrAugmentedMatrix.rows[i1].elements[i2].numerator);
            intConstant = Math.Abs(udrAugmentedMatrix.rows[i1].elements[udrAugmentedMatrix.rows[i1].elements.Length - 1].numerator);

            // Only the first all-zero row is examined. 0, 0 | 5 gives No_Solution and 0, 0 | 0
            // gives Infinitely_Many_Solutions.
            if (intSumCoefficients == 0)
            {
                if (intConstant == 0) enuResult = enuLinearEquationTypeSolution.Infinitely_Many_Solutions;
                else enuResult = enuLinearEquationTypeSolution.No_Solution;
                intTestBreakingRow = i1;
                break;
            }
        }

        return enuResult;
    }

    /// <summary>
    /// The fraction -1/1. It is multiplied by a column entry to get the elimination factor.
    /// </summary>
    private classFractions.udtFraction getNegativeOneFraction()
    {
        classFractions.udtFraction udrFraction = new classFractions.udtFraction();
        udrFraction.denominator = 1;
        udrFraction.numerator = -1;
        return udrFraction;
    }

    /// <summary>
    /// Exchanges two whole row structs in the rows array, which is shared with the caller. Row
    /// indices are zero-based, while the captions built by callers use one-based numbers.
    /// </summary>
    private void swapRows(ref udtMatrix udrMatrix, int intRow1, int intRow2)
    {
        udtMatrixRow udrTemp = udrMatrix.rows[intRow1];
        udrMatrix.rows[intRow1] = udrMatrix.rows[intRow2];
        udrMatrix.rows[intRow2] = udrTemp;
    }

    /// <summary>
    /// Only the exact form 1/1 counts. An unreduced 2/2 does not, which is why entries are reduced
    /// before they are tested.
    /// </summary>
    private bool thisFractionEqualsOne(classFractions.udtFraction udrFraction)
    {
        return udrFraction.numerator == 1 && udrFraction.denominator == 1;
    }

    /// <summary>
    /// Checks that rows is not null and that every row has the same element count as row 0. Unlike
    /// IsAValidMatrix, it reads each elements.Length directly.
    /// </summary>
    private bool validAugmentedMatrix(udtMatrix udrAugmentedMatrix)
    {
        if (udrAugmentedMatrix.rows == null) return false;

        int intNumElements = udrAugmentedMatrix.rows[0].elements.Length;
        for (int i1 = 0; i1 < udrAugmentedMatrix.rows.Length; i1++)
        {
            if (udrAugmentedMatrix.rows[i1].elements.Length != intNumElements) return false;
        }
        return true;
    }


    #endregion convert & create


    #region step by step writing on panel

    /// <summary>
    /// Builds the final result text, turns it into a panel with getPanelFromMathText, and places it
    /// on a yellow background 5 pixels below pnlLatestMatrix. At least one step panel must already
    /// have been added.
    /// </summary>
    private void addResultLabelToOutPutPanel(udtMatrix udrAugmentedMatrix)
    {
        Panel pnlResult = null;
        switch (udrAugmentedMatrix.typeSolution)
        {
            case enuLinearEquationTypeSolution.Infinitely_Many_Solutions:
            case enuLinearEquationTypeSolution.No_Solution:
                // For these two outcomes the text is just the member name with underscores
                // replaced by spaces.
                pnlResult = callingClass.getPanelFromMathText(udrAugmentedMatrix.typeSolution.ToString().Replace("_", " "));
                break;

            case enuLinearEquationTypeSolution.Unique_Solution:
                string strResult = "Unique Solution : ";
                for (int i1 = 0; i1 < udrAugmentedMatrix.rows.Length; i1++)
                {
                    // Each unknown gets a term made of its one-based index and the last-column
                    // value of its row. The pieces are wrapped in the markup tokens that
                    // getPanelFromMathText reads, and the terms are separated by semicolons.
                    strResult = strResult
                        + "X«sub»" + (i1 + 1).ToString()
                        + "«!»«reg» = «!»«fra»"
                        + callingClass.cLibFractions.getStringFromFraction(udrAugmentedMatrix.rows[i1].elements[udrAugmentedMatrix.rows[i1].elements.Length - 1])
                        + "«!»"
                        + (i1 < udrAugmentedMatrix.rows.Length - 1 ? ";    " : "");
                }
                pnlResult = callingClass.getPanelFromMathText(strResult);
                break;
        }

        // The output panel grows so that the result label, plus a 5-pixel margin, stays inside it.
        pnlOutput.Controls.Add(pnlResult);
        pnlResult.Visible = true;
        pnlResult.Top = pnlLatestMatrix.Top + pnlLatestMatrix.Height + 5;
        pnlResult.Left = 5;
        pnlResult.BackColor = Color.Yellow;
        if (pnlOutput.Width < pnlResult.Left + pnlResult.Width + 5) pnlOutput.Width = pnlResult.Left + pnlResult.Width + 5;
        if (pnlOutput.Height < pnlResult.Top + pnlResult.Height + 5) pnlOutput.Height = pnlResult.Top + pnlResult.Height + 5;
    }

    /// <summary>
    /// Draws a row-operation caption such as R2&lt;-&gt;R1 or -3R1+R2 -&gt; R2 as a row of labels.
    /// It is placed to the right of the latest step panel, level with the affected row.
    /// </summary>
    private void addOperationPanel(string strText, udtMatrix udrMatrix, int intRow)
    {
        Panel pnlOperation = new Panel();
        pnlOutput.Controls.Add(pnlOperation);
        pnlOperation.Visible = true;
        pnlOperation.Height = callingClass.mainFont.Height;

        // Before any step panel exists, the caption is placed at a fixed 10,10.
        if (pnlLatestMatrix != null)
        {
            pnlOperation.Left = pnlLatestMatrix.Left + pnlLatestMatrix.Width;
            // The caption's top is moved down in proportion to the row's position. For row 3 of a
            // 3-row matrix that is 90 pixels tall, it sits 2/3 × 90 = 60 pixels below the matrix
            // top.
            pnlOperation.Top = pnlLatestMatrix.Top + (int)((double)(intRow - 1) / (double)udrMatrix.rows.Length * pnlLatestMatrix.Height);
        }
        else
        {
            pnlOperation.Left = 10;
            pnlOperation.Top = 10;
        }

        Font fntNumbersForFraction = new Font(classMath.conFontFamily, 8);
        Font fntNumbers = new Font(classMath.conFontFamily, 20);
        Font fntLetters = new Font(classMath.conFontFamily, 20);
        Font fntAbove = new Font(classMath.conFontFamily, 8);
        Font fntOperators = new Font(classMath.conFontFamily, 20);

        int intTopShiftNumeratorFraction = (int)(callingClass.mainFont.Height * 0.1);
        int intTopShiftDenominatorFraction = (int)(callingClass.mainFont.Height * 0.6);
        int intTopShiftDivisionSign = (int)(callingClass.mainFont.Height * 0.4);
        int intTopShiftNumber = (int)(callingClass.mainFont.Height * 0.2);
        int intTopShiftLetter = (int)(callingClass.mainFont.Height * 0.2);
        int intTopShiftNumberAbove = (int)(callingClass.mainFont.Height * 0.7);
        int intTopShiftOperator = (int)(callingClass.mainFont.Height * 0.4);

        int intLeft = 0;

        // Character classes used to cut the caption into pieces: a factor (sign, digits, slash),
        // the row letters, the row number, and operators (space, <, -, >, +).
        string strLetters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
        string strFractionChars = "-/0123456789";
        string strOperators = " <->+";
        string strDigits = "0123456789";

        // Each pass takes at most one factor, one letter group, one row number and one operator
        // group, in that order. For example, R2<->R1 gives R, 2 and <-> on the first pass, then R
        // and 1 on the second.
        while (strText.Length > 0)
        {
            char chrCurrent;
            int intIndex;

            // leading factor, possibly a fraction
            if (strText.Length > 0)
            {
                intIndex = 0;
                chrCurrent = strText[intIndex];
                // The factor scan stops one character before the end, so it never takes the final
                // character of the caption.
                while (strFractionChars.Contains(chrCurrent) && intIndex < strText.Length - 1)
                {
                    intIndex++;
                    chrCurrent = strText[intIndex];
                }

                if (intIndex > 0)
                {
                    string strFactor = strText.Substring(0, intIndex);
                    strText = strText.Substring(intIndex);
                    if (strFactor.Length > 0)
                    {
                        // A factor that contains a slash is drawn as a small fraction, the same
                        // way as in the equations panel. Any other factor is drawn as a full-size
                        // number.
                        intIndex = strFactor.IndexOf("/");
                        if (intIndex > 0)
                        {
                            Label lblNumerator = new Label();
                            lblNumerator.AutoSize = true;
                            lblNumerator.Font = fntNumbersForFraction;
                            lblNumerator.Text = strFactor.Substring(0, intIndex);
                            pnlOperation.Controls.Add(lblNumerator);
                            lblNumerator.Visible = true;
                            lblNumerator.Top = intTopShiftNumeratorFraction;
                            lblNumerator.Left = intLeft;
                            lblNumerator.BringToFront();
                            intLeft = lblNumerator.Left + lblNumerator.Width - 5;

                            Label lblDivisionSign = new Label();
                            lblDivisionSign.AutoSize = true;
                            lblDivisionSign.Font = fntNumbersForFraction;
                            lblDivisionSign.Text = "/";
                            pnlOperation.Controls.Add(lblDivisionSign);
                            lblDivisionSign.Visible = true;
                            lblDivisionSign.Top = intTopShiftDivisionSign;
                            lblDivisionSign.Left = intLeft;
                            intLeft = lblDivisionSign.Left + lblDivisionSign.Width - 5;

                            Label lblDenominator = new Label();
                            lblDenominator.AutoSize = true;
                            lblDenominator.Font = fntNumbersForFraction;
                            lblDenominator.Text = strFactor.Substring(intIndex + 1);
                            pnlOperation.Controls.Add(lblDenominator);
                            lblDenominator.Visible = true;
                            lblDenominator.Top = intTopShiftDenominatorFraction;
                            lblDenominator.Left = intLeft;
                            lblDenominator.BringToFront();
                            intLeft = lblDenominator.Left + lblDenominator.Width;
                        }
                        else
                        {
                            Label lblNumber = new Label();
                            lblNumber.AutoSize = true;
                            lblNumber.Font = fntNumbers;
                            lblNumber.Text = strFactor;
                            pnlOperation.Controls.Add(lblNumber);
                            lblNumber.Visible = true;
                            lblNumber.Top = intTopShiftNumber;
                            lblNumber.Left = intLeft;
                            lblNumber.BringToFront();
                            intLeft = lblNumber.Left + lblNumber.Width - 5;
                        }
                    }
                }
            }

            // row letter
            if (strText.Length > 0)
            {
                // Letters such as R are drawn in the large font at the letter offset.
                intIndex = 0;
                chrCurrent = strText[intIndex];
                while (strLetters.Contains(chrCurrent) && intIndex < strText.Length)
                {
                    intIndex++;
                    chrCurrent = strText[intIndex];
                }

                if (intIndex > 0)
                {
                    string strLetter = strText.Substring(0, intIndex);
                    strText = strText.Substring(intIndex);
                    if (strLetter.Length > 0)
                    {
                        Label lblLetter = new Label();
                        lblLetter.AutoSize = true;
                        lblLetter.Font = fntLetters;
                        lblLetter.Text = strLetter;
                        pnlOperation.Controls.Add(lblLetter);
                        lblLetter.Visible = true;
                        lblLetter.Top = intTopShiftLetter;
                        lblLetter.Left = intLeft;
                        lblLetter.BringToFront();
                        intLeft = lblLetter.Left + lblLetter.Width - 5;
                    }
                }
            }

            // row number
            if (strText.Length > 0)
            {
                intIndex = 0;
                chrCurrent = strText[intIndex];
                // The row number is drawn in the small font at the lowest offset, which places it
                // below the R like a subscript.
                while (strDigits.Contains(chrCurrent) && intIndex < strText.Length - 1)
                {
                    intIndex++;
                    chrCurrent = strText[intIndex];
                }

                // The digit scan also stops before the last character. A single remaining
                // character is therefore taken as the row number, which is how the final 1 in R1
                // is drawn.
                if (intIndex > 0 || strText.Length == 1)
                {
                    string strNumberAbove = strText.Substring(0, strText.Length == 1 ? 1 : intIndex);
                    strText = strText.Substring(strText.Length == 1 ? 1 : intIndex);
                    if (strNumberAbove.Length > 0)
                    {
                        Label lblNumberAbove = new Label();
                        lblNumberAbove.AutoSize = true;
                        lblNumberAbove.Font = fntAbove;
                        lblNumberAbove.Text = strNumberAbove;
                        pnlOperation.Controls.Add(lblNumberAbove);
                        lblNumberAbove.Visible = true;
                        lblNumberAbove.Top = intTopShiftNumberAbove;
                        lblNumberAbove.Left = intLeft;
                        lblNumberAbove.BringToFront();
                        intLeft = lblNumberAbove.Left + lblNumberAbove.Width + 5;
                    }
                }
            }

            // operator
            if (strText.Length > 0)
            {
                intIndex = 0;
                chrCurrent = strText[intIndex];
                // A run of operator characters, such as <-> or the spaced " -> ", becomes one
                // label.
                while (strOperators.Contains(chrCurrent) && intIndex < strText.Length)
                {
                    intIndex++;
                    chrCurrent = strText[intIndex];
                }

                if (intIndex > 0)
                {
                    string strOperator = strText.Substring(0, intIndex);
                    strText = strText.Substring(intIndex);
                    if (strOperator.Length > 0)
                    {
                        Label lblOperator = new Label();
                        lblOperator.AutoSize = true;
                        lblOperator.Font = fntOperators;
                        lblOperator.Text = strOperator;
                        pnlOperation.Controls.Add(lblOperator);
                        lblOperator.Visible = true;
                        lblOperator.Top = intTopShiftOperator;
                        lblOperator.Left = intLeft;
                        lblOperator.BringToFront();
                        intLeft = lblOperator.Left + lblOperator.Width + 5;
                    }
                }
            }
        }

        // The caption panel's width is the final x position. The output panel grows to hold it
        // plus a 5-pixel margin.
        pnlOperation.Width = intLeft;
        if (pnlOutput.Width < pnlOperation.Left + pnlOperation.Width + 5) pnlOutput.Width = pnlOperation.Left + pnlOperation.Width + 5;
    }

    /// <summary>
    /// Draws the matrix with createOutputMatrixPanel and appends the result as the next step.
    /// </summary>
    private void addNewPanelToOutput(udtMatrix udrMatrix)
    {
        Panel pnlMatrix = createOutputMatrixPanel(udrMatrix);
        addNewPanelToOutput(pnlMatrix);
    }

    /// <summary>
    /// classMath places the new step inside pnlOutput, and the step then becomes pnlLatestMatrix.
    /// Any panel becomes the anchor, including text panels, so later captions and results are
    /// placed relative to whatever was appended last.
    /// </summary>
    public void addNewPanelToOutput(Panel pnlNewSolutionStep)
    {
        // pnlOutput is passed by ref, so classMath can reassign the field.
        callingClass.addNewPanelToOutput(ref pnlOutput, pnlNewSolutionStep);
        pnlLatestMatrix = pnlNewSolutionStep;
    }

    #endregion step by step writing on panel
}
