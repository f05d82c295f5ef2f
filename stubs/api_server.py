#!/usr/bin/env python3
"""Stand-in for the web API server that keeps bank cards, goods and storage places.

Answers {module}.aspx?api={api} on 127.0.0.1:8085 (module case-insensitive; api from the query
string, else from the form-encoded body) with one JSON object: result (1 = OK), resultText, datas,
list. Rows live in memory; the storage places start from locations.json beside this file.
ReadBarCode stands in for the barcode scanner: the last non-empty line of the text file named by
BARCODE_FILE (default /tmp/myhouse/barcode.txt).
"""
import json, os, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
BARCODE_FILE = os.environ.get("BARCODE_FILE", "/tmp/myhouse/barcode.txt")
CARD = {"BankName": "", "CardNum": "", "BillDate": 0, "RePayDateMode": 0, "RePayDate": 0, "Enabled": 1,
        "StartTime": 0, "OutTime": 0, "FreeYearDate": 0, "Des": ""}
GOODS = {"SN": "", "Name": "", "BarCode": "", "iCount": 0, "Unit": "", "LocationId": 0, "idPath": "", "Des": "",
         "img": "", "img2": "", "OutTime": 0, "EditTime": 0, "AddTime": 0, "AddUser": 0, "TipOn": 0, "TipCount": 0,
         "CleanInterval": 0, "ChargingInterval": 0, "CleanTime": 0, "ChargingTime": 0}
with open(os.path.join(HERE, "locations.json"), encoding="utf-8") as f:
    locations = {row["id"]: row for row in json.load(f)}
cards, goods = {}, {}


class Error(Exception):
    pass


def find(table, form):
    row = table.get(int(form.get("id") or 0))
    if row is None:
        raise Error("记录不存在")
    return row


def save(table, columns, form):
    """Updates the row that form's id names (a new row where id is 0 or missing) from the known columns."""
    row = find(table, form) if int(form.get("id") or 0) else dict(columns, id=max(table, default=0) + 1)
    lower = {name.lower(): name for name in columns}
    for key, value in form.items():
        if key.lower() in lower:
            row[lower[key.lower()]] = value
    table[row["id"]] = row
    return {}


def set_time(form):
    row = find(goods, form)
    row.update((k, form[k]) for k in ("CleanTime", "ChargingTime") if k in form)
    return {}


def read_barcode(form):
    try:
        with open(BARCODE_FILE, encoding="utf-8") as f:
            lines = [line.strip() for line in f if line.strip()]
    except OSError:
        lines = []
    if not lines:
        raise Error("条码枪没有读到条码")
    return {"datas": lines[-1]}


def delete_card(form):
    del cards[find(cards, form)["id"]]
    return {}


def free_year_pay(form):
    find(cards, form)["FreeYearDate"] = int(time.time())
    return {}


def new_goods_id(form):
    numbers = [int(g["SN"]) for g in goods.values() if str(g["SN"]).isdigit()]
    return {"datas": str(max(numbers, default=1000) + 1)}


def cards_list(form):
    name = form.get("name", "")
    return {"list": [c for c in cards.values() if name in c["BankName"] or name in c["CardNum"]]}


APIS = {
    "goods": {
        "GetNewGoodsId": new_goods_id,
        "GetLocation": lambda form: {"list": [r for r in [locations.get(int(form.get("id") or 0))] if r]},
        "GetLocationList": lambda form: {"list": list(locations.values())},
        "GetGoods": lambda form: {"list": [r for r in [goods.get(int(form.get("id") or 0))] if r]},
        "SaveGoods": lambda form: save(goods, GOODS, form),
        "SetTime": set_time,
        "ReadBarCode": read_barcode,
    },
    "card": {
        "GetCardsList": cards_list,
        "GetCard": lambda form: {"list": [r for r in [cards.get(int(form.get("id") or 0))] if r]},
        "SaveCard": lambda form: save(cards, CARD, form),
        "SetFreeYearPay": free_year_pay,
        "DelCard": delete_card,
    },
}


class Handler(BaseHTTPRequestHandler):
    def answer(self, body):
        url = urlsplit(self.path)
        form = dict(parse_qsl(body, keep_blank_values=True))
        form.update(parse_qsl(url.query, keep_blank_values=True))
        module = os.path.basename(url.path).lower().removesuffix(".aspx")
        try:
            api = APIS.get(module, {}).get(form.get("api", ""))
            if api is None:
                raise Error("未知的接口: %s/%s" % (module, form.get("api", "")))
            reply = dict(result=1, resultText="成功", **api(form))
        except (Error, ValueError) as e:
            reply = {"result": -1, "resultText": str(e)}
        data = json.dumps(reply, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.answer("")

    def do_POST(self):
        self.answer(self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8"))


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", 8085), Handler).serve_forever()
