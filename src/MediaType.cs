/*
 * Describes a media type by id, name, description, icon path and MIME string, and keeps a
 * collection of Advertisement objects linked to it. The constructor seeds that collection so
 * callers can add to it straight away, and every other member is a plain get/set pair over a
 * private field.
 */
namespace Mitenex.Business.Server
{
    using System.Collections.Generic;
    
    public class MediaType
    {
        private int mediaTypeId;
        
        private string name;
        
        private string description;
        
        private string iconPath;
        
        private string mime;
        
        private ICollection<Advertisement> advertisements;
        
        public MediaType()
        {
            // Assigned through the virtual property, so a derived type's setter override runs
            // here; the HashSet drops any item equal to one it already holds.
            this.Advertisements = new HashSet<Advertisement>();
        }
        
        public int MediaTypeId {
            get {
                return this.mediaTypeId;
            }
            set {
                this.mediaTypeId = value;
            }
        }
        
        public string Name {
            get {
                return this.name;
            }
            set {
                this.name = value;
            }
        }
        
        public string Description {
            get {
                return this.description;
            }
            set {
                this.description = value;
            }
        }
        
        public string IconPath {
            get {
                return this.iconPath;
            }
            set {
                this.iconPath = value;
            }
        }
        
        public string Mime {
            get {
                return this.mime;
            }
            set {
                this.mime = value;
            }
        }
        
        /// <summary>
        /// The setter accepts any ICollection, including null, replacing the set made in the
        /// constructor.
        /// </summary>
        public virtual ICollection<Advertisement> Advertisements {
            get {
                return this.advertisements;
            }
            set {
                this.advertisements = value;
            }
        }
    }
}
