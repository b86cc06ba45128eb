#!/bin/bash
# Tests the page's three jobs against the site that start.sh serves, checking the database with psql.
cd "$(dirname "$0")"
U=http://127.0.0.1:8080/projectfaq.aspx
export PGPASSWORD=quasalia
pass=0 fail=0
sql() { psql -h 127.0.0.1 -U quasalia -tAc "$1"; }
t() { local name=$1; shift; if "$@"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $name"; fi; }
field() { grep -o "id=\"$1\" value=\"[^\"]*" <<<"$P" | cut -d'"' -f4; }
post() {
    P=$(curl -s --retry 30 --retry-delay 1 $U)
    curl -s $U --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" \
        --data-urlencode "txt$1=$3" --data-urlencode "$2=保存"
}
shows() { grep -Pzq "id=\"txt$1\">\r?\n$2</textarea>" <<<"$(curl -s --retry 30 --retry-delay 1 $U)"; }

sql "update pagemaintenance set content='line 1<br/>line 2' where locationname='PROJECT_CREATE_EDIT_EMAIL_FAQ'" >/dev/null
t "open shows <br/> as lines" shows PROJECT_CREATE_EDIT_EMAIL_FAQ 'line 1\r\nline 2'

for s in "BASEINFO btnBaseInfoFAQ 基本信息" "DESCRIPTION btnDescFAQ 描述信息" "REWARD btnRewardFAQ 奖励信息" \
    "EMAIL btnEmailFAQ 邮件信息" "FAQ btnFAQFAQ FAQ信息" "AD btnADFAQ AD信息"; do
    set -- $s
    loc=PROJECT_CREATE_EDIT_$1_FAQ
    sql "update pagemaintenance set lastupdatedby=null, lastupdatedtime=null where locationname='$loc'" >/dev/null
    n=$(sql "select count(*) from operationaltransaction")
    post $loc $2 $'\r\nsaved '$1$$$'\r\nend\r\n' >/dev/null
    t "save $1" [ "$(sql "select content, lastupdatedby is not null and lastupdatedtime is not null from pagemaintenance where locationname='$loc'")" = "saved $1$$<br/>end|t" ]
    t "record $1" [ "$(sql "select operationdescription, operationresult, operationtype from operationaltransaction order by id offset $n")" = "更新创建项目FAQ:$3|更新|编辑FAQ" ]
    t "reload $1" shows $loc "saved $1$$\r\nend"
done

old=$(sql "select content from pagemaintenance where locationname='PROJECT_CREATE_EDIT_AD_FAQ'")
n=$(sql "select count(*) from operationaltransaction")
size=$(cat src/App_Data/error.log 2>/dev/null | wc -c)
su postgres -c "psql -q -d quasalia -c 'revoke insert on operationaltransaction from quasalia'"
R=$(post PROJECT_CREATE_EDIT_AD_FAQ btnADFAQ 'not kept')
su postgres -c "psql -q -d quasalia -c 'grant insert on operationaltransaction to quasalia'"
t "failed save keeps the row" [ "$(sql "select content from pagemaintenance where locationname='PROJECT_CREATE_EDIT_AD_FAQ'")" = "$old" ]
t "failed save adds no record" [ "$(sql "select count(*) from operationaltransaction")" = "$n" ]
t "failed save is logged" grep -q 'permission denied for table operationaltransaction' <(tail -c +$((size + 1)) src/App_Data/error.log)
t "failed save still shows the page" grep -q 'id="btnADFAQ"' <<<"$R"
t "failed save tells the user" grep -q "alert('保存失败')" <<<"$R"

echo "$pass passed, $fail failed"
[ $fail = 0 ]
