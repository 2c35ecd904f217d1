namespace GooglePolymer.Base
{
    partial class ContainerBase
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ContainerBase
            // 
            this.Font = new System.Drawing.Font(Fonts.Name, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ContainerBase";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
