namespace GooglePolymer.Base
{
    partial class UserControlBase
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserControlBase
            // 
            this.Font = new System.Drawing.Font(Fonts.Name, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UserControlBase";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
