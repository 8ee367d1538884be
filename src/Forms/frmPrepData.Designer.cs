namespace Analytics_Excel_Add_In.Forms
{
    partial class frmPrepData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblHeaderRow = new System.Windows.Forms.Label();
            this.txtHeaderRow = new Analytics_Excel_Add_In.MyMaskedTextbox();
            this.gbStudentData = new System.Windows.Forms.GroupBox();
            this.chkTwoNames = new System.Windows.Forms.CheckBox();
            this.gbColumns = new System.Windows.Forms.GroupBox();
            this.btnPrepare = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.epCritical = new System.Windows.Forms.ErrorProvider(this.components);
            this.epWarning = new System.Windows.Forms.ErrorProvider(this.components);
            this.gbStudentData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epCritical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(400, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "FormTitle";
            // 
            // lblHeaderRow
            // 
            this.lblHeaderRow.AutoSize = true;
            this.lblHeaderRow.Location = new System.Drawing.Point(22, 59);
            this.lblHeaderRow.Name = "lblHeaderRow";
            this.lblHeaderRow.Size = new System.Drawing.Size(140, 15);
            this.lblHeaderRow.TabIndex = 1;
            this.lblHeaderRow.Text = "Row holding the headers:";
            // 
            // txtHeaderRow
            // 
            this.txtHeaderRow.Location = new System.Drawing.Point(180, 56);
            this.txtHeaderRow.Mask = "00000";
            this.txtHeaderRow.Name = "txtHeaderRow";
            this.txtHeaderRow.PromptChar = ' ';
            this.txtHeaderRow.Size = new System.Drawing.Size(60, 20);
            this.txtHeaderRow.TabIndex = 2;
            this.txtHeaderRow.TextChanged += new System.EventHandler(this.txtHeaderRow_TextChanged);
            // 
            // gbStudentData
            // 
            this.gbStudentData.Controls.Add(this.chkTwoNames);
            this.gbStudentData.Location = new System.Drawing.Point(12, 86);
            this.gbStudentData.Name = "gbStudentData";
            this.gbStudentData.Size = new System.Drawing.Size(400, 122);
            this.gbStudentData.TabIndex = 3;
            this.gbStudentData.TabStop = false;
            this.gbStudentData.Text = "Student";
            // 
            // chkTwoNames
            // 
            this.chkTwoNames.AutoSize = true;
            this.chkTwoNames.Location = new System.Drawing.Point(10, 20);
            this.chkTwoNames.Name = "chkTwoNames";
            this.chkTwoNames.Size = new System.Drawing.Size(250, 19);
            this.chkTwoNames.TabIndex = 0;
            this.chkTwoNames.Text = "The surname is in a column of its own";
            this.chkTwoNames.UseVisualStyleBackColor = true;
            this.chkTwoNames.CheckedChanged += new System.EventHandler(this.chkTwoNames_CheckedChanged);
            // 
            // gbColumns
            // 
            this.gbColumns.Location = new System.Drawing.Point(12, 214);
            this.gbColumns.Name = "gbColumns";
            this.gbColumns.Size = new System.Drawing.Size(400, 24);
            this.gbColumns.TabIndex = 4;
            this.gbColumns.TabStop = false;
            this.gbColumns.Text = "Columns";
            // 
            // btnPrepare
            // 
            this.btnPrepare.BackColor = System.Drawing.Color.LimeGreen;
            this.btnPrepare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrepare.ForeColor = System.Drawing.Color.White;
            this.btnPrepare.Location = new System.Drawing.Point(212, 248);
            this.btnPrepare.Name = "btnPrepare";
            this.btnPrepare.Size = new System.Drawing.Size(200, 23);
            this.btnPrepare.TabIndex = 5;
            this.btnPrepare.Text = "Prepare";
            this.btnPrepare.UseVisualStyleBackColor = false;
            this.btnPrepare.Click += new System.EventHandler(this.btnPrepare_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(12, 248);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // epCritical
            // 
            this.epCritical.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.epCritical.ContainerControl = this;
            // 
            // epWarning
            // 
            this.epWarning.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.epWarning.ContainerControl = this;
            // 
            // frmPrepData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(440, 283);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrepare);
            this.Controls.Add(this.gbColumns);
            this.Controls.Add(this.gbStudentData);
            this.Controls.Add(this.txtHeaderRow);
            this.Controls.Add(this.lblHeaderRow);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrepData";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPrepData_FormClosed);
            this.gbStudentData.ResumeLayout(false);
            this.gbStudentData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epCritical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblHeaderRow;
        private Analytics_Excel_Add_In.MyMaskedTextbox txtHeaderRow;
        private System.Windows.Forms.GroupBox gbStudentData;
        private System.Windows.Forms.CheckBox chkTwoNames;
        private System.Windows.Forms.GroupBox gbColumns;
        private System.Windows.Forms.Button btnPrepare;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ErrorProvider epCritical;
        private System.Windows.Forms.ErrorProvider epWarning;
    }
}
