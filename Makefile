FX1.exe: src/*.cs
	mcs -out:$@ -r:System.Windows.Forms $^

test: FX1.exe
	sh tests/quote.sh

.PHONY: test
