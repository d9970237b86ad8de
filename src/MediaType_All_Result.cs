/*
 * Carries the same five scalar media type fields as MediaType, without its Advertisements
 * collection, each as a plain get/set pair with no validation or conversion.
 */
namespace Mitenex.Business.Server {
    public class MediaType_All_Result {
        /// <summary>
        /// MediaTypeId defaults to 0 and the four strings to null, so an unassigned field cannot be
        /// told apart from a stored 0 or null.
        /// </summary>
        private int mediaTypeId;
        
        private string name;
        
        private string iconPath;
        
        private string description;
        
        private string mime;
        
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
        
        public string IconPath {
            get {
                return this.iconPath;
            }
            set {
                this.iconPath = value;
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
        
        /// <summary>
        /// Mime is kept as any string, and nothing here checks its format.
        /// </summary>
        public string Mime {
            get {
                return this.mime;
            }
            set {
                this.mime = value;
            }
        }
    }
}
