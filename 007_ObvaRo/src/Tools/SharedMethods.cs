/*
 * XmlColor lets a Color be written to XML as element text, either a colour name or a hex string.
 * SharedMethods gathers static helpers: regex text filtering, Unix-epoch seconds, wrappers around
 * Sorting.MultiSort, XML and BinaryFormatter persistence, equality checks, deep cloning and Base64
 * object strings. The serialization overloads funnel into one method per format, which catches
 * failures and reports them as a false result plus an errorMessage instead of throwing.
 * Deserializers take obj by ref and replace it only when reading succeeds. Cloning, size
 * measurement and the Base64 helpers all round-trip through BinaryFormatter, so they need
 * serializable object graphs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using ObvaRo.SEGen.Shared;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;
using System.Collections;
using System.Text.RegularExpressions;

namespace ObvaRo.Tools
{
    /// <summary>
    /// XmlColor is a class used to create
    /// a default constructor because Color which is a 
    /// struct does not have this.
    /// <example>
    ///  XmlColor scolor = new XmlColor(Color.Blue); 
    /// </example>
    /// </summary>
    public class XmlColor
    {
        /// <summary>
        /// A parameterless instance, as XmlSerializer creates, stays black until the Default setter
        /// assigns the parsed text.
        /// </summary>
        private System.Drawing.Color color_ = System.Drawing.Color.Black;

        // required for serialization
        public XmlColor()
        {
        }

        public XmlColor(Color c)
        {
            color_ = c;
        }

        /// <summary>
        /// Lets XmlColor fields be used wherever a Color is expected; a null XmlColor throws
        /// NullReferenceException here.
        /// </summary>
        public static implicit operator Color(XmlColor x)
        {
            return x.color_;
        }

        public static implicit operator XmlColor(Color c)
        {
            return new XmlColor(c);
        }

        // public function to convert a Color value to a string
        public static string FromColor(Color color)
        {
            // Named colours round-trip by name, for example "Blue"; only unnamed colours fall
            // through to hex.
            if (color.IsNamedColor) return color.Name;

            var argb = color.ToArgb();
            // The uint cast stops the sign of an opaque ARGB value from spreading on the shift.
            // Opaque colours drop the alpha: 0xFF336699 gives "#336699", while 0x80336699 gives
            // "#80336699".
            if (((uint)argb >> 24) == 0xff) return String.Format("#{0:X6}", (argb & 0xffffff));

            return String.Format("#{0:X8}", argb);
        }

        // public function to convert a string to a color value
        public static Color ToColor(string value)
        {
            try
            {
                // Short forms such as "#336699" get alpha 0xFF added, giving 0xFF336699; longer
                // strings carry alpha in their own digits. Null or empty text throws and ends in
                // the catch, and so does bad hex; each falls back to black.
                if (value[0] == '#')
                    return Color.FromArgb((value.Length <= 7 ? unchecked((int)0xff000000) : 0) + Int32.Parse(value.Substring(1), System.Globalization.NumberStyles.HexNumber));
                else
                    return Color.FromName(value);
            }
            catch (System.Exception)
            {
            }
            // fallthrough is to return black
            return Color.Black;
        }

        // serialized as the element text; the color is converted to and from its string form
        [XmlText()]
        public string Default
        {
            get { return FromColor(color_); }
            // Text that does not parse is stored as black rather than failing the whole
            // deserialization.
            set { color_ = ToColor(value); }
        }
    }

    public static class SharedMethods
    {
        #region Manipolazione Stringhe

        /// <summary>
        /// True only when the first run of allowed characters spans the whole text: "Room 1"
        /// passes, while "Room#1" gives a first match "Room" of length 4 against 6 and fails. Empty
        /// text gives no match and returns false; null throws inside the try and also returns
        /// false.
        /// </summary>
        public static bool Regex_CheckMatchText(string text)
        {
            try
            {
                Regex reg = new Regex(@"([A-Za-z0-9À-ÿĀ-ſƀ-ǿȀ-ɏḂ-ỳΆ-ϿЀ-ӿ\s\-_àèéìòù]+)");

                Match match = reg.Match(text);
                if (match.Length != text.Length)
                    return false;

                return match.Success;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Keeps every run of allowed characters and joins them with textReplace, so each block of
        /// other characters becomes one separator, and leading or trailing blocks vanish: "A#B!!C?"
        /// becomes "A B C". Text with no allowed characters yields an empty string; if matching
        /// throws, the input is returned unchanged.
        /// </summary>
        public static string Regex_ReplaceUnMatchText(this string text, string textReplace = " ")
        {
            try
            {
                string result = string.Empty;
                Regex reg = new Regex(@"([A-Za-z0-9À-ÿĀ-ſƀ-ǿȀ-ɏḂ-ỳΆ-ϿЀ-ӿ\s\-_àèéìòù]+)");
                for (Match match = reg.Match(text); match.Success; match = match.NextMatch())
                {
                    if (result == string.Empty)
                        result = match.Value;
                    else result += textReplace + match.Value;
                }

                return result;
            }
            catch
            {
                return text;
            }

        }
        #endregion

        /// <summary>
        /// Gives seconds since 1970-01-01 UTC. Local Now is converted to UTC first, and
        /// Convert.ToInt64 rounds the fraction to the nearest second instead of cutting it off.
        /// </summary>
        public static long GetUniversalTime()
        {
            DateTime date = DateTime.Now;
            DateTime utc0 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return Convert.ToInt64((date.ToUniversalTime() - utc0).TotalSeconds);
        }

        /// <summary>
        ///  fieldPathStrings = new string[] { "FullName.FirstName", "PhoneNum.HomeNum", ... };
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataSource"></param>
        /// <param name="fieldsName"></param>
        /// <returns></returns>
        public static List<T> SortListA<T>(List<T> dataSource, params string[] fieldsName) where T : class
        {
            // Every field path gets the flag false and is passed to Sorting.MultiSort in the order
            // the caller gave.
            List<SortPropOrFieldAndDirection> sortPropOrFieldAndDirections = new List<SortPropOrFieldAndDirection>();

            foreach (var item in fieldsName)
                sortPropOrFieldAndDirections.Add(new SortPropOrFieldAndDirection(item, false));

            return Sorting.MultiSort<T>(dataSource, sortPropOrFieldAndDirections);
        }

        /// <summary>
        ///  fieldPathStrings = new string[] { "FullName.FirstName", "PhoneNum.HomeNum", ... };
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataSource"></param>
        /// <param name="fieldsName"></param>
        /// <returns></returns>
        public static List<T> SortListD<T>(List<T> dataSource, params string[] fieldsName) where T : class
        {
            // Same as SortListA except each field path gets the flag true.
            List<SortPropOrFieldAndDirection> sortPropOrFieldAndDirections = new List<SortPropOrFieldAndDirection>();

            foreach (var item in fieldsName)
                sortPropOrFieldAndDirections.Add(new SortPropOrFieldAndDirection(item, true));

            return Sorting.MultiSort<T>(dataSource, sortPropOrFieldAndDirections);
        }

        #region Serialize

        public static bool Deserialize<T>(string pathFolder, string fileName, ref T obj)
        {
            return Xml.Deserialize<T>(pathFolder, fileName, ref obj);
        }

        public static bool Serialize<T>(string pathFolder, string fileName, T obj)
        {
            return Xml.Serialize<T>(pathFolder, fileName, obj);
        }

        public class Xml
        {
            #region Serialize
            public static bool Serialize<T>(string pathFolder, string fileName, T obj)
            {
                return Serialize<T>(Path.Combine(pathFolder, fileName), obj);
            }
            public static bool Serialize<T>(string fileName, T obj)
            {
                string errorMessage;
                return Serialize<T>(fileName, obj, out errorMessage);
            }
            /// <summary>
            /// The serializer is built from the runtime type of obj, not T, so a derived object
            /// writes its own members. A null obj throws inside the try and returns false.
            /// StreamWriter(fileName) overwrites an existing file.
            /// </summary>
            public static bool Serialize<T>(string fileName, T obj, out string errorMessage)
            {
                errorMessage = "";

                try
                {
                    XmlAttributeOverrides xmlOverrides = new XmlAttributeOverrides();

                    XmlSerializer serializer = new XmlSerializer(obj.GetType(), xmlOverrides);
                    using (TextWriter textWriter = new StreamWriter(fileName))
                    {
                        serializer.Serialize(textWriter, obj);
                        textWriter.Close();
                    }
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                    return false;
                }
                return true;
            }
            #endregion

            #region Deserialize
            public static bool Deserialize<T>(string pathFolder, string fileName, ref T obj)
            {
                return Deserialize<T>(Path.Combine(pathFolder, fileName), ref obj);
            }

            public static bool Deserialize<T>(string fileName, ref T obj)
            {
                string errorMessage;
                return Deserialize<T>(fileName, ref obj, out errorMessage);
            }

            /// <summary>
            /// obj must already hold an instance, because its runtime type chooses the serializer;
            /// with a null obj the call fails and returns false. obj is replaced only when reading
            /// succeeds, and the error message includes the file name.
            /// </summary>
            public static bool Deserialize<T>(string fileName, ref T obj, out string errorMessage)
            {
                errorMessage = "";

                try
                {
                    XmlAttributeOverrides xmlOverrides = new XmlAttributeOverrides();

                    XmlSerializer serializer = new XmlSerializer(obj.GetType(), xmlOverrides);
                    using (TextReader textReader = new StreamReader(fileName))
                    {
                        obj = (T)serializer.Deserialize(textReader);
                        textReader.Close();
                    }

                    return true;
                }

                catch (Exception ex)
                {
                    errorMessage = string.Format("Exception caugth loading archive = {0} {1}", fileName, ex.Message);
                    return false;
                }
            }
            #endregion

            #region Stream
            public static bool Serialize<T>(T obj, ref Stream stream)
            {
                string errorMessage;
                return Serialize<T>(obj, ref stream, out errorMessage);
            }
            /// <summary>
            /// The stream is closed only after serialization succeeds; on failure it stays open for
            /// the caller, and the ref argument is never reassigned.
            /// </summary>
            public static bool Serialize<T>(T obj, ref Stream stream, out string errorMessage)
            {
                errorMessage = "";

                try
                {
                    XmlAttributeOverrides xmlOverrides = new XmlAttributeOverrides();

                    XmlSerializer serializer = new XmlSerializer(obj.GetType(), xmlOverrides);

                    serializer.Serialize(stream, obj);
                    stream.Close();
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                    return false;
                }
                return true;
            }

            public static bool Deserialize<T>(ref T obj, Stream stream)
            {
                string errorMessage;
                return Deserialize<T>(ref obj, stream, out errorMessage);
            }
            /// <summary>
            /// The stream is closed only on success. On failure the message shows
            /// stream.ToString(), not a file path.
            /// </summary>
            public static bool Deserialize<T>(ref T obj, Stream stream, out string errorMessage)
            {
                errorMessage = "";

                try
                {
                    XmlAttributeOverrides xmlOverrides = new XmlAttributeOverrides();

                    XmlSerializer serializer = new XmlSerializer(obj.GetType(), xmlOverrides);

                    obj = (T)serializer.Deserialize(stream);

                    stream.Close();

                    return true;
                }

                catch (Exception ex)
                {
                    errorMessage = string.Format("Exception caugth loading archive = {0} {1}", stream.ToString(), ex.Message);
                    return false;
                }

            }
            #endregion
        }

        public class Binary
        {
            #region Serialize
            public static bool Serialize<T>(string pathFolder, string fileName, T obj, bool compress = false)
            {
                return Serialize<T>(Path.Combine(pathFolder, fileName), obj, compress);
            }
            public static bool Serialize<T>(string fileName, T obj, bool compress = false)
            {
                string errorMessage;
                return Serialize<T>(fileName, obj, out errorMessage, compress);
            }
            /// <summary>
            /// FileMode.Create truncates an existing file. When compressing, the nested usings
            /// dispose the DeflateStream before the FileStream, so the compressed tail is written
            /// before the file closes.
            /// </summary>
            public static bool Serialize<T>(string fileName, T obj, out string errorMessage, bool compress = false)
            {
                errorMessage = "";

                try
                {
                    BinaryFormatter binaryFormatter = null;

                    if (compress)
                    {
                        using (FileStream fileComressed = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                        using (System.IO.Compression.DeflateStream srcCompress = new System.IO.Compression.DeflateStream(fileComressed, System.IO.Compression.CompressionMode.Compress))
                        {
                            binaryFormatter = new BinaryFormatter();
                            binaryFormatter.Serialize(srcCompress, obj);
                        }
                    }
                    else
                    {
                        FileStream fsInput = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                        binaryFormatter = new BinaryFormatter();
                        binaryFormatter.Serialize(fsInput, obj);
                        fsInput.Flush();
                        fsInput.Close();
                        fsInput.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                    return false;
                }

                return true;
            }
            #endregion

            #region Deserialize
            public static bool Deserialize<T>(string pathFolder, string fileName, ref T obj, bool compress = false)
            {
                return Deserialize<T>(Path.Combine(pathFolder, fileName), ref obj, compress);
            }

            public static bool Deserialize<T>(string fileName, ref T obj, bool compress = false)
            {
                string errorMessage;
                return Deserialize<T>(fileName, ref obj, out errorMessage, compress);
            }

            /// <summary>
            /// Opening uses FileMode.OpenOrCreate, so a missing file is created empty and then
            /// reported as "File empty", with false returned. Only security, access and IO
            /// exceptions are caught while opening; others, such as ArgumentException for a bad
            /// path, reach the caller.
            /// </summary>
            public static bool Deserialize<T>(string fileName, ref T obj, out string errorMessage, bool compress = false)
            {
                FileStream fsInput = null;
                errorMessage = "";

                bool b_return = false;

                try
                {
                    fsInput = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                }
                catch (System.Security.SecurityException ex)
                {
                    errorMessage = string.Format("SecurityException caugth loading archive = {0} {1}", fileName, ex.Message);
                    return false;
                }
                catch (UnauthorizedAccessException ex)
                {
                    errorMessage = string.Format("UnauthorizedAccessException caugth loading archive = {0} {1}", fileName, ex.Message);
                    return false;
                }
                catch (IOException ex)
                {
                    errorMessage = string.Format("IOException caugth loading archive = {0} {1}", fileName, ex.Message);
                    return false;
                }

                BinaryFormatter binaryFormatter = new BinaryFormatter();

                try
                {
                    // A zero-length file leaves obj untouched and returns false with a message.
                    if (fsInput.Length > 0)
                    {
                        if (compress)
                        {
                            using (var srcDecompress = new System.IO.Compression.DeflateStream(fsInput, System.IO.Compression.CompressionMode.Decompress))
                            {
                                obj = (T)binaryFormatter.Deserialize(srcDecompress);
                                // The file is closed here and the variable set to null, so the
                                // finally block does not close it a second time.
                                fsInput.Close();
                                fsInput = null;
                            }
                        }
                        else
                        {
                            obj = (T)binaryFormatter.Deserialize(fsInput);
                        }

                        b_return = true;
                    }
                    else
                    {
                        errorMessage = string.Format("File empty = {0}", fileName);
                    }
                }
                catch (SerializationException ex)
                {
                    errorMessage = string.Format("SerializationException caugth loading archive = {0} {1}", fileName, ex.Message);
                    b_return = false;
                }
                catch (System.Security.SecurityException ex)
                {
                    errorMessage = string.Format("SerializationException caugth loading archive = {0} {1}", fileName, ex.Message);
                    b_return = false;
                }
                catch (ArgumentException ex)
                {
                    errorMessage = string.Format("SerializationException caugth loading archive = {0} {1}", fileName, ex.Message);
                    b_return = false;
                }
                catch (Exception ex)
                {
                    errorMessage = string.Format("Exception caugth loading archive = {0} {1}", fileName, ex.Message);
                    b_return = false;
                }
                finally
                {
                    // Covers the uncompressed path and every failure path, so the file handle is
                    // always released before any retry.
                    if (fsInput != null)
                        fsInput.Close();
                }

                // A failed compressed read is tried once more as uncompressed, so files written
                // without compression still load. The retry passes false, so it cannot recurse
                // again, and its result and message replace the first ones.
                if (compress && !b_return)
                {
                    b_return = Deserialize<T>(fileName, ref obj, out errorMessage, !compress);
                }

                return b_return;
            }
            #endregion
        }
        #endregion

        #region Image
        /// <summary>
        /// Compares the encoded bytes each image writes in its own RawFormat, not the pixels, so
        /// the same picture in two formats counts as different. A null image throws.
        /// </summary>
        public static bool AreImageEquals(System.Drawing.Image image1, System.Drawing.Image image2)
        {
            byte[] b_img1;
            using (var ms = new MemoryStream())
            {
                image1.Save(ms, image1.RawFormat);
                b_img1 = ms.ToArray();
            }
            byte[] b_img2;
            using (var ms = new MemoryStream())
            {
                image2.Save(ms, image2.RawFormat);
                b_img2 = ms.ToArray();
            }

            string s_img1_64 = Convert.ToBase64String(b_img1);
            string s_img2_64 = Convert.ToBase64String(b_img2);

            return string.Equals(s_img1_64, s_img2_64);
        }
        #endregion

        /// <summary>
        /// Two null lists are equal, one null is not, and lengths must match. Paired null elements
        /// are skipped, and a null only in o1 gives false. Otherwise CompareTo decides, or, when
        /// useCompareTo is false, IComparableEx.Compare; an element without that interface yields a
        /// null cast and throws.
        /// </summary>
        public static bool AreListsEquals<T>(this IList<T> o1, IList<T> o2, bool useCompareTo = true)
            where T : IComparable
        {
            if (o1 == null && o2 == null) return true;
            if (o1 == null || o2 == null) return false;
            if (o1.Count != o2.Count) return false;

            for (int i = 0; i < o1.Count; i++)
            {
                if (o1[i] == null && o2[i] == null)
                    continue;

                if (o1[i] == null && o2[i] != null)
                    return false;

                if (useCompareTo)
                {
                    if (o1[i].CompareTo(o2[i]) != 0)
                        return false;
                }
                else
                {
                    var _o1 = o1[i] as ObvaRo.Base.IComparableEx;
                    var _o2 = o2[i] as ObvaRo.Base.IComparableEx;
                    if (!_o1.Compare(_o2))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// object.Equals handles every pairing of nulls itself, so null elements need no separate
        /// case here.
        /// </summary>
        public static bool AreListsEquals(IList o1, IList o2)
        {
            if (o1 == null && o2 == null) return true;
            if (o1 == null || o2 == null) return false;
            if (o1.Count != o2.Count) return false;

            for (int i = 0; i < o1.Count; i++)
            {
                if (o1[i] == null && o2[i] == null)
                    continue;

                if (o1[i] == null && o2[i] != null)
                    return false;

                if (!object.Equals(o1[i], o2[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// T3 cannot be inferred, so callers name all three types. Each value is cast to
        /// IList&lt;T3&gt; and compared with the generic AreListsEquals using CompareTo. A value
        /// that is not an IList&lt;T3&gt; becomes null, and two such nulls count as equal.
        /// </summary>
        public static bool AreDictionaryEquals<T1, T2, T3>(Dictionary<T1, T2> o1, Dictionary<T1, T2> o2)
            where T2 : IList
           where T3 : IComparable
        {
            if (o1 == null && o2 == null) return true;
            if (o1 == null || o2 == null) return false;
            if (o1.Count != o2.Count) return false;

            foreach (T1 key in o1.Keys)
            {
                if (!o2.ContainsKey(key)) return false;

                IList<T3> _o1 = o1[key] as IList<T3>;
                IList<T3> _o2 = o2[key] as IList<T3>;
                if (!SharedMethods.AreListsEquals(_o1, _o2)) return false;
            }
            return true;
        }

        /// <summary>
        /// Checks keys and values: comparable values use CompareTo, then two lists are compared
        /// element by element, and anything else uses object.Equals. Order matters: arrays are
        /// IList but not IComparable, so int[] {1,2} and another int[] {1,2} are equal here, though
        /// object.Equals would say no.
        /// </summary>
        public static bool AreDictionaryEquals<T1, T2>(Dictionary<T1, T2> o1, Dictionary<T1, T2> o2)
        {
            if (o1 == null && o2 == null) return true;
            if (o1 == null || o2 == null) return false;
            if (o1.Count != o2.Count) return false;

            foreach (T1 key in o1.Keys)
            {
                if (!o2.ContainsKey(key)) return false;

                var _1 = o1[key];
                var _2 = o2[key];
                if (_1 is IComparable)
                {
                    var _o1 = _1 as IComparable;
                    var _o2 = _2 as IComparable;
                    if (_o1.CompareTo(_o2) != 0)
                        return false;
                }
                else if (_1 is IList && _2 is IList)
                {
                    if (!AreListsEquals(_1 as IList, _2 as IList))
                        return false;
                }
                else if (!object.Equals(_1, _2))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Elements are compared with CompareTo alone, so a null element in o1 throws
        /// NullReferenceException.
        /// </summary>
        public static bool AreArrayEquals<T>(this T[] o1, T[] o2)
                where T : IComparable
        {
            if (o1 == null && o2 == null) return true;
            if (o1 == null || o2 == null) return false;
            if (o1.Length != o2.Length) return false;

            for (int i = 0; i < o1.Length; i++)
            {
                if (o1[i].CompareTo(o2[i]) != 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Rows are compared in order through AreArrayEquals, so two null rows count as equal and
        /// one null row does not.
        /// </summary>
        public static bool AreJaggedEquals<T>(T[][] o1, T[][] o2)
                where T : IComparable
        {
            if (o1 == null && o2 == null) return true;
            if (o1 == null || o2 == null) return false;
            if (o1.Length != o2.Length) return false;

            for (int i = 0; i < o1.Length; i++)
            {
                if (!AreArrayEquals<T>(o1[i], o2[i]))
                    return false;
            }
            return true;
        }


        /// <summary>
        /// Makes a deep copy by writing obj with BinaryFormatter and reading it back under the
        /// Clone context, so every object it reaches must be serializable. The 100000 is only the
        /// stream's starting capacity; the stream grows as needed.
        /// </summary>
        public static T CloneObject<T>(this T obj)
        {
            using (MemoryStream ms = new MemoryStream(100000))
            {
                BinaryFormatter bf = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Clone));
                bf.Serialize(ms, obj);
                ms.Seek(0, SeekOrigin.Begin);
                return (T)bf.Deserialize(ms);
            }
        }

        public static object CloneObject(object obj)
        {
            using (MemoryStream ms = new MemoryStream(100000))
            {
                BinaryFormatter bf = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Clone));
                bf.Serialize(ms, obj);
                ms.Seek(0, SeekOrigin.Begin);
                return bf.Deserialize(ms);
            }
        }

        /// <summary>
        /// Only the first match of each item is swapped. If either item is missing, IndexOf returns
        /// -1 and the indexer throws. When both items are the same, the list is left as it was.
        /// </summary>
        public static void Swap<T>(IList list, T itemA, T itemB)
        {
            int indexA = list.IndexOf(itemA);
            int indexB = list.IndexOf(itemB);

            object tempA = list[indexA];
            list[indexA] = list[indexB]; //swap
            list[indexB] = tempA; //give back itemA
        }

        /// <summary>
        /// Measures the length of BinaryFormatter output, not memory used at runtime. It returns 0
        /// when serialization fails, for example on a type that is not serializable.
        /// </summary>
        public static long GetMemorySize(object data)
        {
            long length = 0;
            try
            {
                using (Stream stream = new MemoryStream())
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(stream, data);
                    length = stream.Length;
                }
            }
            catch (System.Exception)
            {
            }

            return length;
        }

        public static string SerializeObject(object o)
        {
            string result = "";
            //Check object its serializable.
            if ((o.GetType().Attributes & TypeAttributes.Serializable) == TypeAttributes.Serializable)
            {
                BinaryFormatter bformatter = new BinaryFormatter();
                using (MemoryStream ms = new MemoryStream())
                {
                    bformatter.Serialize(ms, o);
                    result = Convert.ToBase64String(ms.ToArray());
                }
            }

            return result;
        }

        /// <summary>
        /// Reverses SerializeObject: Base64 text back to bytes, then BinaryFormatter. Text that is
        /// not valid Base64 throws FormatException.
        /// </summary>
        public static object DeserializeObject(string str)
        {
            object theclassdata = null;
            byte[] strarray = Convert.FromBase64String(str);
            using (MemoryStream ms = new MemoryStream(strarray))
            {
                BinaryFormatter bformatter = new BinaryFormatter();
                theclassdata = bformatter.Deserialize(ms);
            }
            return theclassdata;
        }
    }
}
