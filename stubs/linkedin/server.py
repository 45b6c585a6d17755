#!/usr/bin/env python3
"""Stand-in for the LinkedIn site, which can't be reached here: an HTTPS server on 127.0.0.1 that
serves, from its people file and each request, the pages and elements that the program's Selenium
code reads (sign-in, feed, connections with their search box, profiles with contact info and
Connect, and the people search with its filters and pages). Any non-empty sign-in is let in.
Each invitation sent is appended to the invitations file as a CSV row: member, whom, note.
Chromium reaches it as https://www.linkedin.com through the launcher that ./start installs."""
import argparse, csv, html, http.cookies, http.server, json, os, ssl, subprocess, tempfile, urllib.parse

HERE = os.path.dirname(os.path.abspath(__file__))
parser = argparse.ArgumentParser()
parser.add_argument("--port", type=int, default=8443)
parser.add_argument("--people", default=os.path.join(HERE, "people.csv"))
parser.add_argument("--invitations", default=os.path.join(tempfile.gettempdir(), "linkedin-invitations.csv"))
parser.add_argument("--page-size", type=int, default=10)
args = parser.parse_args()

def people():
    with open(args.people, newline="") as f:
        return list(csv.DictReader(f))

def person(slug):
    return next((p for p in people() if p["slug"] == slug), None)

def name(p):
    return p["first"] + " " + p["last"]

e = html.escape
DEGREE = {"1": "1st", "2": "2nd", "3": "3rd"}

def page(title, body):
    return ("<!DOCTYPE html><html><head><meta charset='utf-8'><title>%s | LinkedIn</title></head>"
            "<body>%s</body></html>" % (e(title), body))

def login_page():
    return page("Sign In", "<form method='post' action='/uas/login'>"
                "<input id='username' name='session_key' placeholder='Email'>"
                "<input id='password' name='session_password' type='password' placeholder='Password'>"
                "<button type='submit'>Sign in</button></form>")

def feed_page(member):
    posts = "".join("<p style='height:300px'>Post %d</p>" % i for i in range(20))
    return page("Feed", "<h1>Welcome, %s</h1>%s" % (e(member), posts))

def connections_page(query):
    search = ("<form method='get'><input type='search' name='q' placeholder='Search by name' value='%s'></form>"
              % e(query))
    first = [p for p in people() if p["degree"] == "1"]
    if query:
        hits = [p for p in first if query.lower() in name(p).lower()]
        return page("Connections", search + "".join(
            "<div><a data-control-name='connection_profile' href='/in/%s/'>%s</a></div>" % (e(p["slug"]), e(name(p)))
            for p in hits))
    # The cards come in pieces of ten, one more piece each time the page is scrolled to the bottom.
    cards = ["<div class='mn-connection-card__details'><a href='/in/%s/'>%s</a></div>" % (e(p["slug"]), e(name(p)))
             for p in first]
    script = ("<script>var cards=%s,shown=0;function more(){var list=document.getElementById('cards');"
              "cards.slice(shown,shown+10).forEach(function(c){list.insertAdjacentHTML('beforeend',c+"
              "\"<div style='height:200px'></div>\");});shown+=10;}more();window.onscroll=function(){"
              "if(window.innerHeight+window.scrollY>=document.body.scrollHeight-5)more();};</script>"
              % json.dumps(cards).replace("</", "<\\/"))
    return page("Connections", search + "<div id='cards'></div>" + script)

def profile_page(p):
    contact = "Email %s Phone %s" % (p["email"], p["phone"])
    connect = ""
    if p["degree"] != "1":
        connect = ("<button class='pv-s-profile-actions pv-s-profile-actions--connect button-primary-large mr2' "
                   "onclick=\"document.getElementById('invite').style.display='block'\">Connect</button>"
                   "<form id='invite' method='post' action='/in/%s/invite' style='display:none'>"
                   "<button type='button' class='button-secondary-large mr1' onclick=\"document.getElementById("
                   "'note').style.display='block'\">Add a note</button><div id='note' style='display:none'>"
                   "<textarea id='custom-message' name='note'></textarea>"
                   "<button type='submit' class='button-primary-large ml1'>Send</button></div></form>" % e(p["slug"]))
    education = "".join("<time>%s</time> " % e(y) for y in p["education"].split())
    experience = "".join("<span>%s</span> " % e(y) for y in p["experience"].split())
    return page(name(p), (
        "<div class='core-rail'><img class='pv-top-card-section__image' src='/media/%s.png'>"
        "<h1 class='pv-top-card-section__name inline t-24 t-black t-normal'>%s</h1> "
        "<span class='dist-value'>%s</span>"
        "<h2 class='pv-top-card-section__headline mt1 t-18 t-black t-normal'>%s</h2>"
        "<h3 class='pv-top-card-section__location t-16 t-black--light t-normal mt1 inline-block'>%s</h3>"
        "<span class='pv-entity__secondary-title'>%s</span>"
        "<a data-control-name='background_details_company'><h3>%s</h3></a>%s"
        "<a data-control-name='contact_see_more' href='#' onclick=\"document.getElementById("
        "'artdeco-modal-outlet').innerHTML=%s;return false\">Contact info</a></div>"
        "<div id='artdeco-modal-outlet'></div>"
        "<section id='education-section'>%s</section><section id='experience-section'>%s</section>"
        "<div style='height:1500px'></div>") % (
        e(p["slug"]), e(name(p)), DEGREE[p["degree"]], e(p["headline"]), e(p["location"]), e(p["company"]),
        e(p["position"]), connect,
        e(json.dumps("<p>%s</p><button class='artdeco-dismiss'>Dismiss</button>" % e(contact))),
        education, experience))

def search_page(query):
    keywords = query.get("keywords", [""])[0].lower()
    network = query.get("network", [])
    geo = [g.lower() for g in query.get("geo", []) if g]
    hits = [p for p in people()
            if keywords in (name(p) + " " + p["headline"]).lower()
            and (not network or DEGREE[p["degree"]] in network)
            and (not geo or any(g in p["location"].lower() for g in geo))]
    number = int(query.get("page", ["1"])[0])
    size = args.page_size
    results = "".join(
        "<div class='search-result__wrapper'><figure class='search-result__image'><img src='data:image/png;base64,'>"
        "</figure><a data-control-name='search_srp_result' href='/in/%s/'><span class='name actor-name'>%s</span></a>"
        "<span>%s</span><p>%s</p><p>%s</p></div>" % (e(p["slug"]), e(name(p)), DEGREE[p["degree"]], e(p["headline"]),
                                                      e(p["location"]))
        for p in hits[(number - 1) * size:number * size])
    nxt = ""
    if number * size < len(hits):
        nxt = ("<button class='artdeco-pagination__button artdeco-pagination__button--next artdeco-button "
               "artdeco-button--muted artdeco-button--icon-right artdeco-button--1 artdeco-button--tertiary ember-view' "
               "onclick='go({page:[\"%d\"]})'>Next</button>" % (number + 1))
    script = ("<script>var query=%s;function go(change){var q=Object.assign({},query,change),parts=[];"
              "for(var k in q)q[k].forEach(function(v){parts.push(k+'='+encodeURIComponent(v));});"
              "location.href='?'+parts.join('&');}"
              "function show(id){document.getElementById(id).style.display='block';}"
              "function network(){var n=[];['S','O'].forEach(function(k){if(document.getElementById('network-'+k)"
              ".checked)n.push(k=='S'?'2nd':'3rd');});go({network:n,page:['1']});}"
              "function geo(){go({geo:(query.geo||[]).concat([document.getElementById('city').dataset.chosen||''])"
              ",page:['1']});}function suggest(){var v=document.getElementById('city').value;"
              "document.getElementById('suggest').innerHTML=v?\"<div role='listbox' onclick=\\\"document."
              "getElementById('city').dataset.chosen=this.textContent\\\">\"+v+'</div>':'';}</script>"
              % json.dumps(query))
    facets = (
        "<input placeholder='Search' value='%s'>"
        "<button aria-controls='connections-facet-values' onclick=\"show('connections')\">Connections</button>"
        "<div id='connections' style='display:none'>"
        "<input type='checkbox' id='network-F' placeholder=''><label for='network-F'>1st</label>"
        "<input type='checkbox' id='network-S' placeholder=''><label for='network-S'>2nd</label>"
        "<input type='checkbox' id='network-O' placeholder=''><label for='network-O'>3rd+</label>"
        "<button data-control-name='filter_pill_apply' onclick='network()'>Apply</button></div>"
        "<button aria-controls='locations-facet-values' onclick=\"show('locations')\">Locations</button>"
        "<div id='locations' style='display:none'><input id='city' placeholder='Add a location' oninput='suggest()'>"
        "<div id='suggest'></div><button data-control-name='filter_pill_apply' onclick='geo()'>Apply</button></div>"
        % e(keywords))
    return page("Search", script + facets + results + nxt + "<div style='height:1500px'></div>")

class Handler(http.server.BaseHTTPRequestHandler):
    def member(self):
        cookie = http.cookies.SimpleCookie(self.headers.get("Cookie", ""))
        return urllib.parse.unquote(cookie["li_at"].value) if "li_at" in cookie else ""

    def send(self, body, status=200, headers=()):
        data = body.encode()
        self.send_response(status)
        for key, value in headers:
            self.send_header(key, value)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def redirect(self, where, headers=()):
        self.send("", 302, [("Location", where)] + list(headers))

    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        parts = [p for p in url.path.split("/") if p]
        if url.path == "/uas/login":
            return self.send(login_page())
        if not self.member():
            return self.redirect("/uas/login")
        if url.path == "/feed/":
            return self.send(feed_page(self.member()))
        if url.path == "/mynetwork/invite-connect/connections/":
            return self.send(connections_page(urllib.parse.parse_qs(url.query).get("q", [""])[0]))
        if url.path == "/search/results/people/":
            return self.send(search_page(urllib.parse.parse_qs(url.query)))
        if len(parts) == 2 and parts[0] == "in" and person(parts[1]):
            return self.send(profile_page(person(parts[1])))
        self.send(page("Not found", "<h1>This page doesn't exist</h1>"), 404)

    def do_POST(self):
        form = urllib.parse.parse_qs(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode())
        parts = [p for p in urllib.parse.urlsplit(self.path).path.split("/") if p]
        if parts == ["uas", "login"]:
            user = form.get("session_key", [""])[0]
            if user and form.get("session_password", [""])[0]:
                return self.redirect("/feed/", [("Set-Cookie", "li_at=%s; Path=/" % urllib.parse.quote(user))])
            return self.send(login_page())
        if len(parts) == 3 and parts[0] == "in" and parts[2] == "invite" and self.member():
            with open(args.invitations, "a", newline="") as f:
                csv.writer(f).writerow([self.member(), parts[1], form.get("note", [""])[0].replace("\r\n", "\n")])
            return self.redirect("/in/%s/" % parts[1])
        self.send(page("Not found", ""), 404)

    def log_message(self, *a):
        pass

folder = tempfile.mkdtemp()
cert, key = os.path.join(folder, "cert.pem"), os.path.join(folder, "key.pem")
subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "2", "-subj",
                "/CN=www.linkedin.com", "-keyout", key, "-out", cert], check=True, capture_output=True)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(cert, key)
server = http.server.ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
server.socket = context.wrap_socket(server.socket, server_side=True)
print("LinkedIn stand-in on https://127.0.0.1:%d" % args.port, flush=True)
server.serve_forever()
