# Stand-in for the Windows domain: a local Kerberos realm with the SQL Server's principal and a signed-in user.
set -e
export DEBIAN_FRONTEND=noninteractive
apt-get update -qq
apt-get install -yqq krb5-kdc krb5-admin-server >/dev/null
printf '[libdefaults]\ndefault_realm = PUBS\n[realms]\nPUBS = {\nkdc = localhost\n}\n' >/etc/krb5.conf
[ -e /var/lib/krb5kdc/principal ] || kdb5_util create -s -P pubs
kadmin.local -q "addprinc -pw pubs user"
kadmin.local -q "addprinc -randkey MSSQLSvc/localhost"
pgrep krb5kdc || krb5kdc
echo pubs | kinit user
