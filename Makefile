export CSC=mcs -sdk:4.8 -target:winexe -r:System.Windows.Forms.dll -r:System.IO.Compression.dll -r:Microsoft.CSharp.dll

Setup.exe: src/Setup.cs src/Uninstall.cmd stubs/Start\ Miner.cmd
	rm -f miner.zip && zip -qj miner.zip src/Uninstall.cmd "stubs/Start Miner.cmd"
	$(CSC) -resource:miner.zip -out:$@ src/Setup.cs

test: Setup.exe
	bash tests/run

run: Setup.exe
	mono Setup.exe

.PHONY: test run
