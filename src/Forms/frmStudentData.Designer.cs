namespace Analytics_Excel_Add_In.Forms
{
    partial class frmStudentData
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmStudentData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "frmStudentData";
            this.Text = "Pupil Attainment Data";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
