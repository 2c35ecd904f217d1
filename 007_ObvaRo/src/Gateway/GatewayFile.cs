/*
 * Describes one file sent through the gateway and turns it into a JSON object with the file path,
 * MIME type, a Base64 flag, prepared content and an MD5 checksum. The extension at the end of Name
 * selects the MIME type, and three static tables keyed by that type give the MIME string, the
 * filter extension and whether content is Base64-encoded. Content is either text set directly or,
 * when none is stored, the JSON of the attached Data object. JsonObject's ToJson reads the
 * overridden Items, so each serialization rebuilds these fields from the current state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ObvaRo.Data.Gateway;
using System.Xml.Serialization;
using ObvaRo.Tools;
using System.Security.Cryptography;
using ObvaRo.Json;

namespace ObvaRo.Gateway {
    [Serializable]
    public class GatewayFile : JsonObject {
    #region constructor
        public GatewayFile() { }
    #endregion constructor

    #region property
        /// <summary>
        ///     Record the type of the file.
        /// </summary>
        [XmlAttribute( "type" )]
        public eGatewayFile Type { 
            get { return m_type; } 
            set { m_type = value; } 
        }

        /// <summary>
        ///     The physical path on the file sysem.
        /// </summary>
        [XmlAttribute( "dir" )]
        public string Directory {
            get { return m_directory; }
            set { m_directory = value; }
        }

        [XmlAttribute( "name" )]
        public string Name { 
            get { return m_name;  }
            set { m_name = value; }
        }

        public string Path {
            // No separator is inserted between the parts, so Directory "files/" and Name "a.js"
            // give "files/a.js".
            get { return string.Format( "{0}{1}", Directory, Name ); }
        }

        /// <summary>
        ///     Return the mini-type of the file.
        /// </summary>
        public eMimeType MimeType { get { return GetMiniType( Name ); } }

        [XmlIgnore]
        public string Content { 
            get { 
                // Stored text is returned whenever it is non-empty; only when nothing is stored
                // and Data is set is the text produced by serializing Data, afresh on each read.
                return Data != null && m_content == string.Empty ? Data.ToJson() : m_content; 
            }
            set { m_content = value; }
        }

        [XmlIgnore]
        public JsonBase Data { 
            get { return m_data; } 
            set { m_data = value; } 
        }  

        [XmlIgnore]
        public bool Sended { 
            get { return m_sended; } 
            set { m_sended = value; } 
        }

        [XmlIgnore]
        public override JsonItems Items {
            get { 
                JsonItems items = new JsonItems();
                items.Add( "filename", Path );
                items.Add( "mime-type", MiniTypeDefine[MimeType] );
                items.Add( "base64-encoded", Encoded64[MimeType] );
                // For types flagged in Encoded64 (executable, html, zip) the UTF-8 bytes of
                // Content are sent as Base64, and the checksum is taken over that Base64 string
                // rather than over the raw text.
                if ( Encoded64[MimeType] == true ) {
                    string toAdd = EncodeToBase64( Content );
                    items.Add( "content", toAdd );
                    items.Add( "md5sum", CreateMD5( toAdd ) );
                }  
                else {
                    string content = Content;
                    string script = Escape( ref content, MimeType );
                    // Escape has already stripped carriage returns from content through its ref
                    // parameter; that stripped text is written back to the field unless the
                    // content came from Data, so reading Items can change what Content returns
                    // afterwards.
                    if ( Data == null || m_content != string.Empty ) m_content = content;
                    script = EncodeToUTF8( script, MimeType );
                    items.Add( "content", script );
                    // Here the checksum covers the unescaped, carriage-return-free text, not the
                    // escaped string placed in the content field.
                    items.Add( "md5sum", CreateMD5( content ) );
                }
                return items;
            }
        }
    #endregion property
    #region override        
        public override string ToString() { return Name; }
    #endregion override

    #region method

        /// <summary>
        ///     Clone this GatewayFile.
        /// </summary>
        /// <returns>The clone</returns>
        public GatewayFile Clone() {
            return SharedMethods.CloneObject<GatewayFile>( this );
        }
        
        #region static
        /// <summary>
        ///     Return the file dialog filter for the given mime type.
        /// </summary>
        public static string GetFilter( eMimeType type ) {
            // Uses the extension table, so json gives "File *.json|*.json" and executable gives
            // "File *.*|*.*".
            return string.Format( "File *.{0}|*.{0}", MiniTypeExtensionDefine[type] );
        }

        /// <summary>
        ///     Access to GatewayFile.eMimeType enumeration and report his file extension.
        ///     Warning: To get the item, invert value in place of key! I know.
        /// </summary>
        public static Dictionary<eMimeType, string> MiniTypeExtensionDefine {
            get {
                // Each of these table properties builds a new dictionary on every access, so
                // changes made to a returned instance are not kept.
                return new Dictionary<eMimeType, string> { { eMimeType.json, "json" }, { eMimeType.javascript, "js" }, { eMimeType.executable, "*" }, { eMimeType.html, "html" }, { eMimeType.zip, "zip" } };
            }
        }    
        /// <summary>
        ///     Access to GatewayFile.eMimeType enumeration and report his file type.
        /// </summary>
        public static Dictionary<eMimeType, string> MiniTypeDefine {
            get {
                return new Dictionary<eMimeType, string> { { eMimeType.json, "application/json" }, { eMimeType.javascript, "application/javascript" }, { eMimeType.executable, "application/x-executable" }, { eMimeType.html, "text/html" }, { eMimeType.zip, "application/zip" } };
            }
        }

        /// <summary>
        ///     Access to GatewayFile.eMimeType enumeration and test if we have to encode or not the file.
        /// </summary>
        public static Dictionary<eMimeType, bool> Encoded64 { 
            get {
                return new Dictionary<eMimeType,bool>{ { eMimeType.json, false }, { eMimeType.javascript, false }, { eMimeType.executable, true }, { eMimeType.html, true }, { eMimeType.zip, true } };
            }
        }
        
        /// <summary>
        ///     Return the type file.
        ///     Note: Json file is the default file returned.
        /// </summary>
        public static eMimeType GetMiniType( string name ) {
            // Matches by plain suffix with no dot, so "app.js" resolves to javascript and
            // "report.zip" to zip; a name ending with none of the listed extensions, including the
            // empty default name, falls back to json.
            foreach ( KeyValuePair< eMimeType, string > pair in GatewayFile.MiniTypeExtensionDefine )
                if ( name.EndsWith( pair.Value ) ) return pair.Key;
            return eMimeType.json; // Default eMimeType is always json
        }
        #endregion      
        #region private
        /// <summary>
        ///     Escape the string with "\\"
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private static string Escape( ref string content, eMimeType type ) {
            // Carriage returns are removed from the caller's string too. The order matters: an
            // existing backslash-quote pair is parked under TAG so the following backslash
            // doubling and quote escaping leave it alone, then it is restored as three backslashes
            // and a quote. Example: a"b\"c becomes a"b#@#c, then a\"b#@#c after quote escaping,
            // then a\"b\\\"c; newlines and tabs finally become the two-character sequences \n and
            // \t.
            if ( content.Contains( "\r" ) ) content = content.Replace( "\r", string.Empty );
            string script = content;
            if ( script.Contains( "\\\"" ) ) script = script.Replace( "\\\"", TAG );
            if ( script.Contains( "\\" ) ) script = script.Replace( "\\", "\\\\" );
            if ( script.Contains( "\"" ) ) script = script.Replace( "\"", "\\\"" );
            if ( script.Contains( TAG ) ) script = script.Replace( TAG, "\\\\\\\"" );
            if ( script.Contains( "\n" ) ) script = script.Replace( "\n", "\\n" );
            if ( script.Contains( "\t" ) ) script = script.Replace( "\t", "\\t" );
            return script;
        }

        public static string EncodeToUTF8( string toEncode, eMimeType type ) {
            byte[] toEncodeAsBytes = System.Text.Encoding.UTF8.GetBytes( toEncode );
            string encoded = System.Text.Encoding.UTF8.GetString( toEncodeAsBytes );
            return encoded;
        }

        public static string EncodeToBase64( string toEncode ) {
            byte[] toEncodeAsBytes = System.Text.Encoding.UTF8.GetBytes( toEncode );
            string encoded = System.Convert.ToBase64String( toEncodeAsBytes );
            return encoded;
        }
        /// <summary>
        /// Placeholder used by Escape; input that already contains this sequence is also turned
        /// into an escaped backslash-quote.
        /// </summary>
        private const string TAG = "#@#";
        #endregion

        /// <summary>
        /// Checksum of Content as its getter returns it, which may be the serialized Data.
        /// </summary>
        public string CreateMD5() { return CreateMD5( Content ); }
        /// <summary>
        ///     Create MD5 code from input string
        /// </summary>
        public static string CreateMD5( string input ) {
            // Use input string to calculate MD5 hash
            using ( MD5 md5 = MD5.Create() ) {
                byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes( input );
                byte[] hashBytes = md5.ComputeHash( inputBytes );

                // Convert the byte array to hexadecimal string
                StringBuilder sb = new StringBuilder();
                for ( int i = 0; i < hashBytes.Length; i++ ) {
                    // "X2" gives two uppercase hex digits per byte, so the 16-byte MD5 hash
                    // becomes a 32-character string.
                    sb.Append( hashBytes[i].ToString( "X2" ) );
                }
                return sb.ToString();
            }
        }
    
    #endregion method
    #region member
        private eGatewayFile m_type;

        private string m_directory = string.Empty;

        private string m_name = string.Empty;  

        /// <summary>
        /// Starts empty rather than null, which is what lets Content fall back to Data.
        /// </summary>
        private string m_content = string.Empty;

        private JsonBase m_data;

        private bool m_sended;
    #endregion member
    }
}
