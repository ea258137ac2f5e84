/*
 * Holds the user's proxy, playlist and playback options. SettingsBuilder keeps one lazily loaded
 * copy of them, which Savior reads from and writes to the same key path.
 */
using System;
using MyTubePlayer.SaviorClass;

namespace MyTubePlayer
{
    [Serializable]
    public class Settings
    {
        public string ProxyAddress
        {
            get
            {
                return _ProxyAddress;
            }
            set
            {
                _ProxyAddress = value;
            }
        }

        public string ProxyPort
        {
            get
            {
                return _ProxyPort;
            }
            set
            {
                _ProxyPort = value;
            }
        }

        public string LastPlayList
        {
            get
            {
                return _LastPlayList;
            }
            set
            {
                _LastPlayList = value;
            }
        }

        public bool PlayAllVideos
        {
            get
            {
                return _PlayAllVideos;
            }
            set
            {
                _PlayAllVideos = value;
            }
        }

        public bool UseDefaultProxy
        {
            get
            {
                return _UsedefaultProxy;
            }
            set
            {
                _UsedefaultProxy = value;
            }
        }

        string _ProxyAddress = "";
        /// <summary>
        /// Kept as text; MyWebClient converts it to a number when it builds a custom proxy.
        /// </summary>
        string _ProxyPort = "";
        string _LastPlayList = "";
        bool _PlayAllVideos = false;
        /// <summary>
        /// This starts as true, so a Settings with no stored value makes MyWebClient use the system
        /// default proxy.
        /// </summary>
        bool _UsedefaultProxy = true;
    }

    public class SettingsBuilder
    {
        static private Settings _settings = null;

        static public Settings settings
        {
            get
            {
                // The first access creates the object and fills it from storage. Later accesses
                // return the same instance, so edits made through it are what Save writes.
                if (_settings == null)
                {
                    _settings = new Settings();
                    Savior.Read(_settings, "Software\\MyTubePlayer\\Settings");
                }

                return _settings;
            }
        }

        /// <summary>
        /// Call this only after settings has been read at least once; until then _settings is still
        /// null.
        /// </summary>
        internal static void Save()
        {
            Savior.Save(_settings, "Software\\MyTubePlayer\\Settings");
        }
    }
}
