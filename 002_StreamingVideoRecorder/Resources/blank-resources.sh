#!/usr/bin/env bash
# Writes the .resources of every resource class in src (the classes made by ResGen): each name a class asks for
# gets the blank placeholder art (blank.png as Bitmap, blank.ico as Icon). Usage: blank-resources.sh <output dir>
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
out="$1"
mkdir -p "$out"
asm='Version=4.0.0.0, Culture=neutral, PublicKeyToken'
grep -rl 'new global::System.Resources.ResourceManager("' "$here/../src" --include=*.cs | while read -r cls; do
  base=$(grep -o 'ResourceManager("[^"]*"' "$cls" | head -1 | cut -d'"' -f2)
  res="$out/$base.resources"
  [ "$res" -nt "$cls" ] && [ "$res" -nt "$here/blank.png" ] && [ "$res" -nt "$here/blank.ico" ] && continue
  {
    echo '<?xml version="1.0" encoding="utf-8"?><root>'
    echo '<resheader name="resmimetype"><value>text/microsoft-resx</value></resheader><resheader name="version"><value>2.0</value></resheader>'
    echo "<resheader name=\"reader\"><value>System.Resources.ResXResourceReader, System.Windows.Forms, $asm=b77a5c561934e089</value></resheader>"
    echo "<resheader name=\"writer\"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, $asm=b77a5c561934e089</value></resheader>"
    grep -oE 'static System\.Drawing\.(Bitmap|Icon) \w+' "$cls" | while read -r _ type name; do
      file=blank.png; [ "$type" = System.Drawing.Icon ] && file=blank.ico
      echo "<data name=\"$name\" type=\"System.Resources.ResXFileRef, System.Windows.Forms\"><value>$here/$file;$type, System.Drawing, $asm=b03f5f7f11d50a3a</value></data>"
    done
    echo '</root>'
  } > "$out/$base.resx"
  resgen "$out/$base.resx" "$res" > /dev/null
done
