// Stand-in for the outside updater's client library, written from its callers. The update server is an
// outside server that this build has not: CheckUpdate reports that no newer version exists. GetArgs builds the
// command line that the program passes to the updater executable (started only when that file exists).
using System;
using AutoUpdateCore.Data;

namespace AutoUpdateCore
{
    public class Global
    {
        private static readonly Global s_instance = new Global();

        public static Global Instance { get { return s_instance; } }

        /// <summary>True when the update server offers a version newer than current: never, with no server.</summary>
        public bool CheckUpdate(Version current, string accessToken, bool prerelease)
        {
            return false;
        }

        /// <summary>The updater's command line: the process to wait for, the title, the version, the token, the folder and the message.</summary>
        public string GetArgs(int processId, string title, Version version, string accessToken, string folder, string message)
        {
            return new UpdateArguments
            {
                ProcessId = processId,
                Title = title,
                Version = version,
                AccessToken = accessToken,
                Folder = folder,
                Message = message
            }.ToString();
        }
    }
}
