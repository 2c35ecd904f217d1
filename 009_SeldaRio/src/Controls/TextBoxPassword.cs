/*
 * A text box with a clickable image at its right edge. While a mouse button is held on the image,
 * the text shows in clear; on release it is masked again through UseSystemPasswordChar. Setting
 * Image rebuilds the PictureBox child, and each size change moves it into a square that follows
 * the box's height.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SeldaRio.Controls
{
    public class TextBoxPassword : TextBox
    {
        #region Fields
        private Image m_image;
        private Rectangle m_rectDestination;
        private Rectangle m_rectSource;
        private PictureBox m_control;
        #endregion

        #region Properties
        public Image Image
        {
            get { return m_image; }
            set 
            { 
                m_image = value;
                AddImage();
            }
        }
        #endregion

        #region Override Method
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            RefreshImageLocation();
        }
        #endregion
       
        #region Method
        /// <summary>
        /// All child controls are cleared first, so each assignment of Image leaves one PictureBox
        /// instead of stacking them.
        /// </summary>
        private void AddImage()
        {
            this.Controls.Clear();

            m_control = new PictureBox();
            m_control.Image = this.Image;
            m_control.SizeMode = PictureBoxSizeMode.Zoom;
            m_control.Cursor = Cursors.Hand;
            m_control.MouseDown += new MouseEventHandler(btShow_MouseDown);
            m_control.MouseUp += new MouseEventHandler(btShow_MouseUp);
            this.Controls.Add(m_control);
        }

        private void btShow_MouseUp(object sender, MouseEventArgs e)
        {
            ShowPassword(false);
        }

        private void btShow_MouseDown(object sender, MouseEventArgs e)
        {
            ShowPassword(true);
        }

        /// <summary>
        /// Only the mouse handlers call this, so the plain text stays visible just while a button
        /// is pressed.
        /// </summary>
        private void ShowPassword(bool visible)
        {
            if (visible)
            {
                this.UseSystemPasswordChar = false;
                return;
            }
            this.UseSystemPasswordChar = true;
        }

        private void RefreshImageLocation()
        {
            if (m_control == null)
                return;

            Rectangle dest = GetRectDestination();
            m_control.Location = dest.Location;
            m_control.Size = dest.Size;
        }

        /// <summary>
        /// A square Height-2 pixels wide, inset one pixel from the top and ending two pixels before
        /// the right edge. For example, a 200×20 box gives (180, 1, 18, 18).
        /// </summary>
        private Rectangle GetRectDestination()
        {
            m_rectDestination = new Rectangle(this.Width - this.Height, 1, this.Height - 2, this.Height - 2);
            return m_rectDestination;
        }

        private Rectangle GetRectSource()
        {
            return m_rectSource;
        }
        #endregion
    }
}
