#!/bin/bash
# Builds the card reader, then drives it in a pseudo-terminal as a user does:
# a file name at the prompt, a key at the end.
cd "$(dirname "$0")/.." && dotnet build src -nologo -v q || exit 1
t=$(mktemp -d); pass=0; fail=0
card() { f=$t/$1 h=$2; shift 2; { printf "\0\0$h"; for n; do printf "\0\0\0\\$(printf %03o $n)"; done; } > "$f"; }
check() {
	out=$(printf '%s\nx' "$t/$1" | script -qec src/bin/Debug/net10.0/LectorCarton /dev/null | tr -d '\r')
	if [[ $out == *"$2"* ]]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1:"; echo "$out"; fi
}

card buena BINGO 3 14 25 36 47 8 19 20 31 42 1 12 63 74 75
check buena $'CARTÓN DE BINGO\n---------------\n 3 14 25 36 47 \n 8 19 20 31 42 \n 1 12 63 74 75 \n\nPulsa una tecla'
exec 3<"$t/buena"; flock -s 3	# another process has the card open
check buena "CARTÓN DE BINGO"

card corta BINGO 1 2 3 4 5 6 7 8 9 10 11 12 13 14
check corta "El cartón no tiene 15 números"
card cabecera BANGO 1 2 3 4 5 6 7 8 9 10 11 12 13 14 15
check cabecera "El fichero no es correcto"
check falta "El fichero no existe"

echo "$pass passed, $fail failed"
[ $fail -eq 0 ]
