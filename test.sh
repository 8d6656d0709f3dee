#!/bin/bash
# Starts the site through run.sh, checks each job with curl, then stops it.
cd "$(dirname "$0")"
export SES_OUTBOX=$(mktemp -d)
setsid ./run.sh >$SES_OUTBOX.log 2>&1 &
trap "kill -- -$!" EXIT
u=http://127.0.0.1:8080
for i in {1..90}; do curl -sfo /dev/null $u/ && break; sleep 2; done
p=0 f=0
g() { curl -s -w %{http_code} "$@"; }
c() { if [ $? = 0 ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1 (log: $SES_OUTBOX.log)"; fi; }
r=$(g $u/)
[[ $r == *'name="name"'*'name="email"'*'name="phone"'*'name="message"'*200 ]]; c home
r=$(g $u/Slides/KSAssistant)
[[ $r == *KSAssistant*200 ]]; c slides
r=$(g -d name=Ana -d email=ana@example.com -d phone=555 --data-urlencode 'message=Hola & chau' $u/Home/SendEmail)
e=$(cat $SES_OUTBOX/*.eml)
[[ $r == 200 && $(ls $SES_OUTBOX | wc -l) == 1 && $e == *'Subject: Web Site Email from Ana'*'Reply-To: Ana <ana@example.com>'*'Hola & chau'*'Hola &amp; chau'*'filename=ks_logo.png'* && $e != *Cc:* ]]; c mail
r=$(g -d name=Bo -d email=bo@example.com -d phone=1 -d 'message=<b>x</b>' $u/Home/SendEmail)
[[ $r == *'Se produjo un error.'*500 && $(ls $SES_OUTBOX | wc -l) == 1 ]]; c error
echo "$p passed, $f failed"
[ $f = 0 ]
