using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using ObvaRo.Tools;

namespace ObvaRo.Settings.Board {
    [Serializable]
    public class ConfigurationInfo : IComparable {
    #region constructor
        public ConfigurationInfo() {
            // Starts at 0.0 so MapVersionXml never calls ToString on null.
            MapVersion = new Version( "0.0" );
            CompatibilityTable = new List< FirwmareInfo >();
        }
    #endregion constructor
    #region property
        /// <summary>
        ///     Record all the firmware information.
        ///     Used to filter the available firmware version.
        ///     Note: This table is used and updated when a new firmware is loaded by the user.
        /// </summary>
        public List< FirwmareInfo > CompatibilityTable { 
            get; 
            set; 
        }
        /// <summary>
        ///     Record the version of the stored map in the board.
        /// </summary>
        [XmlIgnore]
        public Version MapVersion { get; set; }

        /// <summary>
        ///     For Xml serialization.
        /// </summary>
        [XmlAttribute( "MapVersion" )]
        public string MapVersionXml {
            get { return MapVersion.ToString(); }
            // System.Version throws on null or malformed text, and also on a single-part string
            // such as "1".
            set { MapVersion = new Version( value ); }
        }
    #endregion property
    #region method
        public int CompareTo( object obj ) {
            ConfigurationInfo comp = obj as ConfigurationInfo;
            // Returns only 0 or -1, meaning equality rather than ordering; throws when obj is null
            // or not a ConfigurationInfo.
            return MapVersion.CompareTo( comp.MapVersion ) == 0 && SharedMethods.AreListsEquals< FirwmareInfo >( CompatibilityTable, comp.CompatibilityTable, true ) ? 0 : -1;
        }
    #endregion method
    #region sub-class
        [Serializable]
        public class FirwmareInfo : IComparable {
            public FirwmareInfo() {
                // Both versions start at 0.0 so the XML getters work on a new instance.
                Version = new Version( "0.0" ) ;
                MapVersion = new Version( "0.0" ) ;
            }

            /// <summary>
            ///     Record the firmware version.
            /// </summary>
            [XmlIgnore]
            public Version Version { get; set; }

            /// <summary>
            ///     For Xml serialization.
            /// </summary>
            [XmlAttribute( "Version" )]
            public string VersionXml {
                get { return Version.ToString(); }
                set { Version = new Version( value ); }
            }

            /// <summary>
            ///     The MapVersion attach to the Version.
            /// </summary>
            [XmlIgnore]
            public Version MapVersion { get; set; }

            /// <summary>
            ///     For Xml serialization.
            /// </summary>
            [XmlAttribute( "MapVersion" )]
            public string MapVersionXml {
                get { return MapVersion.ToString(); }
                set { MapVersion = new Version( value ); }
            }

            public int CompareTo( object obj ) {
                FirwmareInfo comp = obj as FirwmareInfo;
                // Equal only when both firmware and map versions match; otherwise -1 whatever the
                // order, so it cannot be used for sorting.
                return Version.CompareTo( comp.Version ) == 0 && MapVersion.CompareTo( comp.MapVersion ) == 0 ? 0 : -1;
            }
        }
    #endregion sub-class
    }
}
