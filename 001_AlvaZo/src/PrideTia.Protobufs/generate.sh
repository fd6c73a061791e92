#!/bin/sh
# Regenerates ValmetraMessages.cs and Common.cs in this folder with protoc 3.21 (the code is for Google.Protobuf 3.21.9).
# adms.proto is the descriptor embedded in ValmetraReflection; its ADMS* names become the VALMETRA* names the code uses
# and its C# namespace PrideTia.Protobufs. What the project already holds is left out of the output: ValmetraReflection
# (ValmetraReflection.cs), the enums (Valmetra.cs) and KeyList, WifiProfile and
# WifiProfileList (CommonProtos.cs).
set -e
cd "$(dirname "$0")"
tmp=$(mktemp -d)
trap 'rm -rf "$tmp"' EXIT

sed -e 's/ADMS/VALMETRA/g' -e 's/"AthenaGTX\.Protobufs"/"PrideTia.Protobufs"/' adms.proto > "$tmp/valmetra.proto"
protoc -I"$tmp" --csharp_out="$tmp" "$tmp/valmetra.proto"
protoc -I. --csharp_out="$tmp" common.proto

# Valmetra.cs: the file head and the messages.
awk '/^  \/\/\/ <summary>Holder for reflection/ { skip = 1 } /^  #region Messages/ { skip = 0 } !skip' \
    "$tmp/Valmetra.cs" > ValmetraMessages.cs

# Common.cs: all but the enums and the classes KeyList, WifiProfile and WifiProfileList (with their comments).
awk '
  /^  #region Enums/ { enums = 1 }
  enums { if (/^  #endregion/) { enums = 0; blank = 1 } next }
  skip { if (/^  }$/) { skip = 0; blank = 1 } next }
  /^  public sealed partial class (KeyList|WifiProfile|WifiProfileList) / { held = ""; skip = 1; next }
  /^  \/\/\// { held = held $0 "\n"; next }
  blank && /^$/ { blank = 0; next }
  { blank = 0; printf "%s", held; held = ""; print }
' "$tmp/Common.cs" > Common.cs
