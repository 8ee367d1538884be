namespace Analytics_Excel_Add_In.Forms
{
    partial class frmGradeList
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmGradeList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "frmGradeList";
            this.Text = "Grade List";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
