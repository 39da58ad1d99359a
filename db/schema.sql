-- 数据库结构：表名 jdzj_<实体>，列名 cxljdzj_<字段>

-- 账号、登录与注册（用户、短信记录、第三方账号、主页图片；以及登录时用到的企业、VIP、日志、积分、简历、执照、汇总表）
CREATE TABLE jdzj_user (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uname VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_upwd VARCHAR(64) NOT NULL DEFAULT '',
  cxljdzj_email VARCHAR(100) NOT NULL DEFAULT '',
  cxljdzj_mobile VARCHAR(20) NOT NULL DEFAULT '',
  cxljdzj_type INT NOT NULL DEFAULT 0,
  cxljdzj_wstype INT NOT NULL DEFAULT 0,
  cxljdzj_regip VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_regdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cxljdzj_ischeck INT NOT NULL DEFAULT 0,
  cxljdzj_logindate DATETIME NULL,
  cxljdzj_logincount INT NOT NULL DEFAULT 0,
  cxljdzj_denylogin DATETIME NOT NULL DEFAULT '2000-01-01 00:00:00',
  cxljdzj_denyloginState INT NOT NULL DEFAULT 0,
  cxljdzj_token VARCHAR(600) NOT NULL DEFAULT '',
  cxljdzj_state INT NOT NULL DEFAULT 0,
  cxljdzj_tuijian INT NOT NULL DEFAULT 0,
  cxljdzj_rpouid INT NOT NULL DEFAULT 0
);
CREATE TABLE jdzj_otheruser (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_openid VARCHAR(100) NOT NULL DEFAULT '',
  cxljdzj_type INT NOT NULL DEFAULT 0,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_smsrecord (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_num INT NOT NULL DEFAULT 1,
  cxljdzj_state INT NOT NULL DEFAULT 1,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_cid INT NOT NULL DEFAULT 0,
  cxljdzj_ip VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_mobile VARCHAR(20) NOT NULL DEFAULT '',
  cxljdzj_code VARCHAR(20) NOT NULL DEFAULT '',
  cxljdzj_content VARCHAR(500) NOT NULL DEFAULT '',
  cxljdzj_type INT NOT NULL DEFAULT 0,
  cxljdzj_isuse INT NOT NULL DEFAULT 0,
  cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_zhuyepic (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_pic VARCHAR(200) NOT NULL DEFAULT ''
);
CREATE TABLE jdzj_userbasicinfo (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_name2 VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_photo VARCHAR(200) NOT NULL DEFAULT ''
);
CREATE TABLE jdzj_company (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '',
  cxljdzj_lxr VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_phone VARCHAR(30) NOT NULL DEFAULT '',
  cxljdzj_isvip INT NOT NULL DEFAULT 0,
  cxljdzj_vipenddate DATETIME NULL,
  cxljdzj_state INT NOT NULL DEFAULT 0
);
CREATE TABLE jdzj_uservip (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_integral INT NOT NULL DEFAULT 0,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_log (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_logType INT NOT NULL DEFAULT 0,
  cxljdzj_logLaiyuan INT NOT NULL DEFAULT 0,
  cxljdzj_logUid INT NOT NULL DEFAULT 0,
  cxljdzj_logName VARCHAR(100) NOT NULL DEFAULT '',
  cxljdzj_logIp VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_logDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_integralrecord (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_user_id INT NOT NULL DEFAULT 0,
  cxljdzj_status INT NOT NULL DEFAULT 0,
  cxljdzj_rec_Des VARCHAR(100) NOT NULL DEFAULT '',
  cxljdzj_rec_Integral INT NOT NULL DEFAULT 0,
  cxljdzj_rec_Date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_resume (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_refreshdate DATETIME NULL
);
CREATE TABLE jdzj_businesslicense (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_status INT NOT NULL DEFAULT 0
);
CREATE TABLE jdzj_yphuizong (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_glid INT NOT NULL DEFAULT 0,
  cxljdzj_mobile VARCHAR(20) NOT NULL DEFAULT ''
);
-- 视频招聘“用户主页”读取的关注、资讯、问答、视频、收藏、评论、点赞、招聘顾问（只含查询用到的列）
CREATE TABLE jdzj_guanzhu (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_gzuid INT NOT NULL DEFAULT 0,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_news (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '',
  cxljdzj_pic VARCHAR(200) NOT NULL DEFAULT '',
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_wenda (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '',
  cxljdzj_content TEXT,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_video (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '',
  cxljdzj_pic VARCHAR(200) NOT NULL DEFAULT '',
  cxljdzj_ismq INT NOT NULL DEFAULT 0,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_stow (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_objid INT NOT NULL DEFAULT 0,
  cxljdzj_type INT NOT NULL DEFAULT 0,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_comment (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_objid INT NOT NULL DEFAULT 0,
  cxljdzj_type INT NOT NULL DEFAULT 0,
  cxljdzj_content VARCHAR(500) NOT NULL DEFAULT '',
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_like (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_objid INT NOT NULL DEFAULT 0,
  cxljdzj_type INT NOT NULL DEFAULT 0,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_guwen (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_mobile VARCHAR(20) NOT NULL DEFAULT '',
  cxljdzj_photo VARCHAR(200) NOT NULL DEFAULT ''
);
-- 字典、查询与应用外壳
CREATE TABLE jdzj_area (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_pid INT NOT NULL DEFAULT 0, cxljdzj_type INT NOT NULL DEFAULT 1, cxljdzj_py VARCHAR(5) NOT NULL DEFAULT '', cxljdzj_xiaozhao INT NOT NULL DEFAULT 0, KEY (cxljdzj_pid));
CREATE TABLE jdzj_trade (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '');
CREATE TABLE jdzj_comsize (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '');
CREATE TABLE jdzj_companyporperty (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '');
CREATE TABLE jdzj_minzu (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '');
CREATE TABLE jdzj_qua (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '');
CREATE TABLE jdzj_professional (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pid INT NOT NULL DEFAULT 0, cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP);
CREATE TABLE jdzj_welfare (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_lx INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_wtime (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_startTime DATETIME NULL, cxljdzj_endTime DATETIME NULL);
CREATE TABLE jdzj_banner (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_lx INT NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_url VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_adv (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_title VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_url VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_lx INT NOT NULL DEFAULT 0, cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_mobansite (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_user VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_sitename VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_moban INT NOT NULL DEFAULT 1, cxljdzj_logo VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_tel VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_address VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_intro TEXT NULL, UNIQUE KEY (cxljdzj_user));
CREATE TABLE jdzj_upfile (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_lan INT NOT NULL DEFAULT 1, cxljdzj_filename VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_filesize VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_fileadd VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE jdzj_integralquanyi (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_integral INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_bank (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_logo VARCHAR(255) NOT NULL DEFAULT '');
CREATE TABLE jdzj_touxiang (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_sex INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_renshibu (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_kefuName VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_kefuTel VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_kefu400Tel VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_kefuQq VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_lx INT NOT NULL DEFAULT 1);
CREATE TABLE jdzj_pushrecord (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_recordId VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_type VARCHAR(10) NOT NULL DEFAULT '', cxljdzj_title VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_pingtai VARCHAR(10) NOT NULL DEFAULT '', cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE jdzj_useraction (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_action VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_objId INT NOT NULL DEFAULT 0, cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_action));
CREATE TABLE jdzj_reporttext (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '');
CREATE TABLE jdzj_report (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_lx INT NOT NULL DEFAULT 0, cxljdzj_objId INT NOT NULL DEFAULT 0, cxljdzj_content TEXT NULL, cxljdzj_tel VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);

-- 企业资料与认证（企业信息补充列；企业 HR、相册、产品、团队、补贴、求职反馈邮件、认领；执照补充列）
ALTER TABLE jdzj_company ADD COLUMN IF NOT EXISTS cxljdzj_tradeid INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_porpertyid INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_sizeid INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_areaid INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_address VARCHAR(255) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_intro TEXT NULL, ADD COLUMN IF NOT EXISTS cxljdzj_logo VARCHAR(255) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_email VARCHAR(100) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_weixin VARCHAR(50) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_jobtongbu INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_is500 INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_istyc INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_isxsp INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_isbianyi INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;
ALTER TABLE jdzj_businesslicense ADD COLUMN IF NOT EXISTS cxljdzj_type INT NOT NULL DEFAULT 1, ADD COLUMN IF NOT EXISTS cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_code VARCHAR(50) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_remark VARCHAR(255) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;
CREATE TABLE jdzj_companyhr (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_mobile VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_email VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_zhiwei VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_companypic (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_companyproduct (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_intro TEXT NULL, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_companyteam (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_intro TEXT NULL, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_companybutie (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_money DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_content TEXT NULL, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_companyemail (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_email VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_content TEXT NULL, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_renling (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_cid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_mobile VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_status INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
-- 个人资料与隐私（个人基本信息各字段、默认简历标记、高校、喜好、性别、事业单位、屏蔽企业）
ALTER TABLE jdzj_userbasicinfo
  ADD COLUMN IF NOT EXISTS cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_sex INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_birthday VARCHAR(20) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_provinceJZ INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_cityJZ INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_quaId INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_phone VARCHAR(30) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_jobType1 INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_jobType2 INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_jobTypeWish1 INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_jobTypeWish2 INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_graduationTime VARCHAR(20) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_marryState INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_hight VARCHAR(10) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_country VARCHAR(50) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_mzId INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_provinceHK INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_cityHK INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_cerId INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_certificate VARCHAR(50) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_polId INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_qq VARCHAR(20) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_address VARCHAR(200) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_postcode VARCHAR(10) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_gaoxiaoid INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_proId INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_banjiId VARCHAR(50) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_xuehaoId VARCHAR(50) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_cerName VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_profession VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_studyTime INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_lng VARCHAR(20) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_lat VARCHAR(20) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_likes VARCHAR(200) NOT NULL DEFAULT '';
ALTER TABLE jdzj_resume ADD COLUMN IF NOT EXISTS cxljdzj_isdefault INT NOT NULL DEFAULT 0;
CREATE TABLE IF NOT EXISTS jdzj_gaoxiao (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '');
CREATE TABLE jdzj_likes (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '');
CREATE TABLE jdzj_sex (cxljdzj_id INT PRIMARY KEY, cxljdzj_name VARCHAR(10) NOT NULL DEFAULT '');
CREATE TABLE jdzj_danweitype (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '');
CREATE TABLE jdzj_danwei (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_typeId INT NOT NULL DEFAULT 0, cxljdzj_lxr VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_phone VARCHAR(30) NOT NULL DEFAULT '', cxljdzj_address VARCHAR(200) NOT NULL DEFAULT '', KEY (cxljdzj_uid));
CREATE TABLE jdzj_xianzhi (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_cid INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
-- 职位发布（企业端）：职位、工作地址、宣传图片、宣传模板、自动推送临时表、置顶通知邮箱；以及统计读到的投递、面试、双选会报名
CREATE TABLE jdzj_releasejob (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_jobname VARCHAR(100) NOT NULL DEFAULT '',
  cxljdzj_type INT NOT NULL DEFAULT 1,
  cxljdzj_zwtype INT NOT NULL DEFAULT 0,
  cxljdzj_tradeid INT NOT NULL DEFAULT 0,
  cxljdzj_province INT NOT NULL DEFAULT 0,
  cxljdzj_city INT NOT NULL DEFAULT 0,
  cxljdzj_county INT NOT NULL DEFAULT 0,
  cxljdzj_addressid INT NOT NULL DEFAULT 0,
  cxljdzj_address VARCHAR(255) NOT NULL DEFAULT '',
  cxljdzj_lng DOUBLE NOT NULL DEFAULT 0,
  cxljdzj_lat DOUBLE NOT NULL DEFAULT 0,
  cxljdzj_num INT NOT NULL DEFAULT 0,
  cxljdzj_edu VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_exp VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_sex INT NOT NULL DEFAULT 0,
  cxljdzj_age VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_salary VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_minsalary INT NOT NULL DEFAULT 0,
  cxljdzj_maxsalary INT NOT NULL DEFAULT 0,
  cxljdzj_welfare VARCHAR(255) NOT NULL DEFAULT '',
  cxljdzj_content TEXT NULL,
  cxljdzj_lxr VARCHAR(50) NOT NULL DEFAULT '',
  cxljdzj_phone VARCHAR(30) NOT NULL DEFAULT '',
  cxljdzj_email VARCHAR(100) NOT NULL DEFAULT '',
  cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '',
  cxljdzj_video VARCHAR(255) NOT NULL DEFAULT '',
  cxljdzj_state INT NOT NULL DEFAULT 1,
  cxljdzj_shenhe INT NOT NULL DEFAULT 1,
  cxljdzj_dongjie INT NOT NULL DEFAULT 0,
  cxljdzj_dongjiedate DATETIME NULL,
  cxljdzj_hits INT NOT NULL DEFAULT 0,
  cxljdzj_isfx INT NOT NULL DEFAULT 0,
  cxljdzj_fxnum INT NOT NULL DEFAULT 0,
  cxljdzj_istop INT NOT NULL DEFAULT 0,
  cxljdzj_istuijian INT NOT NULL DEFAULT 0,
  cxljdzj_wstype INT NOT NULL DEFAULT 0,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cxljdzj_updatetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cxljdzj_refreshdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cxljdzj_enddate DATETIME NOT NULL DEFAULT '2099-12-31 00:00:00',
  KEY (cxljdzj_uid)
);
CREATE TABLE jdzj_companyaddress (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_province INT NOT NULL DEFAULT 0, cxljdzj_city INT NOT NULL DEFAULT 0, cxljdzj_county INT NOT NULL DEFAULT 0, cxljdzj_address VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_lng DOUBLE NOT NULL DEFAULT 0, cxljdzj_lat DOUBLE NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE jdzj_job (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_title VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_news_wordmoban (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_title VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_content TEXT NULL, cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_releasejobtemp (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_jobid INT NOT NULL DEFAULT 0, cxljdzj_type INT NOT NULL DEFAULT 1, cxljdzj_content VARCHAR(1000) NOT NULL DEFAULT '', cxljdzj_refreshTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE jdzj_releasejobemail (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_email VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE IF NOT EXISTS jdzj_jobapply (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_cuid INT NOT NULL DEFAULT 0, cxljdzj_jobid INT NOT NULL DEFAULT 0, cxljdzj_resid INT NOT NULL DEFAULT 0, cxljdzj_type INT NOT NULL DEFAULT 1, cxljdzj_ly INT NOT NULL DEFAULT 0, cxljdzj_wstype INT NOT NULL DEFAULT 0, cxljdzj_tjUid INT NOT NULL DEFAULT 0, cxljdzj_state INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid), KEY (cxljdzj_cuid), KEY (cxljdzj_jobid));
CREATE TABLE IF NOT EXISTS jdzj_jobinterview (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_cuid INT NOT NULL DEFAULT 0, cxljdzj_jobid INT NOT NULL DEFAULT 0, cxljdzj_resid INT NOT NULL DEFAULT 0, cxljdzj_jaid INT NOT NULL DEFAULT 0, cxljdzj_mstime VARCHAR(30) NOT NULL DEFAULT '', cxljdzj_address VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_lxr VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_phone VARCHAR(30) NOT NULL DEFAULT '', cxljdzj_content VARCHAR(1000) NOT NULL DEFAULT '', cxljdzj_state INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid), KEY (cxljdzj_cuid));
CREATE TABLE IF NOT EXISTS jdzj_shuangxuanhuibaoming (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_sxhid INT NOT NULL DEFAULT 0, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_jobids VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
-- 通知与推送（消息通知、交换微信/手机请求、订阅推送消息、设备推送令牌）
CREATE TABLE jdzj_notice (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_cuid INT NOT NULL DEFAULT 0,
  cxljdzj_lx INT NOT NULL DEFAULT 0,
  cxljdzj_type INT NOT NULL DEFAULT 0,
  cxljdzj_otherid INT NOT NULL DEFAULT 0,
  cxljdzj_relid INT NOT NULL DEFAULT 0,
  cxljdzj_resid INT NOT NULL DEFAULT 0,
  cxljdzj_ncID INT NOT NULL DEFAULT 0,
  cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '',
  cxljdzj_content VARCHAR(1000) NOT NULL DEFAULT '',
  cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cxljdzj_index INT NOT NULL DEFAULT 0,
  cxljdzj_look INT NOT NULL DEFAULT 0,
  cxljdzj_isHuiHua INT NOT NULL DEFAULT 0,
  cxljdzj_state INT NOT NULL DEFAULT 0,
  cxljdzj_userType INT NOT NULL DEFAULT 0,
  KEY (cxljdzj_uid), KEY (cxljdzj_cuid)
);
CREATE TABLE IF NOT EXISTS jdzj_jhmobileweixin (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_cuid INT NOT NULL DEFAULT 0,
  cxljdzj_relid INT NOT NULL DEFAULT 0,
  cxljdzj_resid INT NOT NULL DEFAULT 0,
  cxljdzj_jsState INT NOT NULL DEFAULT 0,
  cxljdzj_type INT NOT NULL DEFAULT 1,
  cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE jdzj_dingyuenews (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_jobid INT NOT NULL DEFAULT 0,
  cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '',
  cxljdzj_content VARCHAR(1000) NOT NULL DEFAULT '',
  cxljdzj_look INT NOT NULL DEFAULT 0,
  cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cxljdzj_uid)
);
CREATE TABLE jdzj_pushtoken (
  cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY,
  cxljdzj_uid INT NOT NULL DEFAULT 0,
  cxljdzj_token VARCHAR(200) NOT NULL DEFAULT '',
  cxljdzj_pingtai VARCHAR(20) NOT NULL DEFAULT '',
  cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  UNIQUE KEY (cxljdzj_uid)
);
-- 聊天与消息：会话、聊天内容、通用聊天语、自定义常用语、留言箱、站点留言、销售线索
CREATE TABLE jdzj_conversation (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_cuid INT NOT NULL DEFAULT 0, cxljdzj_fuid INT NOT NULL DEFAULT 0, cxljdzj_relid INT NOT NULL DEFAULT 0, cxljdzj_resid INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, cxljdzj_lastdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, cxljdzj_lastcontent VARCHAR(1000) NOT NULL DEFAULT '', cxljdzj_utop DATETIME NULL, cxljdzj_ctop DATETIME NULL, cxljdzj_udel INT NOT NULL DEFAULT 0, cxljdzj_cdel INT NOT NULL DEFAULT 0, cxljdzj_buheshi INT NOT NULL DEFAULT 0, cxljdzj_dislike INT NOT NULL DEFAULT 0, UNIQUE KEY (cxljdzj_uid, cxljdzj_cuid), KEY (cxljdzj_cuid));
CREATE TABLE jdzj_conversationcontent (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_cid INT NOT NULL DEFAULT 0, cxljdzj_fuid INT NOT NULL DEFAULT 0, cxljdzj_tuid INT NOT NULL DEFAULT 0, cxljdzj_content TEXT NOT NULL, cxljdzj_type INT NOT NULL DEFAULT 0, cxljdzj_look INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_cid), KEY (cxljdzj_tuid, cxljdzj_look));
CREATE TABLE jdzj_changyongyu (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_lx INT NOT NULL DEFAULT 0, cxljdzj_content VARCHAR(500) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_px INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_zidingyiconversation (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_content VARCHAR(1000) NOT NULL DEFAULT '', cxljdzj_px INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_message (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_type INT NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_content TEXT NOT NULL, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_email VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_phone VARCHAR(30) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_messageinfo (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_mid INT NOT NULL DEFAULT 0, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_content TEXT NOT NULL, cxljdzj_look INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_mid));
CREATE TABLE jdzj_leaveword (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_lxr VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_phone VARCHAR(30) NOT NULL DEFAULT '', cxljdzj_content TEXT NOT NULL, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE jdzj_xiansuo (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_mobile VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_comname VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_content TEXT NOT NULL, cxljdzj_ly INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
-- 视频与直播（职场秀视频、类型、企业关联、报名、观看记录；直播、认证、机器人、菜单；直播中展示的职位）
ALTER TABLE jdzj_video ADD COLUMN IF NOT EXISTS cxljdzj_typeid INT NOT NULL DEFAULT 1, ADD COLUMN IF NOT EXISTS cxljdzj_url VARCHAR(255) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_content TEXT NULL, ADD COLUMN IF NOT EXISTS cxljdzj_view INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_state INT NOT NULL DEFAULT 1, ADD COLUMN IF NOT EXISTS cxljdzj_isQixuan INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_isSlide INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_istuijian INT NOT NULL DEFAULT 0;
CREATE TABLE jdzj_videotype (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_usertype INT NOT NULL DEFAULT -1, cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_xsprelation (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_vid INT NOT NULL DEFAULT 0, cxljdzj_cid INT NOT NULL DEFAULT 0, cxljdzj_jobid INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_vid), KEY (cxljdzj_cid));
CREATE TABLE jdzj_videosignup (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_vid INT NOT NULL DEFAULT 0, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_cuid INT NOT NULL DEFAULT 0, cxljdzj_state INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, UNIQUE KEY (cxljdzj_vid, cxljdzj_uid));
CREATE TABLE jdzj_videoview (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_vid INT NOT NULL DEFAULT 0, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_vid));
CREATE TABLE jdzj_zhibo (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_begintime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, cxljdzj_starttime DATETIME NULL, cxljdzj_endtime DATETIME NULL, cxljdzj_state INT NOT NULL DEFAULT 0, cxljdzj_streamName VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_jobids VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_viewCount INT NOT NULL DEFAULT 0, cxljdzj_jhimg VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid), KEY (cxljdzj_streamName));
CREATE TABLE jdzj_zhiborz (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_idcard VARCHAR(30) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_state INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, UNIQUE KEY (cxljdzj_uid));
CREATE TABLE jdzj_zhibojqr (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_photo VARCHAR(255) NOT NULL DEFAULT '');
CREATE TABLE jdzj_zhibomenu (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_url VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_sort INT NOT NULL DEFAULT 0);
-- 资讯与文章（资讯表补列；资讯分类与频道、频道订阅、评论、评论点赞）
-- jdzj_news.cxljdzj_lx：1 资讯 2 教职工招聘 3 双选会 4 灯塔招聘 5 校招 6 好文 7 找导师；cxljdzj_bankuai：版面 2-12，13 县市动态；cxljdzj_state：0 待审 1 通过 2 未通过
ALTER TABLE jdzj_news ADD COLUMN IF NOT EXISTS cxljdzj_lx INT NOT NULL DEFAULT 1, ADD COLUMN IF NOT EXISTS cxljdzj_typeid INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_bankuai INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_content TEXT NULL,
  ADD COLUMN IF NOT EXISTS cxljdzj_author VARCHAR(50) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_source VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_hits INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_state INT NOT NULL DEFAULT 1,
  ADD COLUMN IF NOT EXISTS cxljdzj_tuijian INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_is500q INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_province VARCHAR(50) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_city VARCHAR(50) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_address VARCHAR(200) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_starttime DATETIME NULL,
  ADD COLUMN IF NOT EXISTS cxljdzj_endtime DATETIME NULL, ADD KEY IF NOT EXISTS ix_news_lx (cxljdzj_lx, cxljdzj_state);
CREATE TABLE jdzj_newtype (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_lx INT NOT NULL DEFAULT 1, cxljdzj_sort INT NOT NULL DEFAULT 0, cxljdzj_isdefault INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_unewtype (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_tid INT NOT NULL DEFAULT 0, cxljdzj_sort INT NOT NULL DEFAULT 0, KEY (cxljdzj_uid));
CREATE TABLE jdzj_newspinglun (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_nid INT NOT NULL DEFAULT 0, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_content VARCHAR(1000) NOT NULL DEFAULT '', cxljdzj_zan INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_nid));
CREATE TABLE jdzj_newspinglunzan (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_pid INT NOT NULL DEFAULT 0, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, UNIQUE KEY (cxljdzj_pid, cxljdzj_uid));
-- 社区：社交动态、问答与分享（动态、动态图片、加精价格与订单、问题补列、回答、邀请回答、分享文案；直播表见视频与直播段）
-- jdzj_shejiaonews.cxljdzj_lx：1 说说 2 文章；jdzj_stow/jdzj_comment/jdzj_like 的 cxljdzj_type=4 为社交动态
CREATE TABLE jdzj_shejiaonews (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_lx INT NOT NULL DEFAULT 1, cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_content TEXT NULL, cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_lng VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_lat VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_city VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_isjing INT NOT NULL DEFAULT 0, cxljdzj_jingend DATETIME NULL, cxljdzj_hits INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_newspic (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_nid INT NOT NULL DEFAULT 0, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_sort INT NOT NULL DEFAULT 0, KEY (cxljdzj_nid));
CREATE TABLE jdzj_jiajingprice (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_days INT NOT NULL DEFAULT 0, cxljdzj_money DECIMAL(10,2) NOT NULL DEFAULT 0);
CREATE TABLE jdzj_shejiaonewsorder (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_orderno VARCHAR(32) NOT NULL DEFAULT '', cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_nid INT NOT NULL DEFAULT 0, cxljdzj_days INT NOT NULL DEFAULT 0, cxljdzj_money DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_paystate INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid), KEY (cxljdzj_nid));
ALTER TABLE jdzj_wenda ADD COLUMN IF NOT EXISTS cxljdzj_hits INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_istop INT NOT NULL DEFAULT 0;
CREATE TABLE jdzj_wendaanswer (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_wid INT NOT NULL DEFAULT 0, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_content TEXT NULL, cxljdzj_hits INT NOT NULL DEFAULT 0, cxljdzj_zan INT NOT NULL DEFAULT 0, cxljdzj_isquick INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_wid), KEY (cxljdzj_uid));
CREATE TABLE jdzj_wendainvite (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_wid INT NOT NULL DEFAULT 0, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_touid INT NOT NULL DEFAULT 0, cxljdzj_isread INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, UNIQUE KEY (cxljdzj_wid, cxljdzj_touid));
CREATE TABLE jdzj_share (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_lx INT NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_content VARCHAR(500) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_url VARCHAR(255) NOT NULL DEFAULT '');
-- 简历（核心）与人才管理平台
ALTER TABLE jdzj_resume ADD COLUMN IF NOT EXISTS cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, ADD COLUMN IF NOT EXISTS cxljdzj_edittime DATETIME NULL,
  ADD COLUMN IF NOT EXISTS cxljdzj_state INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_isdel INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_refreshstate INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_tuijian INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_byj INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_detailsName VARCHAR(100) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_detailsName2 VARCHAR(100) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_jnid INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_jobid1 INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_jobid2 INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_sheng INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_shi INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_zhen INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_xiang INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_wtid INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_goalScore VARCHAR(50) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_fujian VARCHAR(255) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_video VARCHAR(255) NOT NULL DEFAULT '';
ALTER TABLE jdzj_userbasicinfo ADD COLUMN IF NOT EXISTS cxljdzj_countyJZ INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_townJZ INT NOT NULL DEFAULT 0;
CREATE TABLE jdzj_resumemoney (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '');
CREATE TABLE jdzj_shupin (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_pwd VARCHAR(64) NOT NULL DEFAULT '', cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_num INT NOT NULL DEFAULT 0,
  cxljdzj_coname VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_lxr VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_phone VARCHAR(30) NOT NULL DEFAULT '', cxljdzj_email VARCHAR(100) NOT NULL DEFAULT '',
  cxljdzj_sheng INT NOT NULL DEFAULT 0, cxljdzj_shi INT NOT NULL DEFAULT 0, cxljdzj_xian INT NOT NULL DEFAULT 0, cxljdzj_jie INT NOT NULL DEFAULT 0, cxljdzj_address VARCHAR(255) NOT NULL DEFAULT '',
  cxljdzj_des TEXT NULL, cxljdzj_jsdate VARCHAR(30) NOT NULL DEFAULT '', cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
-- 职位搜索、订阅、收藏与关注（职位名称字典、一键求职及统计、订阅、收藏职位、关注企业、收藏、自定义福利；关注表补列；搜索读到的资讯列）
CREATE TABLE jdzj_jobtype (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_pid INT NOT NULL DEFAULT 0, cxljdzj_type INT NOT NULL DEFAULT 1, cxljdzj_jianzhi INT NOT NULL DEFAULT 0, cxljdzj_hot INT NOT NULL DEFAULT 0, cxljdzj_sort INT NOT NULL DEFAULT 0, KEY (cxljdzj_pid));
CREATE TABLE jdzj_onebuttonjob (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_jobId VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_jobName VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_areaId VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_areaName VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_moneyName VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_state INT NOT NULL DEFAULT 1, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_onebuttonjobtj (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_oid INT NOT NULL DEFAULT 0, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_relid INT NOT NULL DEFAULT 0, cxljdzj_comuid INT NOT NULL DEFAULT 0, cxljdzj_islook INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, UNIQUE KEY (cxljdzj_oid, cxljdzj_relid), KEY (cxljdzj_comuid));
CREATE TABLE jdzj_dingyue (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_type1 INT NOT NULL DEFAULT 0, cxljdzj_type2 INT NOT NULL DEFAULT 0, cxljdzj_shi INT NOT NULL DEFAULT 0, cxljdzj_keywords VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_jobstow (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_cuid INT NOT NULL DEFAULT 0, cxljdzj_relid INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, UNIQUE KEY (cxljdzj_uid, cxljdzj_relid));
CREATE TABLE jdzj_companystow (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_cid INT NOT NULL DEFAULT 0, cxljdzj_comid INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, UNIQUE KEY (cxljdzj_uid, cxljdzj_comid));
CREATE TABLE jdzj_collection (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_lan INT NOT NULL DEFAULT 1, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_collection VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_px INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_jobwelfare (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
ALTER TABLE jdzj_guanzhu ADD COLUMN IF NOT EXISTS cxljdzj_gzType INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_glID INT NOT NULL DEFAULT 0;
ALTER TABLE jdzj_news ADD COLUMN IF NOT EXISTS cxljdzj_lx INT NOT NULL DEFAULT 1, ADD COLUMN IF NOT EXISTS cxljdzj_content TEXT NULL, ADD COLUMN IF NOT EXISTS cxljdzj_state INT NOT NULL DEFAULT 1;

-- 课程、培训与商城（在线课程、课程订单、学历课程、培训机构、商城、产品目录、首页弹窗、车辆办理、国外研派导航）
CREATE TABLE jdzj_kechengclass (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_pid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_kecheng (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_classid INT NOT NULL DEFAULT 0, cxljdzj_kctype INT NOT NULL DEFAULT 0, cxljdzj_jibie INT NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_intro VARCHAR(500) NOT NULL DEFAULT '', cxljdzj_content TEXT NULL, cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_price1 DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_price2 DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_price3 DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_tuijian INT NOT NULL DEFAULT 0, cxljdzj_sort INT NOT NULL DEFAULT 0, cxljdzj_hits INT NOT NULL DEFAULT 0, cxljdzj_kponline INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_classid));
CREATE TABLE jdzj_kechenglevel (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_kcdj VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_gxly INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_kechengorder (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_kcid INT NOT NULL DEFAULT 0, cxljdzj_kctype INT NOT NULL DEFAULT 0, cxljdzj_jibie INT NOT NULL DEFAULT 0, cxljdzj_kpcounty INT NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_username VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_usersex INT NOT NULL DEFAULT 0, cxljdzj_mobile VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_ordernum VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_beizhu INT NOT NULL DEFAULT 0, cxljdzj_siteid INT NOT NULL DEFAULT 0, cxljdzj_lyurl VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_sitename VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_ispay INT NOT NULL DEFAULT 0, cxljdzj_paytype INT NOT NULL DEFAULT 0, cxljdzj_outtradeno VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_paynum VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_paytime DATETIME NULL, cxljdzj_tjuid INT NOT NULL DEFAULT 0, cxljdzj_yongjin DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_state INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid), KEY (cxljdzj_tjuid));
CREATE TABLE jdzj_school (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_schoolname VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_cengci INT NOT NULL DEFAULT 0, cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_intro VARCHAR(500) NOT NULL DEFAULT '', cxljdzj_content TEXT NULL, cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE jdzj_jigou (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_areaid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_logo VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_tel VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_address VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_intro TEXT NULL, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE jdzj_shangchengproducttype (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_pid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_shangchengproductzu (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_pid INT NOT NULL DEFAULT 0, cxljdzj_productcatid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_tjprice DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_istj INT NOT NULL DEFAULT 0, cxljdzj_intro TEXT NULL, cxljdzj_sort INT NOT NULL DEFAULT 0, KEY (cxljdzj_pid));
CREATE TABLE jdzj_shangchengproduct (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_zuid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_stock INT NOT NULL DEFAULT 0, KEY (cxljdzj_zuid));
CREATE TABLE jdzj_shangchengproductscore (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_orderid INT NOT NULL DEFAULT 0, cxljdzj_zuid INT NOT NULL DEFAULT 0, cxljdzj_score INT NOT NULL DEFAULT 0, cxljdzj_content VARCHAR(500) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_zuid));
CREATE TABLE jdzj_shangchengyp (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_zuid INT NOT NULL DEFAULT 0, cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_orderlist (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_zuid INT NOT NULL DEFAULT 0, cxljdzj_proid INT NOT NULL DEFAULT 0, cxljdzj_proname VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_num INT NOT NULL DEFAULT 1, cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_tel VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_address VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_state INT NOT NULL DEFAULT 0, cxljdzj_pingjia INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_cpsort (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_cpsort VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_ecpsort VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_px INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_cpsort2 (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_sort_id INT NOT NULL DEFAULT 0, cxljdzj_cpsort2 VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_ecpsort2 VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_px INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_cp (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_sort_id INT NOT NULL DEFAULT 0, cxljdzj_sort2_id INT NOT NULL DEFAULT 0, cxljdzj_cpname VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, cxljdzj_htc INT NOT NULL DEFAULT 0, cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_cpsm TEXT NULL, cxljdzj_cpgg VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_cpcd VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_cpsb VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_cpjg VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_cpjm TEXT NULL);
CREATE TABLE jdzj_yptanchuang (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_url VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_sort INT NOT NULL DEFAULT 0, cxljdzj_state INT NOT NULL DEFAULT 1);
CREATE TABLE jdzj_usercarorder (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_fwzid INT NOT NULL DEFAULT 0, cxljdzj_carnum VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_tel VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_content VARCHAR(500) NOT NULL DEFAULT '', cxljdzj_dealstate INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE jdzj_daohang (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name2 VARCHAR(100) NOT NULL DEFAULT '');
CREATE TABLE jdzj_gwypdaohang (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_lx INT NOT NULL DEFAULT 0, cxljdzj_dh_id INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_ename VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_url VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_px INT NOT NULL DEFAULT 0);
-- VIP、积分与付费推广（会员余额补充列、会员类型、产品价格、点数消耗记录、任务、职位刷新、职位置顶及其位置与折扣、简历置顶折扣、推广关键词与记录；订单表）
ALTER TABLE jdzj_uservip ADD COLUMN IF NOT EXISTS cxljdzj_vipid INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_enddate DATETIME NULL, ADD COLUMN IF NOT EXISTS cxljdzj_dou INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_smscount INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_shipin INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_callused INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_calldate DATE NULL;
CREATE TABLE jdzj_vip (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_cardname VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_type INT NOT NULL DEFAULT 1, cxljdzj_level INT NOT NULL DEFAULT 0, cxljdzj_lishi INT NOT NULL DEFAULT 0, cxljdzj_num INT NOT NULL DEFAULT 0, cxljdzj_money DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_description VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_givedou INT NOT NULL DEFAULT 0, cxljdzj_callcount INT NOT NULL DEFAULT 0, cxljdzj_goutong INT NOT NULL DEFAULT 0, cxljdzj_topdays INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_product (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_code VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_dou INT NOT NULL DEFAULT 0, cxljdzj_integral INT NOT NULL DEFAULT 0, cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_douxiaohao (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_num INT NOT NULL DEFAULT 0, cxljdzj_des VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_renwu (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_des VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_integral INT NOT NULL DEFAULT 0, cxljdzj_type INT NOT NULL DEFAULT 1, cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_releasejobrefresh (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_jobids VARCHAR(500) NOT NULL DEFAULT '', cxljdzj_type INT NOT NULL DEFAULT 1, cxljdzj_num INT NOT NULL DEFAULT 0, cxljdzj_days INT NOT NULL DEFAULT 1, cxljdzj_refreshtime VARCHAR(5) NOT NULL DEFAULT '', cxljdzj_enddate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_releasejobtopfee (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_location INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_dou INT NOT NULL DEFAULT 0, cxljdzj_integral INT NOT NULL DEFAULT 0, cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_releasejobtopzhekou (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_location INT NOT NULL DEFAULT 0, cxljdzj_type INT NOT NULL DEFAULT 1, cxljdzj_days INT NOT NULL DEFAULT 0, cxljdzj_zhekou DECIMAL(3,2) NOT NULL DEFAULT 1);
CREATE TABLE jdzj_releasejobtop (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_jobid INT NOT NULL DEFAULT 0, cxljdzj_location INT NOT NULL DEFAULT 0, cxljdzj_city INT NOT NULL DEFAULT 0, cxljdzj_key VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_days INT NOT NULL DEFAULT 0, cxljdzj_sdate DATE NULL, cxljdzj_edate DATE NULL, cxljdzj_paytype INT NOT NULL DEFAULT 1, cxljdzj_num INT NOT NULL DEFAULT 0, cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_ordernum VARCHAR(32) NOT NULL DEFAULT '', cxljdzj_state INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_key));
CREATE TABLE jdzj_resumetopzhekou (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_lanmu INT NOT NULL DEFAULT 1, cxljdzj_days INT NOT NULL DEFAULT 0, cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_yuanjia DECIMAL(10,2) NOT NULL DEFAULT 0);
CREATE TABLE jdzj_tuiguangkeywords (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_tuiguangrecord (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_newsid INT NOT NULL DEFAULT 0, cxljdzj_keyword VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
-- 订单、支付与钱包（用户订单、会员余额补充列、会员类型、简历置顶价格与置顶日；积分充值项、充值金额、发票、银行卡、提现、RPO 账单）
CREATE TABLE jdzj_userorder (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ordernum VARCHAR(32) NOT NULL DEFAULT '', cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_type INT NOT NULL DEFAULT 0, cxljdzj_content VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_num INT NOT NULL DEFAULT 1, cxljdzj_resid INT NOT NULL DEFAULT 0, cxljdzj_days INT NOT NULL DEFAULT 0, cxljdzj_price DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_ispay INT NOT NULL DEFAULT 0, cxljdzj_iseffect INT NOT NULL DEFAULT 0, cxljdzj_payType INT NOT NULL DEFAULT 0, cxljdzj_payNum VARCHAR(64) NOT NULL DEFAULT '', cxljdzj_outTradeNo VARCHAR(128) NOT NULL DEFAULT '', cxljdzj_payTime DATETIME NULL, cxljdzj_wstype INT NOT NULL DEFAULT 0, cxljdzj_invoiceID INT NOT NULL DEFAULT 0, cxljdzj_isdel INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
ALTER TABLE jdzj_uservip ADD COLUMN IF NOT EXISTS cxljdzj_vipid INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_enddate DATETIME NULL, ADD COLUMN IF NOT EXISTS cxljdzj_dou INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_smscount INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_qymoney INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_mobilecount INT NOT NULL DEFAULT 0;
ALTER TABLE jdzj_resume ADD COLUMN IF NOT EXISTS cxljdzj_topdate DATETIME NULL;
CREATE TABLE jdzj_integralrechargeitem (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_money DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_integral INT NOT NULL DEFAULT 0, cxljdzj_give INT NOT NULL DEFAULT 0, cxljdzj_lx INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_jmoney (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_money DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_title VARCHAR(50) NOT NULL DEFAULT '');
CREATE TABLE jdzj_invoice (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_orderIds VARCHAR(500) NOT NULL DEFAULT '', cxljdzj_title VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_taxNum VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_money DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_email VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_address VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_status INT NOT NULL DEFAULT 0, cxljdzj_remark VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_userbankcard (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_bankName VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_cardNum VARCHAR(30) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_usertixian (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_cardId INT NOT NULL DEFAULT 0, cxljdzj_money DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_state INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
CREATE TABLE jdzj_userbill (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_money DECIMAL(10,2) NOT NULL DEFAULT 0, cxljdzj_remark VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid));
-- 简历各部分（教育经历、工作经历、语言能力、专业技能、项目经验、校园经历、证书；每条属于用户 uid 的简历 resid）
CREATE TABLE jdzj_resumeedu (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_resid INT NOT NULL DEFAULT 0, cxljdzj_date1 VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_date2 VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_school VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_proid INT NOT NULL DEFAULT 0, cxljdzj_proName2 VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_quaid INT NOT NULL DEFAULT 0, KEY (cxljdzj_resid));
CREATE TABLE jdzj_resumejobexp (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_resid INT NOT NULL DEFAULT 0, cxljdzj_date1 VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_date2 VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_coname VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_tradeid INT NOT NULL DEFAULT 0, cxljdzj_job VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_des TEXT NULL, KEY (cxljdzj_resid));
CREATE TABLE jdzj_resumelan (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_resid INT NOT NULL DEFAULT 0, cxljdzj_lanid INT NOT NULL DEFAULT 0, cxljdzj_quaid INT NOT NULL DEFAULT 0, KEY (cxljdzj_resid));
CREATE TABLE jdzj_resumeproskill (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_resid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_degree VARCHAR(50) NOT NULL DEFAULT '', KEY (cxljdzj_resid));
CREATE TABLE jdzj_resumeproj (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_resid INT NOT NULL DEFAULT 0, cxljdzj_date1 VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_date2 VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_remark TEXT NULL, KEY (cxljdzj_resid));
CREATE TABLE jdzj_resumeschool (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_resid INT NOT NULL DEFAULT 0, cxljdzj_type VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_remark TEXT NULL, KEY (cxljdzj_resid));
CREATE TABLE jdzj_resumecerti (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_resid INT NOT NULL DEFAULT 0, cxljdzj_type VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_remark TEXT NULL, KEY (cxljdzj_resid));
-- 投递、面试与简历查看（投递与面试见职位发布段；日志补列、简历下载、关注人才、订单评价与标签、视频面试）
ALTER TABLE jdzj_log ADD COLUMN IF NOT EXISTS cxljdzj_logUid2 INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_logComId INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_logResId INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_logRelId INT NOT NULL DEFAULT 0;
CREATE TABLE jdzj_downloadresume (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_resid INT NOT NULL DEFAULT 0, cxljdzj_paytype INT NOT NULL DEFAULT 1, cxljdzj_num INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid, cxljdzj_resid));
CREATE TABLE jdzj_companyresume (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_resid INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, UNIQUE KEY (cxljdzj_uid, cxljdzj_resid));
CREATE TABLE jdzj_orderpingjia (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_orderid INT NOT NULL DEFAULT 0, cxljdzj_score INT NOT NULL DEFAULT 0, cxljdzj_labels VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_content VARCHAR(1000) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, UNIQUE KEY (cxljdzj_orderid));
CREATE TABLE jdzj_pingjialabel (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_shipinmianshi (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_cuid INT NOT NULL DEFAULT 0, cxljdzj_video VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid, cxljdzj_cuid));
ALTER TABLE jdzj_vip ADD COLUMN IF NOT EXISTS cxljdzj_downnum INT NOT NULL DEFAULT 0;
-- 校园招聘（高校补列、高校类型、院系、专业、班级、宣讲会/选拔会、校招职位投递、宣讲、就业记录；资讯补 cxljdzj_gxid 举办高校，lx 8 招聘会 9 事业单位招聘 10 招聘简章；双选会报名补列）
-- jdzj_xuanjianghui.cxljdzj_type：0 云宣讲会 1 双选会 2 直播宣讲会；cxljdzj_state：0 草稿 1 审核中 2 已发布 3 业务员取消 4 管理员取消 5 订单完成；cxljdzj_status：1 允许报名 0 禁止
-- jdzj_shuangxuanhuibaoming.cxljdzj_type：0 资讯专区的招聘会/双选会（sxhid 为资讯 id） 1 宣讲会/选拔会；cxljdzj_state：0 待审 1 通过 2 拒绝
ALTER TABLE jdzj_gaoxiao ADD COLUMN IF NOT EXISTS cxljdzj_uid INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_lxid INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_logo VARCHAR(255) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_province VARCHAR(50) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_city VARCHAR(50) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_address VARCHAR(200) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_intro TEXT NULL, ADD COLUMN IF NOT EXISTS cxljdzj_lxr VARCHAR(50) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_phone VARCHAR(30) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_email VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS cxljdzj_istop INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_sort INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, ADD KEY IF NOT EXISTS ix_gaoxiao_uid (cxljdzj_uid);
ALTER TABLE jdzj_news ADD COLUMN IF NOT EXISTS cxljdzj_gxid INT NOT NULL DEFAULT 0;
ALTER TABLE jdzj_shuangxuanhuibaoming ADD COLUMN IF NOT EXISTS cxljdzj_type INT NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS cxljdzj_state INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cxljdzj_lxr VARCHAR(50) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS cxljdzj_phone VARCHAR(30) NOT NULL DEFAULT '';
CREATE TABLE jdzj_gaoxiaolx (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_name VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_sort INT NOT NULL DEFAULT 0);
CREATE TABLE jdzj_yuanxi (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_gxid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', KEY (cxljdzj_gxid));
CREATE TABLE jdzj_zhuanye (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_gxid INT NOT NULL DEFAULT 0, cxljdzj_yxid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', KEY (cxljdzj_yxid));
CREATE TABLE jdzj_banji (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_gxid INT NOT NULL DEFAULT 0, cxljdzj_zyid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(100) NOT NULL DEFAULT '', KEY (cxljdzj_zyid));
CREATE TABLE jdzj_xuanjianghui (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_gxid INT NOT NULL DEFAULT 0, cxljdzj_type INT NOT NULL DEFAULT 0,
  cxljdzj_title VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_companyname VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '', cxljdzj_content TEXT NULL,
  cxljdzj_address VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_province VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_city VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_url VARCHAR(255) NOT NULL DEFAULT '',
  cxljdzj_starttime DATETIME NULL, cxljdzj_endtime DATETIME NULL, cxljdzj_state INT NOT NULL DEFAULT 0, cxljdzj_status INT NOT NULL DEFAULT 1, cxljdzj_tuijian INT NOT NULL DEFAULT 0,
  cxljdzj_hits INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_uid), KEY (cxljdzj_type, cxljdzj_state));
CREATE TABLE jdzj_xiaozhaojobapply (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_type INT NOT NULL DEFAULT 0, cxljdzj_nid INT NOT NULL DEFAULT 0, cxljdzj_jobid INT NOT NULL DEFAULT 0,
  cxljdzj_cuid INT NOT NULL DEFAULT 0, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_content VARCHAR(1000) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY (cxljdzj_uid, cxljdzj_jobid, cxljdzj_nid, cxljdzj_type), KEY (cxljdzj_cuid));
CREATE TABLE jdzj_bizre (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_ypid INT NOT NULL DEFAULT 0, cxljdzj_name VARCHAR(200) NOT NULL DEFAULT '', cxljdzj_pic VARCHAR(255) NOT NULL DEFAULT '',
  cxljdzj_px INT NOT NULL DEFAULT 0, cxljdzj_hits INT NOT NULL DEFAULT 0, cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (cxljdzj_ypid));
CREATE TABLE jdzj_jiuye (cxljdzj_id INT AUTO_INCREMENT PRIMARY KEY, cxljdzj_uid INT NOT NULL DEFAULT 0, cxljdzj_company VARCHAR(100) NOT NULL DEFAULT '', cxljdzj_job VARCHAR(100) NOT NULL DEFAULT '',
  cxljdzj_city VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_salary VARCHAR(50) NOT NULL DEFAULT '', cxljdzj_jydate VARCHAR(20) NOT NULL DEFAULT '', cxljdzj_addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, UNIQUE KEY (cxljdzj_uid));
