#!/usr/bin/env bash
# Builds and starts ICCClient under Xvfb with the stand-ins of stubs/: the loyalty service
# (127.0.0.1:8085) runs beside it; the concentrator (lanbefen) and terminal (pmtg) stand-ins are
# the native libraries in the executable's Dll folder. MariaDB with the POS database must already
# be running (README). The program works in ./run: watched folders under run/Linker.
set -e
cd "$(dirname "$0")"
dotnet build ICCClient.slnx -v q -nologo
mkdir -p run/Linker/{txt,clientes,xml,nfe,estorno,processados,erros,mibc}
export MONO_IOMAP=all
export MONO_EVENTLOG_TYPE=${MONO_EVENTLOG_TYPE:-local:$PWD/run/eventlog}
mono stubs/fidelidade/bin/Debug/FidelidadeStub.exe 8085 &
stub=$!
trap 'kill $stub 2>/dev/null' EXIT
cd run
# trayer is the tray host: the program's icon sits at the top-left corner of the screen.
xvfb-run -a -s "-screen 0 1280x1024x24" sh -c 'echo "DISPLAY=$DISPLAY XAUTHORITY=$XAUTHORITY"; trayer --edge top --align left --width 10 --height 24 2>/dev/null & sleep 1; exec mono ../ICCClient/bin/Debug/ICCClient.exe'
