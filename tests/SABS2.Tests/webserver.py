#!/usr/bin/env python3
# Test web server: serves the files of a folder over HTTP and HTTPS (self-signed certificate) on
# 127.0.0.1, and appends the path and body of every PUT to put.log in that folder.
# Usage: webserver.py FOLDER HTTP_PORT HTTPS_PORT CERTFILE KEYFILE
import http.server, os, ssl, sys, threading

folder, http_port, https_port, cert, key = sys.argv[1], int(sys.argv[2]), int(sys.argv[3]), sys.argv[4], sys.argv[5]

class Handler(http.server.SimpleHTTPRequestHandler):
    def __init__(self, *a, **k):
        super().__init__(*a, directory=folder, **k)

    def do_PUT(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0))).decode()
        with open(os.path.join(folder, 'put.log'), 'a') as f:
            f.write(self.path + ' ' + body + '\n')
        self.send_response(200)
        self.send_header('Content-Type', 'application/json')
        self.end_headers()
        self.wfile.write(b'{}')

    def log_message(self, *a):
        pass

plain = http.server.ThreadingHTTPServer(('127.0.0.1', http_port), Handler)
secure = http.server.ThreadingHTTPServer(('127.0.0.1', https_port), Handler)
ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
ctx.load_cert_chain(cert, key)
secure.socket = ctx.wrap_socket(secure.socket, server_side=True)
threading.Thread(target=plain.serve_forever, daemon=True).start()
print('ready', flush=True)
secure.serve_forever()
