using System;
using System.Drawing;
using System.Windows.Forms;

namespace testClassMath
{
    /// <summary>
    /// Shared helper passed to each linked library. It holds the math-text markers, the common
    /// font, output panel layout, angle helpers and the renderer that turns marked-up text into a
    /// panel of labels.
    /// </summary>
    public class classMath
    {
        //Define delineators here
        public const string conMTD_RegOpen = "«reg»";
        public const string conMTD_SubOpen = "«sub»";
        public const string conMTD_SupOpen = "«sup»";
        public const string conMTD_FraOpen = "«fra»";
        /// <summary>
        /// One closing marker serves all four openers. A segment ends at the first close found
        /// after its opener, so segments cannot be nested.
        /// </summary>
        public const string conMTD_Close = "«!»";

        //Fonts
        public const string conFontFamily = "Ms sans-serif";

        #region "Linked Libraries"

        public classLinearEquations cLibLinearEquations;
        public classFractions cLibFractions;

        #endregion

        //A font for use with all math draws
        public Font mainFont = new Font(conFontFamily, 24);

        public classMath()
        {
            // Field initializers such as mainFont have already run when the libraries receive
            // this. cLibFractions is still null while classLinearEquations is being built.
            cLibLinearEquations = new classLinearEquations(this);
            cLibFractions = new classFractions(this);
        }
         
        //Visually add a new panel to the overall output panel
        //  This method steps the solution controls down the panel and extends the 
        //  output panel to hold all of the solution steps
        public void addNewPanelToOutput(ref Panel pnlOutput, Panel pnlNewSolutionStep)
        {

            pnlOutput.BackColor = System.Drawing.Color.White;
            pnlNewSolutionStep.BackColor = System.Drawing.Color.White;

            pnlOutput.Controls.Add(pnlNewSolutionStep);

            // Grows the output by the new step plus a 25 px gap, then places the step 12 px above
            // the new bottom. With a 100 px output whose last step ended at 88 and a 40 px step,
            // the height becomes 165 and the step top 113, leaving 25 px between steps.
            pnlOutput.Height = pnlOutput.Height + 25 + pnlNewSolutionStep.Height;

            pnlNewSolutionStep.Top = pnlOutput.Height - pnlNewSolutionStep.Height - 12;
            pnlNewSolutionStep.Left = 5;

            // Width only ever grows, to fit the widest step with 5 px on each side.
            if (pnlOutput.Width < (pnlNewSolutionStep.Left + pnlNewSolutionStep.Width + 5))
                pnlOutput.Width = pnlNewSolutionStep.Left + pnlNewSolutionStep.Width + 5;
        }

        /// <summary>
        /// A routine that calibrates the position of the pnlOutput panel containing the results
        /// based on the location of the mouse.  The routine resets the location and dimensions 
        /// of the pnlOutput panel based on where the mouse is pointing.  This is done to give the 
        /// effect of scrolling to the user.
        /// </summary>
        /// <param name="pnlOutput">Contains results from solution steps (child to pnlOutputFrame and parent to pnlNewSolutionStep panels)</param>
        /// <param name="pnlOutputFrame">Frame that contains the pnlOutput panel (parent panel)</param>
        /// <param name="ptMouse">Mouse coordinates from the on EventArgs</param>
        /// <param name="udrTopLeft">Screen coordinates of pnlOutput</param>
        public void handle_MouseOverPnlOutput(ref Panel pnlOutputFrame, ref Panel pnlOutput, Point ptMouse, ref udtCartesianDoubles udrTopLeft)
        {
            // Edge band that starts scrolling: 30% of the frame height, used for the left and
            // right bands as well. A 200 px frame gives a 60 px band.
            int intOffset = (int)((double)pnlOutputFrame.Height * 0.30);

            double dblDelta;

                //Check vertically first

                if (pnlOutput.Height < pnlOutputFrame.Height)
                {
                    // Content shorter than the frame has nothing to scroll, so it stays pinned at
                    // the top.
                    pnlOutput.Top = 0;
                }
                else
                {
                    // ptMouse is compared in pnlOutput's own coordinates, where the visible area
                    // starts at -Top.
                    if (ptMouse.Y < ((-pnlOutput.Top) + intOffset))
                    {
                        //In the top margin
                        dblDelta = ((double)(((-pnlOutput.Top) + intOffset) - ptMouse.Y) / (double)intOffset);

                        //Check for the the top having achieved limits
                        if ((pnlOutput.Top + dblDelta) > 0)
                        {
                            //At limit
                            pnlOutput.Top = 0;
                        }
                        else
                        {
                            // dblDelta runs from 0 at the inner edge of the band to 1 at the frame
                            // edge, so each call moves about one pixel at most. With a 60 px band
                            // and the mouse 15 px below the visible top it is 0.75. udrTopLeft
                            // keeps the fractions, because Top is an int and would drop every move
                            // under one pixel.
                            udrTopLeft.Y = udrTopLeft.Y + dblDelta;
                            pnlOutput.Top = (int)udrTopLeft.Y;
                        }

                    }
                    else if (ptMouse.Y > ((-pnlOutput.Top) + pnlOutputFrame.Height - intOffset))
                    {
                        //In the bottom margin
                        dblDelta = ((double)(ptMouse.Y - (((-pnlOutput.Top) + pnlOutputFrame.Height) - intOffset)) / (double)intOffset);

                        //Check for the the bottom having achieved limits
                        if ((pnlOutput.Top - dblDelta) < (-pnlOutput.Height + pnlOutputFrame.Height))
                        {
                            //At limit
                            pnlOutput.Top = -pnlOutput.Height + pnlOutputFrame.Height;
                        }
                        else
                        {
                            // The branch above stops Top at frame height minus output height, so
                            // the content's bottom never rises above the frame's bottom.
                            udrTopLeft.Y = udrTopLeft.Y - dblDelta;
                            pnlOutput.Top = (int)udrTopLeft.Y;
                        }
                    }
                }

                //Check horizontal
                if (pnlOutput.Width < pnlOutputFrame.Width)
                {
                    // Same rules as the vertical pass, applied to Left and the frame width.
                    pnlOutput.Left = 0;
                }
                else
                {
                    if (ptMouse.X < (-pnlOutput.Left + intOffset))
                    {
                        //In the left margin
                        dblDelta = (double)((-pnlOutput.Left + intOffset) - ptMouse.X) / (double)intOffset;

                        //Check for the left side having achieved limits
                        if ((pnlOutput.Left + dblDelta) > 0)
                        {
                            //At limit
                            pnlOutput.Left = 0;
                        }
                        else
                        {
                            udrTopLeft.X = udrTopLeft.X + dblDelta;
                            pnlOutput.Left = (int)udrTopLeft.X;
                        }

                    }
                    else if (ptMouse.X > (-pnlOutput.Left + pnlOutputFrame.Width - intOffset))
                    {
                        //In the right margin
                        dblDelta = (double)(ptMouse.X - ((-pnlOutput.Left + pnlOutputFrame.Width) - intOffset)) / (double)intOffset;

                        //Check for the the right side having achieved limits
                        if ((pnlOutput.Left - dblDelta) < (-pnlOutput.Width + pnlOutputFrame.Width))
                        {
                            //At limit
                            pnlOutput.Left = -pnlOutput.Width + pnlOutputFrame.Width;
                        }
                        else
                        {
                            udrTopLeft.X = udrTopLeft.X - dblDelta;
                            pnlOutput.Left = (int)udrTopLeft.X;
                        }
                    }
                }
        }


        #region "Geometry Functions"

        public Double arcTan(Double dX, Double dY)
        {
            /* ArcTan grabs the arctan of the length between two points. The dX
            *  and dY values are the difference of X and Y between your points.
            *  Unlike standard arc tan calculation, this one will produce to 
            *  meanful values:  0.000 to 6.283 radians
            */

            Double dTheta = 0;

            // A zero dX is handled first so Atan never divides by zero. When dX and dY are both
            // zero, the result is pi/2.
            if (dX == 0)
                if (dY < 0)
                    // Location 0: dTheta = 270 degrees; 4.71 radians
                    dTheta = ((270 * Math.PI) / 180);
                else
                    // Location 1: dTheta = 90 degrees; 1.57 radians
                    dTheta = ((90 * Math.PI) / 180);
            else
            {
                // Atan returns only -pi/2..pi/2 and loses the sign of dX, so the branches below
                // restore the quadrant.
                dTheta = Math.Atan(dY / dX);
                // Left half: adding pi fixes both signs of dY. For dX = -1 and dY = 1, Atan(-1) =
                // -pi/4, plus pi gives 3pi/4.
                if (dX < 0)
                {
                    if (dY < 0)
                        // Location 2: dTheta = 180 plus atan degrees; 
                        dTheta = ((180 * Math.PI) / 180) + dTheta;
                    else
                        // Location 3: dTheta = 180 plus atan degrees; 
                        dTheta = ((180 * Math.PI) / 180) + dTheta;
                }
                else if (dX > 0)
                {
                    // For dX = 1 and dY = -1, -pi/4 plus 2pi gives 7pi/4. When dX > 0 and dY >= 0,
                    // the angle is already in 0..pi/2.
                    if (dY < 0)
                        // Location 4: 360 plus atan degrees; 
                        dTheta = ((360 * Math.PI) / 180) + dTheta;
                }

            }

            //finalize angle
            cleanAngle(ref dTheta);
            return dTheta;

        }

        /// <summary>
        /// Return the hypotenus of a right triangle given its adjacent and opposite sides
        /// </summary>
        public Double getHypotenusOfSquareTriangle(Double x, Double y)
        {

            return System.Math.Sqrt(System.Math.Pow(x, 2) + System.Math.Pow(y, 2)); 

        }

        /// <summary>
        /// Returns an Azimuth in radians from one point to the next based on screen cooridinates
        /// </summary>
        public udtRadian getRadianFromTwoPoints(System.Drawing.Point udrPoint1, System.Drawing.Point udrPoint2)
        {
            //Takes in two mouse positions, gets the differental
            //    calculates angle and hypotenus 
            Point udrPointDelta = new Point();

            // The delta points from udrPoint2 to udrPoint1. Screen Y grows downward, so angles
            // turn clockwise on screen: udrPoint1 straight below udrPoint2 gives pi/2.
            udrPointDelta.X = udrPoint1.X - udrPoint2.X;
            udrPointDelta.Y = udrPoint1.Y - udrPoint2.Y;

            udtRadian udrRadCoor = new udtRadian();

            udrRadCoor.radius = getHypotenusOfSquareTriangle(udrPointDelta.X, udrPointDelta.Y);

            //Get the angle
            // The arcTan call takes in the differental of the mouse movement
            udrRadCoor.angle = arcTan(udrPointDelta.X, udrPointDelta.Y);

            return udrRadCoor;

        }

        /// <summary>
        /// Cleans a udrRadCoor such that the angle fits within the bounds 0 to 6.283
        /// </summary>
        public void cleanRadians(ref udtRadian udrRadCoor)
        {

            cleanAngle(ref udrRadCoor.angle);

        }

        /// <summary>
        /// Brings a finite angle into 0..2pi by whole turns, both in place and as the return value;
        /// 2pi itself is kept. Each pass removes one turn, so the loop count grows with the angle's
        /// size. NaN fails both tests and comes back unchanged.
        /// </summary>
        public double cleanAngle(ref double angle)
        {
            while (angle < 0)
                angle = angle + (2 * Math.PI);

            while (angle > (2 * Math.PI))
                angle = angle - (2 * Math.PI);

            return angle;

        }

        #endregion


                public double roundToNthDecimal(double dblInput, int intDecimalPosition)
        {
            //Shifts the decimal before rounding and then shifts it back after
            double dblOutput = dblInput * Math.Pow(10, intDecimalPosition);
            // Rounds halves away from zero. With one place, 1.25 becomes 12.5, then 13, then 1.3,
            // and -1.25 becomes -1.3. The default Math.Round would give 12.
            dblOutput = Math.Round(dblOutput, MidpointRounding.AwayFromZero);
            dblOutput = dblOutput / Math.Pow(10, intDecimalPosition);
            return dblOutput;
        }
        /// <summary>
        /// Generates a panel containing labels that represent a math equation from a string
        /// </summary>
        public Panel getPanelFromMathText(string strText)
        {

            // Steps ()
            //  Step 1.  Returns a new panel contained all of the labels that
            //    are dynamically created in order to take take the simple
            //    math string and covert it to a nice looking math equation
            //    So what it does is it takes this:
            //
            //       a0(t) = «sub»m«!»/(«sup»2«!»*«reg»pi«!») * integral of (1/s)*(«reg»e«!»^-2*s*K2) from -infinity to infinity«sup»-infinity«!»«sup»infinity«!»
            //
            //    And walks through the string, creates labels, dynamically, to show it like this (does not actually show any image!):
            //
            //    a0 (t) = 1
            //         m
            //          ----------- * Integral of (1/s) * (e^(-2s * K2)) from -infinity to infinity
            //            2   pie
            //

            //Make a new panel and set it up to hold the references labels
            Panel pnlNewPanel = new Panel();
            pnlNewPanel.Visible = true;
            // Height stays at one mainFont line, and the label tops below are fractions of it.
            // With a 40 px font height, the numerator sits at 4, the divider at 16, the
            // denominator at 24 and subscripts at 28.
            pnlNewPanel.Height = mainFont.Height;

            //Define a few fonts for specific line items
            Font fontFraction = new Font(conFontFamily, 8);
            Font fontVariableNonScripted = new Font(conFontFamily, 20);
            Font fontRegular = new Font(conFontFamily, 20);
            Font fontSubScriptedVariable = new Font(conFontFamily, 8);
            Font fontSuperScriptedVariable = new Font(conFontFamily, 8);

            //Determine the heights of the respective items so that the bottoms are lined up and the text flows nicely
            //Top of the fraction area
            int intFractionTopNumerator = (int)(mainFont.Height * 0.1);
            //Bottom of the fraction area
            int intFractionTopDenominator = (int)(mainFont.Height * 0.6);
            //Divide area
            int intFractionTopDivide = (int)(mainFont.Height * 0.4);

            //Non-scripted variables 
            int intFontNonScriptedTop = (int)(mainFont.Height * 0.2);

            //Regular text 
            int intFontRegularTop = (int)(mainFont.Height * 0.2);

            //Subscript
            int intFontSubScriptedTop = (int)(mainFont.Height * 0.7);

            //Some constants
            int intLineTop = 0; //Offset from the top of page in a new line
            int intLineLeft = 0; //Offset from left side of the page in new line
            // Regular and fraction labels overlap the next segment by this much. Sub- and
            // superscripts leave the same amount as a gap instead.
            int intLineWidthOffset = 5; //Generally asthetic offset used to overlap the ends of segments for visual sake

            enuMathTextDelineatorTypes udtMarkerType = enuMathTextDelineatorTypes.regular;
            // Order must match enuMathTextDelineatorTypes, because the loop below indexes this
            // array by the enum value.
            string[] strMarker = { conMTD_RegOpen, conMTD_SubOpen, conMTD_SupOpen, conMTD_FraOpen };
            string strResult = "";

            while (strText.Length > 0)
            {
                //Reset meta variables for this segment
                udtMarkerType = enuMathTextDelineatorTypes.regular;
                int[] intMarkerIndex = { -1, -1, -1, -1 };
                // Sentinel above any usable index. A marker found at or beyond it is ignored like
                // a missing one, and the rest of the text goes out as plain text.
                int intNotFound = 100000;
                int intMinimumMarkerIndex = intNotFound;

                //Get the index of each marker, if it failed to find the index then set it so something we can ignore
                for (enuMathTextDelineatorTypes t = enuMathTextDelineatorTypes.regular;
                    t <= enuMathTextDelineatorTypes.fraction;
                    t++)
                {
                    intMarkerIndex[(int)t] = strText.IndexOf(strMarker[(int)t]);

                    if (intMarkerIndex[(int)t] >= 0)
                    {
                        //A valid location

                        //Check to see if it is the closest
                        if (intMarkerIndex[(int)t] < intMinimumMarkerIndex)
                        {
                            udtMarkerType = t;
                            intMinimumMarkerIndex = intMarkerIndex[(int)t];
                        }
                    }
                }

                // Greater than zero also covers the not-found sentinel; zero means a marker opens
                // the text.
                if (intMinimumMarkerIndex > 0)
                {
                    //Marker is not at the first character, so, print the entire string before it as regular text

                    udtMarkerType = enuMathTextDelineatorTypes.regular;

                    if (intMinimumMarkerIndex == intNotFound)
                    {
                        //No markers found
                        strResult = strText;
                        strText = "";
                    }
                    else
                    {
                        //There are more markers
                        strResult = strText.Substring(0, intMinimumMarkerIndex);
                        strText = strText.Substring(intMinimumMarkerIndex);
                    }
                }
                else
                {
                    //Marker was found as first char

                    //Eliminate the marker
                    strText = strText.Substring(strMarker[(int)udtMarkerType].Length);

                    //Find the closing marker; all strings are closed
                    int intCloseBracket = strText.IndexOf(conMTD_Close);

                    // '«sub»a«sup»b«!»c«!»' gives the subscript 'a«sup»b', then 'c«!»' as plain
                    // text, because the close marker is not an opener.
                    if (intCloseBracket >= 0)
                    {
                        strResult = strText.Substring(0, intCloseBracket);

                        strText = strText.Substring(intCloseBracket + conMTD_Close.Length);
                    }
                    else
                    {
                        //Not closed: the rest of the string is this segment
                        strResult = strText;
                        strText = "";
                    }
                }

                //Once here we have our string set to string result and the delineator set to udtMarkerType
                switch (udtMarkerType)
                {
                    case enuMathTextDelineatorTypes.regular:

                        // Empty regular, subscript and superscript segments add no label. The
                        // fraction case below has no such check.
                        if (strResult.Length > 0)
                        {
                            //Handle regular strings
                            Label lblRegular = new Label();
                            lblRegular.AutoSize = true;
                            lblRegular.Font = fontVariableNonScripted;
                            lblRegular.Text = strResult;
                            pnlNewPanel.Controls.Add(lblRegular);
                            lblRegular.Visible = true;
                            lblRegular.Top = intLineTop + intFontNonScriptedTop;
                            lblRegular.Left = intLineLeft;
                            lblRegular.BringToFront();
                            intLineLeft = lblRegular.Left + lblRegular.Width - intLineWidthOffset;
                        }

                        break;

                    case enuMathTextDelineatorTypes.fraction:

                        // Only the first slash splits, so '1/2/3' gives 1 over '2/3'. A slash at
                        // index 0, or no slash at all (an empty segment included), renders the
                        // whole text as one regular label.
                        int intSlashLocation = strResult.IndexOf("/");

                        if (intSlashLocation > 0)
                        {
                            //Handles a fraction

                            //Numerator
                            Label lblFractionNumerator = new Label();
                            lblFractionNumerator.AutoSize = true;
                            lblFractionNumerator.Font = fontFraction;
                            lblFractionNumerator.Text = strResult.Substring(0, intSlashLocation);
                            pnlNewPanel.Controls.Add(lblFractionNumerator);
                            lblFractionNumerator.Visible = true;
                            lblFractionNumerator.Top = intLineTop + intFractionTopNumerator;
                            lblFractionNumerator.Left = intLineLeft;
                            lblFractionNumerator.BringToFront();
                            intLineLeft = lblFractionNumerator.Left + lblFractionNumerator.Width - intLineWidthOffset;

                            //Divide
                            Label lblFractionDivider = new Label();
                            lblFractionDivider.AutoSize = true;
                            lblFractionDivider.Font = fontFraction;
                            lblFractionDivider.Text = "/";
                            pnlNewPanel.Controls.Add(lblFractionDivider);
                            lblFractionDivider.Visible = true;
                            lblFractionDivider.Top = intLineTop + intFractionTopDivide;
                            lblFractionDivider.Left = intLineLeft;
                            intLineLeft = lblFractionDivider.Left + lblFractionDivider.Width - intLineWidthOffset;

                            //Denominator
                            Label lblFractionDenominator = new Label();
                            lblFractionDenominator.AutoSize = true;
                            lblFractionDenominator.Font = fontFraction;
                            lblFractionDenominator.Text = strResult.Substring(intSlashLocation + 1);
                            pnlNewPanel.Controls.Add(lblFractionDenominator);
                            lblFractionDenominator.Visible = true;
                            lblFractionDenominator.Top = intLineTop + intFractionTopDenominator;
                            lblFractionDenominator.Left = intLineLeft;
                            lblFractionDenominator.BringToFront();
                            // The denominator ends the fraction without the overlap, so the next
                            // segment starts at its right edge.
                            intLineLeft = lblFractionDenominator.Left + lblFractionDenominator.Width;

                        }
                        else
                        {
                            //Handle the intializer text
                            //Handle regular strings
                            Label lblRegular = new Label();
                            lblRegular.AutoSize = true;
                            lblRegular.Font = fontRegular;
                            lblRegular.Text = strResult;
                            pnlNewPanel.Controls.Add(lblRegular);
                            lblRegular.Visible = true;
                            lblRegular.Top = intLineTop + intFontRegularTop;
                            lblRegular.Left = intLineLeft;
                            lblRegular.BringToFront();
                            intLineLeft = lblRegular.Left + lblRegular.Width - intLineWidthOffset;
                        }

                        break;

                    case enuMathTextDelineatorTypes.subscript:

                        if (strResult.Length > 0)
                        {
                            //Handle regular strings
                            Label lblSubscripted = new Label();
                            lblSubscripted.AutoSize = true;
                            lblSubscripted.Font = fontSubScriptedVariable;
                            lblSubscripted.Text = strResult;
                            pnlNewPanel.Controls.Add(lblSubscripted);
                            lblSubscripted.Visible = true;
                            lblSubscripted.Top = intLineTop + intFontSubScriptedTop;
                            lblSubscripted.Left = intLineLeft;
                            lblSubscripted.BringToFront();
                            // Sub- and superscripts leave a 5 px gap rather than overlapping what
                            // follows.
                            intLineLeft = lblSubscripted.Left + lblSubscripted.Width + intLineWidthOffset;
                        }

                        break;

                    case enuMathTextDelineatorTypes.superscript:

                        if (strResult.Length > 0)
                        {
                            //Handle regular strings
                            Label lblSuperscripted = new Label();
                            lblSuperscripted.AutoSize = true;
                            lblSuperscripted.Font = fontSuperScriptedVariable;
                            lblSuperscripted.Text = strResult;
                            pnlNewPanel.Controls.Add(lblSuperscripted);
                            lblSuperscripted.Visible = true;
                            lblSuperscripted.Top = intLineTop;
                            lblSuperscripted.Left = intLineLeft;
                            lblSuperscripted.BringToFront();
                            intLineLeft = lblSuperscripted.Left + lblSuperscripted.Width + intLineWidthOffset;
                        }

                        break;

                }

                // The panel only widens, to the pen position plus 5. After a regular label, this
                // lands on that label's right edge.
                if (pnlNewPanel.Width < (intLineLeft + intLineWidthOffset))
                    pnlNewPanel.Width = intLineLeft + intLineWidthOffset;

            }

                return pnlNewPanel;
        }

        #region "Structures"

        /// <summary>
        /// Holds the scroll position with fractions of a pixel between mouse events. It is passed
        /// by ref so the caller's copy carries over.
        /// </summary>
        public struct udtCartesianDoubles
        {
            public Double X;
            public Double Y;
        };

        /// <summary>
        /// The angle is in radians, 0..2pi after cleanAngle, and the radius is in the same units as
        /// the points.
        /// </summary>
        public struct udtRadian
        {
            public Double angle;
            public Double radius;
        }

        #endregion

        #region "Enumerators"

        /// <summary>
        /// Values double as indexes into strMarker and bound the marker search loop, so order and
        /// contiguity matter.
        /// </summary>
        public enum enuMathTextDelineatorTypes
        {
            regular,
            subscript,
            superscript,
            fraction
        }

        #endregion
    }
}
