#!/usr/bin/env bash
# Mon on Linux (Mono). bash mon.sh test: installs what this machine lacks, builds the program,
# its stand-ins and the tests, and runs the tests under Xvfb. bash mon.sh start [--device [bpm]]:
# starts the program (and, with --device, the ECG device stand-in on /dev/ttyUSB0).
set -euo pipefail
cd "$(dirname "$0")"
here=$PWD

install() {
	local missing="" p
	for p in mono-devel libgdiplus xvfb xauth openbox xcompmgr cups printer-driver-cups-pdf fonts-dejavu-core poppler-utils gcc; do
		dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
	done
	if [ -n "$missing" ]; then
		apt-get update -q
		DEBIAN_FRONTEND=noninteractive apt-get install -y -q --no-install-recommends $missing
	fi
}

build() {
	mkdir -p stubs/bin
	gcc -shared -fPIC -O2 -o stubs/bin/libgdi32.so stubs/gdi32.c -lgdiplus -l:libcairo.so.2
	gcc -shared -fPIC -O2 -o stubs/bin/libptyioctl.so stubs/ptyioctl.c -ldl
	gcc -O2 -o stubs/bin/ecgdevice stubs/ecgdevice.c -lm
	dotnet build "$1" -nologo -v q
}

# The printer stand-in: CUPS with a cups-pdf queue named PDF; printed pages land in ~/PDF.
printer() {
	pgrep -x cupsd >/dev/null || cupsd
	lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
}

export MONO_IOMAP=all LD_LIBRARY_PATH="$here/stubs/bin"
install
if [ "${1:-}" = test ]; then build tests/Mon.Tests; else build Mon.csproj; fi
printer
export LD_PRELOAD="$here/stubs/bin/libptyioctl.so"
case "${1:-}" in
test)
	xvfb-run -a -s "-screen 0 1280x800x24" bash -c 'openbox >/dev/null 2>&1 & xcompmgr >/dev/null 2>&1 & dotnet test tests/Mon.Tests --no-build -nologo --logger "console;verbosity=normal"'
	;;
start)
	if [ -z "${DISPLAY:-}" ]; then
		Xvfb :99 -screen 0 1280x800x24 >/dev/null 2>&1 &
		export DISPLAY=:99
		sleep 1
		openbox >/dev/null 2>&1 &
		xcompmgr >/dev/null 2>&1 &
	fi
	if [ "${2:-}" = --device ]; then
		stubs/bin/ecgdevice /dev/ttyUSB0 "${3:-72}" &
		trap "kill $!" EXIT
	fi
	mono bin/Debug/net48/Mon.exe
	;;
*)
	echo "usage: bash mon.sh test | bash mon.sh start [--device [bpm]]" >&2
	exit 2
	;;
esac
