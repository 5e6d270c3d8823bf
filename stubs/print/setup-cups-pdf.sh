#!/usr/bin/env bash
# 印刷の準備: CUPS を起動し、cups-pdf の PDF キュー "PDF" を作って既定のプリンタにする。
# "PDF" は Linux での ReportFunction.PDFPrinterName (自動PDF出力のプリンタ)。
# 前提のパッケージ: apt-get install -y cups printer-driver-cups-pdf (README「Printing and PDF」)
set -euo pipefail
q=PDF
# mono の PrintToFile は PrintFileName に PostScript を書き、そのファイルをキューにも送る。
# 名前が *.pdf だと CUPS は拡張子で PDF と見て変換に失敗するので、中身が %! なら PostScript とさせる
types='application/postscript string(0,%!) priority(150)'
changed=
grep -qxF "$types" /etc/cups/local.types 2>/dev/null || { echo "$types" >> /etc/cups/local.types; changed=1; }
running() { lpstat -r 2>/dev/null | grep -qx 'scheduler is running'; }
if ! running; then
  /usr/sbin/cupsd          # systemd のない機械 (コンテナ) でも自分でデーモンになる
  for i in $(seq 50); do running && break; sleep 0.2; done
elif [ -n "$changed" ]; then
  kill -HUP "$(cat /run/cups/cupsd.pid)"; sleep 1   # local.types を読み直させる
  for i in $(seq 50); do running && break; sleep 0.2; done
fi
lpstat -v "$q" >/dev/null 2>&1 || lpadmin -p "$q" -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -p "$q" -E -o printer-error-policy=abort-job
lpoptions -d "$q" >/dev/null
lpstat -d -v "$q"
echo "cups-pdf の出力先: $(sed -n 's/^Out[[:space:]]*//p' /etc/cups/cups-pdf.conf) (HOME は印刷したユーザーのもの。root なら /root/PDF)"
