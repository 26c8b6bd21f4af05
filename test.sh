#!/bin/bash
# Builds, starts the site on ports of its own, checks each job through HTTP and stops the site.
cd "$(dirname "$0")"
dotnet build src/WebTutorialBlog -v q || exit 1
export PORT=8091 FCGI_PORT=9091
./start.sh
trap 'kill $(cat /tmp/webtutorialblog-8091/*.pid)' EXIT
U=http://127.0.0.1:$PORT n=t$$$RANDOM pass=0 fail=0
go() { curl -s -b /tmp/$n -c /tmp/$n "$U$@"; }
post() { go "$@" >/dev/null; }
has() { grep -q -- "$1" <<<"$2"; }
id() { grep -o "$1.*/$2/[0-9]*" <<<"$(go /Admin)" | grep -o '[0-9]*$'; }
t() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
for i in {1..60}; do curl -sf $U/Home/about >/dev/null && break; sleep 2; done

t home 'has "Sign up" "$(go /)"'
t signup 'has "Log in" "$(go /Home/AddIt -d "fname=F&lname=L&dob=2000-01-02&password=pw&gender=g&nationality=n&img=/$n.png&email=e&username=$n")"'
t "check username" '[ "$(go "/Home/CheckUsername?Username=$n")$(go "/Home/CheckUsername?Username=x$n")" = truefalse ]'
t "log in wrong" 'has "Invalid username or password!" "$(go /Home/authorizedUser -d "username=$n&password=x")"'
t "log in" 'has "Location: /$" "$(go /Home/authorizedUser -id "username=$n&password=pw" | tr -d "\r")" && has "$n <a" "$(go /)"'
post /Home/addComment -d "comment=c$n"
t comment 'has "$n.png.* $n: c$n" "$(go /)"'
post /Home/Logout
t "log out" '! has "$n <a" "$(go /)"'
t "log in admin" 'has "Location: /Admin" "$(go /Home/authorizedUser -id "username=admin&password=123")" && has true "$(go "/Home/CheckUsername?Username=admin")"'

post /Admin/addLanguage -d "lang_name=L$n"
t "add language" 'has "name=L$n\">L$n" "$(go /Home/about)"'
for l in c%2B%2B .net java; do post /Admin/addTopic -d "lang_name=$l&Topic_name=$l$n&topic_code=code$l$n&output=out$n"; done
t "add topic" 'has ">c++$n<" "$(go "/Home/Language?name=c%2B%2B")"'
post /Admin/editTopic/$(id c++$n editTopic) -d "Id=$(id c++$n editTopic)&lang_name=c%2B%2B&Topic_name=Loop$n&topic_code=%23include+%3Cx%3E&output=out$n"
t "edit topic" 'has ">Loop$n<" "$(go "/Home/Language?name=c++")"'
t "c net java" 'has ">Loop$n<" "$(go /Home/c)" && has ">.net$n<" "$(go /Home/net)" && ! has ">java$n<" "$(go /Home/net)" && has ">java$n<" "$(go /Home/java)"'
post /Home/java; curl -s $U/Home/net >/dev/null
t "selected topic" 'has "codejava$n" "$(go /Home/selectedTopic/$(id java$n editTopic))"'
t search 'has ">Loop$n<" "$(go /Home/Search -d search=oop$n)" && ! has java$n "$(go /Home/Search -d search=oop$n)"'
t "search selected topic" 'has "#include &lt;x&gt;" "$(go "/Home/searchSelectedTopic?id=$(id Loop$n editTopic)&languageName=c%2B%2B")"'
t pages 'has About "$(go /Home/about)" && has Contact "$(go /Home/contact)" && has /Home/java "$(go /Home/Tutorial)" && has /Home/ViewAll "$(go /Home/Admin)"'
t "view all" 'has "<td>$n</td><td>F</td>" "$(go /Home/ViewAll)" && ! has $n "$(curl -s $U/Home/ViewAll; curl -s $U/Admin)"'
post /Admin/editUser/$(id "$n F" editUser) -d "Id=$(id "$n F" editUser)&fname=G&lname=L&dob=2000-01-02&password=pw&username=$n"
t "edit user" 'has "$n G L" "$(go /Admin)"'
post /Admin/addComment -d "coment=a$n"
t "admin comment" 'has "admin: a$n" "$(go /)"'
post /Admin/deleteComment/$(id "c$n" deleteComment)
post /Admin/deleteTopic/$(id "java$n" deleteTopic)
post /Admin/deleteUser/$(id "$n G" deleteUser)
t delete '! has "c$n\|java$n\|$n G" "$(go /Admin)"'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
