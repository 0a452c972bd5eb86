# Sourced by test.sh and start.sh: installs what is missing (Debian), builds, starts MariaDB with the
# schema, and the printer stand-ins (pty pairs from socat: the service objects open
# /tmp/zendedor/NAME, the bytes they write arrive at /tmp/zendedor/NAME.out).
set -e
cd "$(dirname "$0")"
missing=""
for package in mono-devel libmono-system-windows-forms4.0-cil libmono-webbrowser4.0-cil xvfb xauth socat \
               mariadb-server xvkbd openbox x11-apps; do
	dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
	apt-get update -q
	DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi
dotnet build -v q -nologo Zendedor.slnx
service mariadb status >/dev/null 2>&1 || service mariadb start
mysql < db/schema.sql
mkdir -p /tmp/zendedor
for printer in posprinter fiscalprinter; do
	if ! pgrep -f "link=/tmp/zendedor/$printer " >/dev/null; then
		socat pty,raw,echo=0,link=/tmp/zendedor/$printer pty,raw,echo=0,link=/tmp/zendedor/$printer.out &
	fi
done
export LD_PRELOAD="$PWD/src/Devices/bin/Debug/net48/libptyfix.so" MONO_BROWSER_ENGINE=webkit
