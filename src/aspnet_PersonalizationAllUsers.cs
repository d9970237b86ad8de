/*
 * Stores one settings record keyed by a Guid path identifier, with a raw byte payload, an update
 * timestamp and a reference to a related aspnet_Paths object. Each property reads and writes its
 * field directly.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class aspnet_PersonalizationAllUsers
    {
        private System.Guid pathId;
        /// <summary>
        /// The array is stored and returned by reference, so changes made through either side show
        /// up in the other.
        /// </summary>
        private byte[] pageSettings;
        private System.DateTime lastUpdatedDate;
        private aspnet_Paths paths;
    
        public System.Guid PathId
        {
            get
            {
                return this.pathId;
            }
            set
            {
                this.pathId = value;
            }
        }
    
        public byte[] PageSettings
        {
            get
            {
                return this.pageSettings;
            }
            set
            {
                this.pageSettings = value;
            }
        }
    
        public System.DateTime LastUpdatedDate
        {
            get
            {
                return this.lastUpdatedDate;
            }
            set
            {
                this.lastUpdatedDate = value;
            }
        }
    
        /// <summary>
        /// This class does not tie this reference to pathId, so the two can be set to disagree.
        /// </summary>
        public virtual aspnet_Paths aspnet_Paths
        {
            get
            {
                return this.paths;
            }
            set
            {
                this.paths = value;
            }
        }
    }
}
