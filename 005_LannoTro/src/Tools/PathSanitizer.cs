using System;
using System.Text;
using System.IO;

namespace LannoTro.Tools
{
    /// <summary>
    /// Contains methods for sanitizing file and path names.
    /// Does not check length, use Path.GetFullPath to check lengths.
    /// </summary>
    public static class PathSanitizer
    {
        /// <summary>
        /// The sorted array of invalid filename characters, used solely for bsearch when sanitizing names.
        /// </summary>
        static readonly char[] invalidFilenameChars;

        /// <summary>
        /// The sorted array of invalid path characters, used solely for bsearch when sanitizing paths.
        /// </summary>
        static readonly char[] invalidPathChars;

        // Fills the sorted invalid character arrays
        static PathSanitizer()
        {
            // GetInvalidFileNameChars and GetInvalidPathChars return fresh arrays, so sorting them
            // in place here leaves the framework's own copies untouched.
            invalidFilenameChars = Path.GetInvalidFileNameChars();
            invalidPathChars = Path.GetInvalidPathChars();

            // Sort the arrays so we can bsearch
            Array.Sort<char>(invalidFilenameChars);
            // Array.BinarySearch only gives correct answers on a sorted array, so both sorts must
            // stay ahead of any call to Sanitize.
            Array.Sort<char>(invalidPathChars);
        }

        /// <summary>
        /// Sanitizes a potential filename, eliminating any illegal characters.  Does not check length.
        /// </summary>
        /// <param name="input">The string to sanitize.</param>
        /// <param name="errorChar">We replace illegal characters with this character.</param>
        /// <returns>A legal filename or null if input is null.</returns>
        public static string SanitizeFilename( string input, char errorChar)
        {
            // A path separator is an invalid filename character, so "a/b" comes back as "a_b" when
            // errorChar is '_'.
            return Sanitize(input, invalidFilenameChars, errorChar);
        }

        /// <summary>
        /// Sanitizes a potential path, eliminating any illegal characters.  Does not check length.
        /// </summary>
        /// <param name="input">The string to sanitize.</param>
        /// <param name="errorChar">We replace illegal characters with this character.</param>
        /// <returns>A legal path or null if input is null.</returns>
        public static string SanitizePath(string input, char errorChar)
        {
            // The invalid path set is smaller than the filename set and leaves separators and most
            // punctuation as they are.
            return Sanitize(input, invalidPathChars, errorChar);
        }

        /// <summary>
        /// Sanitizes a potential filename or path given a set of illegal characters.
        /// </summary>
        /// <param name="input">The string to sanitize.</param>
        /// <param name="invalidChars">Sorted array of invalid characters for type of name.</param>
        /// <param name="errorChar">We replace illegal characters with this character.</param>
        /// <returns>A legal filename or path.</returns>
        static string Sanitize(string input, char[] invalidChars, char errorChar)
        {
            // Short out
            if (input == null)
            {
                // Null passes through as null, while an empty string falls through the loop and
                // comes back as an empty string.
                return null;
            }

            StringBuilder sb = new StringBuilder();

            foreach (char c in input)
            {
                // A non-negative result means the character is in the sorted set; the output
                // always has the same length as the input, because each character is replaced one
                // for one.
                if (Array.BinarySearch<char>(invalidChars, c) >= 0)
                {
                    // errorChar is not checked against the set, so passing an invalid character
                    // here gives back an illegal name.
                    sb.Append(errorChar);
                }
                else
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }
    }
}
