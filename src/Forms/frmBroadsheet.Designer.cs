namespace Analytics_Excel_Add_In.Forms
{
    partial class frmBroadsheet
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmBroadsheet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "frmBroadsheet";
            this.Text = "Broadsheets";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
