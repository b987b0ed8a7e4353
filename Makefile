OUT = src/bin/Debug/net48
RADIO = stubs/radio/bin/Debug/net48/Radio.exe
PRELOAD = $(CURDIR)/$(OUT)/libmodemlines.so

.PHONY: build test run

build:
	dotnet build src/GALVORIO01.csproj
	dotnet build stubs/radio/Radio.csproj
	gcc -shared -fPIC -o $(OUT)/libshell32.so stubs/shell32/shell32.c
	gcc -shared -fPIC -o $(OUT)/libmodemlines.so stubs/serial/modemlines.c -ldl
	cp stubs/radio/YOFG $(OUT)/YOFG

test: build
	LD_PRELOAD=$(PRELOAD) xvfb-run -a dotnet test tests/GALVORIO01.Tests.csproj --blame-hang-timeout 2m --blame-hang-dump-type none

# The radio stand-in writes its flash to radio-flash.bin in the project folder when the program
# finishes a write.
run: build
	dir=$$(mktemp -d); \
	WIN32_SERIALPORT_DIR=$$dir mono $(RADIO) "GX6500 (Radio)" "01.02.03" $(CURDIR)/radio-flash.bin & radio=$$!; \
	for i in $$(seq 50); do [ -e "$$dir/GX6500 (Radio)" ] && break; sleep 0.1; done; \
	cd $(OUT) && LD_PRELOAD=$(PRELOAD) WIN32_SERIALPORT_DIR=$$dir mono GALVORIO01.exe; status=$$?; \
	kill $$radio; rm -rf $$dir; exit $$status
