#!/usr/bin/env bash
# 受信器スタンドイン用のネットワーク名前空間を作る／消す。
# 受信器設定フォームは 127.x の受信器 IP を拒むため、ネットワーク設定を書く実行では受信器を
# 名前空間 NS（既定 prinofen-rcv）に置き、veth で 10.77.0.2/24（受信器）と 10.77.0.1/24（PC 側）を結ぶ。
# PC 側は PCNS を与えるとその名前空間に、なければこのホストに置く（要 root）。
#   netns.sh up   [NS] [PCNS]
#   netns.sh down [NS] [PCNS]
#   netns.sh exec [NS] コマンド...   名前空間の中で実行（例: スタンドインの起動）
# 例: bash stubs/Receiver/netns.sh up
#     bash stubs/Receiver/netns.sh exec prinofen-rcv dotnet stubs/Receiver/bin/Debug/net10.0/Receiver.dll --address 10.77.0.2
set -euo pipefail
cmd=${1:-}; ns=${2:-prinofen-rcv}; pcns=${3:-}
h=$(printf %s "$ns" | md5sum | cut -c1-8)
vr=r$h; vp=p$h
pcexec() { if [ -n "$pcns" ]; then ip netns exec "$pcns" "$@"; else "$@"; fi; }
case "$cmd" in
  up)
    ip netns add "$ns"
    [ -n "$pcns" ] && ip netns add "$pcns"
    ip link add "$vr" type veth peer name "$vp"
    ip link set "$vr" netns "$ns"
    [ -n "$pcns" ] && ip link set "$vp" netns "$pcns"
    ip netns exec "$ns" ip addr add 10.77.0.2/24 broadcast 10.77.0.255 dev "$vr"
    ip netns exec "$ns" ip link set "$vr" up
    ip netns exec "$ns" ip link set lo up
    pcexec ip addr add 10.77.0.1/24 broadcast 10.77.0.255 dev "$vp"
    pcexec ip link set "$vp" up
    # PC 側の名前空間では veth を既定の経路にする（255.255.255.255 の検索もそこへ出る）
    [ -n "$pcns" ] && ip netns exec "$pcns" ip link set lo up && ip netns exec "$pcns" ip route add default dev "$vp"
    true ;;
  down)
    pcexec ip link del "$vp" 2>/dev/null || true
    ip netns del "$ns" 2>/dev/null || true
    [ -n "$pcns" ] && ip netns del "$pcns" 2>/dev/null || true
    true ;;
  exec)
    shift 2; exec ip netns exec "$ns" "$@" ;;
  *) echo "usage: $0 up|down [NS] [PCNS] | exec NS command..." >&2; exit 2 ;;
esac
