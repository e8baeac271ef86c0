/*
 * Drives a shown formMath the way a user would: it sets box text, moves focus and raises clicks on
 * the form's labels, then reads the boxes and any solution window that opens. xUnit creates a new
 * instance for each test, so each test gets a new form. The constructor shows the form and pumps
 * messages so the controls exist and can take focus. Dispose disposes every open form, solution
 * windows included.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

namespace MathTests
{
    //The jobs that live in formMath itself, on a real window
    public class formMathTests : IDisposable
    {
        formMath frmMath = new formMath();

        public formMathTests()
        {
            frmMath.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The forms are copied to an array first because disposing a form removes it from
            // OpenForms while the loop is still walking it.
            foreach (Form frmOpen in Application.OpenForms.Cast<Form>().ToArray())
                frmOpen.Dispose();
        }

        T getControl<T>(string strName) where T : Control
        {
            // Searches all nested controls, tab pages included, and takes the first match. A name
            // that matches nothing throws instead of returning null.
            return (T)frmMath.Controls.Find(strName, true)[0];
        }

        void click(string strLabel)
        {
            classSolutionSteps.raise(getControl<Label>(strLabel), "Click", EventArgs.Empty);
        }

        void focus(string strTextBox)
        {
            getControl<TextBox>(strTextBox).Focus();
            // Pumps messages so the focus change, and any handler it triggers, has run before the
            // next click.
            Application.DoEvents();
        }

        [Fact]
        public void MoveControls_copyTheFocusedBox()
        {
            getControl<TextBox>("txtInput_B").Text = "5,6";
            focus("txtInput_B");
            click("lblMC_To_A");
            click("lblMC_To_Result");

            Assert.Equal("5,6", getControl<TextBox>("txtInput_A").Text);
            Assert.Equal("5,6", getControl<TextBox>("txtResult").Text);
        }

        [Fact]
        public void Memory_keepsTheFocusedBox_andRecallsItIntoAnother()
        {
            getControl<TextBox>("txtInput_A").Text = "7/9";
            focus("txtInput_A");
            click("lblMC_To_Memory");
            focus("txtInput_B");
            click("lblMC_Recall");

            Assert.Equal("7/9", getControl<TextBox>("txtInput_B").Text);
        }

        [Fact]
        public void SwitchingTabs_keepsEachTabsBoxes()
        {
            TabControl tabMathFolder = getControl<TabControl>("MathFolder");
            string strInputA = getControl<TextBox>("txtInput_A").Text;

            tabMathFolder.SelectedIndex = 1;
            // The second tab's boxes hold their own values, 8/12 and 4/8. Switching back restores
            // the first tab's text, so each tab keeps the edits made while it was shown.
            Assert.Equal("8/12", getControl<TextBox>("txtInput_A").Text);
            Assert.Equal("4/8", getControl<TextBox>("txtInput_B").Text);
            Assert.Equal("Add fractions", getControl<Label>("lblOp_Add").Text);
            getControl<TextBox>("txtInput_A").Text = "1/2";

            tabMathFolder.SelectedIndex = 0;
            Assert.Equal(strInputA, getControl<TextBox>("txtInput_A").Text);

            tabMathFolder.SelectedIndex = 1;
            Assert.Equal("1/2", getControl<TextBox>("txtInput_A").Text);
        }

        [Fact]
        public void IdentityMatrix_takesItsSizeFromTheNumberBox()
        {
            getControl<NumericUpDown>("nudOp_AltOp_D").Value = 4;
            click("lblOp_AltOp_D");

            Assert.Equal("Identity Matrix : 4x4", getControl<Label>("lblOp_AltOp_D").Text);
            Assert.Equal("1,0,0,0\r\n0,1,0,0\r\n0,0,1,0\r\n0,0,0,1\r\n", getControl<TextBox>("txtResult").Text);
        }

        [Fact]
        public void ShowSolution_opensTheStepsOfTheLastOperation()
        {
            click("lblOp_Multiply");
            click("lblOp_ShowSolution");
            getControl<TextBox>("txtInput_A").Text = "1,2\r\n3,4";
            getControl<TextBox>("txtInput_B").Text = "5,6\r\n7,8";
            click("lblOp_Add");
            click("lblOp_ShowSolution");
            Application.DoEvents();

            // Single requires exactly one other visible window. The expected steps are those of
            // the addition, the later of the two operations.
            Form frmSolution = Application.OpenForms.Cast<Form>().Single(f => f != frmMath && f.Visible);
            Panel pnlOutput = (Panel)frmSolution.Controls[0].Controls[0];

            Assert.Equal(new[] { "Matrix addition", "Matrix A", "1 2 3 4", "plus Matrix B", "5 6 7 8", "equals", "6 8 10 12" },
                classSolutionSteps.getSteps(pnlOutput));
        }
    }
}
