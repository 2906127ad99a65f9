#!/usr/bin/env python3
"""Stand-in for the vendor's servers, on 127.0.0.1 (port 8765 unless --port says another).

- The sign-in API (POST /interface/Sample): verification codes, register, login and password
  reset, kept in memory while it runs. A code is printed on this console, where the SMS or the
  e-mail would go.
- The driver download server (GET /driver/...): drivers.json built from stubs/drivers.json, each
  package a zip with the password "PWD" holding the stand-in installer under the names the program
  runs, and the stand-in updater at UpdateUrl.
"""
import argparse, json, os, random, shutil, subprocess, sys, tempfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, quote, unquote

HERE = os.path.dirname(os.path.abspath(__file__))
INSTALLER = os.path.join(HERE, "Installer", "bin", "Debug", "net48", "Installer.exe")
codes, users = {}, {}


def reply(success, reason, data=None):
    return {"Success": "true" if success else "false", "ResultCode": "0" if success else "1", "Reason": reason, "data": data}


def account_of(form):
    email = form.get("email", "")
    return email if email not in ("", "undefined") else form.get("phone")


def sign_in_api(form):
    fun = form.get("fun", "")
    if fun in ("vcode.send", "vcode.sendMail", "FUN_SMS_VERIFICATION", "FUN_MAILBOX_VERIFICATION"):
        account = form.get("email") if "MAIL" in fun.upper() else form.get("phone")
        if not account:
            return reply(False, "No phone number or e-mail address")
        codes[account] = "%06d" % random.randint(0, 999999)
        print("verification code for %s: %s" % (account, codes[account]), flush=True)
        return reply(True, "The code has been sent", {"code": ""})
    account = account_of(form)
    if fun == "user.register":
        if account in users:
            return reply(False, "This account is already registered")
        if not account or codes.get(account) != form.get("code"):
            return reply(False, "The verification code is wrong")
        users[account] = form.get("password", "")
        return reply(True, "Registered")
    if fun == "doUserLogin":
        if users.get(account) is None or users[account] != form.get("password"):
            return reply(False, "Wrong account or password")
        n = list(users).index(account) + 1
        return reply(True, "Signed in", {
            "code": "", "userid": str(n), "head_pic": "", "id": n, "username": account, "usertype": 1,
            "address": "", "score": 0, "registertime": 0, "thirdtype": 0, "email": form.get("email", ""),
            "province": 0, "outuserid": "", "phone": form.get("phone", ""), "token": "%032x" % random.getrandbits(128),
            "birthday": 0, "nickname": account, "sex": 0, "autograph": "", "trade": 0, "custom_trade": ""})
    if fun == "FUN_RESET_PASSWORD":
        if account not in users:
            return reply(False, "This account is not registered")
        if codes.get(account) != form.get("code"):
            return reply(False, "The verification code is wrong")
        users[account] = form.get("newPwd", "")
        return reply(True, "The password has been reset")
    return reply(False, "Unknown request " + fun)


def load_drivers():
    with open(os.path.join(HERE, "drivers.json")) as f:
        return json.load(f)


def package(model, version):
    """A zip with the password PWD: the installer as each program's name, and the printer's name."""
    folder = tempfile.mkdtemp()
    try:
        for name in ("Update_V%s.exe" % version, "setup.exe", "HPRTPrinterHelper.exe"):
            shutil.copy(INSTALLER, os.path.join(folder, name))
        with open(os.path.join(folder, "printer.txt"), "w") as f:
            f.write(model)
        subprocess.run(["zip", "-q", "-j", "-P", "PWD", "package.zip"] + sorted(os.listdir(folder)), cwd=folder, check=True)
        with open(os.path.join(folder, "package.zip"), "rb") as f:
            return f.read()
    finally:
        shutil.rmtree(folder)


class Handler(BaseHTTPRequestHandler):
    def send(self, body, kind="application/json"):
        if not isinstance(body, bytes):
            body = json.dumps(body).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        form = {k: v[0] for k, v in parse_qs(self.rfile.read(length).decode("utf-8"), keep_blank_values=True).items()}
        self.send(sign_in_api(form))

    def do_GET(self):
        base = "http://%s:%d/driver/" % self.server.server_address
        parts = [unquote(p) for p in self.path.split("?")[0].split("/") if p]
        if parts == ["driver", "drivers.json"]:
            drivers = load_drivers()
            for d in drivers:
                for key in ("Url", "SilentUrl"):
                    if d[key]:
                        d[key] = base + "packages/" + quote(d["Model"]) + "/" + d[key]
            self.send({"Version": self.server.version, "UpdateUrl": base + "update/Administration_U.exe", "Drivers": drivers})
        elif len(parts) == 4 and parts[:2] == ["driver", "packages"]:
            version = next((d["Version"] for d in load_drivers() if d["Model"] == parts[2]), "1.0")
            self.send(package(parts[2], version), "application/zip")
        elif parts == ["driver", "update", "Administration_U.exe"]:
            with open(INSTALLER, "rb") as f:
                self.send(f.read(), "application/octet-stream")
        else:
            self.send_error(404)

    def log_message(self, fmt, *args):
        sys.stderr.write("%s\n" % (fmt % args))


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8765)
    parser.add_argument("--version", default="1.0.0.0", help="the program version that drivers.json names (the program's own is 1.0.0.0)")
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.version = args.version
    print("vendor server stand-in on 127.0.0.1:%d" % args.port, flush=True)
    server.serve_forever()
