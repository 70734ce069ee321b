#!/bin/bash
# The test command: builds the site, serves a copy of it with fresh databases on port 8090 (the data
# of a started site is left alone), runs the tests against that copy and stops what it started.
set -e
cd "$(dirname "$0")"
dotnet build src/Term_Project.csproj
dotnet build tests/Term_Project.Tests.csproj
root=$(mktemp -d)
cp -r src/. "$root"
rm -f "$root"/App_Data/*.db "$root"/Files/* "$root"/Images/* "$root"/Content/Files/UserPics/*
ROOT="$root" ./start.sh 8090 > "$root/start.log" 2>&1 &
site=$!
trap 'kill $site; wait $site; rm -rf "$root"' EXIT
for i in $(seq 120); do curl -s -o /dev/null http://127.0.0.1:8090/ && break; sleep 1; done
SITE_URL=http://127.0.0.1:8090 SITE_ROOT="$root" dotnet test --no-build tests/Term_Project.Tests.csproj
