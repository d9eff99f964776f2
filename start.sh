#!/usr/bin/env bash
# Builds and starts the program under Mono with the stand-ins of stubs/ (see README.md): the
# netdisk client at both engine paths, the tutorial window and the file server in the program's
# folder, which is its working directory, and the quota service on 127.0.0.1, reached through
# http_proxy.
set -e
cd "$(dirname "$0")"
dotnet build MyBaiduYun.slnx -v q -nologo > /dev/null
run=src/bin/Debug/net48
port=${QUOTA_PORT:-18080}
client=stubs/NetdiskClient/bin/Debug/net48/BaiduPCS-Go.exe
install -D -m 755 $client $run/BaiduPCS-Go-v3.5.1-windows-x64/BaiduPCS-Go.exe
install -D -m 755 $client $run/BaiduPCS-Go-v3.4.4-windows-x64/BaiduPCS-Go.exe.batch2
install -D -m 755 stubs/BaiduNetRunTime/bin/Debug/net48/BaiduNetRunTime.exe $run/BaiduNetRunTime.exe
install -D -m 755 stubs/HttpFileServer/bin/Debug/net48/HttpFileServer.exe $run/httpServer/HttpFileServer.exe
mono stubs/QuotaService/bin/Debug/net48/QuotaService.exe $port "$PWD/$run/bdpcs/cloud" > $run/quota-service.log &
trap "kill $!" EXIT
cd $run
http_proxy=http://127.0.0.1:$port MONO_IOMAP=all mono MyBaiduYun.exe
