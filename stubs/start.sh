#!/bin/bash
# Start command for Fraktexport on this machine: builds the program and the stand-ins, starts the
# stand-ins on their fixed ports (back office 18081, which serves the installer stand-in as the update download,
# LogTrade 18082, Figurator 18083) and then the
# program on the demo profile "demo", whose settings point at 127.0.0.1 and at a copy of the ADK
# stand-in's sample company. The stand-ins stop when the program ends.
#
#   bash stubs/start.sh [extra FraktExport arguments, e.g. /id 1001]
#
# Environment: DISPLAY (default :99, an Xvfb is started there when none answers), RUN (work folder,
# default /tmp/fraktexport-demo: build output, data folder, logs), ERP (Visma, the default: the ADK
# stand-in's sample company; Figurator: company 1 of the Figurator stand-in). The licence check stays in force:
# the demo licence file holds an organisation number and a secret that the back office refuses, so
# the window opens with the title "... - oregistrerad".
set -e

ROOT="$(cd "$(dirname "$0")/.." && pwd)"
RUN="${RUN:-/tmp/fraktexport-demo}"
export DISPLAY="${DISPLAY:-:99}"
export MONO_IOMAP=all
export BUILDROOT="$RUN/build"

mkdir -p "$RUN"
echo "Building (output in $BUILDROOT)..."
for p in stubs/BackOfficeStandIn/BackOfficeStandIn.csproj stubs/LogTradeStandIn/LogTradeStandIn.csproj \
         stubs/FiguratorStandIn/FiguratorStandIn.csproj stubs/AdkNet4Wrapper/AdkNet4Wrapper.csproj \
         stubs/InstallerStandIn/InstallerStandIn.csproj \
         Fraktexport/Fraktexport.csproj; do
    dotnet build "$ROOT/$p" -nologo -v q > "$RUN/build.log" 2>&1 || { cat "$RUN/build.log"; exit 1; }
done

BIN="$BUILDROOT/bin"
EXE="$BIN/Fraktexport/Debug/net48/FraktExport.exe"
ADK="$BIN/AdkNet4Wrapper/Debug/net48"

if ! xdpyinfo -display "$DISPLAY" > /dev/null 2>&1; then
    Xvfb "$DISPLAY" -screen 0 1600x1000x24 > "$RUN/xvfb.log" 2>&1 &
    sleep 1
fi

# The data folder: the demo licence at its root, the profile "demo" with its settings and LogTrade's
# package codes as the program ships them, and a fresh copy of the sample company.
DATA="$RUN/data"
COMPANY="$RUN/company"
rm -rf "$DATA" "$COMPANY"
mkdir -p "$DATA/demo" "$COMPANY"
cp "$BIN/Fraktexport/Debug/net48/SpeditorPackages.xml" "$DATA/demo/"
cp "$ROOT"/stubs/AdkNet4Wrapper/SampleCompany/* "$COMPANY/"
case "${ERP:-Visma}" in
    Visma) COMPANYPATH="$COMPANY"; COMPANYUSER=; COMPANYPASSWORD= ;;
    Figurator) COMPANYPATH=1; COMPANYUSER=lager; COMPANYPASSWORD=frakt123 ;;
    *) echo "ERP is Visma or Figurator"; exit 1 ;;
esac
cat > "$DATA/license.xml" <<EOF
<?xml version="1.0" encoding="utf-8"?>
<BackOfficeLicense xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
  <OrganizationNumber>5561234567</OrganizationNumber>
  <Secret>6f1b0d7e-2a1c-4d53-9c55-1f5c2e6b7a11</Secret>
</BackOfficeLicense>
EOF
cat > "$DATA/demo/FraktExport.xml" <<EOF
<?xml version="1.0" encoding="utf-8"?>
<ArrayOfFraktExportSettings xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
  <FraktExportSettings>
    <ErpSystemSelected>${ERP:-Visma}</ErpSystemSelected>
    <AdkPath>$ADK</AdkPath>
    <CompanyPath>$COMPANYPATH</CompanyPath>
    <CompanyUsername>$COMPANYUSER</CompanyUsername>
    <CompanyPassword>$COMPANYPASSWORD</CompanyPassword>
    <FiguratorEndpoint>http://127.0.0.1:18083/</FiguratorEndpoint>
    <LogtradeURL>http://127.0.0.1:18082/</LogtradeURL>
    <LogPinned>true</LogPinned>
    <ErrorQueuePinned>true</ErrorQueuePinned>
    <OrderProcessedPinned>true</OrderProcessedPinned>
    <QueuePinned>true</QueuePinned>
    <LogtradeMessagesPinned>true</LogtradeMessagesPinned>
  </FraktExportSettings>
</ArrayOfFraktExportSettings>
EOF

# The program's own settings. The back-office addresses are appSettings in the exe's config; the user
# settings (data folder, LogTrade addresses) are read by Mono from user.config only, kept under this
# run's XDG_DATA_HOME so that the user's own settings are not touched.
sed -i -e 's#"https://backoffice.example"#"http://127.0.0.1:18081/"#' \
       -e 's#"https://external.licensing.example/"#"http://127.0.0.1:18081/"#' "$EXE.config"
export XDG_DATA_HOME="$RUN/xdg"
HASH="$(printf 'file://%s' "$EXE" | sha1sum | cut -d' ' -f1)"
USERCONFIG="$XDG_DATA_HOME/Fraktexport/FraktExport.exe_Url_$HASH/user.config"
mkdir -p "$(dirname "$USERCONFIG")"
cat > "$USERCONFIG" <<EOF
<?xml version="1.0" encoding="utf-8"?>
<configuration>
  <configSections>
    <sectionGroup name="userSettings" type="System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089">
      <section name="Fraktexport.Properties.Settings" type="System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" allowExeDefinition="MachineToLocalUser" requirePermission="false" />
    </sectionGroup>
  </configSections>
  <userSettings>
    <Fraktexport.Properties.Settings>
      <setting name="DataPath" serializeAs="String"><value>$DATA</value></setting>
      <setting name="LogTradeDistrURL" serializeAs="String"><value>http://127.0.0.1:18082/distribution/logtrade.distribution.v3.asmx</value></setting>
      <setting name="LogTradeControlTowerURL" serializeAs="String"><value>http://127.0.0.1:18082/controltower/logtrade.controltower.v2.asmx</value></setting>
    </Fraktexport.Properties.Settings>
  </userSettings>
</configuration>
EOF

PIDS=()
cleanup() { for p in "${PIDS[@]}"; do kill "$p" 2> /dev/null || true; done; }
trap cleanup EXIT
mono "$BIN/BackOfficeStandIn/Debug/net48/BackOfficeStandIn.exe" --port 18081 \
    --update-file "$BIN/InstallerStandIn/Debug/net48/InstallerStandIn.exe" > "$RUN/backoffice.log" 2>&1 & PIDS+=($!)
mono "$BIN/LogTradeStandIn/Debug/net48/LogTradeStandIn.exe" --port 18082 > "$RUN/logtrade.log" 2>&1 & PIDS+=($!)
mono "$BIN/FiguratorStandIn/Debug/net48/FiguratorStandIn.exe" --port 18083 --data "$ROOT/stubs/FiguratorStandIn/figurator-data.json" > "$RUN/figurator.log" 2>&1 & PIDS+=($!)
sleep 1

echo "Starting FraktExport on profile demo (display $DISPLAY, log $DATA/demo/Log.txt)"
cd "$RUN"
mono "$EXE" /profile demo "$@"
