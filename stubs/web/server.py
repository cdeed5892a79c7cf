#!/usr/bin/env python3
"""stubs/web: one small local HTTP server standing in for the two outside sites the program reads.

The programs reach it through the http_proxy setting (Mono's WebClient honours it), so their
URLs stay as they are. It serves
  http://www.ip138.com/ips.asp       the caller's own address and a location from ips.txt (GB2312)
  http://www.weather.gov.cn/publish/forecast/<provincecode>/<citycode>.html
                                     that city's forecast from forecast.txt (UTF-8); unknown: 404
Usage: python3 server.py [port]   (default 8138, bound to 127.0.0.1)
"""
import datetime
import html
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))


def table(name):
    with open(os.path.join(HERE, name), encoding="utf-8") as f:
        return [line.split() for line in f if line.strip() and not line.startswith("#")]


def location(address):
    for prefix, place, carrier in table("ips.txt"):
        if address.startswith(prefix):
            return place, carrier
    return "", ""


def wind(text):
    return "<br/>".join(html.escape(part) for part in text.split("/"))


def day_block(date, day):
    _, _, dayweather, nightweather, high, low, daywind, nightwind = day
    return (
        '<div class="everyDay"><table>'
        '<tr><td class="everyDaytop" colspan="2">%s</td></tr>'
        '<tr><td class="everyDayLeft">白天</td><td class="everyDayRight">夜间</td></tr>'
        '<tr><td class="everyDayLeft" style="height:43px"><img src="d.png"/></td>'
        '<td class="everyDayRight" style="height:43px"><img src="n.png"/></td></tr>'
        "<tr><td class='everyDayLeft' style='color:#000'>%s</td>"
        '<td class="everyDayRight" style="color:#000">%s</td></tr>'
        "<tr><td class='everyDayHigh'>高温%s℃</td><td class='everyDayLow'>低温%s℃</td></tr>"
        '<tr><td class="windDayLeft">%s</td><td class="windDay">%s</td></tr>'
        "</table></div>\n"
    ) % (date, html.escape(dayweather), html.escape(nightweather), high, low,
         wind(daywind), wind(nightwind))


def night_block(day):
    _, _, _, weather, _, low, _, nightwind = day
    return (
        '<div class="everyDayelse"><table>'
        '<tr><td class="everyDaytopelse">今天夜间</td></tr>'
        '<tr><td class="everyDayRightelse">夜间</td></tr>'
        '<tr><td class="everyDayRightelse" style="height:43px"><img src="n.png"/></td></tr>'
        '<tr><td class="everyDayRightelse" style="color:#000">%s</td></tr>'
        "<tr><td class='everyDayLowelse'>低温%s℃</td></tr>"
        '<tr><td style="line-height:17px">%s</td></tr>'
        "</table></div>\n"
    ) % (html.escape(weather), low, wind(nightwind))


def forecast_page(path):
    rows = [row for row in table("forecast.txt") if row[0] == path]
    if not rows:
        return None
    today = datetime.date.today()
    # ParseCityWeather reads only what stands inside the zdjbxxContent block.
    body = ['<div class="zdjbxxContent" style="display:block">\n']
    body += [night_block(row) for row in rows if row[1] == "night"]
    for row in rows:
        if row[1] != "night":
            date = today + datetime.timedelta(days=int(row[1]))
            body.append(day_block("%d月%d日" % (date.month, date.day), row))
    return "<html><body>\n%s</div></body></html>" % "".join(body)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "")).split(":")[0]
        prefix = "/publish/forecast/"
        if host == "www.ip138.com" and url.path == "/ips.asp":
            address = self.client_address[0]
            place, carrier = location(address)
            text = "<html><body><center>您的IP地址是：[%s] 来自：%s %s<br/></center></body></html>" % (address, place, carrier)
            self.answer(200, text.encode("gb2312"), "gb2312")
        elif host == "www.weather.gov.cn" and url.path.startswith(prefix) and url.path.endswith(".html"):
            page = forecast_page(url.path[len(prefix):-len(".html")])
            if page is None:
                self.answer(404, "没有这个城市".encode("utf-8"), "utf-8")
            else:
                self.answer(200, page.encode("utf-8"), "utf-8")
        else:
            self.answer(404, b"not found", "utf-8")

    def answer(self, status, data, charset):
        self.send_response(status)
        self.send_header("Content-Type", "text/html; charset=" + charset)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8138
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
