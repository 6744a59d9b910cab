#!/bin/bash
# 测试命令：装上缺的（apt），启动替身后台的 MariaDB 并载入表，构建全部项目，在 Mono 下运行测试。
set -e
cd "$(dirname "$0")"
if ! command -v mono > /dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete > /dev/null
fi
bash stubs/UftServer/start-mariadb.sh
dotnet build SubcenterDeploy.slnx
dotnet test tests/OBLELIN.SubcenterDeploy.Tests --no-build
