# Builds the program and its tests with the .NET SDK and runs them under Mono, with the sensor
# stand-in and the serial shim of stubs/.
OUT = FluoMiniSuit/bin/Debug/net48
SHIM = $(CURDIR)/stubs/libmodemlines.so
MONOENV = LD_PRELOAD=$(SHIM) MONO_IOMAP=all

.PHONY: build test run

build: $(SHIM)
	dotnet build FluoMiniSuit

$(SHIM): stubs/modemlines.c
	gcc -shared -fPIC -o $@ $< -ldl

test: $(SHIM)
	xvfb-run -a env $(MONOENV) dotnet test tests/FluoMiniSuit.Tests

run: build
	cd $(OUT) && { python3 $(CURDIR)/stubs/sensor_device.py $(CURDIR)/stubs/sensors.json . & \
	device=$$!; sleep 1; env $(MONOENV) mono FluoMiniSuit.exe; kill $$device; }
