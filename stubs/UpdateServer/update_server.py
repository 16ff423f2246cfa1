#!/usr/bin/env python3
"""Stands in for the update server (https://updates.example) that Miberex and ErnUpdater read:
lays out the served folder from the build output, then serves it with python3 -m http.server.
  Version_Update[_Test]/ERNServerDataVersions.txt  cities-date;version;hok-min;hok-due;check-min;check-due
  Version_Update[_Test]/Miberex.zip, FilesToRemove.txt
  Miberex_Version_Update[_Test]/ErnUpdater.zip
The callers save each .zip straight to its .exe name without unpacking, so a .zip here is the exe itself."""
import argparse
import os
import shutil
import sys
import tempfile

here = os.path.dirname(os.path.abspath(__file__))
build = lambda part, exe: os.path.join(here, "..", "..", part, "bin", "Debug", "net48", exe)
ap = argparse.ArgumentParser()
ap.add_argument("--root", default=os.path.join(tempfile.gettempdir(), "miberex-update-server"), help="served folder, laid out anew")
ap.add_argument("--versions", default="20240101;2100;2100;;2100;",
                help="content of ERNServerDataVersions.txt; versions as digits, Miberex 2.1.0.0 is 2100")
ap.add_argument("--miberex", default=build("002_Miberex", "Miberex.exe"), help="served as Miberex.zip")
ap.add_argument("--updater", default=build("001_NorriDor", "ErnUpdater.exe"), help="served as ErnUpdater.zip")
ap.add_argument("--remove", nargs="*", default=[], help="names listed in FilesToRemove.txt")
ap.add_argument("--port", default="8000")
a = ap.parse_args()

shutil.rmtree(a.root, ignore_errors=True)
for suffix in ("", "_Test"):
    versions = os.path.join(a.root, "Version_Update" + suffix)
    updater = os.path.join(a.root, "Miberex_Version_Update" + suffix)
    os.makedirs(versions)
    os.makedirs(updater)
    with open(os.path.join(versions, "ERNServerDataVersions.txt"), "w") as f:
        f.write(a.versions)
    with open(os.path.join(versions, "FilesToRemove.txt"), "w") as f:
        f.write("".join(name + "\r\n" for name in a.remove))
    shutil.copyfile(a.miberex, os.path.join(versions, "Miberex.zip"))
    shutil.copyfile(a.updater, os.path.join(updater, "ErnUpdater.zip"))
os.execv(sys.executable, [sys.executable, "-m", "http.server", "--bind", "127.0.0.1", "--directory", a.root, a.port])
