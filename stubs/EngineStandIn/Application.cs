// Stand-in for UnityEngine.Application: the data folder and quitting.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>
        /// Raised by Quit, so that the program running the scenes can stop.
        /// </summary>
        public static event Action quitting;

        /// <summary>
        /// The folder named by the environment variable PERSISTENT_DATA_PATH, else
        /// ~/.local/share/score-sheet (the local application data folder).
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                return Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "score-sheet");
            }
        }

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }
}
