/*
 * Integer fraction arithmetic on the udtFraction struct, with optional step-by-step display of
 * each calculation as stacked panels. reduceFraction, a Euclid GCD plus sign normalization,
 * underlies equality, common denominators and the display logic, which compares a value with its
 * reduced form to decide whether to show another step. Each arithmetic operation has a plain
 * overload that only computes, and a flagged overload that first rebuilds pnlOutputFrame and
 * pnlOutput and then appends heading, input, intermediate and result lines through the calling
 * classMath object. The plain overloads return results without a final reduction. Addition and
 * subtraction rescale operands through forceCommonDenominator and getLCD when denominators differ.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using testClassMath;

public class classFractions
{
	/// <summary>
	/// Value type, so each method works on its own copy, and only forceCommonDenominator changes
	/// the caller's fractions, through ref. Nothing keeps the denominator nonzero:
	/// default(udtFraction) is 0/0.
	/// </summary>
	public struct udtFraction
	{
		public int numerator;
		public int denominator;
	}
	/// <summary>
	/// Frame panel that holds pnlOutput after a flagged arithmetic call; each flagged call replaces
	/// both panels with new ones.
	/// </summary>
	public Panel pnlOutputFrame;
	
	public Panel pnlOutput;
	
	/// <summary>
	/// Origin handed by ref to handle_MouseOverPnlOutput on every mouse move, and reset to 0,0
	/// whenever a new solution is built.
	/// </summary>
	private classMath.udtCartesianDoubles udrPanelTopLeft;
	
	/// <summary>
	/// Last mouse position over pnlOutput, in that panel's own coordinates.
	/// </summary>
	private Point ptMouse;
	
	/// <summary>
	/// Supplies panel building from math text, stacking of output lines, mouse handling, and the
	/// cLibFractions instance used for some operand strings.
	/// </summary>
	private classMath callingClass;
	/// <summary>
	/// The constructor's panels are not nested; pnlOutput becomes a child of pnlOutputFrame only
	/// when a flagged method rebuilds them.
	/// </summary>
	public classFractions(classMath localCallingClass)
	{
		callingClass = localCallingClass;
		pnlOutputFrame = new Panel();
		pnlOutput = new Panel();
		this.pnlOutput.MouseMove += new MouseEventHandler(this.pnlOutput_MouseMove);
	}
	/// <summary>
	/// Forwards each move to the calling class together with both panels and the shared top-left
	/// point, all passed by ref.
	/// </summary>
	private void pnlOutput_MouseMove(object sender, MouseEventArgs e)
	{
		this.ptMouse.X = e.X;
		this.ptMouse.Y = e.Y;
		this.callingClass.handle_MouseOverPnlOutput(ref this.pnlOutputFrame, ref this.pnlOutput, this.ptMouse, ref this.udrPanelTopLeft);
	}
	/// <summary>
	/// Euclid's algorithm on absolute values: after each modulo the swap moves the remainder into
	/// intRest, so the loop ends with the GCD in intDivisor. Example 6/-8:
	/// (6,8)-&gt;(8,6)-&gt;(6,2)-&gt;(2,0), GCD 2, giving 3/-4, which the sign step turns into
	/// -3/4. A zero denominator skips the loop, so 4/0 becomes 1/0. Math.Abs throws
	/// OverflowException for int.MinValue.
	/// </summary>
	public classFractions.udtFraction reduceFraction(classFractions.udtFraction udrFraction)
	{
		int intDivisor = Math.Abs(udrFraction.numerator);
		int intRest = Math.Abs(udrFraction.denominator);
		while (intRest != 0)
		{
			intDivisor = intDivisor % intRest;
			this.swapIntValues(ref intDivisor, ref intRest);
		}
		if (intDivisor > 1)
		{
			udrFraction.numerator = udrFraction.numerator / intDivisor;
			udrFraction.denominator = udrFraction.denominator / intDivisor;
		}
		// A negative denominator moves its sign to the numerator. A zero numerator is not flipped
		// here, because the last step sets its denominator to 1.
		if ((Math.Sign(udrFraction.denominator) < 0 & Math.Sign(udrFraction.numerator) < 0) | (Math.Sign(udrFraction.denominator) < 0 & Math.Sign(udrFraction.numerator) > 0))
		{
			udrFraction.numerator *= -1;
			udrFraction.denominator *= -1;
		}
		if (udrFraction.denominator == udrFraction.numerator & udrFraction.denominator != 0)
		{
			udrFraction.numerator = 1;
			udrFraction.denominator = 1;
		}
		// Every zero numerator ends as 0/1, including 0/0 and 0/-3.
		if (udrFraction.numerator == 0)
			udrFraction.denominator = 1;
		return udrFraction;
	}
	/// <summary>
	/// Swaps the parts without reducing or fixing the sign, so 2/-3 gives -3/2 and a zero numerator
	/// gives a zero denominator.
	/// </summary>
	public classFractions.udtFraction inverseFraction(classFractions.udtFraction udrFraction)
	{
		classFractions.udtFraction result = new classFractions.udtFraction();
		result.denominator = udrFraction.numerator;
		result.numerator = udrFraction.denominator;
		return result;
	}
	/// <summary>
	/// Plain overload: no panels and no reduction of inputs or result, so 2/4 × 3/9 returns 6/36.
	/// </summary>
	public classFractions.udtFraction multiplyFractions(classFractions.udtFraction udrFractionA, classFractions.udtFraction udrFractionB)
	{
		return this.multiplyFractions(udrFractionA, udrFractionB, false);
	}
	/// <summary>
	/// Flagged overload: heading, raw expression, reduced operands if a denominator changed, raw
	/// product, then reduced product if its numerator changed. Example 2/4 × 3/9 shows 1/2 × 1/3,
	/// then = 1/6, and returns 1/6.
	/// </summary>
	public classFractions.udtFraction multiplyFractions(classFractions.udtFraction udrFractionA, classFractions.udtFraction udrFractionB, bool bolWriteSolutionOnPanel)
	{
		if (bolWriteSolutionOnPanel)
		{
			// Fresh panels for each flagged call, with the mouse handler attached to the new
			// pnlOutput.
			pnlOutputFrame = new Panel();
			pnlOutput = new Panel();
			this.pnlOutput.MouseMove += new MouseEventHandler(this.pnlOutput_MouseMove);
			pnlOutputFrame.Controls.Add(this.pnlOutput);
			pnlOutput.Visible = true;
			pnlOutputFrame.Visible = true;
			checked
			{
				// Both panels start at height 0 before lines are stacked into pnlOutput.
				pnlOutputFrame.Height = (pnlOutput.Height = 0);
			}
			// Resets the shared origin so pnlOutput starts at top 0 for the new solution.
			this.udrPanelTopLeft.X = 0.0;
			this.udrPanelTopLeft.Y = 0.0;
			checked
			{
				pnlOutput.Top = (int)Math.Round(this.udrPanelTopLeft.Y);
				this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText("Fraction Multiplication"));
			}
			// Operand strings here come from the calling class's cLibFractions, while the reduced
			// line below uses this instance's getStringFromFraction. Both are placed between the
			// same «fra» and «!» tokens for getPanelFromMathText.
			Panel pnlTemp = this.callingClass.getPanelFromMathText(string.Concat(new string[] { "«fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionA), "«!» × «fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionB), "«!»" }));
			this.callingClass.addNewPanelToOutput(ref pnlOutput, pnlTemp);
			// Operands are swapped for their reduced forms only inside this flagged branch, and
			// the test below looks at denominators only.
			classFractions.udtFraction udrFractionATemp = this.reduceFraction(udrFractionA);
			classFractions.udtFraction udrFractionBTemp = this.reduceFraction(udrFractionB);
			if (udrFractionATemp.denominator != udrFractionA.denominator | udrFractionBTemp.denominator != udrFractionB.denominator)
			{
				this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText(string.Concat(new string[] { "«fra»", this.getStringFromFraction(udrFractionATemp), "«!» × «fra»", this.getStringFromFraction(udrFractionBTemp), "«!»" })));
				udrFractionA = udrFractionATemp;
				udrFractionB = udrFractionBTemp;
			}
		}
		classFractions.udtFraction udrFractionProduct;
		// A zero factor short-circuits to 0/1 instead of keeping a product such as 0/12.
		if (udrFractionA.numerator == 0 | udrFractionB.numerator == 0)
		{
			udrFractionProduct.numerator = 0;
			udrFractionProduct.denominator = 1;
		}
		else
		{
			udrFractionProduct.numerator = udrFractionA.numerator * udrFractionB.numerator;
			udrFractionProduct.denominator = udrFractionA.denominator * udrFractionB.denominator;
		}
		if (bolWriteSolutionOnPanel)
			this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText("= «fra»" + this.getStringFromFraction(udrFractionProduct, false) + "«!»"));
		if (bolWriteSolutionOnPanel)
		{
			// The reduced product replaces the result only when its numerator differs, which a
			// sign move or a GCD above 1 causes.
			classFractions.udtFraction udrFractionProductTemp = this.reduceFraction(udrFractionProduct);
			if (udrFractionProductTemp.numerator != udrFractionProduct.numerator)
			{
				udrFractionProduct = udrFractionProductTemp;
				this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText("= «fra»" + this.getStringFromFraction(udrFractionProduct, false) + "«!»"));
			}
		}
		return udrFractionProduct;
	}
	/// <summary>
	/// Plain overload: returns the unreduced cross product, for example 1/2 ÷ 3/4 gives 4/6.
	/// </summary>
	public classFractions.udtFraction DivideFractions(classFractions.udtFraction udrFractionA, classFractions.udtFraction udrFractionB)
	{
		return this.DivideFractions(udrFractionA, udrFractionB, false);
	}
	/// <summary>
	/// Same panel sequence as multiplyFractions, with ÷. The result is the cross product a·d / b·c,
	/// computed without inverseFraction. A zero numerator in the divisor yields a zero denominator,
	/// and a negative one leaves the sign in the denominator unless the flagged reduction moves it.
	/// </summary>
	public classFractions.udtFraction DivideFractions(classFractions.udtFraction udrFractionA, classFractions.udtFraction udrFractionB, bool bolWriteSolutionOnPanel)
	{
		if (bolWriteSolutionOnPanel)
		{
			pnlOutputFrame = new Panel();
			pnlOutput = new Panel();
			this.pnlOutput.MouseMove += new MouseEventHandler(this.pnlOutput_MouseMove);
			pnlOutputFrame.Controls.Add(this.pnlOutput);
			pnlOutput.Visible = true;
			pnlOutputFrame.Visible = true;
			checked
			{
				pnlOutputFrame.Height = (pnlOutput.Height = 0);
			}
			this.udrPanelTopLeft.X = 0.0;
			this.udrPanelTopLeft.Y = 0.0;
			checked
			{
				pnlOutput.Top = (int)Math.Round(this.udrPanelTopLeft.Y);
				this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText("Fraction Division"));
			}
			Panel pnlTemp = this.callingClass.getPanelFromMathText(string.Concat(new string[] { "«fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionA), "«!» ÷ «fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionB), "«!»" }));
			this.callingClass.addNewPanelToOutput(ref pnlOutput, pnlTemp);
			classFractions.udtFraction udrFractionATemp = this.reduceFraction(udrFractionA);
			classFractions.udtFraction udrFractionBTemp = this.reduceFraction(udrFractionB);
			if (udrFractionATemp.denominator != udrFractionA.denominator | udrFractionBTemp.denominator != udrFractionB.denominator)
			{
				this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText(string.Concat(new string[] { "«fra»", this.getStringFromFraction(udrFractionATemp), "«!» ÷ «fra»", this.getStringFromFraction(udrFractionBTemp), "«!»" })));
				udrFractionA = udrFractionATemp;
				udrFractionB = udrFractionBTemp;
			}
		}
		classFractions.udtFraction udrFractionProduct;
		udrFractionProduct.numerator = udrFractionA.numerator * udrFractionB.denominator;
		udrFractionProduct.denominator = udrFractionA.denominator * udrFractionB.numerator;
		if (bolWriteSolutionOnPanel)
			this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText("= «fra»" + this.getStringFromFraction(udrFractionProduct, false) + "«!»"));
		if (bolWriteSolutionOnPanel)
		{
			classFractions.udtFraction udrFractionProductTemp = this.reduceFraction(udrFractionProduct);
			if (udrFractionProductTemp.numerator != udrFractionProduct.numerator)
			{
				udrFractionProduct = udrFractionProductTemp;
				this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText("= «fra»" + this.getStringFromFraction(udrFractionProduct, false) + "«!»"));
			}
		}
		return udrFractionProduct;
	}
	/// <summary>
	/// Plain overload: no panels, and the sum is left unreduced, for example 1/2 + 1/6 returns 4/6.
	/// </summary>
	public classFractions.udtFraction addFractions(classFractions.udtFraction udrFractionA, classFractions.udtFraction udrFractionB)
	{
		return this.addFractions(udrFractionA, udrFractionB, false);
	}
	/// <summary>
	/// When denominators differ, forceCommonDenominator reduces both operands before rescaling.
	/// With equal denominators, plain 2/4 + 1/4 returns 3/4. With 2/4 + 1/2, both reduce to halves
	/// and plain returns 2/2, while the flagged path shows and returns 1/1.
	/// </summary>
	public classFractions.udtFraction addFractions(classFractions.udtFraction udrFractionA, classFractions.udtFraction udrFractionB, bool bolWriteSolutionOnPanel)
	{
		if (bolWriteSolutionOnPanel)
		{
			pnlOutputFrame = new Panel();
			pnlOutput = new Panel();
			this.pnlOutput.MouseMove += new MouseEventHandler(this.pnlOutput_MouseMove);
			pnlOutputFrame.Controls.Add(this.pnlOutput);
			pnlOutput.Visible = true;
			pnlOutputFrame.Visible = true;
			checked
			{
				pnlOutputFrame.Height = (pnlOutput.Height = 0);
			}
			this.udrPanelTopLeft.X = 0.0;
			this.udrPanelTopLeft.Y = 0.0;
			checked
			{
				pnlOutput.Top = (int)Math.Round(this.udrPanelTopLeft.Y);
				this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText("Fraction Addition"));
			}
			Panel pnlTemp = this.callingClass.getPanelFromMathText(string.Concat(new string[] { "«fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionA), "«!» + «fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionB), "«!»" }));
			this.callingClass.addNewPanelToOutput(ref pnlOutput, pnlTemp);
		}
		classFractions.udtFraction udrFractionSum;
		classFractions.udtFraction udrFractionATemp = this.reduceFraction(udrFractionA);
		classFractions.udtFraction udrFractionBTemp = this.reduceFraction(udrFractionB);
		if (bolWriteSolutionOnPanel && (!this.FractionsAreEqual(udrFractionATemp, udrFractionA) | !this.FractionsAreEqual(udrFractionBTemp, udrFractionB)))
		{
			udrFractionA = udrFractionATemp;
			udrFractionB = udrFractionBTemp;
			this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText(string.Concat(new string[] { "«fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionA), "«!» + «fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionB), "«!»" })));
		}
		if (udrFractionA.denominator != udrFractionB.denominator)
		{
			// Rescales both operands to the LCD in place, for example 1/2 and 1/6 become 3/6 and
			// 1/6, and the display line shows the rescaled pair.
			this.forceCommonDenominator(ref udrFractionA, ref udrFractionB);
			if (bolWriteSolutionOnPanel)
			{
				this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText(string.Concat(new string[] { "«fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionA), "«!» + «fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionB), "«!»" })));
			}
		}
		// With nonzero denominators the two now match, so B's serves as the common denominator.
		udrFractionSum.denominator = udrFractionB.denominator;
		udrFractionSum.numerator = udrFractionA.numerator + udrFractionB.numerator;
		if (bolWriteSolutionOnPanel)
		{
			// The unreduced sum is shown first, and the reduced one follows only if its numerator
			// changed: 4/6 is followed by = 2/3.
			this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText("=«fra»" + this.callingClass.cLibFractions.getStringFromFraction(udrFractionSum, false) + "«!»"));
			classFractions.udtFraction udrFractionSumTemp = this.reduceFraction(udrFractionSum);
			if (udrFractionSumTemp.numerator != udrFractionSum.numerator)
			{
				udrFractionSum = udrFractionSumTemp;
				this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText("= «fra»" + this.getStringFromFraction(udrFractionSum, false) + "«!»"));
			}
		}
		return udrFractionSum;
	}
	/// <summary>
	/// Plain overload: unreduced difference, for example 1/3 - 1/2 gives 2/6 - 3/6 = -1/6.
	/// </summary>
	public classFractions.udtFraction subtractFractions(classFractions.udtFraction udrFractionA, classFractions.udtFraction udrFractionB)
	{
		return this.subtractFractions(udrFractionA, udrFractionB, false);
	}
	/// <summary>
	/// Mirrors addFractions step for step, subtracting B's numerator from A's after the
	/// common-denominator step.
	/// </summary>
	public classFractions.udtFraction subtractFractions(classFractions.udtFraction udrFractionA, classFractions.udtFraction udrFractionB, bool bolWriteSolutionOnPanel)
	{
		if (bolWriteSolutionOnPanel)
		{
			pnlOutputFrame = new Panel();
			pnlOutput = new Panel();
			this.pnlOutput.MouseMove += new MouseEventHandler(this.pnlOutput_MouseMove);
			pnlOutputFrame.Controls.Add(this.pnlOutput);
			pnlOutput.Visible = true;
			pnlOutputFrame.Visible = true;
			checked
			{
				pnlOutputFrame.Height = (pnlOutput.Height = 0);
			}
			this.udrPanelTopLeft.X = 0.0;
			this.udrPanelTopLeft.Y = 0.0;
			checked
			{
				pnlOutput.Top = (int)Math.Round(this.udrPanelTopLeft.Y);
				this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText("Fraction Subtraction"));
			}
			Panel pnlTemp = this.callingClass.getPanelFromMathText(string.Concat(new string[] { "«fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionA), "«!» - «fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionB), "«!»" }));
			this.callingClass.addNewPanelToOutput(ref pnlOutput, pnlTemp);
		}
		classFractions.udtFraction udrFractionDifference;
		classFractions.udtFraction udrFractionATemp = this.reduceFraction(udrFractionA);
		classFractions.udtFraction udrFractionBTemp = this.reduceFraction(udrFractionB);
		if (bolWriteSolutionOnPanel && (!this.FractionsAreEqual(udrFractionATemp, udrFractionA) | !this.FractionsAreEqual(udrFractionBTemp, udrFractionB)))
		{
			udrFractionA = udrFractionATemp;
			udrFractionB = udrFractionBTemp;
			this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText(string.Concat(new string[] { "«fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionA), "«!» - «fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionB), "«!»" })));
		}
		if (udrFractionA.denominator != udrFractionB.denominator)
		{
			this.forceCommonDenominator(ref udrFractionA, ref udrFractionB);
			if (bolWriteSolutionOnPanel)
			{
				this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText(string.Concat(new string[] { "«fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionA), "«!» - «fra»", this.callingClass.cLibFractions.getStringFromFraction(udrFractionB), "«!»" })));
			}
		}
		udrFractionDifference.denominator = udrFractionB.denominator;
		udrFractionDifference.numerator = udrFractionA.numerator - udrFractionB.numerator;
		if (bolWriteSolutionOnPanel)
		{
			this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText("=«fra»" + this.callingClass.cLibFractions.getStringFromFraction(udrFractionDifference, false) + "«!»"));
			classFractions.udtFraction udrFractionDifferenceTemp = this.reduceFraction(udrFractionDifference);
			if (udrFractionDifferenceTemp.numerator != udrFractionDifference.numerator)
			{
				udrFractionDifference = udrFractionDifferenceTemp;
				this.callingClass.addNewPanelToOutput(ref pnlOutput, this.callingClass.getPanelFromMathText("= «fra»" + this.getStringFromFraction(udrFractionDifference, false) + "«!»"));
			}
		}
		return udrFractionDifference;
	}
	/// <summary>
	/// Compares reduced forms, so 2/4 equals -1/-2 (both become 1/2) and 0/5 equals 0/-3 (both
	/// become 0/1).
	/// </summary>
	public bool FractionsAreEqual(classFractions.udtFraction udrFractionA, classFractions.udtFraction udrFractionB)
	{
		udrFractionA = this.reduceFraction(udrFractionA);
		udrFractionB = this.reduceFraction(udrFractionB);
		return udrFractionA.numerator == udrFractionB.numerator && udrFractionA.denominator == udrFractionB.denominator;
	}
	/// <summary>
	/// Zero with denominator 1, unlike default(udtFraction), which is 0/0.
	/// </summary>
	public classFractions.udtFraction getZero()
	{
		classFractions.udtFraction udrZero = new classFractions.udtFraction();
		udrZero.numerator = 0;
		udrZero.denominator = 1;
		return udrZero;
	}
	public classFractions.udtFraction getOne()
	{
		classFractions.udtFraction udrOne = new classFractions.udtFraction();
		udrOne.numerator = 1;
		udrOne.denominator = 1;
		return udrOne;
	}
	/// <summary>
	/// The default drops only a denominator of 1: 3/1 gives "3" and 3/4 gives "3/4".
	/// </summary>
	public string getStringFromFraction(classFractions.udtFraction udrFraction)
	{
		return this.getStringFromFraction(udrFraction, false);
	}
	/// <summary>
	/// bolDropUnit also drops a unit coefficient when the denominator is 1: 1/1 gives an empty
	/// string, -1/1 gives "-", and 5/1 gives "5". Signs are not moved, so 3/-4 prints as 3/-4.
	/// </summary>
	public string getStringFromFraction(classFractions.udtFraction udrFraction, bool bolDropUnit)
	{
		string fractionString = "";
		if (bolDropUnit && udrFraction.denominator == 1)
		{
			if (udrFraction.numerator == -1)
			{
				fractionString = "-";
			}
			else if (udrFraction.numerator != 1)
			{
				fractionString = udrFraction.numerator.ToString();
			}
		}
		else
		{
			fractionString = udrFraction.numerator.ToString();
		}
		if (udrFraction.denominator != 1)
		{
			fractionString = string.Concat(new string[]
			{
				fractionString,
				"/",
				udrFraction.denominator.ToString()
			});
		}
		return fractionString;
	}
	/// <summary>
	/// Parses "n/d" or a bare integer with Convert.ToInt32 and swallows any exception, returning
	/// whatever was set before it: "3/x" gives 3/0, and "abc" or "" gives 0/1. A slash at index 0
	/// falls to the whole-string parse, so "/5" gives 0/1. A null string throws at IndexOf, outside
	/// the try.
	/// </summary>
	public classFractions.udtFraction getFractionFromString(string strFraction)
	{
		int intSlashIndex = strFraction.IndexOf('/');
		classFractions.udtFraction udrFraction;
		udrFraction.numerator = 0;
		udrFraction.denominator = 0;
		try
		{
			if (intSlashIndex > 0)
			{
				udrFraction.numerator = Convert.ToInt32(strFraction.Substring(0, intSlashIndex));
				udrFraction.denominator = Convert.ToInt32(strFraction.Substring(intSlashIndex + 1));
			}
			else
			{
				// Set before the parse, so a failed bare integer still comes back as 0/1 rather
				// than 0/0.
				udrFraction.denominator = 1;
				udrFraction.numerator = Convert.ToInt32(strFraction);
			}
		}
		catch (Exception)
		{
		}
		return udrFraction;
	}
	/// <summary>
	/// Reduces both in place first, so callers get reduced values even when the denominators
	/// already match. Example 1/4 and 1/6: LCD 12, multipliers 3 and 2, giving 3/12 and 2/12.
	/// </summary>
	public void forceCommonDenominator(ref classFractions.udtFraction udrFractionA, ref classFractions.udtFraction udrFractionB)
	{
		udrFractionA = this.reduceFraction(udrFractionA);
		udrFractionB = this.reduceFraction(udrFractionB);
		if (udrFractionA.denominator == udrFractionB.denominator)
		{
			return;
		}
		int intDenominator = this.getLCD(udrFractionA, udrFractionB);
		// A zero denominator makes getLCD return 0. That side keeps multiplier 1, and the other
		// gets 0 / d = 0, so 1/0 and 1/2 become 1/0 and 0/0.
		int intMultiplierA = udrFractionA.denominator == 0 ? 1 : intDenominator / udrFractionA.denominator;
		int intMultiplierB = udrFractionB.denominator == 0 ? 1 : intDenominator / udrFractionB.denominator;
		udrFractionA.numerator *= intMultiplierA;
		udrFractionA.denominator *= intMultiplierA;
		udrFractionB.numerator *= intMultiplierB;
		udrFractionB.denominator *= intMultiplierB;
	}
	/// <summary>
	/// Finds the least common multiple of the denominators by stepping multiples: whichever side's
	/// current multiple is smaller gets its multiplier raised until both match. Example 4 and 6:
	/// 4&lt;6, 8&gt;6, 8&lt;12, 12=12, result 12. It takes about LCD/a + LCD/b steps and relies on
	/// positive denominators, which reduceFraction gives forceCommonDenominator.
	/// </summary>
	public int getLCD(classFractions.udtFraction udrFractionA, classFractions.udtFraction udrFractionB)
	{
		int intMultiplierA = 1;
		int intMultiplierB = 1;
		// Either zero denominator returns 0 before the loop starts.
		if (udrFractionA.denominator == 0 | udrFractionB.denominator == 0)
			return 0;
		while (intMultiplierA * udrFractionA.denominator != intMultiplierB * udrFractionB.denominator)
		{
			if (intMultiplierA * udrFractionA.denominator > intMultiplierB * udrFractionB.denominator)
			{
				intMultiplierB++;
			}
			else
			{
				intMultiplierA++;
			}
		}
		int intDenominator = intMultiplierA * udrFractionA.denominator;
		return intDenominator;
	}
	/// <summary>
	/// Exchanges two ints; the GCD loop in reduceFraction uses it to move each remainder into
	/// place.
	/// </summary>
	private void swapIntValues(ref int intA, ref int intB)
	{
		int temp = intA;
		intA = intB;
		intB = temp;
	}
}
