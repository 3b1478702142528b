/*
 * Flat record that pairs a vendor document's number and description with its contract, vendor and
 * discipline, plus the number, date and revision of its latest transmittal and latest comment. It
 * holds plain values and has no entity base. The two dates are nullable, so a document without a
 * transmittal or comment can carry null.
 */
using System;

namespace Rose.Contract.BusinessLayer
{//NOTE: DAFTAR DOKUMEN VENDOR
    public class VendorDocument
    {
        public Int32 id { get; set; }
        public String documentNo { get; set; }
        public String description { get; set; }
        public String contractNo { get; set; }
        public String vendor { get; set; }
        public String discipline { get; set; }
        public String lastTransmittalNo { get; set; }
        public DateTime? lastTransmittalDate { get; set; }
        public String lastTransmittalRev { get; set; }
        public String lastCommentNo { get; set; }
        public DateTime? lastCommentDate { get; set; }
        public String lastCommentRev{ get; set; }
    }
}
