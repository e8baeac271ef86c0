using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using testClassMath;
using Xunit;

//Controls are made on one thread at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MathTests
{
    //Reads back what a solution panel shows, and raises the events a user would
    public static class classSolutionSteps
    {
        //Height of one line of math text; a matrix row is one line
        static int intLineHeight = new Font(classMath.conFontFamily, 24).Height + 2;

        //One string a solution step: its labels line by line, left to right
        public static string[] getSteps(Panel pnlOutput)
        {
            // Steps are ordered by Top. Inside a step, Top divided by the line height groups
            // labels into lines, and each line reads left to right, so a matrix row joins with
            // spaces.
            return pnlOutput.Controls.Cast<Control>().OrderBy(c => c.Top).Select(pnlStep =>
                string.Join(" ", pnlStep.Controls.Cast<Control>().OrderBy(c => c.Top / intLineHeight).ThenBy(c => c.Left)
                    .Select(c => c.Text.Trim()))).ToArray();
        }

        public static void raise(Control ctlTarget, string strEvent, object objArgs)
        {
            // Control raises events only through its protected On methods, so reflection calls
            // them. A misspelt event name gives a null method and the call throws.
            typeof(Control).GetMethod("On" + strEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ctlTarget, new object[] { objArgs });
        }

        public static void moveMouse(Control ctlTarget, int intX, int intY)
        {
            raise(ctlTarget, "MouseMove", new MouseEventArgs(MouseButtons.None, 0, intX, intY, 0));
        }
    }
}
