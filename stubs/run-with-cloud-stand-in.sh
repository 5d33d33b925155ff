#!/usr/bin/env bash
# Starts the cloud stand-in and the agent controller pointed at it; Ctrl-C stops both.
# The agent controller's settings are passed through from the environment. The stand-in takes
# STANDIN_DEVICE_CODE, STANDIN_AGENT_CONTROLLER_ID and STANDIN_CERTIFICATE_LIFETIME (default: the
# agent's SYTETO_DEVICE_CODE / SYTETO_AGENT_CONTROLLER_ID, one hour). STANDIN_AWS_METADATA=true also
# starts the AWS instance metadata stand-in, at SYTETO_AWS_METADATA_URL.
set -euo pipefail
cd "$(dirname "$0")/.."

GRPC_PORT=${STANDIN_GRPC_PORT:-5081}
API_PORT=${STANDIN_API_PORT:-5082}
export SYTETO_EDGE_CONTROLLER_URL=http://127.0.0.1:$GRPC_PORT
export SYTETO_API_URL=http://127.0.0.1:$API_PORT
export SYTETO_AWS_METADATA_URL=${SYTETO_AWS_METADATA_URL:-http://127.0.0.1:5083}

dotnet build Security.sln -v q -nologo >/dev/null
dotnet stubs/CloudStandIn/bin/Debug/net10.0/CloudStandIn.dll \
  --StandIn:GrpcUrl=$SYTETO_EDGE_CONTROLLER_URL --StandIn:ApiUrl=$SYTETO_API_URL \
  --StandIn:DeviceCode="${STANDIN_DEVICE_CODE:-${SYTETO_DEVICE_CODE:-}}" \
  --StandIn:AgentControllerId="${STANDIN_AGENT_CONTROLLER_ID:-${SYTETO_AGENT_CONTROLLER_ID:-}}" \
  --StandIn:CertificateLifetime="${STANDIN_CERTIFICATE_LIFETIME:-01:00:00}" \
  --StandIn:CaFile="${STANDIN_CA_FILE:-/tmp/syteto-stand-in-ca.pem}" &
STANDIN=$!
if [ "${STANDIN_AWS_METADATA:-}" = true ]; then
  dotnet stubs/AwsMetadataStandIn/bin/Debug/net10.0/AwsMetadataStandIn.dll --StandIn:Url=$SYTETO_AWS_METADATA_URL &
  STANDIN="$STANDIN $!"
fi
trap 'kill $STANDIN 2>/dev/null; wait $STANDIN 2>/dev/null' EXIT INT TERM
sleep 2
dotnet Syteto.AgentController/bin/Debug/net10.0/Syteto.AgentController.dll
