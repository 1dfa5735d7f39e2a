/*
 * Defines plain data types for connection and app settings, plus two parsers for
 * semicolon-separated connection strings whose entries are a name and a value separated by one
 * space. ConnParams parses into its own dictionary in SetParam and reads entries back with
 * GetParam. ConnHelper is created on first access and shared; every method reuses its one prl
 * dictionary. _ConnString records which string prl currently holds, so GetConnectionParam can skip
 * reparsing. The update and short-form methods overwrite prl and blank _ConnString, which forces
 * the next lookup to parse again.
 */
using System;
using System.Collections.Generic;

using System.IO.Ports;
using System.Linq;
using System.Management;

namespace Allegra.UClass
{
    public enum ConnectionType
    {
        None, COM, TCP, Serial
    }

    public class HistoryElement
    {
        public int eleId;
        public List<string> eleHistory;
    }
    public class TextEditUndoPoint
    {
        public string Text;
        public int CusorPosition;
        
    }

    public class ConnParams
    {
        private Dictionary<string, string> param_list = new Dictionary<string, string>();
        public ConnectionType ConnType { get; set; }
        public string ConnString { get; set; }
        public int TimeOut { get; set; }

        
        /// <summary>
        /// Parses a string like "port COM3;baud 9600" into port→COM3 and baud→9600. An entry with
        /// no space (a trailing ';' gives such an entry) makes ele[1] throw. A repeated name makes
        /// Add throw. Either case clears the whole list.
        /// </summary>
        public void SetParam(string strparam)
        {
            param_list.Clear();
            ConnString = strparam.Trim();
            string[] spls = ConnString.Split(';');
            try
            {
                

                foreach (string spl in spls.ToList<string>())
                {
                    var ele = spl.Split(' ');
                    param_list.Add(ele[0], ele[1]);
                }
            }
            catch
            {
                param_list.Clear();
            }

        }
        public string GetParam(string ParamName)
        {
            // An absent name, including every name after a failed parse, throws
            // KeyNotFoundException from the dictionary indexer.
            return param_list[ParamName];
        }
    }
    public class ConnHelper
    {
        private static ConnHelper _Instance;
        Dictionary<string, string> prl = new Dictionary<string, string>();
        string _ConnString = string.Empty;
       

        public static ConnHelper Instance
        {
            get
            {
                if (_Instance == null)
                    _Instance = new ConnHelper();
                return _Instance;
            }
          
        }

        public string GetConnectionParam(string ConnectionString, string ParamName)
        {
            if (ConnectionString == null || ConnectionString.Length == 0)
                return string.Empty;
            // Reparse only when the string differs by value from the one prl was built from.
            if (ConnectionString != this._ConnString)
            {
                this._ConnString = ConnectionString;
                ConnectionStr2ParamList(this._ConnString);
            }

            try
            {
                // A missing name is caught and returned as an empty string.
                return prl[ParamName];
            }
            catch
            {
                return string.Empty;
            }
                
        }
        public string UpdateConnectionParam(string ConnectionString, string ParaName, string ParaVal)
        {
            ConnectionStr2ParamList(ConnectionString);
            // prl now holds edited values that match no cached string, so the cache key is blanked
            // to force the next GetConnectionParam to reparse.
            this._ConnString = string.Empty;
            // The indexer replaces an existing value or appends a new name; updating baud to
            // 115200 in "port COM3;baud 9600" yields "port COM3;baud 115200".
            prl[ParaName] = ParaVal;

            return ParamList2ConnectionStr();

        }

        public string GetConnectionStringInShortType(string ConnectionString)
        {
            try
            {
                ConnectionStr2ParamList(ConnectionString);
                this._ConnString = string.Empty;
                string strResult = string.Empty;
                
                // Joins values only, in dictionary order, so "port COM3;baud 9600" becomes "COM3,
                // 9600" after the trailing separator is trimmed. A malformed string leaves prl
                // empty and returns an empty string.
                foreach(string key in prl.Keys)
                {
                    strResult += prl[key] + ", ";
                }

                return strResult.Trim(new[] { ',', ' ' });
            }
            catch(Exception)
            {
                
            }

            // Reached only when an exception escapes the try, for example a null string failing in
            // Split.
            return "No COM port found";
        }

        void ConnectionStr2ParamList(string ConnectionString)
        {
            prl.Clear();
            string[] ps = ConnectionString.Split(';');
            try
            {
                foreach (string p in ps.ToList<string>())
                {
                    var ele = p.Split(' ');
                    prl.Add(ele[0], ele[1]);
                }
            
            }
            catch
            {
                prl.Clear();
            }
        }
        
        string ParamList2ConnectionStr()
        { 
            if(prl == null || prl.Count ==0)
                return string.Empty;

            string str = string.Empty;
            foreach (KeyValuePair<string, string> pair in prl)
            {
                str += string.Format("{0} {1};", pair.Key, pair.Value);
            }

            // Removes the final ';' appended by the loop, so the output matches the input format.
            str = str.Trim(';');

            return str;
        }
    }




    public class AppSettings
    {
        public string ConnectionString = string.Empty;
        public Boolean IsSendScriptWithoutWait;
        public int SendScriptWaitingMs = 100;
    }


    public class SendData
    {
        public bool IsDelay;
        public string Data = string.Empty;
        public int DelayMs = 250;

    }
}
