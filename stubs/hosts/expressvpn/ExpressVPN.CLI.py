#!/usr/bin/env python3
# Stand-in for ExpressVPN's command line, ExpressVPN.CLI.exe in the ExpressVPN folder
# (txtFolderExpress); the build copies it to ExpressVPN/ExpressVPN.CLI.exe beside the program.
# No network: "list" prints the locations below, one a line (what "Chọn" offers for txtCountry);
# "connect <location>" records a known location in connected.txt beside it; "status" prints it.
import os, sys

LOCATIONS = ["USA - New York", "USA - Los Angeles", "UK - London", "Japan - Tokyo", "Singapore - CBD",
             "Germany - Frankfurt", "France - Paris", "Australia - Sydney", "Canada - Toronto", "Vietnam"]
state = os.path.join(os.path.dirname(os.path.abspath(__file__)), "connected.txt")
args = sys.argv[1:] or ["status"]
if args[0] == "list":
    print("\n".join(LOCATIONS))
elif args[0] == "connect" and len(args) > 1 and " ".join(args[1:]) in LOCATIONS:
    with open(state, "w", encoding="utf-8") as f:
        f.write(" ".join(args[1:]))
    print("Connected to " + " ".join(args[1:]))
elif args[0] == "status":
    print("Connected to " + open(state, encoding="utf-8").read() if os.path.exists(state) else "Not connected")
else:
    sys.exit("unknown command or location: " + " ".join(args))
