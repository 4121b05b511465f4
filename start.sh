#!/usr/bin/env bash
# 构建 GameBase 放进服务器替身, 启动服务器, 运行启动器
set -e
cd "$(dirname "$0")"
dotnet build stubs/GameBase -v q -o stubs/server/res/share_assetbundles/share_data/plugins
python3 -m http.server 8642 --bind 127.0.0.1 --directory stubs/server >/dev/null 2>&1 &
trap "kill $!" EXIT
dotnet run
