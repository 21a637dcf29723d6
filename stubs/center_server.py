#!/usr/bin/env python3
# Stand-in for the game's center server (pay_callback.php) and status server (sdkStatus): not the real
# server, a small one on 127.0.0.1 that prints each request and computes its answers from it.
# Usage: python3 stubs/center_server.py PORT [PAY_TYPE]
import hashlib, itertools, json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit

orders = itertools.count(1001)
pay_type = sys.argv[2] if len(sys.argv) > 2 else "1"


def answer(path, query):
    given = lambda key: query.get(key, [""])[0]
    r = given("r")
    if path == "/DataAnalysis/parameter/sdkStatus":
        return {"status": pay_type}
    if path != "/jalsalor/api/pay_callback.php":
        return None
    if r == "vivo":
        return {"orderNumber": "vivo%d" % next(orders),
                "accessKey": hashlib.md5(given("ext").encode()).hexdigest()[:16]}
    if r == "wyhjh" and given("getOrderId") == "1":
        return {"state": "1", "data": {"orderID": "wyhjh%d" % next(orders)}} if given("userID") else {"state": "0"}
    if r == "quxun" and given("getOrderId") == "1":
        return {"orderId": "quxun%d" % next(orders) if given("sid") else ""}
    return None


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        print(self.path, flush=True)
        url = urlsplit(self.path)
        body = answer(url.path, parse_qs(url.query))
        data = (json.dumps(body) if body is not None else "ok").encode()
        self.send_response(200)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


server = HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
print("center server on 127.0.0.1:%s, pay type %s" % (sys.argv[1], pay_type), flush=True)
server.serve_forever()
