# Stand-in for the native SQLite.Interop.dll (shipped for linux-x64 only): builds SQLite.Interop.c on Debian's libsqlite3
# and writes the Mono dllmap from System.Data.SQLite's hashed entry names to the real ones.
b=$(dirname "$0")/../src/WebTutorialBlog/bin
gcc -shared -fPIC -o $b/libSQLite.Interop.so $(dirname "$0")/SQLite.Interop.c -lsqlite3 || exit 1
ikdasm $b/System.Data.SQLite.dll | awk -F'"' 'BEGIN { print "<configuration><dllmap dll=\"SQLite.Interop.dll\" target=\"libSQLite.Interop.so\">" }
/pinvokeimpl\("SQLite.Interop.dll/ { e = $4; do getline; while (!sub(/\(.*/, "")); sub(/.* /, ""); print "<dllentry dll=\"libSQLite.Interop.so\" name=\"" e "\" target=\"" $0 "\"/>" }
END { print "</dllmap></configuration>" }' > $b/System.Data.SQLite.dll.config
