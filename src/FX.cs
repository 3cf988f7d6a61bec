using System;
namespace FX1.Data {
    // A currency pair's quote record, read and filled by WebCrawl.getData.
    class FX {
        public string sec_name;
        public double px_last;
        public DateTime px_time;
    }
}
