#!/bin/sh
# Stand-in for the Windows registry key HKLM\System\CurrentControlSet\Control\SystemInformation
# (SystemManufacturer, SystemProductName) that the license request (DLGLicenseForm) reads.
# Writes the key into Mono's registry store, $MONO_REGISTRY_PATH (Mono's default: /etc/mono/registry),
# as Mono keeps it: LocalMachine/<lower-case key path>/values.xml. The values come from
# /sys/class/dmi/id (sys_vendor, product_name), or from `uname -s` and `uname -m` without DMI data.
set -e
dmi=/sys/class/dmi/id
if [ -s $dmi/sys_vendor ] && [ -s $dmi/product_name ]; then
	maker=$(cat $dmi/sys_vendor); product=$(cat $dmi/product_name)
else
	maker=$(uname -s); product=$(uname -m)
fi
xml() { printf '%s' "$1" | sed -e 's/&/\&amp;/g' -e 's/</\&lt;/g' -e 's/>/\&gt;/g'; }
key="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/system/currentcontrolset/control/systeminformation"
mkdir -p "$key"
cat > "$key/values.xml" <<END
<values>
<value name="SystemManufacturer" type="string">$(xml "$maker")</value>
<value name="SystemProductName" type="string">$(xml "$product")</value>
</values>
END
