/*
 * Runs a two-tab calculator: one tab works on matrices, the other on fractions, and both tabs
 * share a single set of text boxes, operation labels and move labels. Switching tabs stores the
 * three text boxes in a per-tab memory slot, moves the shared controls onto the newly selected
 * page, relabels the operation labels for that page, and then restores the text saved for it.
 * Clicking an operation label parses the text boxes through the cLibMath object, runs the matching
 * library call and writes the formatted answer back into a text box. The move labels copy the
 * focused box to another box, a memory string or a file. Hover and focus handlers only recolour
 * labels and boxes, and Show Solution places the library's output panel in a separate window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using testClassMath;


namespace WindowsFormsApplication1
{
    public partial class formMath : Form
    {
        #region "error message"
        /// <summary>
        /// Position of the tab that was showing before the current change, so the change handler
        /// saves the text boxes into that tab's slot and not the new one. It starts at 0, matching
        /// the designer's initial SelectedIndex.
        /// </summary>
        int intOldSelectedTabIndex;

        /// <summary>
        /// Snapshot of the three shared text boxes for one tab, taken when the user leaves that
        /// tab.
        /// </summary>
        public struct udtTabMemory 
         {
            public string InputA;
            public string InputB;
            public string Result;         
         }

        /// <summary>
        /// One slot per tab page, indexed by the TabControl position. Two entries cover the two
        /// pages added in the designer; a third page would index past the end.
        /// </summary>
        private udtTabMemory[] udrTabMemory = new udtTabMemory[2];

        /// <summary>
        /// Window that shows the library's solution panel. It is created once in the constructor
        /// and rebuilt in formSolution_Disposed, so this field always holds an undisposed Form when
        /// Show Solution is clicked.
        /// </summary>
        private Form formSolution;
        #endregion

        public formMath()
        {
            // Must run first, because every later statement touches controls that the designer
            // code creates.
            InitializeComponent();

            // pnlDraw and lblFeedback are field initialisers, so they already exist here. They are
            // added straight to the form, outside the tab control.
            this.Controls.Add(pnlDraw);
            
            pnlDraw.Dock = DockStyle.Fill;
            pnlDraw.BackColor = Color.White;

            this.Controls.Add(lblFeedback);
            lblFeedback.Top = 35;
            lblFeedback.Left= 10;
            lblFeedback.AutoSize = true;
            // Brought to front so that the label stays above the fill-docked panel and the tab
            // control.
            lblFeedback.BringToFront();
            lblFeedback.Visible = true;

            intOldSelectedTabIndex = 0;
            // Hooked here rather than in the designer; this handler drives the whole per-tab swap
            // of controls and text.
            MathFolder.SelectedIndexChanged += new EventHandler(MathFolder_SelectedIndexChanged);

            // The GotFocus handlers highlight the box, slide the move group under it and hide the
            // move label that points back at it. The LostFocus handlers below undo the highlight.
            txtInput_A.GotFocus += new EventHandler(txtInput_A_GotFocus);
            txtInput_B.GotFocus += new EventHandler(txtInput_B_GotFocus);
            txtResult.GotFocus += new EventHandler(txtResult_GotFocus);

            txtInput_A.LostFocus += new EventHandler(txtInput_A_LostFocus);
            txtInput_B.LostFocus += new EventHandler(txtInput_B_LostFocus);
            txtResult.LostFocus += new EventHandler(txtResult_LostFocus);

           

            // The MouseEnter and MouseLeave pairs give the clickable labels a hover highlight,
            // because the labels act as buttons.
            lblMC_To_A.MouseEnter += new EventHandler(lblMC_To_A_MouseEnter);
            lblMC_To_B.MouseEnter += new EventHandler(lblMC_To_B_MouseEnter);
            lblMC_To_Result.MouseEnter += new EventHandler(lblMC_To_Result_MouseEnter);
            lblMC_To_Memory.MouseEnter+= new EventHandler(lblMC_ToMemory_MouseEnter);
            lblMC_Recall.MouseEnter += new EventHandler(lblMC_Recall_MouseEnter);
            lblMC_File_from .MouseEnter+=new EventHandler(lblMC_File_from_MouseEnter);
            lblMC_File_to.MouseEnter+=new EventHandler(lblMC_File_to_MouseEnter);
           
            lblOp_Add.MouseEnter += new EventHandler(lblOp_Add_MouseEnter);
            lblOp_Sub.MouseEnter += new EventHandler(lblOp_Sub_MouseEnter);
            lblOp_Multiply.MouseEnter += new EventHandler(lblOp_Multiply_MouseEnter);
            lblOp_Divide.MouseEnter += new EventHandler(lblOp_Divide_MouseEnter);
            lblOp_ShowSolution.MouseEnter += new EventHandler(lblOp_ShowSolution_MouseEnter);
            lblOp_AltOp_A.MouseEnter += new EventHandler(lblOp_AltOp_A_MouseEnter);
            lblOp_AltOp_B.MouseEnter += new EventHandler(lblOp_AltOp_B_MouseEnter);
            lblOp_AltOp_C.MouseEnter += new EventHandler(lblOp_AltOp_C_MouseEnter);
            lblOp_AltOp_D.MouseEnter += new EventHandler(lblOp_AltOp_D_MouseEnter);
            lblOp_AltOp_E.MouseEnter += new EventHandler(lblOp_AltOp_E_MouseEnter);
            



            lblMC_To_A.MouseLeave += new EventHandler(lblMC_To_A_MouseLeave);
            lblMC_To_B.MouseLeave += new EventHandler(lblMC_To_B_MouseLeave);
            lblMC_To_Result.MouseLeave += new EventHandler(lblMC_To_Result_MouseLeave);
            lblMC_Recall.MouseLeave += new EventHandler(lblMC_Recall_MouseLeave);
            lblMC_To_Memory.MouseLeave += new EventHandler(lblMC_ToMemory_MouseLeave);
            lblMC_File_to.MouseLeave += new EventHandler(lblMC_File_to_MouseLeave);
            lblMC_File_from.MouseLeave += new EventHandler(lblMC_File_from_MouseLeave);

            lblOp_Add.MouseLeave += new EventHandler(lblOp_Add_MouseLeave);
            lblOp_Multiply.MouseLeave += new EventHandler(lblOp_Multiply_MouseLeave);
            lblOp_Sub.MouseLeave  += new EventHandler(lblOp_Sub_MouseLeave);
            lblOp_Divide.MouseLeave += new EventHandler(lblOp_Divide_MouseLeave);
            lblOp_ShowSolution.MouseLeave += new EventHandler(lblOp_ShowSolution_MouseLeave);
            lblOp_AltOp_A.MouseLeave += new EventHandler(lblOp_AltOp_A_MouseLeave);
            lblOp_AltOp_B.MouseLeave += new EventHandler(lblOp_AltOp_B_MouseLeave);
            lblOp_AltOp_C.MouseLeave += new EventHandler(lblOp_AltOp_C_MouseLeave);
            lblOp_AltOp_D.MouseLeave += new EventHandler(lblOp_AltOp_D_MouseLeave);
            lblOp_AltOp_E.MouseLeave += new EventHandler(lblOp_AltOp_E_MouseLeave);

            //Click events
            lblMC_To_A.Click += new EventHandler(lblMC_To_A_Click);
            // Clicking a label does not take focus away from a text box, so each click handler can
            // still ask getFocusedTextBox which box the user was working in.
            lblMC_To_B.Click += new EventHandler(lblMC_To_B_Click);
            lblMC_To_Result.Click += new EventHandler(lblMC_To_Result_Click);
            lblMC_Recall.Click += new EventHandler(lblMC_Recall_Click);
            lblMC_To_Memory.Click += new EventHandler(lblMC_ToMemory_Click);
            lblMC_File_from.Click += new EventHandler(lblMC_File_from_Click);
            lblMC_File_to.Click += new EventHandler(lblMC_File_to_Click);

            lblOp_Add.Click += new EventHandler(lblOp_Add_Click);
            lblOp_Multiply.Click+= new EventHandler(lblOp_Multiply_Click);
            lblOp_Divide.Click += new EventHandler(lblOp_Divide_Click);
            lblOp_Sub.Click += new EventHandler(lblOp_Sub_Click);
            lblOp_ShowSolution.Click += new EventHandler(lblOp_ShowSolution_Click);
            lblOp_AltOp_A.Click += new EventHandler(lblOp_AltOp_A_Click);
            lblOp_AltOp_B.Click += new EventHandler(lblOp_AltOp_B_Click);
            lblOp_AltOp_C.Click += new EventHandler(lblOp_AltOp_C_Click);
            lblOp_AltOp_D.Click += new EventHandler(lblOp_AltOp_D_Click);
            lblOp_AltOp_E.Click += new EventHandler(lblOp_AltOp_E_Click);

            // Keeps the identity label's size suffix in step with the spinner.
            nudOp_AltOp_D.ValueChanged += new EventHandler(nudOp_AltOp_D_ValueChanged);

            // Starting contents for slot 1, the second tab page, shown the first time the user
            // switches there. Its Result is left null, so the result box comes up empty. Slot 0
            // needs no defaults, because leaving tab 0 always fills it before it is ever read.
            udrTabMemory[1].InputA = "8/12";
            udrTabMemory[1].InputB = "4/8";

            //solutionOutput
            formSolution = new Form();
            // Closing the solution window disposes it; this handler swaps in a fresh one.
            formSolution.Disposed += new EventHandler(formSolution_Disposed);
            

        }

        /// <summary>
        /// Runs when the solution window is disposed. It hides Show Solution, builds a new Form and
        /// re-attaches this same handler, so the next Show Solution click has a live window and the
        /// next close triggers the same reset.
        /// </summary>
        void formSolution_Disposed(object sender, EventArgs e)
        {
            lblOp_ShowSolution.Visible = false;
            formSolution = new Form();
            formSolution.Disposed += new EventHandler(formSolution_Disposed); 
        }

        /// <summary>
        /// Order matters. The current text is saved under the old index before that index is
        /// overwritten, then the controls are moved, then the new tab's text is loaded. Example,
        /// going from tab 0 to tab 1: the boxes go into slot 0, the index becomes 1, the controls
        /// move to the Fractions page, and the boxes receive "8/12", "4/8" and an empty result.
        /// </summary>
        void MathFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            udrTabMemory[intOldSelectedTabIndex].InputA = txtInput_A.Text.ToString();
            udrTabMemory[intOldSelectedTabIndex].InputB = txtInput_B.Text.ToString();
            udrTabMemory[intOldSelectedTabIndex].Result = txtResult.Text.ToString();

            intOldSelectedTabIndex = MathFolder.SelectedIndex;

            // Which case runs depends on how the TabIndices values line up with the tab positions.
            // A position that matches neither case skips the relabelling but still restores text.
            switch ((TabIndices )MathFolder.SelectedIndex)
            {
                case TabIndices.LinearEquations :
                    setMathFolder_LinearEquations();
                    break;
                case TabIndices.Fractions :
                    setMathFolder_Fractions();
                    break;
            }

            // Loaded after the controls are moved. The boxes are the same objects on either page,
            // so only their contents change.
            txtInput_A.Text = udrTabMemory[MathFolder.SelectedIndex].InputA;
            txtInput_B.Text = udrTabMemory[MathFolder.SelectedIndex].InputB;
            txtResult.Text = udrTabMemory[MathFolder.SelectedIndex].Result;
        }

        /// <summary>
        /// Adding a control to another container's Controls collection removes it from its old
        /// parent, so these calls move the single shared set of controls off the matrix page. The
        /// fraction page uses the four basic operations plus Reduce, and hides every matrix-only
        /// option, including the spinner and the constant box.
        /// </summary>
        private void setMathFolder_Fractions() {
            tabFractions.Controls.Add(grbMoveControls);
            tabFractions.Controls.Add(grbOperations);  
            tabFractions.Controls.Add(lblResult);
            tabFractions.Controls.Add(lblInputA);
            tabFractions.Controls.Add(lblInputB);
            tabFractions.Controls.Add(txtInput_A);
            tabFractions.Controls.Add(txtInput_B);
            tabFractions.Controls.Add(txtResult);

            lblOp_Add.Text = "Add fractions";
            lblOp_Add.Visible = true;
            lblOp_Sub.Text ="Subtract fractions";
            lblOp_Sub.Visible = true;
            lblOp_Multiply.Text = "Multiply fractions";
            lblOp_Multiply.Visible = true;
            lblOp_Divide.Text = "Divide fractions";
            lblOp_Divide.Visible = true;

            lblOp_AltOp_A.Text = "Reduce fraction";
            lblOp_AltOp_A.Visible = true;
            lblOp_AltOp_B.Visible = false;
            lblOp_AltOp_C.Visible = false;
            lblOp_AltOp_D.Visible = false;
            nudOp_AltOp_D.Visible = false;
            lblOp_AltOp_E.Visible = false;
            txtOp_AltOp_E.Visible = false;
        }

        /// <summary>
        /// Moves the shared controls back onto the matrix page and restores the matrix wording.
        /// Divide is hidden here because its matrix case does nothing. The spinner's range is
        /// narrowed to 1–30, down from the designer's 1000.
        /// </summary>
        private void setMathFolder_LinearEquations()
        {
            tabLinearEquations.Controls.Add(grbMoveControls);
            tabLinearEquations.Controls.Add(grbOperations);
            tabLinearEquations.Controls.Add(lblResult);
            tabLinearEquations.Controls.Add(lblInputA);
            tabLinearEquations.Controls.Add(lblInputB);
            tabLinearEquations.Controls.Add(txtInput_A);
            tabLinearEquations.Controls.Add(txtInput_B);
            tabLinearEquations.Controls.Add(txtResult);

            lblOp_Add.Text = "Add Matrices";
            lblOp_Add.Visible = true;
            lblOp_Sub.Text = "Subtract Matrices";
            lblOp_Sub.Visible = true;
            lblOp_Multiply.Text = "Multiply Matrices";
            lblOp_Multiply.Visible = true;
            lblOp_Divide.Text = "Divide";
            lblOp_Divide.Visible = false;
            lblOp_AltOp_A.Text = "Transpose";
            lblOp_AltOp_A.Visible = true;
            lblOp_AltOp_B.Text = "Inverse";
            lblOp_AltOp_B.Visible = true;
            lblOp_AltOp_C.Text = "Solve Augmented Matrix";
            lblOp_AltOp_C.Visible = true;
            lblOp_AltOp_D.Text = "Identity Matrix";
            lblOp_AltOp_D.Visible = true;
            nudOp_AltOp_D.Minimum = new Decimal(1);
            nudOp_AltOp_D.Maximum = new Decimal(30);
            // Moves the value to the far end of the range so that the next line is always a real
            // change. For example, 3 becomes 30 and then 3 again, and if the value was 30 it
            // becomes 1 and then 3. ValueChanged therefore fires on the final set and rewrites the
            // label set two lines above to "Identity Matrix : 3x3".
            nudOp_AltOp_D.Value = (nudOp_AltOp_D.Value == nudOp_AltOp_D.Maximum) ? nudOp_AltOp_D.Minimum : nudOp_AltOp_D.Maximum;
            nudOp_AltOp_D.Value = new Decimal(3);
            nudOp_AltOp_D.Visible = true;
            lblOp_AltOp_E.Text = "Multiply by constant";
            lblOp_AltOp_E.Visible = true;
            txtOp_AltOp_E.Visible = true;
        }

        #region "Click events"
        //MC Result
        private void lblMC_To_Result_Click(object sender, EventArgs e)
        {
            // Copies the focused box into the result box. If no input box has focus,
            // getFocusedTextBox returns txtResult, and the copy leaves the text as it was.
            txtResult .Text  = getFocusedTextBox ().Text;
        }
        //MC B 
        private void lblMC_To_B_Click(object sender, EventArgs e)
        {
            txtInput_B.Text  =  getFocusedTextBox ().Text  ;
        }
        //MC A
        private void lblMC_To_A_Click(object sender,EventArgs e)
        {
            txtInput_A.Text = getFocusedTextBox().Text;
        }

        /// <summary>
        /// One memory string shared by both tabs. It holds whatever text was in the focused box,
        /// with no parsing.
        /// </summary>
        private void lblMC_ToMemory_Click(object sender, EventArgs e)
        {
            strMemory = getFocusedTextBox().Text.ToString();
        }


        /// <summary>
        /// Overwrites the focused box with the stored string. Before the first store the string is
        /// null, so the box is cleared.
        /// </summary>
        private void lblMC_Recall_Click(object sender, EventArgs e)
        {
            TextBox tmp = getFocusedTextBox();
            tmp.Text = strMemory;
        }

        /// <summary>
        /// Writes the focused box's text to the chosen path, creating or overwriting the file. A
        /// cancelled dialog writes nothing.
        /// </summary>
        private void lblMC_File_to_Click(object sender, EventArgs e)
        {
            TextBox tmp = getFocusedTextBox();
            SaveFileDialog theDialog = new SaveFileDialog();
            if (theDialog.ShowDialog() == DialogResult.OK)
                System.IO.File.WriteAllText(theDialog.FileName, tmp.Text.ToString()); 
            
        }

        /// <summary>
        /// Replaces the focused box's text with the whole file content, unchanged. The Exists check
        /// covers a path typed into the dialog that is not there.
        /// </summary>
        private void lblMC_File_from_Click(object sender, EventArgs e)
        {
            TextBox tmp = getFocusedTextBox();
            OpenFileDialog theDialog = new OpenFileDialog();
            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                if (System.IO.File.Exists(theDialog.FileName))
                {
                    tmp.Text = System.IO.File.ReadAllText(theDialog.FileName);
                }
                else  
                    MessageBox.Show("file not found", "error", MessageBoxButtons.OK, MessageBoxIcon.Hand); 
            }
        }

        #endregion

        #region "Mouseleave"
        /// <summary>
        /// Each MouseLeave handler sets its label back to the operations group's background colour,
        /// including the labels in the move group. Both groups keep the designer's default colour.
        /// </summary>
        private void lblMC_ToMemory_MouseLeave(object sender, EventArgs e)
        {
            lblMC_To_Memory.BackColor = grbOperations.BackColor;
        }

        /// <summary>
        /// Same reset as above, applied to the Recall label.
        /// </summary>
        private void lblMC_Recall_MouseLeave(object sender, EventArgs e)
        {
            lblMC_Recall.BackColor = grbOperations.BackColor;
        }

        private void lblMC_To_Result_MouseLeave(object sender, EventArgs e)
        {
            lblMC_To_Result.BackColor = grbOperations.BackColor;
        }

        private void lblMC_To_B_MouseLeave(object sender, EventArgs e)
        {
            lblMC_To_B.BackColor = grbOperations.BackColor;
        }

        private void lblMC_To_A_MouseLeave(object sender, EventArgs e)
        {
            lblMC_To_A.BackColor = grbOperations.BackColor;
        }

        private void lblMC_File_from_MouseLeave(object sender, EventArgs e)
        {
            lblMC_File_from.BackColor = grbOperations.BackColor;
        }

        private void lblMC_File_to_MouseLeave(object sender, EventArgs e)
        {
            lblMC_File_to.BackColor = grbOperations.BackColor;
        }

        /// <summary>
        /// The operation labels are reset in the same way as the move labels above.
        /// </summary>
        private void lblOp_Sub_MouseLeave(object sender, EventArgs e)
        {
            lblOp_Sub.BackColor = grbOperations.BackColor;
        }

        private void lblOp_Multiply_MouseLeave(object sender, EventArgs e)
        {
            lblOp_Multiply.BackColor = grbOperations.BackColor;  
        }

        private void lblOp_Divide_MouseLeave(object sender, EventArgs e)
        {
            lblOp_Divide.BackColor = grbOperations.BackColor;   
        }

        private void lblOp_AltOp_E_MouseLeave(object sender, EventArgs e)
        {
            lblOp_AltOp_E.BackColor = grbOperations.BackColor;
        }

        private void lblOp_AltOp_A_MouseLeave(object sender, EventArgs e)
        {
            lblOp_AltOp_A.BackColor = grbOperations.BackColor;
        }

        private void lblOp_Add_MouseLeave(object sender, EventArgs e)
        {
            lblOp_Add.BackColor = grbOperations.BackColor;  
        }

        private void lblOp_AltOp_C_MouseLeave(object sender, EventArgs e)
        {
            lblOp_AltOp_C.BackColor = grbOperations.BackColor;   
        }

        private void lblOp_ShowSolution_MouseLeave(object sender, EventArgs e)
        {
            lblOp_ShowSolution.BackColor = grbOperations.BackColor;   
        }

        private void lblOp_AltOp_B_MouseLeave(object sender, EventArgs e)
        {
            lblOp_AltOp_B.BackColor = grbOperations.BackColor;   
        }

        /// <summary>
        /// The spinner beside this label has no hover handler of its own.
        /// </summary>
        private void lblOp_AltOp_D_MouseLeave(object sender, EventArgs e)
        {
            lblOp_AltOp_D.BackColor = grbOperations.BackColor;   
        }




        #endregion

        #region "mouse enter"
        //resultat
        private void lblMC_To_Result_MouseEnter(object sender, EventArgs e)
        {
            lblMC_To_Result.BackColor = clrHighlight;
        }
        //B
        private void lblMC_To_B_MouseEnter(object sender, EventArgs e)
        {
            lblMC_To_B.BackColor = clrHighlight;
        }

        private void lblMC_To_A_MouseEnter(object sender, EventArgs e)
        {
            lblMC_To_A.BackColor = clrHighlight;
        }

        private void lblMC_Recall_MouseEnter(object sender, EventArgs e)
        {
            lblMC_Recall.BackColor = clrHighlight;
        }

        private void lblMC_ToMemory_MouseEnter(object sender, EventArgs e)
        {
            lblMC_To_Memory.BackColor = clrHighlight;
        }

        private void lblMC_File_to_MouseEnter(object sender, EventArgs e)
        {
            lblMC_File_to.BackColor = clrHighlight;
        }

        private void lblMC_File_from_MouseEnter(object sender, EventArgs e)
        {
            lblMC_File_from.BackColor = clrHighlight;
        }

        /// <summary>
        /// The constant box next to this label is not highlighted; only the label is.
        /// </summary>
        private void lblOp_AltOp_E_MouseEnter(object sender, EventArgs e)
        {
            lblOp_AltOp_E.BackColor = clrHighlight;   
        }

        private void lblOp_Sub_MouseEnter(object sender, EventArgs e)
        {
            lblOp_Sub.BackColor = clrHighlight;
        }

        private void lblOp_Multiply_MouseEnter(object sender, EventArgs e)
        {
            lblOp_Multiply.BackColor = clrHighlight;   
        }

        private void lblOp_Divide_MouseEnter(object sender, EventArgs e)
        {
            lblOp_Divide.BackColor = clrHighlight;   
        }

        private void lblOp_AltOp_A_MouseEnter(object sender, EventArgs e)
        {
            lblOp_AltOp_A.BackColor = clrHighlight;   
        }

        private void lblOp_Add_MouseEnter(object sender, EventArgs e)
        {
            lblOp_Add.BackColor = clrHighlight;   
        }

        private void lblOp_AltOp_C_MouseEnter(object sender, EventArgs e)
        {
            lblOp_AltOp_C.BackColor = clrHighlight;   
        }

        private void lblOp_ShowSolution_MouseEnter(object sender, EventArgs e)
        {
            lblOp_ShowSolution.BackColor = clrHighlight;   
        }

        private void lblOp_AltOp_B_MouseEnter(object sender, EventArgs e)
        {
            lblOp_AltOp_B.BackColor = clrHighlight;   
        }

        /// <summary>
        /// Last of the hover handlers. Every label wired in the constructor has one enter and one
        /// leave handler.
        /// </summary>
        private void lblOp_AltOp_D_MouseEnter(object sender, EventArgs e)
        {
            lblOp_AltOp_D.BackColor = clrHighlight;   
        }


        #endregion END


        #region "enter-leave"
        //input result
        private void txtResult_GotFocus(object sender, EventArgs e)
        {
            // Aligns the move group's left edge with the box that now has focus, marks the box and
            // refreshes which copy targets are offered. The two GotFocus handlers below do the
            // same for their boxes.
            grbMoveControls.Left = txtResult.Left;
            txtResult.BackColor = clrHighlight;
            setMC();
        }

        //textbox B
        private void txtInput_B_GotFocus(object sender, EventArgs e)
        {
            grbMoveControls.Left = txtInput_B.Left;
            txtInput_B.BackColor = clrHighlight;
            setMC();
        }

        //textbox A
        private void txtInput_A_GotFocus(object sender, EventArgs e)
        {
            grbMoveControls.Left = txtInput_A.Left;
            txtInput_A.BackColor = clrHighlight;
            setMC();
        }
        #endregion

        //textbox result
        private void txtResult_LostFocus(object sender, EventArgs e)
        {
            // Resets the box to plain white rather than the designer's default colour.
            txtResult.BackColor = Color.White;
        }

        //textbox B
        private void txtInput_B_LostFocus(object sender, EventArgs e)
        {
            txtInput_B.BackColor = Color.White;
        }

        //textbox A
        private void txtInput_A_LostFocus(object sender, EventArgs e)
        {
            txtInput_A.BackColor = Color.White;
        }

        #region "callEvent"
        //Operation
        private void lblOp_ShowSolution_Click(object sender, EventArgs e)
        {
            // Removes the panel from any earlier showing, then takes the library's output frame
            // for the current tab into the solution window.
            formSolution.Controls.Clear();
            switch ((TabIndices)MathFolder.SelectedIndex)
            {
                case TabIndices.LinearEquations:

                    // The panel belongs to cLibMath's linear-equation part and is reparented into
                    // this window. It fills the window, which is placed at the top-left of the
                    // screen.
                    formSolution.Controls.Add(cLibMath.cLibLinearEquations.pnlOutputFrame);
                    cLibMath.cLibLinearEquations.pnlOutputFrame.Dock = DockStyle.Fill;
                    cLibMath.cLibLinearEquations.pnlOutputFrame.Visible = true;
                    formSolution.Visible = true;

                    formSolution.Top = 0;
                    formSolution.Left = 0;

                    // The height is capped at the screen's working area. Otherwise the window and
                    // the frame are both set to the output panel's height plus 35 in one chained
                    // assignment. Example: an output panel 400 high on a working area 1040 high
                    // gives a window 435 high.
                    if (Screen.PrimaryScreen.WorkingArea.Height < (cLibMath.cLibLinearEquations.pnlOutput.Height + 35)) 
                            formSolution.Height = Screen.PrimaryScreen.WorkingArea.Height;
                     else
                        formSolution.Height = cLibMath.cLibLinearEquations.pnlOutputFrame.Height =
                            cLibMath.cLibLinearEquations.pnlOutput.Height + 35;

                    // The width follows the same cap but adds no margin.
                    if (Screen.PrimaryScreen.WorkingArea.Width < (cLibMath.cLibLinearEquations.pnlOutput.Width))
                        formSolution.Width = Screen.PrimaryScreen.WorkingArea.Width;
                     else 
                        formSolution.Width = cLibMath.cLibLinearEquations.pnlOutputFrame.Width =
                            cLibMath.cLibLinearEquations.pnlOutput.Width;
               
                    formSolution.Visible = true;

                    break;
                case TabIndices.Fractions:

                    // The fractions case repeats the sizing above with the fraction library's
                    // panels. Its window is only made visible after sizing.
                    formSolution.Controls.Add(cLibMath.cLibFractions.pnlOutputFrame);
                    cLibMath.cLibFractions.pnlOutputFrame.Dock = DockStyle.Fill;
                    cLibMath.cLibFractions.pnlOutputFrame.Visible = true;
               
                    formSolution.Top = 0;
                    formSolution.Left = 0;

                    if (Screen.PrimaryScreen.WorkingArea.Height < (cLibMath.cLibFractions.pnlOutput.Height + 35))
                        formSolution.Height = Screen.PrimaryScreen.WorkingArea.Height;
                    else
                        formSolution.Height = cLibMath.cLibFractions.pnlOutputFrame.Height =
                            cLibMath.cLibFractions.pnlOutput.Height + 35;

                    if (Screen.PrimaryScreen.WorkingArea.Width < (cLibMath.cLibFractions.pnlOutput.Width))
                        formSolution.Width = Screen.PrimaryScreen.WorkingArea.Width;
                    else
                        formSolution.Width = cLibMath.cLibFractions.pnlOutputFrame.Width =
                            cLibMath.cLibFractions.pnlOutput.Width;

                    formSolution.Visible = true;

                    break;
            }
        }

        //add
        private void lblOp_Add_Click(object sender, EventArgs e)
        {

            // Each matrix operation parses the two boxes with convertStringToMatrix, calls the
            // library and formats the answer with convertMatrixToString. Each fraction operation
            // does the same with getFractionFromString and getStringFromFraction. Calls that pass
            // a trailing true are followed by showing the Show Solution label.
            switch ((TabIndices)MathFolder.SelectedIndex)
            {
                case TabIndices.LinearEquations:

                    // Matrix A comes from the first box and matrix B from the second; the result
                    // box is overwritten.
                    txtResult.Text =
                     cLibMath.cLibLinearEquations.convertMatrixToString(cLibMath.cLibLinearEquations.AddMatrices(cLibMath.cLibLinearEquations.
                     convertStringToMatrix(txtInput_A.Text.ToString()), cLibMath.cLibLinearEquations.convertStringToMatrix(txtInput_B.Text.ToString()), true));
               
                    lblOp_ShowSolution.Visible = true;

                    break;
                case TabIndices.Fractions:
                    // The same flow on the fractions tab.
                    txtResult.Text =
                     cLibMath.cLibFractions.getStringFromFraction(cLibMath.cLibFractions.addFractions(cLibMath.cLibFractions.
                     getFractionFromString(txtInput_A.Text.ToString()), cLibMath.cLibFractions.getFractionFromString(txtInput_B.Text.ToString()), true));

                    lblOp_ShowSolution.Visible = true;

                    break;
            }
        }

        //multiple
        private void lblOp_Multiply_Click(object sender, EventArgs e)
        {

            switch ((TabIndices)MathFolder.SelectedIndex)
            {
                case TabIndices.LinearEquations:


                    // A is the left operand and B the right.
                    txtResult.Text = cLibMath.cLibLinearEquations.convertMatrixToString(cLibMath.cLibLinearEquations.matrixMultiplication(cLibMath.cLibLinearEquations.convertStringToMatrix(txtInput_A.Text.ToString()), cLibMath.cLibLinearEquations.convertStringToMatrix(txtInput_B.Text.ToString()), true));
                    lblOp_ShowSolution.Visible = true;

                    break;
                case TabIndices.Fractions:

                    txtResult.Text =
                     cLibMath.cLibFractions.getStringFromFraction(cLibMath.cLibFractions.multiplyFractions(cLibMath.cLibFractions.
                     getFractionFromString(txtInput_A.Text.ToString()), cLibMath.cLibFractions.getFractionFromString(txtInput_B.Text.ToString()), true));

                    lblOp_ShowSolution.Visible = true;

                    break;
            }

        }

        //divide
        private void lblOp_Divide_Click(object sender, EventArgs e)
        {

            // The matrix case returns without doing anything; on that tab the Divide label is
            // hidden anyway.
            switch ((TabIndices)MathFolder.SelectedIndex)
            {
                case TabIndices.LinearEquations:

                    break;
                case TabIndices.Fractions:

                    // A is divided by B.
                    txtResult.Text =
                     cLibMath.cLibFractions.getStringFromFraction(cLibMath.cLibFractions.DivideFractions(cLibMath.cLibFractions.
                     getFractionFromString(txtInput_A.Text.ToString()), cLibMath.cLibFractions.getFractionFromString(txtInput_B.Text.ToString()), true));

                    lblOp_ShowSolution.Visible = true;

                    break;
            }
        }



        //substract
        private void lblOp_Sub_Click(object sender, EventArgs e)
        {

            switch ((TabIndices)MathFolder.SelectedIndex)
            {
                case TabIndices.LinearEquations:

                    // B is subtracted from A.
                    txtResult.Text = cLibMath.cLibLinearEquations.convertMatrixToString(cLibMath.cLibLinearEquations.SubMatrices(cLibMath.cLibLinearEquations.convertStringToMatrix(txtInput_A.Text.ToString()), cLibMath.cLibLinearEquations.convertStringToMatrix(txtInput_B.Text.ToString()), true));
                    lblOp_ShowSolution.Visible = true;

                    break;
                case TabIndices.Fractions:

                    txtResult.Text =
                     cLibMath.cLibFractions.getStringFromFraction(cLibMath.cLibFractions.subtractFractions(cLibMath.cLibFractions.
                     getFractionFromString(txtInput_A.Text.ToString()), cLibMath.cLibFractions.getFractionFromString(txtInput_B.Text.ToString()), true));

                    lblOp_ShowSolution.Visible = true;

                    break;
            }

        }

        //options menu
        private void lblOp_AltOp_A_Click(object sender, EventArgs e)
        {
            // Unlike the two-operand operations, the AltOp handlers work on the focused box, with
            // txtResult as the fallback when neither input has focus.
            switch ((TabIndices)MathFolder.SelectedIndex)
            {
                case TabIndices.LinearEquations:

                    // The transpose goes into the result box, and Show Solution is hidden because
                    // this call passes no trailing true.
                    txtResult.Text = cLibMath.cLibLinearEquations.convertMatrixToString(cLibMath.cLibLinearEquations.TransposeMatrix(cLibMath.cLibLinearEquations.convertStringToMatrix(getFocusedTextBox().Text.ToString())));

                    lblOp_ShowSolution.Visible = false; ;

                    break;

                case TabIndices.Fractions:

                    // For fractions the reduced value replaces the focused box's own text instead
                    // of going to the result box. Both getFocusedTextBox calls return the same
                    // box, because the label click does not change focus.
                    getFocusedTextBox().Text = 
                        cLibMath.cLibFractions.getStringFromFraction(cLibMath.cLibFractions.reduceFraction(cLibMath.cLibFractions.
                               getFractionFromString(getFocusedTextBox().Text.ToString())));

                    lblOp_ShowSolution.Visible = false;

                    break;
            }

        }

        /// <summary>
        /// The matrix inverse of the focused box. The fraction case only hides Show Solution.
        /// </summary>
        private void lblOp_AltOp_B_Click(object sender, EventArgs e)
        {

            switch ((TabIndices)MathFolder.SelectedIndex)
            {
                case TabIndices.LinearEquations:

                    txtResult.Text = cLibMath.cLibLinearEquations.convertMatrixToString(cLibMath.cLibLinearEquations.InverseMatrix(cLibMath.cLibLinearEquations.convertStringToMatrix(getFocusedTextBox().Text.ToString()), true));
                    lblOp_ShowSolution.Visible = true; 
                    break;

                case TabIndices.Fractions:

                    lblOp_ShowSolution.Visible = false; ;

                    break;
            }
        }

        /// <summary>
        /// Solves the focused box as an augmented matrix. The fraction case only hides Show
        /// Solution.
        /// </summary>
        private void lblOp_AltOp_C_Click(object sender, EventArgs e)
        {
            switch ((TabIndices)MathFolder.SelectedIndex)
            {
                case TabIndices.LinearEquations:

                    txtResult.Text = cLibMath.cLibLinearEquations.convertMatrixToString(cLibMath.cLibLinearEquations.solveAugmentedSystem(cLibMath.cLibLinearEquations.convertStringToMatrix(getFocusedTextBox().Text.ToString()), true));
                    lblOp_ShowSolution.Visible = true; ;
                    break;

                case TabIndices.Fractions:

                    lblOp_ShowSolution.Visible = false; ;

                    break;
            }
        }

        /// <summary>
        /// The size comes from the spinner, 1–30 on this tab. The decimal value is cast to int.
        /// </summary>
        private void lblOp_AltOp_D_Click(object sender, EventArgs e)
        {
            switch ((TabIndices)MathFolder.SelectedIndex)
            {
                case TabIndices.LinearEquations:

                    txtResult.Text = cLibMath.cLibLinearEquations.convertMatrixToString(cLibMath.cLibLinearEquations.getIdentityMatrix((int)nudOp_AltOp_D.Value));

                    lblOp_ShowSolution.Visible = false; ;

                    break;
                case TabIndices.Fractions:

                    lblOp_ShowSolution.Visible = false; ;

                    break;
            }

        }

        /// <summary>
        /// The matrix comes from the focused box. Typing in the constant box leaves neither input
        /// focused, so a constant entered just before this click is applied to the result box.
        /// </summary>
        private void lblOp_AltOp_E_Click(object sender, EventArgs e)
        {

            switch ((TabIndices)MathFolder.SelectedIndex)
            {
                case TabIndices.LinearEquations:

                    // The constant is read as a fraction and passed through reduceFraction before
                    // the matrix is scaled. A value like "6/4" therefore enters as a fraction, not
                    // a decimal.
                    txtResult.Text = cLibMath.cLibLinearEquations.convertMatrixToString(
                        cLibMath.cLibLinearEquations.MultiplyMatrixByNumber(
                        cLibMath.cLibLinearEquations.convertStringToMatrix(getFocusedTextBox().Text.ToString()),
                        cLibMath.cLibFractions.reduceFraction(cLibMath.cLibFractions.getFractionFromString(txtOp_AltOp_E.Text.ToString())))); 
                    
                    lblOp_ShowSolution.Visible = false;

                    break;
                case TabIndices.Fractions:

                    lblOp_ShowSolution.Visible = false; ;

                    break;
            }

        }

        /// <summary>
        /// Writes the spinner value twice, so a value of 5 gives "Identity Matrix : 5x5".
        /// </summary>
        private void nudOp_AltOp_D_ValueChanged(object sender, EventArgs e)
        {

            lblOp_AltOp_D.Text = "Identity Matrix : " + nudOp_AltOp_D.Value.ToString().Trim()+"x"+nudOp_AltOp_D.Value.ToString().Trim();
        }

       #endregion


        #region "extra controls"
        /// <summary>
        /// White panel docked to fill the form. It is created here so the constructor can add it.
        /// </summary>
        System.Windows.Forms.Panel pnlDraw = new System.Windows.Forms.Panel();

        /// <summary>
        /// The single library object. The form reaches both the linear-equation part and the
        /// fraction part through it, together with their output panels.
        /// </summary>
        classMath cLibMath = new classMath();



        /// <summary>
        /// Label added by the constructor at position (10, 35) on the form and kept in front.
        /// </summary>
        Label lblFeedback = new Label();

        /// <summary>
        /// Colour used by every hover and focus highlight.
        /// </summary>
        Color clrHighlight = Color.Yellow;


        #endregion

        /// <summary>
        /// Backing store for the Mem and Recall labels.
        /// </summary>
        private string strMemory;

        #region "set mc"
        /// <summary>
        /// Hides the move label that would copy a box onto itself. For example, while txtInput_B
        /// has focus, "to B" is hidden and "to A" and "to C" are shown.
        /// </summary>
        private void setMC()
        { 
            this.lblMC_To_A.Visible = !txtInput_A.Focused;
            this.lblMC_To_B.Visible = !txtInput_B.Focused;
            this.lblMC_To_Result.Visible = !txtResult.Focused;
        }
        #endregion

        #region "get focus"
        /// <summary>
        /// Checks A first, then B, and otherwise returns txtResult. The spinner, the constant box
        /// or no focus at all therefore all resolve to the result box.
        /// </summary>
        private TextBox getFocusedTextBox()
        { 
            if (txtInput_A.Focused)
                return txtInput_A ;
            else if (txtInput_B.Focused)
                return txtInput_B;
            else
                return txtResult ;
            
        }
            
        #endregion
     }
}
