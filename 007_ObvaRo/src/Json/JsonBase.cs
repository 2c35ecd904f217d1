/*
 * Static helpers that build JSON text fragments by string formatting, plus the ToJson entry point
 * that subclasses fill in by overriding OnToJson. GetValue turns a value into its JSON form
 * recursively, handling nested iJson objects and lists, while the key, brace and bracket helpers
 * produce the text around it. The base class itself renders as an empty string.
 */
using System;
using System.Collections;
    
namespace ObvaRo.Json {

    [Serializable]
    public class JsonBase : iJson { 
        [System.Xml.Serialization.XmlIgnore]
        protected int Indent {
            get { return m_indent; }
            set { m_indent = value; }
        }

        public string ToJson() {  return OnToJson();  }

        protected virtual string OnToJson()  {  return string.Empty;  }
  
        /// <summary>
        /// Wraps the key in the format string on both sides, so GetKey("id") gives "id" in double
        /// quotes and an empty format leaves it bare.
        /// </summary>
        public static string GetKey( object key, string format = "\"" ) { return string.Format( "{0}{1}{0}", format, key ); }

        public static string GetStartArray( object key, string format = "\"" ) { return string.Format( "{0} : {1}", GetKey( key, format ), GetStartArray() );  }

        public static string GetStartArray() {  return "["; }

        public static string GetEndArray() { return "]"; }

        public static string GetStart() { return "{";  }

        public static string GetStart( object key, string format = "\"" ) { return string.Format( "{0} : {1}", GetKey( key, format ), GetStart() );  }

        public static string GetEnd() {  return "}";  }

        public static string GetEndContinue() { return "},"; }

        /// <summary>
        /// Always ends with a comma; for example GetItem("id", 3) gives "id" : 3, with the key in
        /// quotes.
        /// </summary>
        public static string GetItem( object key, object value ) {  return string.Format( "{0} : {1},", GetKey( key ), GetValue( value ) ); }

        /// <summary>
        ///     Record the value of a json obect like string, number, ...
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetValue( object value ) {
            // Type tests run in order, so an object that is both iJson and IList is rendered by
            // its own ToJson, and null fails every is test until the null branch. Booleans print
            // as lowercase true or false, and other values use the invariant culture, so 1.5 stays
            // 1.5 in any locale. Example: a list holding 1 and "a" yields "[", "1 ,", "\"a\"" and
            // "]" joined by newlines.
            System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
            string data = string.Empty;
            if ( value is iJson ) data += ( ( iJson )value ).ToJson();
            else if ( value is IList ) {
                IList values = value as IList;
                result.Add( "[" );
                int index = 0;
                foreach( object item in values  ) {
                    string temp = GetValue( item );
                    // The comma follows every element except the last, counted against
                    // values.Count.
                    if ( index++ < values.Count - 1 ) result.Add( temp + " ," );
                    else result.Add( temp );
                }
                result.Add( "]" );
                data += string.Join( "\n", result.ToArray() );
            }
            else if ( value is string || value is char || value is DateTime ) data += string.Format( System.Globalization.CultureInfo.InvariantCulture, "\"{0}\"", value );
            else if ( value is System.Enum ) data += string.Format( "\"{0}\"", value );
            else if ( value is bool ) data += string.Format( "{0}", value.ToString().ToLower() );
            else if ( value == null ) data += "null";
            else data += Convert.ToString( value, System.Globalization.CultureInfo.InvariantCulture );
            return data; 
        }

        public static string GetIndet( int indent ) {
            string indents = string.Empty;
            // One tab per level: GetIndet(2) returns two tabs, and zero or a negative count
            // returns an empty string.
            for ( int i = 0 ; i < indent ; i++ ) indents += "\t";
            return indents;
        }
        #region Member
        protected Lines lines = new Lines();

        private int m_indent;
        #endregion
    }
}
