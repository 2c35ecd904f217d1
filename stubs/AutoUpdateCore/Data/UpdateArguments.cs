// Stand-in for the outside updater's client library: what the program hands the updater executable.
using System;
using System.Linq;

namespace AutoUpdateCore.Data
{
    public class UpdateArguments
    {
        public int ProcessId { get; set; }
        public string Title { get; set; }
        public Version Version { get; set; }
        public string AccessToken { get; set; }
        public string Folder { get; set; }
        public string Message { get; set; }

        /// <summary>The arguments in order, each in double quotes.</summary>
        public override string ToString()
        {
            object[] values = { ProcessId, Title, Version, AccessToken, Folder, Message };
            return string.Join(" ", values.Select(v => "\"" + Convert.ToString(v).Replace("\"", "\\\"") + "\""));
        }
    }
}
