#!/bin/sh
# Stand-in for the default web browser: appends each URL it is handed to the file named by
# BROWSER_LOG (default /tmp/browser-urls.txt). "browser.sh --register" makes it the program of
# htmlfile\shell\open\command in Mono's registry, as Main's GetDefaultBrowserPath reads it.
if [ "$1" = "--register" ]; then
    if [ "$(id -u)" = 0 ]; then root=/etc/mono/registry; else root="$HOME/.mono/registry"; fi
    key="$root/ClassesRoot/htmlfile/shell/open/command"
    mkdir -p "$key"
    printf '<values>\n<value name="" type="string">&quot;%s&quot; &quot;%%1&quot;</value>\n</values>\n' \
        "$(cd "$(dirname "$0")" && pwd)/browser.sh" > "$key/values.xml"
    exit 0
fi
for url in "$@"; do printf '%s\n' "$url" >> "${BROWSER_LOG:-/tmp/browser-urls.txt}"; done
