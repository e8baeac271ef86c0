namespace WindowsFormsApplication1
{
    partial class formMath
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MathFolder = new System.Windows.Forms.TabControl();
            this.tabLinearEquations = new System.Windows.Forms.TabPage();
            this.grbOperations = new System.Windows.Forms.GroupBox();
            this.lblOp_Divide = new System.Windows.Forms.Label();
            this.nudOp_AltOp_D = new System.Windows.Forms.NumericUpDown();
            this.lblOp_AltOp_D = new System.Windows.Forms.Label();
            this.lblOp_AltOp_B = new System.Windows.Forms.Label();
            this.lblOp_ShowSolution = new System.Windows.Forms.Label();
            this.lblOp_AltOp_C = new System.Windows.Forms.Label();
            this.lblOp_AltOp_A = new System.Windows.Forms.Label();
            this.txtOp_AltOp_E = new System.Windows.Forms.TextBox();
            this.lblOp_AltOp_E = new System.Windows.Forms.Label();
            this.lblOp_Multiply = new System.Windows.Forms.Label();
            this.lblOp_Sub = new System.Windows.Forms.Label();
            this.lblOp_Add = new System.Windows.Forms.Label();
            this.grbMoveControls = new System.Windows.Forms.GroupBox();
            this.lblMC_File_from = new System.Windows.Forms.Label();
            this.lblMC_File_to = new System.Windows.Forms.Label();
            this.lblMC_To_Result = new System.Windows.Forms.Label();
            this.lblMC_To_A = new System.Windows.Forms.Label();
            this.lblMC_To_B = new System.Windows.Forms.Label();
            this.lblMC_Recall = new System.Windows.Forms.Label();
            this.lblMC_To_Memory = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblInputB = new System.Windows.Forms.Label();
            this.lblInputA = new System.Windows.Forms.Label();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.txtInput_B = new System.Windows.Forms.TextBox();
            this.txtInput_A = new System.Windows.Forms.TextBox();
            this.tabFractions = new System.Windows.Forms.TabPage();
            this.MathFolder.SuspendLayout();
            this.tabLinearEquations.SuspendLayout();
            this.grbOperations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOp_AltOp_D)).BeginInit();
            this.grbMoveControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // MathFolder
            // 
            this.MathFolder.Controls.Add(this.tabLinearEquations);
            this.MathFolder.Controls.Add(this.tabFractions);
            this.MathFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MathFolder.Location = new System.Drawing.Point(0, 0);
            this.MathFolder.Name = "MathFolder";
            this.MathFolder.SelectedIndex = 0;
            this.MathFolder.Size = new System.Drawing.Size(882, 496);
            this.MathFolder.TabIndex = 0;
            // 
            // tabLinearEquations
            // 
            this.tabLinearEquations.Controls.Add(this.grbOperations);
            this.tabLinearEquations.Controls.Add(this.grbMoveControls);
            this.tabLinearEquations.Controls.Add(this.lblResult);
            this.tabLinearEquations.Controls.Add(this.lblInputB);
            this.tabLinearEquations.Controls.Add(this.lblInputA);
            this.tabLinearEquations.Controls.Add(this.txtResult);
            this.tabLinearEquations.Controls.Add(this.txtInput_B);
            this.tabLinearEquations.Controls.Add(this.txtInput_A);
            this.tabLinearEquations.Location = new System.Drawing.Point(4, 22);
            this.tabLinearEquations.Name = "tabLinearEquations";
            this.tabLinearEquations.Padding = new System.Windows.Forms.Padding(3);
            this.tabLinearEquations.Size = new System.Drawing.Size(874, 470);
            this.tabLinearEquations.TabIndex = 1;
            this.tabLinearEquations.Text = "Linear Equations";
            this.tabLinearEquations.UseVisualStyleBackColor = true;
            // 
            // grbOperations
            // 
            this.grbOperations.Controls.Add(this.lblOp_Divide);
            this.grbOperations.Controls.Add(this.nudOp_AltOp_D);
            this.grbOperations.Controls.Add(this.lblOp_AltOp_D);
            this.grbOperations.Controls.Add(this.lblOp_AltOp_B);
            this.grbOperations.Controls.Add(this.lblOp_ShowSolution);
            this.grbOperations.Controls.Add(this.lblOp_AltOp_C);
            this.grbOperations.Controls.Add(this.lblOp_AltOp_A);
            this.grbOperations.Controls.Add(this.txtOp_AltOp_E);
            this.grbOperations.Controls.Add(this.lblOp_AltOp_E);
            this.grbOperations.Controls.Add(this.lblOp_Multiply);
            this.grbOperations.Controls.Add(this.lblOp_Sub);
            this.grbOperations.Controls.Add(this.lblOp_Add);
            this.grbOperations.Location = new System.Drawing.Point(513, 21);
            this.grbOperations.Name = "grbOperations";
            this.grbOperations.Size = new System.Drawing.Size(200, 214);
            this.grbOperations.TabIndex = 11;
            this.grbOperations.TabStop = false;
            this.grbOperations.Text = "Operations";
            // 
            // lblOp_Divide
            // 
            this.lblOp_Divide.AutoSize = true;
            this.lblOp_Divide.Location = new System.Drawing.Point(3, 67);
            this.lblOp_Divide.Name = "lblOp_Divide";
            this.lblOp_Divide.Size = new System.Drawing.Size(37, 13);
            this.lblOp_Divide.TabIndex = 11;
            this.lblOp_Divide.Text = "Divide";
            this.lblOp_Divide.Visible = false;
            // 
            // nudOp_AltOp_D
            // 
            this.nudOp_AltOp_D.Location = new System.Drawing.Point(140, 125);
            this.nudOp_AltOp_D.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudOp_AltOp_D.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudOp_AltOp_D.Name = "nudOp_AltOp_D";
            this.nudOp_AltOp_D.Size = new System.Drawing.Size(48, 20);
            this.nudOp_AltOp_D.TabIndex = 10;
            this.nudOp_AltOp_D.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // lblOp_AltOp_D
            // 
            this.lblOp_AltOp_D.AutoSize = true;
            this.lblOp_AltOp_D.Location = new System.Drawing.Point(4, 128);
            this.lblOp_AltOp_D.Name = "lblOp_AltOp_D";
            this.lblOp_AltOp_D.Size = new System.Drawing.Size(98, 13);
            this.lblOp_AltOp_D.TabIndex = 9;
            this.lblOp_AltOp_D.Text = "Identity Matrix : 3x3";
            // 
            // lblOp_AltOp_B
            // 
            this.lblOp_AltOp_B.AutoSize = true;
            this.lblOp_AltOp_B.Location = new System.Drawing.Point(4, 96);
            this.lblOp_AltOp_B.Name = "lblOp_AltOp_B";
            this.lblOp_AltOp_B.Size = new System.Drawing.Size(42, 13);
            this.lblOp_AltOp_B.TabIndex = 8;
            this.lblOp_AltOp_B.Text = "Inverse";
            // 
            // lblOp_ShowSolution
            // 
            this.lblOp_ShowSolution.AutoSize = true;
            this.lblOp_ShowSolution.Location = new System.Drawing.Point(5, 169);
            this.lblOp_ShowSolution.Name = "lblOp_ShowSolution";
            this.lblOp_ShowSolution.Size = new System.Drawing.Size(75, 13);
            this.lblOp_ShowSolution.TabIndex = 7;
            this.lblOp_ShowSolution.Text = "Show Solution";
            this.lblOp_ShowSolution.Visible = false;
            // 
            // lblOp_AltOp_C
            // 
            this.lblOp_AltOp_C.AutoSize = true;
            this.lblOp_AltOp_C.Location = new System.Drawing.Point(3, 111);
            this.lblOp_AltOp_C.Name = "lblOp_AltOp_C";
            this.lblOp_AltOp_C.Size = new System.Drawing.Size(122, 13);
            this.lblOp_AltOp_C.TabIndex = 6;
            this.lblOp_AltOp_C.Text = "Solve Augmented Matrix";
            // 
            // lblOp_AltOp_A
            // 
            this.lblOp_AltOp_A.AutoSize = true;
            this.lblOp_AltOp_A.Location = new System.Drawing.Point(2, 82);
            this.lblOp_AltOp_A.Name = "lblOp_AltOp_A";
            this.lblOp_AltOp_A.Size = new System.Drawing.Size(57, 13);
            this.lblOp_AltOp_A.TabIndex = 5;
            this.lblOp_AltOp_A.Text = "Transpose";
            // 
            // txtOp_AltOp_E
            // 
            this.txtOp_AltOp_E.Location = new System.Drawing.Point(115, 148);
            this.txtOp_AltOp_E.Name = "txtOp_AltOp_E";
            this.txtOp_AltOp_E.Size = new System.Drawing.Size(78, 20);
            this.txtOp_AltOp_E.TabIndex = 4;
            // 
            // lblOp_AltOp_E
            // 
            this.lblOp_AltOp_E.AutoSize = true;
            this.lblOp_AltOp_E.Location = new System.Drawing.Point(5, 150);
            this.lblOp_AltOp_E.Name = "lblOp_AltOp_E";
            this.lblOp_AltOp_E.Size = new System.Drawing.Size(105, 13);
            this.lblOp_AltOp_E.TabIndex = 3;
            this.lblOp_AltOp_E.Text = "multiply by constant :";
            // 
            // lblOp_Multiply
            // 
            this.lblOp_Multiply.AutoSize = true;
            this.lblOp_Multiply.Location = new System.Drawing.Point(3, 51);
            this.lblOp_Multiply.Name = "lblOp_Multiply";
            this.lblOp_Multiply.Size = new System.Drawing.Size(83, 13);
            this.lblOp_Multiply.TabIndex = 2;
            this.lblOp_Multiply.Text = "multiply matrices";
            // 
            // lblOp_Sub
            // 
            this.lblOp_Sub.AutoSize = true;
            this.lblOp_Sub.Location = new System.Drawing.Point(3, 34);
            this.lblOp_Sub.Name = "lblOp_Sub";
            this.lblOp_Sub.Size = new System.Drawing.Size(66, 13);
            this.lblOp_Sub.TabIndex = 1;
            this.lblOp_Sub.Text = "sub matrices";
            // 
            // lblOp_Add
            // 
            this.lblOp_Add.AutoSize = true;
            this.lblOp_Add.Location = new System.Drawing.Point(3, 16);
            this.lblOp_Add.Name = "lblOp_Add";
            this.lblOp_Add.Size = new System.Drawing.Size(67, 13);
            this.lblOp_Add.TabIndex = 0;
            this.lblOp_Add.Text = "add matrices";
            // 
            // grbMoveControls
            // 
            this.grbMoveControls.Controls.Add(this.lblMC_File_from);
            this.grbMoveControls.Controls.Add(this.lblMC_File_to);
            this.grbMoveControls.Controls.Add(this.lblMC_To_Result);
            this.grbMoveControls.Controls.Add(this.lblMC_To_A);
            this.grbMoveControls.Controls.Add(this.lblMC_To_B);
            this.grbMoveControls.Controls.Add(this.lblMC_Recall);
            this.grbMoveControls.Controls.Add(this.lblMC_To_Memory);
            this.grbMoveControls.Location = new System.Drawing.Point(6, 206);
            this.grbMoveControls.Name = "grbMoveControls";
            this.grbMoveControls.Size = new System.Drawing.Size(161, 73);
            this.grbMoveControls.TabIndex = 10;
            this.grbMoveControls.TabStop = false;
            this.grbMoveControls.Text = "Move Controls";
            // 
            // lblMC_File_from
            // 
            this.lblMC_File_from.AutoSize = true;
            this.lblMC_File_from.Location = new System.Drawing.Point(85, 34);
            this.lblMC_File_from.Name = "lblMC_File_from";
            this.lblMC_File_from.Size = new System.Drawing.Size(52, 13);
            this.lblMC_File_from.TabIndex = 6;
            this.lblMC_File_from.Text = "from a file";
            // 
            // lblMC_File_to
            // 
            this.lblMC_File_to.AutoSize = true;
            this.lblMC_File_to.Location = new System.Drawing.Point(84, 17);
            this.lblMC_File_to.Name = "lblMC_File_to";
            this.lblMC_File_to.Size = new System.Drawing.Size(41, 13);
            this.lblMC_File_to.TabIndex = 5;
            this.lblMC_File_to.Text = "to a file";
            // 
            // lblMC_To_Result
            // 
            this.lblMC_To_Result.AutoSize = true;
            this.lblMC_To_Result.Location = new System.Drawing.Point(4, 50);
            this.lblMC_To_Result.Name = "lblMC_To_Result";
            this.lblMC_To_Result.Size = new System.Drawing.Size(26, 13);
            this.lblMC_To_Result.TabIndex = 4;
            this.lblMC_To_Result.Text = "to C";
            this.lblMC_To_Result.Click += new System.EventHandler(this.lblMC_To_Result_Click);
            // 
            // lblMC_To_A
            // 
            this.lblMC_To_A.AutoSize = true;
            this.lblMC_To_A.Location = new System.Drawing.Point(4, 16);
            this.lblMC_To_A.Name = "lblMC_To_A";
            this.lblMC_To_A.Size = new System.Drawing.Size(26, 13);
            this.lblMC_To_A.TabIndex = 3;
            this.lblMC_To_A.Text = "to A";
            // 
            // lblMC_To_B
            // 
            this.lblMC_To_B.AutoSize = true;
            this.lblMC_To_B.Location = new System.Drawing.Point(4, 33);
            this.lblMC_To_B.Name = "lblMC_To_B";
            this.lblMC_To_B.Size = new System.Drawing.Size(26, 13);
            this.lblMC_To_B.TabIndex = 2;
            this.lblMC_To_B.Text = "to B";
            // 
            // lblMC_Recall
            // 
            this.lblMC_Recall.AutoSize = true;
            this.lblMC_Recall.Location = new System.Drawing.Point(41, 33);
            this.lblMC_Recall.Name = "lblMC_Recall";
            this.lblMC_Recall.Size = new System.Drawing.Size(37, 13);
            this.lblMC_Recall.TabIndex = 1;
            this.lblMC_Recall.Text = "Recall";
            this.lblMC_Recall.Click += new System.EventHandler(this.lblMC_Recall_Click);
            // 
            // lblMC_To_Memory
            // 
            this.lblMC_To_Memory.AutoSize = true;
            this.lblMC_To_Memory.Location = new System.Drawing.Point(40, 16);
            this.lblMC_To_Memory.Name = "lblMC_To_Memory";
            this.lblMC_To_Memory.Size = new System.Drawing.Size(30, 13);
            this.lblMC_To_Memory.TabIndex = 0;
            this.lblMC_To_Memory.Text = "Mem";
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(343, 11);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(37, 13);
            this.lblResult.TabIndex = 9;
            this.lblResult.Text = "Result";
            // 
            // lblInputB
            // 
            this.lblInputB.AutoSize = true;
            this.lblInputB.Location = new System.Drawing.Point(170, 11);
            this.lblInputB.Name = "lblInputB";
            this.lblInputB.Size = new System.Drawing.Size(41, 13);
            this.lblInputB.TabIndex = 8;
            this.lblInputB.Text = "Input B";
            // 
            // lblInputA
            // 
            this.lblInputA.AutoSize = true;
            this.lblInputA.Location = new System.Drawing.Point(3, 10);
            this.lblInputA.Name = "lblInputA";
            this.lblInputA.Size = new System.Drawing.Size(41, 13);
            this.lblInputA.TabIndex = 7;
            this.lblInputA.Text = "Input A";
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(343, 27);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(164, 173);
            this.txtResult.TabIndex = 6;
            this.txtResult.Text = "1,3\r\n2,0\r\n-1,2";
            // 
            // txtInput_B
            // 
            this.txtInput_B.Location = new System.Drawing.Point(173, 27);
            this.txtInput_B.Multiline = true;
            this.txtInput_B.Name = "txtInput_B";
            this.txtInput_B.Size = new System.Drawing.Size(164, 173);
            this.txtInput_B.TabIndex = 5;
            this.txtInput_B.Text = "1,3\r\n2,0\r\n-1,2";
            // 
            // txtInput_A
            // 
            this.txtInput_A.Location = new System.Drawing.Point(3, 27);
            this.txtInput_A.Multiline = true;
            this.txtInput_A.Name = "txtInput_A";
            this.txtInput_A.Size = new System.Drawing.Size(164, 173);
            this.txtInput_A.TabIndex = 3;
            this.txtInput_A.Text = "2,3,-1\r\n-2,1,2";
            // 
            // tabFractions
            // 
            this.tabFractions.Location = new System.Drawing.Point(4, 22);
            this.tabFractions.Name = "tabFractions";
            this.tabFractions.Size = new System.Drawing.Size(874, 470);
            this.tabFractions.TabIndex = 2;
            this.tabFractions.Text = "Fractions";
            this.tabFractions.UseVisualStyleBackColor = true;
            // 
            // formMath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 496);
            this.Controls.Add(this.MathFolder);
            this.Name = "formMath";
            this.Text = "Math";
            this.MathFolder.ResumeLayout(false);
            this.tabLinearEquations.ResumeLayout(false);
            this.tabLinearEquations.PerformLayout();
            this.grbOperations.ResumeLayout(false);
            this.grbOperations.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOp_AltOp_D)).EndInit();
            this.grbMoveControls.ResumeLayout(false);
            this.grbMoveControls.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TabControl MathFolder;
        private System.Windows.Forms.TabPage tabLinearEquations;
        private System.Windows.Forms.TextBox txtInput_B;
        private System.Windows.Forms.TextBox txtInput_A;
        private System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.Label lblInputA;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Label lblInputB;
        private System.Windows.Forms.GroupBox grbMoveControls;
        private System.Windows.Forms.Label lblMC_To_Result;
        private System.Windows.Forms.Label lblMC_To_A;
        private System.Windows.Forms.Label lblMC_To_B;
        private System.Windows.Forms.Label lblMC_Recall;
        private System.Windows.Forms.Label lblMC_To_Memory;
        private System.Windows.Forms.GroupBox grbOperations;
        private System.Windows.Forms.Label lblOp_Add;
        private System.Windows.Forms.Label lblOp_Sub;
        private System.Windows.Forms.Label lblOp_AltOp_E;
        private System.Windows.Forms.Label lblOp_Multiply;
        private System.Windows.Forms.TextBox txtOp_AltOp_E;
        private System.Windows.Forms.Label lblOp_AltOp_A;
        private System.Windows.Forms.Label lblOp_ShowSolution;
        private System.Windows.Forms.Label lblOp_AltOp_C;
        private System.Windows.Forms.Label lblOp_AltOp_B;
        private System.Windows.Forms.Label lblMC_File_from;
        private System.Windows.Forms.Label lblMC_File_to;
        private System.Windows.Forms.Label lblOp_AltOp_D;
        private System.Windows.Forms.NumericUpDown nudOp_AltOp_D;
        private System.Windows.Forms.TabPage tabFractions;
        private System.Windows.Forms.Label lblOp_Divide;
    }
}
