/*
 * Writes and reads the tool's files and prompts the user through WinForms dialogs. Each writer and
 * reader first passes the path through IsPathValid, which may offer to create a missing directory.
 * MakeBinaryFile and ReadBinaryFile move raw bytes, MakeTextFile writes a hex dump and MakeIncFile
 * writes .byte rows. The four caught exception types are shown in a message box instead of being
 * thrown. PathValidQuestion asks for a folder and remembers the last choice in previousPath for
 * the next prompt.
 */
using System;
using System.Windows.Forms;
using System.IO;
using LannoTro.Tools;


namespace LannoTro.Tools
{

	public static class FileMaker
	{


		#region Variables 
		/// <summary>
		/// The last folder chosen in PathValidQuestion; it is static, so every caller shares it for
		/// the lifetime of the process.
		/// </summary>
		private static string previousPath; 
		#endregion

		#region Method

		public static bool IsPathValid( string path )
		{
			// The check is on the parent directory of the full path, not on the file itself.
			path = Path.GetFullPath( path );

			string directory = Path.GetDirectoryName( path );

			if( !Directory.Exists( directory ) )
			{
				string			message = string.Format( "Directory {0} doesn't exist.\nDo you want to create it ?", directory );

				// Answering No returns false without creating anything; Yes creates the whole
				// directory chain.
				if( MessageBox.Show( message, "", MessageBoxButtons.YesNo ) == DialogResult.No ){
					return	false;
				}
				
				Directory.CreateDirectory( directory );
			}

			return	true;
		}

		/// <summary>
		/// Pregunto si esta validada la carpeta destino , sino pregunto donde guardar
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static string PathValidQuestion( string path , string message)
		{
			
		
			string directory = "";

			if( !string.IsNullOrEmpty( path ) )
			{
				path = System.IO.Path.GetFullPath( path );

				 directory = Path.GetDirectoryName( path );
				
			}

			// An existing directory is returned as a full path. Otherwise the user is asked to
			// pick a folder, which also happens for a null or empty path, since Directory.Exists
			// returns false for it.
			if( !Directory.Exists( path ) )
			{
				
				//Ask him : where to save his  files ? 

				FolderBrowserDialog folder = new FolderBrowserDialog();

				folder.Description = message;

				if( Directory.Exists( previousPath ) )
				{
					folder.SelectedPath = previousPath;
				}
				else
				{
					folder.SelectedPath = Environment.GetFolderPath( Environment.SpecialFolder.Desktop ).ToString();
				}

                // No dialog is shown on a background thread; the caller gets an empty string, the
                // same result as a cancel.
                if (System.Threading.Thread.CurrentThread.IsBackground == true)                         
                    return "";

				DialogResult result = folder.ShowDialog();



				if(result == DialogResult.OK)
				{
					previousPath = folder.SelectedPath;

					// The chosen folder is returned with a trailing backslash, so a file name can
					// be appended directly.
					return folder.SelectedPath + "\\" ;
				}

				return	"";
			}
			
			return	path;
		}



		#region Binary file
		public static bool MakeBinaryFile( string path , byte[] map )
		{
			if( !IsPathValid( path ) )		return	false;

			bool			result	= true;
			int				length	= map.Length;
			BinaryWriter	writer	= null;

			try
			{
				// FileMode.Create overwrites any existing file; closing the writer in finally also
				// closes this stream.
				FileStream	stream	= new FileStream( path , FileMode.Create );
				writer	= new BinaryWriter( stream );
				
				writer.Write( map , 0 , length );
				writer.Flush();

			}
			catch( System.UnauthorizedAccessException ex )
			{
				MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				result	= false;
			}
			catch( System.Security.SecurityException ex )
			{
				MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				result	= false;
			}
			catch( System.ArgumentException ex )
			{
				MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				result	= false;
			}
			catch( System.IO.IOException ex )
			{
				MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				result	= false;
			}
			finally
			{
				if( writer != null ) 
				{
					writer.Close();
				}
			}			
				
			return	result;
		}

		public static bool ReadBinaryFile( string path , ref byte[] map )
		{
			// Reading also goes through IsPathValid, so a missing directory triggers the same
			// create prompt.
			if( !IsPathValid( path ) )		return	false;

			bool			result	= true;
			BinaryReader	reader	= null;

			try
			{
				FileStream	stream	= new FileStream( path , FileMode.Open );
				reader	= new BinaryReader( stream );
				
				// Reads the whole file in one call. If an exception occurs before this assignment,
				// the caller's map keeps its old value.
				map	= reader.ReadBytes( (int)stream.Length );
			}
			catch( System.UnauthorizedAccessException ex )
			{
				MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				result	= false;
			}
			catch( System.Security.SecurityException ex )
			{
				MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				result	= false;
			}
			catch( System.ArgumentException ex )
			{
				MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				result	= false;
			}
			catch( System.IO.IOException ex )
			{
				MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				result	= false;
			}
			finally
			{
				if( reader != null ) 
				{
					reader.Close();
				}
			}			
				
			return	result;
		}
		#endregion
		#region Text file
		public static bool MakeTextFile( string path , byte[] map )
		{
			if( !IsPathValid( path ) )		return	false;

			bool				result	= true;
			int					length	= map.Length;
            System.Text.StringBuilder stream = new System.Text.StringBuilder();
			StreamWriter		writer	= null;

			// The header row labels the byte offsets 00, 02, and so on up to 0E within each
			// 16-byte row.
			stream.AppendFormat( "Offset(h) " );

			for( int i = 0; i < 8; i++ )
			{
				stream.AppendFormat( "{0:X2}   " , i * 2 );
			}

			int index = 0;
			// The loop runs until every byte of the map has been printed.
			while( index < length )
			{
				stream.AppendFormat( "\r\n{0:X8}  " , index );

				// Each row prints 8 two-byte groups, 16 bytes, and bytes past the end print as 00.
				// A 20-byte map gives rows at 00000000 and 00000010, the second with 4 real bytes
				// and then 12 zeros. An empty map yields only the header.
				for( int i = 0; i < 8; i++ )
				{
					byte	high	= (byte)( ( index	< map.Length ) ? map[ index		] : 0 );
					byte	low		= (byte)( ( index+1	< map.Length ) ? map[ index + 1	] : 0 );

                    stream.AppendFormat("{0:X2}{1:X2} ", high, low);

					index	+= 2;
				}
			}

			try
			{
				FileStream	file	= new FileStream( path , FileMode.Create );
				writer	= new StreamWriter( file );
				
				writer.Write( stream.ToString() );
				writer.Flush();
			}
			catch( System.UnauthorizedAccessException ex )
			{
				MessageBox.Show( ex.Message, "Error in .txt file", MessageBoxButtons.OK, MessageBoxIcon.Error );
				result	= false;
			}
			catch( System.Security.SecurityException ex )
			{
				MessageBox.Show( ex.Message, "Error in .txt file", MessageBoxButtons.OK, MessageBoxIcon.Error );
				result	= false;
			}
			catch( System.ArgumentException ex )
			{
				MessageBox.Show( ex.Message, "Error in .txt file", MessageBoxButtons.OK, MessageBoxIcon.Error );
				result	= false;
			}
			catch( System.IO.IOException ex )
			{
				MessageBox.Show( ex.Message, "Error in .txt file", MessageBoxButtons.OK, MessageBoxIcon.Error );
				result	= false;
			}
			finally
			{ 
				if( writer != null ) 
				{
					writer.Close();
				}
			}			
				
			return	result;
		}
		#endregion
		#region Header file
		public static bool MakeIncFile( string path , byte[] map )
		{
			int				length	= map.Length;
			int				newLength	= length;

			if( !IsPathValid( path ) )		return	false;

          
			System.Text.StringBuilder stream = new System.Text.StringBuilder();

			// The count is rounded up to a multiple of 16. A 20-byte map gives (20+15)/16*16 = 32
			// entries, which is two full rows; an empty map writes an empty file.
			for( int i = 0; i < ( newLength + 15 ) / 16 * 16; i++ )
			{
				int			remainder	= i % 16;

				if( remainder == 0 )
				{
					stream.AppendFormat( ".byte " );
				}


				if( remainder == 15 )
				{
					// Bytes past the map length are written as 0xFF to complete the last row.
					stream.AppendFormat( "0{0:X2}h\r\n"		, ( i > (newLength-1) ) ? 0xFF : map[ i ] );
				}
				else
				{
					// Each value is written as 0, two hex digits and h, so 0x3A becomes 03Ah;
					// every value except the row's last is followed by a comma.
					stream.AppendFormat( "0{0:X2}h,"		, ( i > (newLength-1) ) ? 0xFF : map[ i ] );
				}
			}

			StreamWriter		writer	= null;

			try
			{
				FileStream	file	= new FileStream( path , FileMode.Create );
				writer	= new StreamWriter( file );
				
				writer.Write( stream.ToString() );
				writer.Flush();
			}
			catch( System.UnauthorizedAccessException ex )
			{
				MessageBox.Show( ex.Message, "Error in .txt file", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			catch( System.Security.SecurityException ex )
			{
				MessageBox.Show( ex.Message, "Error in .txt file", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			catch( System.ArgumentException ex )
			{
				MessageBox.Show( ex.Message, "Error in .txt file", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			catch( System.IO.IOException ex )
			{
				MessageBox.Show( ex.Message, "Error in .txt file", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			finally
			{ 
				if( writer != null ) 
				{
					writer.Close();
				}
			}			
				
			return true;
		}
		#endregion

		#endregion

	}
}
