namespace Analytics_Excel_Add_In.Forms
{
    partial class frmError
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtError = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSendError = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "An Error Has Occured:";
            // 
            // txtError
            // 
            this.txtError.Location = new System.Drawing.Point(12, 37);
            this.txtError.Name = "txtError";
            this.txtError.Size = new System.Drawing.Size(378, 224);
            this.txtError.TabIndex = 4;
            this.txtError.Click += new System.EventHandler(this.txtError_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(98, 293);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(212, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Discard Error and Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSendError
            // 
            this.btnSendError.BackColor = System.Drawing.Color.LimeGreen;
            this.btnSendError.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendError.ForeColor = System.Drawing.Color.White;
            this.btnSendError.Location = new System.Drawing.Point(98, 264);
            this.btnSendError.Name = "btnSendError";
            this.btnSendError.Size = new System.Drawing.Size(212, 23);
            this.btnSendError.TabIndex = 10;
            this.btnSendError.Text = "Send Email to OBRIREX with this Error";
            this.btnSendError.UseVisualStyleBackColor = false;
            this.btnSendError.Click += new System.EventHandler(this.btnSendError_Click);
            // 
            // frmError
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(402, 325);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSendError);
            this.Controls.Add(this.txtError);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmError";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "An error has occured";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label txtError;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSendError;
    }
}
