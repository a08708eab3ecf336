/*
 * Carries the inputs for one test or stat: its type, the Check, Data and Value strings, database
 * connection settings, application, data and SQL paths, a manifest file, an XML node, OS version
 * and results. Check, Data and Value keep their raw text and expand path placeholders each time
 * they are read, using whichever paths are set at that moment. CopyTo fills this instance from
 * another one.
 */
using System;
using System.Xml;
using WindowsInfo;
using System.Collections.Generic;

namespace Configurator
{
    public class TestParameters
    {
        private int _type;
        private int _seats;
        private bool _sqlConnected;
        private string _mosaiqVersion;

        /// <summary>
        /// Raw strings as assigned; they may contain {MOSAIQ_APP}, {MOSAIQ_DATA} or {MOSAIQ_SQL},
        /// which are expanded only by the getters.
        /// </summary>
        private string _check;
        private string _data;
        private string _value;
        private string _actualValue;
        private string _dbHost;
        private string _dbPort;
        private string _dbCatalog;
        private string _dbUser;
        private string _dbPass;

        private string _mosAppPath;
        private string _mosDataPath;
        private string _mosSqlPath;
        private string _manifest;
        private WinVersion _osVersion;
        private XmlNode _node;
        private List<ProcessResult> _results; 

        /// <summary>
        /// Copies from tp into this instance, despite the name. ActualValue and Results are not
        /// copied, so they keep whatever this instance already had.
        /// </summary>
        public void CopyTo(TestParameters tp)
        {
            // XNode is shared by reference, not cloned.
            XNode = tp.XNode;
            Seats = tp.Seats;
            Type = tp.Type;
            MosaiqVersion = tp.MosaiqVersion;
            MosaiqAppPath = tp.MosaiqAppPath;
            MosaiqDataPath = tp.MosaiqDataPath;
            MosaiqSqlPath = tp.MosaiqSqlPath;
            ManifestFile = tp.ManifestFile;
            // Reading tp.Check, Data and Value goes through tp's getters, so placeholders are
            // already expanded with tp's paths before they are stored here. Changing this
            // instance's paths afterwards therefore does not re-expand them.
            Check = tp.Check;
            Data = tp.Data;
            Value = tp.Value;
            DbHost = tp.DbHost;
            DbPort = tp.DbPort;
            DbCatalog = tp.DbCatalog;
            DbUser = tp.DbUser;
            DbPass = tp.DbPass;
            OsVersion = tp.OsVersion;
            SqlConnected = tp.SqlConnected;
        }

        public WinVersion OsVersion
        {
            get { return _osVersion; }
            set { _osVersion = value; }
        }

        

        public bool SqlConnected
        {
            get { return _sqlConnected; }
            set { _sqlConnected = value; }
        }

        public XmlNode XNode
        {
            get { return _node; }
            set { _node = value; }
        }

        public List<ProcessResult> Results
        {
            get { return _results; }
            set { _results = value; }
        }

        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public int Seats
        {
            get { return _seats; }
            set { _seats = value; }
        }

        public string MosaiqVersion
        {
            get { return _mosaiqVersion; }
            set { _mosaiqVersion = value; }
        }

        public string Check
        {
            // Expansion runs on every read, so Check reflects the current _mosAppPath,
            // _mosDataPath and _mosSqlPath.
            get { return BuildPath(_check); }
            set { _check = value; }
        }

        public string Data
        {
            get { return BuildPath(_data); }
            set { _data = value; }
        }

        public string Value
        {
            get { return BuildPath(_value); }
            set { _value = value; }
        }

        public string DbHost
        {
            get { return _dbHost; }
            set { _dbHost = value; }
        }

        public string DbPort
        {
            get { return _dbPort; }
            set { _dbPort = value; }
        }

        public string DbCatalog
        {
            get { return _dbCatalog; }
            set { _dbCatalog = value; }
        }

        public string DbUser
        {
            get { return _dbUser; }
            set { _dbUser = value; }
        }

        public string DbPass
        {
            get { return _dbPass; }
            set { _dbPass = value; }
        }


        public string MosaiqAppPath
        {
            get { return _mosAppPath; }
            set { _mosAppPath = value; }
        }

        public string MosaiqDataPath
        {
            get { return _mosDataPath; }
            set { _mosDataPath = value; }
        }

        public string MosaiqSqlPath
        {
            get { return _mosSqlPath; }
            set { _mosSqlPath = value; }
        }

        public string ManifestFile
        {
            get { return _manifest; }
            set { _manifest = value; }
        }

        public string ActualValue
        {
            get { return _actualValue; }
            set { _actualValue = value; }
        }

        /// <summary>
        /// Replaces only the first kind of placeholder found, checked in the order APP, DATA, SQL,
        /// and replaces every occurrence of that one token. For example, "{MOSAIQ_APP}\x.exe" with
        /// _mosAppPath "C:\App" gives "C:\App\x.exe", while "{MOSAIQ_APP};{MOSAIQ_DATA}" keeps its
        /// DATA token. A null path removes the token, and a null input returns null.
        /// </summary>
        private string BuildPath(string checkstring)
        {
            if (checkstring != null)
            {
                if (checkstring.Contains("{MOSAIQ_APP}")) return checkstring.Replace("{MOSAIQ_APP}", _mosAppPath);
                if (checkstring.Contains("{MOSAIQ_DATA}")) return checkstring.Replace("{MOSAIQ_DATA}", _mosDataPath);
                if (checkstring.Contains("{MOSAIQ_SQL}")) return checkstring.Replace("{MOSAIQ_SQL}", _mosSqlPath);
            }
            return checkstring;
        }
    }
}
