/*
 * Makes Global a single shared instance and keeps the startup folder that the path-based members
 * of Global and Data.Files combine with.
 */
using System;

namespace RendaLia
{
    public partial class Global
    {
        /// <summary>
        /// Empty until set; startup code must assign it before settings, languages or login data
        /// are loaded.
        /// </summary>
        private static string m_applicationStartupPath = string.Empty;

        #region Indentity
        private class Nested
        {
            /// <summary>
            /// An explicit static constructor keeps Nested from being marked beforefieldinit, so
            /// m_instance is built on first access, once, under the runtime's type initialization.
            /// </summary>
            static Nested() 
			{
			}

            private static readonly Global m_instance = new Global();

            public static Global Instance
            {
                get
                {
                    return Nested.m_instance;
                }
            }
        }

        public static Global Instance
        {
            get
            {
                try
                {
                    return Nested.Instance;
                }
                catch (Exception ex)
                {
                    throw;
                }
            }

        }
        #endregion

        #region Property

        public static string ApplicationStartupPath
        {
            get { return m_applicationStartupPath; }
            set { m_applicationStartupPath = value; }
        }

        #endregion
    }
}
