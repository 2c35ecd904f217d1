/*
 * Holds a setting map's pointer set and the byte image compiled from it, and writes that image to
 * disk. Compile must run before Save, because Save writes whatever m_map holds, and that is an
 * empty array until then.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using LannoTro.Tools;

using LannoTro.Setting;


namespace RendaLia.Data
{
    public class SettingMap
    {
        #region Variables
        private SettingMapPointer						m_pointers			= new SettingMapPointer();
											
		private byte[]									m_map				= new byte[ 0 ];
		#endregion

		#region Properties
		public SettingMapPointer Pointers
		{
			get
			{
				return	m_pointers	;
			}
			set
			{
				m_pointers	= value	;
			}
		}
		#endregion

		#region Methods


		/// <summary>
		/// Indexes Items by the enum's numeric value, so the order of Items must match ePointer.
		/// </summary>
		public LannoTro.Setting.Pointer.PointerBase GetPointer(ePointer pointer)
		{
			return Pointers.Items[(int)pointer];
		}
		 


		public bool Save( string path , string fileName )
		{
			// Any exception, including one from sanitizing the name, turns into false, as do
			// MakeBinaryFile's own failures.
			try
			{
				string	realFileNmae = PathSanitizer.SanitizeFilename( fileName, '_' );
				string	filePath	= System.IO.Path.Combine( path , realFileNmae );
				bool	result		= FileMaker.MakeBinaryFile( filePath , m_map );                

				return	result;
				
			}
			catch( System.Exception )
			{
				return false;
			}
		}
		

		public byte[] Compile( )
		{
			m_map = Pointers.GetMap();
			
			return m_map;			
		}

		#endregion
    }
}
