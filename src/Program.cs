/*
 * Prints one line per command-line pair, with the name, price and time that WebCrawl.getData
 * returns.
 */
using System;
using FX1.Data;
namespace FX1 {
    class Program {
        static void Main(string[] args) {
            WebCrawl crawl = new WebCrawl();
            foreach (string pair in args) {
                FX fx = crawl.getData(new FX { sec_name = pair });
                // The s format prints px_time as sortable yyyy-MM-ddTHH:mm:ss.
                Console.WriteLine($"{fx.sec_name} {fx.px_last} {fx.px_time:s}");
            }
        }
    }
}
