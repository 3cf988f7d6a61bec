/*
 * Downloads a quote page for the pair named by curFX.sec_name, takes the text inside the first div
 * whose class is "price", parses it as an invariant-culture number and stores it with the current
 * time on the same FX object it returns. GetHtmlDocument loads an HTML string into a WebBrowser
 * and returns its document.
 */
using System;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace FX1.Data {
    class WebCrawl {
        public FX getData(FX curFX) {
            string url = $"http://www.bloomberg.com/quote/{curFX.sec_name}:CUR";
            try {
                string content;   //считанное содержимое страницы
                using (WebClient wc = new WebClient()) {  //этот класс для загрузки страница
                    content = wc.DownloadString(url);
                }

                string tag = "div";    //открывающий тег
                      //шаблон для поиска образца, содержащего заданный tag 
                string pattern = $@"<{tag.Trim()} class=""price""[^>]*>(?<tegData>.+?)</{tag.Trim()}>";
                var matches = Regex.Matches(content, pattern);
              // With no match, curFX is returned unchanged.
              if (matches.Count > 0) {

                    string priceText = matches[0].ToString();
                    // Keeps the text between the first '>' and the last '<', so <div
                    // class="price">1.0832</div> yields 1.0832.
                    priceText = priceText.Substring(priceText.IndexOf('>') + 1, priceText.LastIndexOf('<') - priceText.IndexOf('>') - 1);
                    double outPrice = 0;
                    // AllowThousands turns "1,234.5" into 1234.5; text that fails to parse leaves
                    // 0, which is still stored.
                    double.TryParse(priceText, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out outPrice);
                    curFX.px_last = outPrice;
                    curFX.px_time = DateTime.Now;
              }


            } catch (Exception) {
                throw;
            }

            return curFX;
        }

        public HtmlDocument GetHtmlDocument(string html) {
            WebBrowser webBrowser1 = new WebBrowser();

            // This example suppresses any script errors.
            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser1.DocumentText = html;
            webBrowser1.Document.OpenNew(true);
            webBrowser1.Document.Write(html);
            webBrowser1.Refresh();

            return webBrowser1.Document;

        }
    }
}
