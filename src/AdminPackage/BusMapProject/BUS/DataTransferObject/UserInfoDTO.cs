/*
 * Holds a user's ID, a Facebook ID, a date-time and a share time, all as plain strings behind
 * get/set properties over private fields, with no checks on the values.
 */
using System;
namespace BusMapProject.BUS.DataTransferObject
{
    public class UserInfoDTO
    {
        private string strUserID;
        public string UserID
        {
            get { return strUserID; }
            set { strUserID = value; }
        }

        private string strFacebookID;
        public string FacebookID
        {
            get { return strFacebookID; }
            set { strFacebookID = value; }
        }

        /// <summary>
        /// The date and time are kept as text, and no format is enforced here.
        /// </summary>
        private string strDateTime;
        public string DateTime
        {
            get { return strDateTime; }
            set { strDateTime = value; }
        }

        private string strShareTime;
        public string ShareTime
        {
            get { return strShareTime; }
            set { strShareTime = value; }
        }
    }
}
