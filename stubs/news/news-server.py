#!/usr/bin/env python3
# Stand-in for the vendor's news page (cgi-bin/mellatix-topic-m/newtopic.php) that the Info dialog
# (DLGHelpForm.getWebInfo) reads. Serves <body>...</body> in Shift_JIS from news.txt beside this file,
# or news.ja-JP.txt for ?lang=ja-JP ('#' lines left out). It listens on 127.0.0.1 (port: first argument, default 8780) and
# the program reaches it as its proxy: http_proxy=http://127.0.0.1:8780/
import os, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit, parse_qs

class News(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if not url.path.endswith("/newtopic.php"):
            return self.send_error(404)
        name = "news.ja-JP.txt" if parse_qs(url.query).get("lang") == ["ja-JP"] else "news.txt"
        with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), name), encoding="utf-8") as f:
            text = "".join(line for line in f if not line.startswith("#")).replace("\n", "\r\n")
        page = ("<html><body>" + text + "</body></html>").encode("shift_jis")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=Shift_JIS")
        self.send_header("Content-Length", str(len(page)))
        self.end_headers()
        self.wfile.write(page)

HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8780), News).serve_forever()
