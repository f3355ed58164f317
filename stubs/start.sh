#!/usr/bin/env bash
# Starts the launcher with its stand-ins: builds App.exe, the stand-in server, TdxW.exe and
# libuser32.so, writes server.ini for the server on 127.0.0.1:$PORT, starts the server and runs
# `mono App.exe` from App.exe's folder (under xvfb-run when there is no DISPLAY).
set -e
cd "$(dirname "$0")/.."
PORT=${PORT:-5080}
dotnet build src/App.csproj -o out/app
dotnet build stubs/Server/Server.csproj -o out/server
gcc -o out/app/TdxW.exe stubs/TdxW.c -lX11
gcc -shared -fPIC -o out/app/libuser32.so stubs/user32.c -lX11
printf '[server]\nip1=http://127.0.0.1:%s/\nname1=本地服务器\n' "$PORT" > out/app/server.ini
mono out/server/Server.exe "http://127.0.0.1:$PORT/" &
trap "kill $!" EXIT
cd out/app
if [ -z "$DISPLAY" ]; then run="xvfb-run -a"; fi
$run mono App.exe
