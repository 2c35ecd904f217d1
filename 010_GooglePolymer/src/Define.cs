/*
 * Static, process-wide store of theme colors and of the white and black variants of the button
 * bitmaps. The bitmaps are read from Resource once, when the class is first used, and each setter
 * replaces a value for every caller at once. GetImageW and GetImageB turn an eImage key into the
 * white or black bitmap through the public properties, so an image replaced by a setter is also
 * what they return.
 */
using System.Drawing;
using GooglePolymer.Properties;

namespace GooglePolymer
{
    public class Define
    {
        /// <summary>
        /// Maps Delete, Menu and Edit to their white bitmaps, with Edit using the rename image. Any
        /// other key returns null, so callers must handle a null result; the Initialize bitmaps
        /// cannot be reached through this switch.
        /// </summary>
        public static Bitmap GetImageW(eImage key)
        {
            switch (key)
            {
                case eImage.Delete:
                    return DeleteW;
                case eImage.Menu:
                    return MenuW;
                case eImage.Edit:
                    return RenameW;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Black counterpart of GetImageW, with the same three keys and the same null for any key
        /// that does not match.
        /// </summary>
        public static Bitmap GetImageB(eImage key)
        {
            switch (key)
            {
                case eImage.Delete:
                    return DeleteB;
                case eImage.Menu:
                    return MenuB;
                case eImage.Edit:
                    return RenameB;
                default:
                    return null;
            }
        }
        #region " Background "

        /// <summary>
        /// Default colors: a white background with black text whether an item is selected or not,
        /// and the system gray text color for disabled items; nothing in this class reads them.
        /// </summary>
        private static Color
            m_backColorSelected = Color.White,
            m_foreColorSelected = Color.Black,
            m_foreColorDisable = SystemColors.GrayText,
            m_backColorUnSelected = Color.White,
            m_foreColorUnSelected = Color.Black;

        public static Color BackColorSelected
        {
            get
            {
                return m_backColorSelected;
            }
            set
            {
                m_backColorSelected = value;
            }
        }

        public static Color ForeColorSelected
        {
            get
            {
                return m_foreColorSelected;
            }
            set
            {
                m_foreColorSelected = value;
            }
        }

        public static Color ForeColorDisable
        {
            get
            {
                return m_foreColorDisable;
            }
            set
            {
                m_foreColorDisable = value;
            }
        }

        public static Color BackColorUnSelected
        {
            get
            {
                return m_backColorUnSelected;
            }
            set
            {
                m_backColorUnSelected = value;
            }
        }

        public static Color ForeColorUnSelected
        {
            get
            {
                return m_foreColorUnSelected;
            }
            set
            {
                m_foreColorUnSelected = value;
            }
        }

        #endregion

        #region " Images MenuWhite MenuBlack "

        /// <summary>
        /// Loaded from Resource as static initializers, so each bitmap is one shared instance; a
        /// setter swaps it for every later caller, including GetImageW and GetImageB.
        /// </summary>
        private static Bitmap
            m_menuW = Resource.Menu_2_50_W,
            m_menuB = Resource.Menu_2_50_B,

            m_renameW = Resource.Rename_48_W,
            m_renameB = Resource.Rename_48_B,

            m_deleteW = Resource.Delete_48_W,
            m_deleteB = Resource.Delete_48_B,

            m_initializeW = Resource.Initialize_48_W,
            m_initializeB = Resource.Initialize_48_B;

        // Menu
        public static Bitmap MenuW
        {
            get
            {
                return m_menuW;
            }
            set
            {
                m_menuW = value;
            }
        }

        public static Bitmap MenuB
        {
            get
            {
                return m_menuB;
            }
            set
            {
                m_menuB = value;
            }
        }

        // Edit - Rename
        public static Bitmap RenameW
        {
            get
            {
                return m_renameW;
            }
            set
            {
                m_renameW = value;
            }
        }

        public static Bitmap RenameB
        {
            get
            {
                return m_renameB;
            }
            set
            {
                m_renameB = value;
            }
        }

        // Delete
        public static Bitmap DeleteW
        {
            get
            {
                return m_deleteW;
            }
            set
            {
                m_deleteW = value;
            }
        }

        public static Bitmap DeleteB
        {
            get
            {
                return m_deleteB;
            }
            set
            {
                m_deleteB = value;
            }
        }

        // Initialize
        public static Bitmap InitializeW
        {
            // The Initialize pair is exposed only through these two properties, not through
            // GetImageW or GetImageB.
            get
            {
                return m_initializeW;
            }
            set
            {
                m_initializeW = value;
            }
        }

        public static Bitmap InitializeB
        {
            get
            {
                return m_initializeB;
            }
            set
            {
                m_initializeB = value;
            }
        }

        #endregion
    }
}
