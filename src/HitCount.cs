/*
 * Records a single hit as an int id and a date, both freely settable; an unset Date reads as
 * DateTime.MinValue and an unset HitId as 0.
 */
namespace Mitenex.Business.Server
{
    using System;
    
    public class HitCount
    {
        private int hitId;
        
        private System.DateTime date;
        
        public int HitId {
            get {
                return this.hitId;
            }
            set {
                this.hitId = value;
            }
        }
        
        public System.DateTime Date {
            get {
                return this.date;
            }
            set {
                this.date = value;
            }
        }
    }
}
