/*
 * Session data holding a key, an optional expiry time and a user id, with no DataContract or
 * DataMember attributes.
 */
using System;

namespace NorroRel
{
    public class SessionToken
    {
        private string _sessionKey;
        public string SessionKey
        {
            get { return _sessionKey; }
            set { _sessionKey = value; }
        }

        /// <summary>
        /// Nullable, so a token can exist with no expiry set.
        /// </summary>
        private DateTime? _expiryTime;
        public DateTime? ExpiryTime
        {
            get { return _expiryTime; }
            set { _expiryTime = value; }
        }

        /// <summary>
        /// long here, while the id fields in the other classes are int.
        /// </summary>
        private long _userId;
        public long UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
    }
}
