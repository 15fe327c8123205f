# End-to-end test of the job against the stand-ins in stubs/.
bash stubs/kerberos.sh >/dev/null || exit 1
dotnet run stubs/SqlServer.cs >/dev/null 2>&1 &
trap "kill $!" EXIT
for i in $(seq 60); do (echo >/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 1; done
out=$(dotnet run --project src)
echo "$out"
if [ $(grep -cE "^(ServerRoundtrips : 1|SelectRows : 0|BytesReceived : [1-9][0-9]*)$" <<<"$out") = 3 ]; then
  echo "1 passed, 0 failed"
else
  echo "0 passed, 1 failed"
  exit 1
fi
