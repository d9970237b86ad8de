/*
 * Plain data holders with no logic of their own: one carries an old and a new avatar string, and
 * the other pairs a member id with another id, a view time and a point value.
 */
using System;
using System.Security.Cryptography;

namespace Mitenex.Business.Server
{
    public class Member_ChangeAvatar_Result
    {
        private string _OldAvatar;

        public string OldAvatar
        {
            get { return _OldAvatar; }
            set { _OldAvatar = value; }
        }

        private string _NewAvatar;

        public string NewAvatar
        {
            get { return _NewAvatar; }
            set { _NewAvatar = value; }
        }

    }
    public class MemViewed
    {
        int _MemId;
       
        public int MemId
        {
            get { return _MemId; }
            set { _MemId = value; }
        }

        int _AdvId;

        public int AdvId
        {
            get { return _AdvId; }
            set { _AdvId = value; }
        }
        /// <summary>
        /// Stored exactly as set; nothing here converts or checks the time zone.
        /// </summary>
        DateTime _TimeView;

        public DateTime TimeView
        {
            get { return _TimeView; }
            set { _TimeView = value; }
        }

        /// <summary>
        /// Any int is accepted, including zero or negative values.
        /// </summary>
        int _Point;
        public int Point
        {
            get { return _Point; }
            set { _Point = value; }
        }
    }
}
