/*
 * Carries the same nine channel fields as Channel_GetByPubId_Result, each a plain get/set pair
 * over a private field. The two classes share no base type, so a field added to one must be added
 * to the other separately if they are to stay alike.
 */
namespace Mitenex.Business.Server {
    public class Channel_GetCurrentChanel_Result {
        /// <summary>
        /// Ints start at 0 and strings at null, and no constructor sets other defaults.
        /// </summary>
        private int channelId;
        
        private int pubId;
        
        private string channelName;
        
        private string channelCover;
        
        private string about;
        
        private string address;
        
        private string facebook;
        
        private string logoLink;
        
        private string phone;
        
        public int ChannelId {
            get {
                return this.channelId;
            }
            set {
                this.channelId = value;
            }
        }
        
        /// <summary>
        /// PubId and ChannelId are independent: setting one leaves the other unchanged, and neither
        /// setter rejects 0 or negative values.
        /// </summary>
        public int PubId {
            get {
                return this.pubId;
            }
            set {
                this.pubId = value;
            }
        }
        
        public string ChannelName {
            get {
                return this.channelName;
            }
            set {
                this.channelName = value;
            }
        }
        
        /// <summary>
        /// ChannelCover, LogoLink and the other strings are stored as given, so an empty string and
        /// null remain distinct values to callers.
        /// </summary>
        public string ChannelCover {
            get {
                return this.channelCover;
            }
            set {
                this.channelCover = value;
            }
        }
        
        public string About {
            get {
                return this.about;
            }
            set {
                this.about = value;
            }
        }
        
        public string Address {
            get {
                return this.address;
            }
            set {
                this.address = value;
            }
        }
        
        public string Facebook {
            get {
                return this.facebook;
            }
            set {
                this.facebook = value;
            }
        }
        
        public string LogoLink {
            get {
                return this.logoLink;
            }
            set {
                this.logoLink = value;
            }
        }
        
        public string Phone {
            get {
                return this.phone;
            }
            set {
                this.phone = value;
            }
        }
    }
}
