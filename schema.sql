create table pagemaintenance (
    locationname text primary key,
    content text not null,
    lastupdatedby text,
    lastupdatedtime timestamp
);

create table operationaltransaction (
    id serial primary key,
    createdby text,
    createtime timestamp,
    loginname text,
    operationdescription text,
    operationresult text,
    operationtype text
);

insert into pagemaintenance (locationname, content) values
    ('PROJECT_CREATE_EDIT_BASEINFO_FAQ', '填写项目的基本信息。'),
    ('PROJECT_CREATE_EDIT_DESCRIPTION_FAQ', '描述项目的内容。'),
    ('PROJECT_CREATE_EDIT_REWARD_FAQ', '设置项目的奖励。'),
    ('PROJECT_CREATE_EDIT_EMAIL_FAQ', '填写联系邮件。'),
    ('PROJECT_CREATE_EDIT_FAQ_FAQ', '常见问题。'),
    ('PROJECT_CREATE_EDIT_AD_FAQ', '项目的广告。');
