/*
 * Holds one record with ids for the record and the product, a score, a quantity, and the product's
 * name and image string, each as a plain get/set pair over a private field.
 */
namespace Mitenex.Business.Server {
    public class Exchangelog_ListOrderDetailByOrderId_Result {
        private int exLogId;
        
        private int pId;
        
        /// <summary>
        /// Score and Quantity are stored separately and never multiplied or checked here, so any
        /// total must be computed by the caller; both default to 0 and accept negative values.
        /// </summary>
        private int score;
        
        private string name;
        
        private string productImg;
        
        private int quantity;
        
        public int ExLogId {
            get {
                return this.exLogId;
            }
            set {
                this.exLogId = value;
            }
        }
        
        public int PId {
            get {
                return this.pId;
            }
            set {
                this.pId = value;
            }
        }
        
        public int Score {
            get {
                return this.score;
            }
            set {
                this.score = value;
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
        
        public string ProductImg {
            get {
                return this.productImg;
            }
            set {
                this.productImg = value;
            }
        }
        
        public int Quantity {
            get {
                return this.quantity;
            }
            set {
                this.quantity = value;
            }
        }
    }
}
