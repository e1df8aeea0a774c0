/*
 * Supplies a connection string to data-access code. GetConnect returns the shared static value
 * from config, whatever the server, database, user name and password properties hold, since those
 * four only store and return their own backing fields.
 */
using System.Data.SqlClient;
using BusMapProject;
using BusMapProject.BUS.DataTransferObject;
using System.Data.SqlTypes;

namespace BusMapProject.BUS.DataAccess
{
    public class cConnectDB
    {
        private string _sServer;
        private string _sDatabase;
        private string _sUserName;
        private string _sPassword;

        public string sServer
        {
            get { return _sServer; }
            set { _sServer = value; }
        }

        public string sDatabase
        {
            get { return _sDatabase; }
            set { _sDatabase = value; }
        }

        public string sUserName
        {
            get { return _sUserName; }
            set { _sUserName = value; }
        }

        public string sPassword
        {
            get { return _sPassword; }
            set { _sPassword = value; }
        }

        /// <summary>
        /// Phương thức khởi tạo với tham số trong cônig.cs
        /// </summary>
        public cConnectDB()
        {
        }

        //Phương thức thiết lập chuỗi kết nối
        public string GetConnect()
        {
            // The static field is read on every call, so a runtime reassignment of
            // config.ConnectionString is seen by every later caller, while the instance properties
            // take no part in the result.
            return config.ConnectionString;
        }

        
    }
 }
