# Stand-in for the quote site: serves /quote/<PAIR>:CUR pages on 127.0.0.1 with prices from quotes.txt.
import http.server, os, re, sys

quotes = dict(l.split() for l in open(os.path.join(os.path.dirname(__file__), 'quotes.txt')) if l.strip())


class Site(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        m = re.search(r'/quote/([^/:]+):CUR$', self.path)
        if not m:
            return self.send_error(404)
        price = quotes.get(m.group(1))
        body = ('<html><body>%s</body></html>' % (f'<div class="price">{price}</div>' if price else 'Unknown code')).encode()
        self.send_response(200)
        self.send_header('Content-Type', 'text/html')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.HTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 8071), Site).serve_forever()
